using System;
using System.Collections;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A collection of connections maintained by an instance of a SchematicData object.
	/// </summary>
	public class ConnectionList : IEnumerable
	{
		// Subordinate types
		/// <summary>
		/// Serves as the enumerator for the ConnectionList class.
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
			/// Resets the enumerator so it can iterate over the collection again.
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
					// Yields Connection objects rather than DictionaryEntry pairs, in ascending ID
					// order. Changing the list during enumeration makes MoveNext throw
					// InvalidOperationException.
					return((DictionaryEntry) _Enumerator.Current).Value;
				}
			}
			
			/// <summary>
			/// Advances the enumerator to the next object in the collection.
			/// </summary>
			/// <returns>True if a next object is available, false if there are no more.</returns>
			public bool MoveNext()
			{
				return _Enumerator.MoveNext();
			}
		}

		// Private fields
		private SortedList _ConnectionList = new SortedList();

		// Public Methods
		/// <summary>
		/// Adds a connection to the ConnectionList.
		/// </summary>
		/// <param name="ConnectionToAdd">The connection to add to the collection.</param>
		/// <returns>The object added to the collection.</returns>
		public Connection Add(Connection ConnectionToAdd)
		{
			// A second connection with an ID already present is ignored. The argument is still
			// returned, so the object returned may not be the one stored under that ID.
			if (!(_ConnectionList.Contains(ConnectionToAdd.ID)))
				_ConnectionList.Add(ConnectionToAdd.ID,ConnectionToAdd);
			return ConnectionToAdd;
		}
		
		/// <summary>
		/// Determines if the specified connection is inside this ConnectionList.
		/// </summary>
		/// <param name="Connection">The Connection to check for.</param>
		/// <returns>True if the connection is sontained within this list.  Else false.</returns>
		public bool Contains(Connection Connection)
		{
			// Linear scan over the values using Equals.
			return _ConnectionList.ContainsValue(Connection);
		}
		
		/// <summary>
		/// Returns a connection from this ConnectionList given an index in the list.
		/// </summary>
		/// <param name="Index">The index in the ConnectionList of the desired Connection.</param>
		/// <returns>A connection object at the index in the list.</returns>
		public Connection GetByIndex(int Index)
		{
			// Index is a position in ascending ID order, not an ID.
			return (Connection) _ConnectionList.GetByIndex(Index);
		}
		
		/// <summary>
		/// Removes a connection from the list.
		/// </summary>
		/// <param name="ID">The ID of the Connection to remove.</param>
		public void Remove(int ID)
		{
			// Removing an ID that is not present does nothing.
			_ConnectionList.Remove(ID);
		}
		
		/// <summary>
		/// Removes all connections in this collection.
		/// </summary>
		public void Clear()
		{
			_ConnectionList.Clear();
		}
		
		// Properties
		
		/// <summary>
		/// Gets the # of Connections within this ConnectionList.
		/// </summary>
		public int Count
		{
			get
			{
				return _ConnectionList.Count;
			}
		}

		// Indexers
		
		/// <summary>
		/// Gets the Connection with the specified ID from the list.
		/// </summary>
		public Connection this[int ID]
		{
			get 
			{
				// Returns null when no connection has this ID.
				return (Connection) _ConnectionList[ID];
			}
		}

		// IEnumerable Members
		/// <summary>
		/// Gets an enumerator for the ConnectionList.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new SortedListEnumerator(_ConnectionList);
		}
	}
}
