using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Represents the position and attributes of text to be outputted to the surface of a schematic drawing.
	/// </summary>
	/// <remarks>
	/// Does not regard itself as a Node item since it isn't part of the data model.
	/// </remarks>
	public class CanvasInfoBox : InfoBox
	{
		// Constructors
		/// <remarks>
		/// Made CanvasInfoBoxes only constructible by directly accessing the CanvasData structures.
		/// </remarks>
		internal CanvasInfoBox() : base(null) {}

		// IShapeItem Members
		public override void Render(Graphics gfx)
		{
			// The caller's transform is saved so the translation applied for this box does not
			// carry over into later drawing.
			Matrix SaveMatrix = gfx.Transform;

			// Recomputes the line sizes and _rect.Size from the current text, since base.Render
			// takes its box size from Region.
			GetCurrentSize(gfx);

			// The position is taken from Offset on every render, so Offset alone decides where the
			// box appears.
			_rect.Location = new Point(_Offset.Width, _Offset.Height);

			// base.Render draws from (0,0), so this translation places the box at its location.
			gfx.TranslateTransform(_rect.Left,_rect.Top);
			
			base.Render(gfx);
			
			gfx.Transform = SaveMatrix;

		}

		// Properties
		public override System.Drawing.Size Offset
		{
			get
			{
				return base.Offset;
			}
			set
			{
				base.Offset = value;
				// Keeps _rect in step with Offset, so PointInItem hit-tests the new position
				// before the next render. The cast copies Width and Height into X and Y.
				_rect.Location = (Point) this._Offset;
			}
		}
	}

	/// <remarks>
	/// Made CanvasInfoBoxes only constructible by directly accessing the CanvasData structures.  So CanvasInfoBoxList can not create.
	/// </remarks>
	public sealed class CanvasInfoBoxList : IEnumerable
	{
		// Subordinate types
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
			public void Reset()
			{
				_Enumerator.Reset();
			}
			
			public object Current
			{
				get
				{
					// Yields the stored boxes rather than DictionaryEntry pairs, in ascending ID
					// order.
					return((DictionaryEntry) _Enumerator.Current).Value;
				}
			}
			
			public bool MoveNext()
			{
				return _Enumerator.MoveNext();
			}
		}

		// Private fields
		private SortedList _CanvasInfoBoxList = new SortedList();
		
		// Internal Methods

		internal CanvasInfoBox Add(CanvasInfoBox CanvasInfoBox)
		{
			// SortedList.Add throws ArgumentException if a box with the same ID is already
			// present.
			_CanvasInfoBoxList.Add(CanvasInfoBox.ID,CanvasInfoBox);
			return CanvasInfoBox;
		}

		// Public Methods
	
		public bool Contains(CanvasInfoBox CanvasInfoBox)
		{
			return _CanvasInfoBoxList.ContainsValue(CanvasInfoBox);
		}
		
		public bool Contains(int ID)
		{
			return _CanvasInfoBoxList.ContainsKey(ID);
		}
		
		public CanvasInfoBox GetByIndex(int Index)
		{
			// Index is a position in ascending ID order, not an ID.
			return (CanvasInfoBox) _CanvasInfoBoxList.GetByIndex(Index);
		}

		internal void Remove(int ID)
		{
			_CanvasInfoBoxList.Remove(ID);
		}

		internal void Clear()
		{
			_CanvasInfoBoxList.Clear();
		}

		// Indexers

		public CanvasInfoBox this[int ID]
		{
			get 
			{
				// Returns null when no box has this ID.
				return (CanvasInfoBox) _CanvasInfoBoxList[ID];
			}
		}

		// IEnumerable Members
		public IEnumerator GetEnumerator()
		{
			return new SortedListEnumerator(_CanvasInfoBoxList);
		}
	}
}
