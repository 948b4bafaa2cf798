using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
    /// <summary>
    /// Concrete implementation of CostSheetSummaryReportBase, specific for LNG Regas onshore decommissioning
    /// containing:
    ///  - Decommissioning/Removal
    ///  - Scrap
    /// Note
    /// - scrap is a negative idem (in money)
    /// </summary>
    internal class LngRegasOnshoreDecommissioningSummaryReport : SummaryReport.CostSheetSummaryReportBase 
    {
        #region Constructors
        /// <summary>
        /// Only two columns: decommissioning and scrap. The arrays are parallel by index, so all
        /// must match _columnTypes in length and order. Scrap stays last, as in the combined
        /// report.
        /// </summary>
        public LngRegasOnshoreDecommissioningSummaryReport() : base()
        {
            _headerCaptions = new string[2];
            _headerNames = new string[2];
            _headerWidths = new int[2];

            _headerCaptions[0] = "Decommissioning\n / removal";
            _headerCaptions[1] = "Scrap";

            _columnTypes = new SummaryCostType[] 
            {
                SummaryCostType.DecommissioningRemoval,
                SummaryCostType.Scrap
            };

            // The name has no line break, unlike the caption at the same index.
            _headerNames[0] = "Decommissioning / removal";
            _headerNames[1] = "Scrap";

            _headerWidths[0] = 100;
            _headerWidths[1] = 100;
        }
        #endregion

    }
}
