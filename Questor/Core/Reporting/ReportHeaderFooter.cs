using System;

namespace RalnoTo.Questor.Core.Reporting
{
	#region ReportHeaderFooter

	/// <summary>
	/// The three texts printed at the left, centre and right of a report page's header or footer.
	/// %d, %t and %p in them are expanded by ReportDocument when each page prints.
	/// </summary>
	public class ReportHeaderFooter
	{
		public string Left = String.Empty;
		public string Centre = String.Empty;
		public string Right = String.Empty;
	}

	#endregion
}
