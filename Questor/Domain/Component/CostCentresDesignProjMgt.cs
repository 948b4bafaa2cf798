/*
 * Names the cost sheet line item ids for design and for project management, and tests a given id
 * against each with a current-culture match.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    public static class CostCentresDesignProjMgt
    {
        internal const string DesignProjMgt = "DesignProjMan";
        public const string Design = "Design";
        public const string ProjMgt = "ProjMan";

        public static bool IsDesign(string CostSheetLineItemId) =>
            DisplayStringCompare.IsAMatchCurrentCulture(CostSheetLineItemId, Design);

        public static bool IsProjectManagement(string CostSheetLineItemId) =>
            DisplayStringCompare.IsAMatchCurrentCulture(CostSheetLineItemId, ProjMgt);
    }
}
