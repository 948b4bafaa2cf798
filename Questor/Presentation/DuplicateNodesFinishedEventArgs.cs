using System;
using System.Collections;
using System.Collections.Generic;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Event args for DuplicateNodesFinished. When duplication works, returns mapping between original nodes and duplicate nodes.
	/// Otherwise, it returns an abort event.
	/// </summary>
	public class DuplicateNodesFinishedEventArgs : EventArgs
	{
		public struct DuplicateNodeMapping
		{
			public Node Original { get; private set; }
			public Node Duplicate { get; private set; }
			internal DuplicateNodeMapping(Node original, Node duplicate) : this()
			{
				this.Original = original;
				this.Duplicate = duplicate;
			}
		}

		public bool Aborted { get; private set; }

		// Key is original node ID
		public IDictionary<int, DuplicateNodeMapping> Mapping { get; private set; }

		/// <summary>
		/// Abort form: Mapping stays null, so handlers must check Aborted before reading it.
		/// </summary>
		internal DuplicateNodesFinishedEventArgs()
		{
			this.Aborted = true;
		}

		internal DuplicateNodesFinishedEventArgs(NodeList originalNodes, NodeList duplicateNodes)
		{
			// The lists are paired in enumeration order. A repeated original ID makes
			// Dictionary.Add throw ArgumentException.
			if (originalNodes.Count != duplicateNodes.Count)
			{
				throw new InvalidOperationException("Lists of original and duplicate nodes must contain same number of nodes");
			}

			Dictionary<int, DuplicateNodeMapping> mapping = new Dictionary<int, DuplicateNodeMapping>();
			IEnumerator dupNodesIterator = duplicateNodes.GetEnumerator();
			foreach (Node originalNode in originalNodes)
			{
				// Should move next on first invocation, by nature of IEnumerator.
				dupNodesIterator.MoveNext();
				mapping.Add(originalNode.ID, new DuplicateNodeMapping(originalNode, (Node)dupNodesIterator.Current));
			}
			this.Mapping = mapping;
		}

		/// <summary>
		/// Aborted stays false; the dictionary is kept as given, not copied.
		/// </summary>
		internal DuplicateNodesFinishedEventArgs(IDictionary<int, DuplicateNodeMapping> mapping)
		{
			this.Mapping = mapping;
		}
	}
}
