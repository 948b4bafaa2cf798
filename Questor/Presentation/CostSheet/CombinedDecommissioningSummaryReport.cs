/*
 * Defines the eight cost columns of the combined decommissioning summary and places each
 * component's row by section. A component's row order comes from the report for its own summary
 * type, offset by the position counts of the sections before it. Offshore rows therefore come
 * first, then onshore, then LNG regas, then LNG liquefaction.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
    /// <summary>
    /// Concrete implementation of CostSheetSummaryReportBase, specific for combined decommissioning 
    /// containing:
    ///  - Materials
    ///  - Fabrication
    ///  - Decommissioning/Removal
    ///  - Design
    ///  - Project management
    ///  - Insurance & certification
    ///  - Contingency
    ///  - Scrap
    /// Note
    /// - scrap is a negative idem (in money)
    /// </summary>
    internal class CombinedDecommissioningSummaryReport : SummaryReport.CostSheetSummaryReportBase 
    {
        #region Constructors
        public CombinedDecommissioningSummaryReport() : base()
        {
            // The caption, name and width arrays and _columnTypes are parallel: index i of each
            // describes the same column, so all four must keep eight entries in the same order.
            _headerCaptions = new string[8];
            _headerNames = new string[8];
            _headerWidths = new int[8];

            _headerCaptions[0] = "Materials";
            _headerCaptions[1] = "Fabrication";
            // The line break splits this caption over two header lines; the name at index 2 has no
            // break.
            _headerCaptions[2] = "Decommissioning\n / removal";
            _headerCaptions[3] = "Design";
            _headerCaptions[4] = "Project management";
            _headerCaptions[5] = "Insurance & certification";
            _headerCaptions[6] = "Contingency";
            _headerCaptions[7] = "Scrap";

            _columnTypes = new SummaryCostType[] 
            {
                SummaryCostType.Materials,
                SummaryCostType.Fabrication,
                SummaryCostType.DecommissioningRemoval,
                SummaryCostType.Design,
                SummaryCostType.ProjectManagement,
                SummaryCostType.InsuranceAndCertification,
                SummaryCostType.Contingency,
                SummaryCostType.Scrap
            };

            // Names are set separately from captions, and they differ from them at indexes 2 to 6.
            _headerNames[0] = "Materials";
            _headerNames[1] = "Fabrication";
            _headerNames[2] = "Decommissioning / removal";
            _headerNames[3] = "DesignProjMan/Design";
            _headerNames[4] = "DesignProjMan/ProjMan";
            _headerNames[5] = "InsCert";
            _headerNames[6] = "ContingTot";
            _headerNames[7] = "Scrap";

            // Every column is 100 wide.
            _headerWidths[0] = 100;
            _headerWidths[1] = 100;
            _headerWidths[2] = 100;
            _headerWidths[3] = 100;
            _headerWidths[4] = 100;
            _headerWidths[5] = 100;
            _headerWidths[6] = 100;
            _headerWidths[7] = 100;
        }
        #endregion

        #region Methods
        /// <summary>
        /// A new report of the component's own type gives the component's order within its section.
        /// For example, with 10 offshore and 8 onshore positions, an LNG regas component at
        /// position 3 of its own report lands at 3 + 10 + 8 = 21. Any other summary type leaves the
        /// order at 0.
        /// </summary>
        public override int ComponentRowOrder(Domain.Component.QFieldDevComponent qfdc)
        {
            int rowOrder = 0;

            switch (qfdc.CostSummaryType())
            {
                case CostSummaryReportType.Offshore:
                    rowOrder = new OffshoreDecommissioningSummaryReport().ComponentRowOrder(qfdc);
                    break;
                case CostSummaryReportType.Onshore:
                    rowOrder = new OnshoreDecommissioningSummaryReport().ComponentRowOrder(qfdc) + CostSummaryDetails.OffshoreReportPositionCount();
                    break;

                case CostSummaryReportType.LngRegasOnshore:
                    rowOrder = new LngRegasOnshoreDecommissioningSummaryReport().ComponentRowOrder(qfdc) +
                               CostSummaryDetails.OffshoreReportPositionCount() +
                               CostSummaryDetails.OnshoreReportPositionCount();
                    break;

                // The LNG liquefaction section comes after offshore, onshore and LNG regas, and
                // its inner order comes from LngLiquefactionOnshoreCostSheetSummaryReport.
                case CostSummaryReportType.LngLiquefactionOnshore:
                    rowOrder = new LngLiquefactionOnshoreCostSheetSummaryReport().ComponentRowOrder(qfdc) +
                               CostSummaryDetails.OffshoreReportPositionCount() +
                               CostSummaryDetails.OnshoreReportPositionCount() +
                               CostSummaryDetails.LngRegasReportPositionCount();
                    break;
            }

            return rowOrder;
        }
        #endregion

    }
}
