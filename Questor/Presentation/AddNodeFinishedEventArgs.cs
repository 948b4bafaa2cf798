using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for AddNodeFinishedEventArgs.
	/// </summary>
	public class AddNodeFinishedEventArgs : EventArgs
	{
		private Node _NodeAdded;

		/// <summary>
		/// The node is stored as given; it may be null.
		/// </summary>
		public AddNodeFinishedEventArgs(Node NodeAdded)
		{
			this._NodeAdded = NodeAdded;
		}
		
		/// <summary>
		/// The Schematic node that has been added to the Schematic.
		/// </summary>
		public Node NodeAdded
		{
			get
			{
				return this._NodeAdded;
			}
		}
	}
}
