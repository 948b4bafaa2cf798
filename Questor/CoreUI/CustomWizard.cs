using System;

namespace RalnoTo.Questor.CoreUI
{
	#region Delegates

	/// <summary>
	///   Delegate to be used by panels at they are finished.
	/// </summary>
	public delegate void CanAcceptChangedEventHandler(object sender, CanAcceptChangedEventArgs e);

	/// <summary>
	///   Delegate to be used by pages at they are marked as last page
	/// </summary>
	public delegate void LastPageChangedEventHandler(object sender, LastPageChangedEventArgs e);

	#endregion

	#region Enumerations

	/// <summary>
	///   The flags used to distinguish the buttons.
	/// </summary>
	[Flags]
	public enum WizardButton
	{
		/// <summary>
		/// Every value is a distinct power of two, so buttons can be OR-combined into one mask; 0
		/// means no button.
		/// </summary>
		Cancel = 1,
		Back = 2,
		Next = 4,
		Finish = 8,
		Help = 16
	}

	#endregion
}
