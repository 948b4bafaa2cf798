using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Represents the method that handles the StatusChanged event of a QValue.
	/// </summary>
	/// <param name="sender">The QValue whose status changed.</param>
	public delegate void StatusChangedEventHandler(object sender, EventArgs e);
}
