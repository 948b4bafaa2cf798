using System.Drawing;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.Domain.Economics
{
	/// <summary>
	/// One section (worksheet) of an investment profile as the profile's forms, reports and the
	/// summary section see it.
	/// </summary>
	public interface IInvestmentProfileSection
	{
		InvestmentProfileSheetStyle Style { get; set; }

		SheetView Worksheet { get; }

		/// <summary>
		/// The cells of the yearly table: columns left to right, rows top to bottom.
		/// </summary>
		Rectangle YearlyDataArea { get; }

		/// <summary>
		/// Years of the project including decommissioning.
		/// </summary>
		int ProjectLife_years { get; }

		/// <summary>
		/// The value of a logical column for a year of the project (0 based).
		/// </summary>
		double GetYearlyData(SummaryColumn Col, int Year);
	}
}
