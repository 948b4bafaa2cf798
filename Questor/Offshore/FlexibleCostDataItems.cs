/*
 * Exposes one DataItem table and three read-only integer values for flowline diameter and for
 * flexible riser and flowline unit rates.
 */
using RalnoTo.Questor.DataAccess;


namespace RalnoTo.Questor.Offshore
{
    public interface FlexibleCostDataItems
    {
        DataItem Table { get; }
        int FlowlineDiameter { get; }
        int FlexibleRiserUnitRate { get; }
        int FlexibleFlowlineUnitRate { get; }
    }

}
