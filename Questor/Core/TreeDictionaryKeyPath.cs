using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using RalnoTo.Questor.Linq;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Represents the path from a node in a TreeDictionary to a leaf or intermediate node.
	/// Immutable once constructed.
	/// </summary>
	public class TreeDictionaryKeyPath<T>
	{
		public const string PathSeparator = "/";

		private readonly List<T> _keyParts = new List<T>();

		public TreeDictionaryKeyPath() {}

		public TreeDictionaryKeyPath(T keyPart)
		{
			_keyParts.Add(keyPart);
		}

		/// <summary>
		/// Copies the parts, so later changes to the source sequence do not affect this path.
		/// </summary>
		public TreeDictionaryKeyPath(IEnumerable<T> keyParts)
		{
			_keyParts.AddRange(keyParts);
		}

		/// <summary>
		/// Create a new key path from this path appended with the method parameter.
		/// </summary>
		public TreeDictionaryKeyPath<T> Append(T keyPartToAppend)
		{
			// Returns a new path and leaves this one unchanged.
			var list = new List<T>(Parts)
			           {
				           keyPartToAppend
			           };
			return new TreeDictionaryKeyPath<T>(list);
		}

		/// <summary>
		/// Create a new key path from this path appended together with the method parameter.
		/// </summary>
		public TreeDictionaryKeyPath<T> Append(TreeDictionaryKeyPath<T> keyPath)
		{
			var list = new List<T>(Parts);
			list.AddRange(keyPath.Parts);
			return new TreeDictionaryKeyPath<T>(list);
		}

		public bool StartsWith(TreeDictionaryKeyPath<T> path)
		{
			return _keyParts.StartsWith(path.Parts);
		}

		public T FirstPart
		{
			// Throws ArgumentOutOfRangeException on an empty path.
			get { return _keyParts[0]; }
		}

		public IEnumerable<T> Parts
		{
			get { return _keyParts; }
		}

		public override bool Equals(object obj)
		{
			// Equality compares the joined text. The parts {"a/b"} and {"a", "b"} both give "a/b"
			// and so count as equal.
			return ToString() == obj.ToString();
		}

		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}

		public override string ToString()
		{
			return string.Join(PathSeparator, Parts);
		}
	}
}
