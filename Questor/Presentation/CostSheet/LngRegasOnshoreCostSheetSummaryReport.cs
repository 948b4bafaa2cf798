/*
 * Onshore cost sheet summary for LNG regas; adds nothing to OnshoreCostSheetSummaryReport.
 */
namespace RalnoTo.Questor.Presentation.CostSheet
{
    internal class LngRegasOnshoreCostSheetSummaryReport :  OnshoreCostSheetSummaryReport 
    {
        #region Constructors

        public LngRegasOnshoreCostSheetSummaryReport() : base()
        {
        }

        #endregion
     
    }
}
