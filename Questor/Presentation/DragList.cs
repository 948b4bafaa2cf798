using System;
using System.Collections;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Stores objects implementing IDraggable which are to be dragged.
	/// </summary>
	public class DragList : IEnumerable
	{
		// Subordinate types
		/// <summary>
		/// Provides an enumerator for the DragList object.
		/// </summary>
		private class ArrayListEnumerator : IEnumerator
		{
			private IEnumerator _Enumerator;

			// Constructors
			public ArrayListEnumerator(ArrayList List)
			{
				_Enumerator = List.GetEnumerator();
			}
			
			// IEnumerator Members
			/// <summary>
			/// Resets the enumerator (so it can iterate over the collection again).
			/// </summary>
			public void Reset()
			{
				_Enumerator.Reset();
			}
			
			/// <summary>
			/// Gets the respective object stored at the current position in the enumerator.
			/// </summary>
			public object Current
			{
				get
				{
					// Items come back in insertion order, duplicates included. Changing the list
					// during enumeration makes MoveNext throw InvalidOperationException.
					return _Enumerator.Current;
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

		private ArrayList _DragList = new ArrayList();

		// Constructors
		public DragList()
		{
		}

		// Public Methods
		/// <summary>
		/// Adds an IDraggable object to the drag list.
		/// </summary>
		/// <param name="ItemToAdd">The object to add to the collection.</param>
		/// <returns>The objet added to the collection.</returns>
		/// <remarks>
		/// Do not check for duplicates.
		/// </remarks>
		public IDraggable Add(IDraggable ItemToAdd)
		{
			// No duplicate check, so an item added twice is also drawn twice in the drag image.
			_DragList.Add(ItemToAdd);
			return ItemToAdd;
		}
		/// <summary>
		/// Adds an IDraggable object to the drag list, if it is not already in it.
		/// </summary>
		/// <remarks>
		/// Prevents duplicate entries, unlike the Add method.
		/// </remarks>
		public void AddIfNotPresent(IDraggable ItemToAdd)
		{
			// Contains is a linear scan using Equals, so this costs O(n) per call.
			if (!_DragList.Contains(ItemToAdd))
				_DragList.Add(ItemToAdd);
		}

		/// <summary>
		/// Removes an object from the collection.
		/// </summary>
		/// <param name="ItemToRemove">The item to remove from the collection.</param>
		public void Remove(IDraggable ItemToRemove)
		{
			// Removes only the first occurrence. An item that is not present is ignored.
			_DragList.Remove(ItemToRemove);
		}

		/// <summary>
		/// Removes all items from the drag collection.
		/// </summary>
		public void Clear()
		{
			_DragList.Clear();
		}
		
		/// <summary>
		/// Determines if the given IDraggable item exists in this collection.
		/// </summary>
		/// <param name="Item">The item to search for.</param>
		public bool Contains(IDraggable Item)
		{
			return _DragList.Contains(Item);
		}

		// Properties
		/// <summary>
		/// Gets the number of items in the drag list.
		/// </summary>
		public int Count
		{
			get
			{
				return _DragList.Count;
			}
		}

		// Indexers
		/// <summary>
		/// Gets the object at the specified location in the collection.
		/// </summary>
		public IDraggable this[Int32 Index]
		{
			get 
			{
				// Index is a position in insertion order. An index out of range throws
				// ArgumentOutOfRangeException.
				return (IDraggable)_DragList[Index];
			}
		}
		
		// IEnumerable Members
		/// <summary>
		/// Gets an enumerator for the DragList object.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new ArrayListEnumerator(_DragList);
		}
	}
}
