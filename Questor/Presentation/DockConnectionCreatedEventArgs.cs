using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for DockConnectionCreatedEventArgs.
	/// </summary>
	public class DockConnectionCreatedEventArgs : EventArgs
	{
		private DockConnection _DockConnectionAdded;
		
		/// <summary>
		/// Set only here; the property below has no setter.
		/// </summary>
		public DockConnectionCreatedEventArgs(DockConnection DockConnectionAdded)
		{
			this._DockConnectionAdded = DockConnectionAdded;
		}
		
		/// <summary>
		/// The dock connection that has been added to the Schematic.
		/// </summary>
		public DockConnection DockConnectionAdded
		{
			get
			{
				return this._DockConnectionAdded;
			}
		}
	}
}
