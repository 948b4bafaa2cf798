using System;
using System.Collections;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A collection of connection points which are owned by a single node.
	/// </summary>
	public sealed class ConnectionPointList : IEnumerable
	{
		// Subordinate types
		/// <summary>
		/// Provides an enumerator for the ConnectionPointList class.
		/// </summary>
		[Serializable]
		private class SortedListEnumerator : IEnumerator
		{
			private IEnumerator _Enumerator;

			// Constructors
			public SortedListEnumerator(SortedList List)
			{
				_Enumerator = List.GetEnumerator();
			}
			
			// IEnumerator Members
			/// <summary>
			/// Resets the enumerator to iterate over the collection again.
			/// </summary>
			public void Reset()
			{
				_Enumerator.Reset();
			}
			
			/// <summary>
			/// Gets the respective object stored at the current position of the enumerator.
			/// </summary>
			public object Current
			{
				get
				{
					// Yields ConnectionPoint objects in key order, not DictionaryEntry pairs.
					return((DictionaryEntry) _Enumerator.Current).Value;
				}
			}
			
			/// <summary>
			/// Advances the enumerator to the next object in the collection.
			/// </summary>
			/// <returns>True if a next object is available, else false.</returns>
			public bool MoveNext()
			{
				return _Enumerator.MoveNext();
			}
		}

		private SortedList _ConnectionPointList = new SortedList();

		// Public Methods
		/// <summary>
		/// Adds a ConnectionPont to the sorted list.
		/// </summary>
		/// <param name="ConnectionPoint">The ConnectionPoint object to add.</param>
		/// <returns>The ConnectionPoint that was added to the collection.</returns>
		public ConnectionPoint Add(ConnectionPoint ConnectionPoint)
		{
			// The key is UniqueID ("nodeID:Name"). Adding a second point with the same name on the
			// same node throws ArgumentException.
			_ConnectionPointList.Add(ConnectionPoint.UniqueID,ConnectionPoint);
			return ConnectionPoint;
		}
		
		/// <summary>
		/// Adds a ConnectionPoint to the ConnectionPointList.
		/// </summary>
		/// <param name="ParentNode">The node the new ConnectionPoint applies to.</param>
		/// <param name="Name">The name of the new ConnectionPoint.</param>
		/// <param name="Position">The position of the ConnectionPoint relative to the node.</param>
		/// <param name="Type">The ConnectionPointType flags for the ConnectionPoint.</param>
		/// <returns>The ConnectionPoint object added to the collection.</returns>
		public ConnectionPoint Add(Node ParentNode, string Name, Size Position, ConnectionPointType Type)
		{
			// ParentNode must not be null, because the ConnectionPoint constructor reads its ID.
			return Add(new ConnectionPoint(ParentNode, Name, Position,Type));
		}
		
		/// <summary>
		/// Determines if a ConnectionPoint exists in this collection.
		/// </summary>
		/// <param name="ConnectionPoint">The ConnectionPoint object to check for.</param>
		/// <returns>True if contained in the collection.  Else false.</returns>
		public bool Contains(ConnectionPoint ConnectionPoint)
		{
			return _ConnectionPointList.ContainsValue(ConnectionPoint);
		}
		
		/// <summary>
		/// Determines if a ConnectionPoint with the specified ID exists within the collection.
		/// </summary>
		/// <param name="ID">The ID of the ConnectionPoint to find.</param>
		/// <returns>True if the ConnectionPoint exists in the collection.  Else false.</returns>
		public bool Contains(string ID)
		{
			// Keys are UniqueID values, so ID must be given in the "nodeID:Name" form. A bare Name
			// never matches.
			return _ConnectionPointList.ContainsKey(ID);
		}
		
		/// <summary>
		/// Gets the ConnectionPoint at the specified index in the list.
		/// </summary>
		/// <param name="Index">The ConnectionPoint's index in the ConnectionPointList.</param>
		/// <returns>A ConnectionPoint object at the specified index.</returns>
		public ConnectionPoint GetByIndex(int Index)
		{
			// Order follows culture-aware string comparison of UniqueID, so "10:A" comes before
			// "2:A".
			return (ConnectionPoint) _ConnectionPointList.GetByIndex(Index);
		}
		
		/// <summary>
		/// Removes a connection point from the collection.
		/// </summary>
		/// <param name="ID">The ID of the ConnectionPoint to remove.</param>
		public void Remove(string ID)
		{
			// Takes a UniqueID ("nodeID:Name"). A key that is not present is ignored.
			_ConnectionPointList.Remove(ID);
		}
		
		/// <summary>
		/// Removes all ConnectionPoints from the ConnectionPointList object.
		/// </summary>
		public void Clear()
		{
			_ConnectionPointList.Clear();
		}
		
		// Indexers
		/// <summary>
		/// Gets the ConnectionPoint with the specified ID from the list.
		/// </summary>
		public ConnectionPoint this[string ID]
		{
			get 
			{
				// Takes a UniqueID ("nodeID:Name"). Returns null if no point has that key.
				return (ConnectionPoint) _ConnectionPointList[ID];
			}
		}

		// IEnumerable Members
		/// <summary>
		/// Gets an enumerator for the ConnectionPointList object.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new SortedListEnumerator(_ConnectionPointList);
		}
	}
}
