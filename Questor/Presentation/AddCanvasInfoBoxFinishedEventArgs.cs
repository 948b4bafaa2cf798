using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// AddCanvasInfoBoxFinished event arguments
	/// </summary>
	public class AddCanvasInfoBoxFinishedEventArgs : EventArgs
	{
		private CanvasInfoBox _CanvasInfoBoxAdded;

		/// <summary>
		/// Leaves CanvasInfoBoxAdded null. The property is settable so that it can be filled in
		/// later.
		/// </summary>
		public AddCanvasInfoBoxFinishedEventArgs()
		{
		}
		public AddCanvasInfoBoxFinishedEventArgs(CanvasInfoBox CanvasInfoBoxAdded)
		{
			this._CanvasInfoBoxAdded = CanvasInfoBoxAdded;
		}
		
		/// <summary>
		/// The Schematic canvas info box that has been added to the Schematic.
		/// </summary>
		public CanvasInfoBox CanvasInfoBoxAdded
		{
			get
			{
				return this._CanvasInfoBoxAdded;
			}
			set
			{
				this._CanvasInfoBoxAdded = value;
			}
		}
	}
}
