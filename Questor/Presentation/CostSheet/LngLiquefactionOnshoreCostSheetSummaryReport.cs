/*
 * Onshore cost sheet summary for LNG liquefaction; adds nothing to OnshoreCostSheetSummaryReport.
 */
namespace RalnoTo.Questor.Presentation.CostSheet
{
    internal class LngLiquefactionOnshoreCostSheetSummaryReport : OnshoreCostSheetSummaryReport
    {
        #region Constructors

        public LngLiquefactionOnshoreCostSheetSummaryReport() : base()
        {
        }

        #endregion
     
    }
}
