using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The cost sheet the offshore structures share: cost groups on the root, each holding
    /// unit-rate lines, then the sub total of the groups (not shown) and the contingency group,
    /// a percentage of the sub total. The groups sit on the root, where the cost summaries read
    /// them.
    /// </summary>
    internal static class StructureCostSheet
    {
        internal const string SubTotal = "SubTotalMinusConting";
        internal const string ContingencyTotal = "ContingTot";
        internal const string Contingency = "Contingency";

        /// <summary>
        /// Adds the sub total and the contingency to the root and returns the root, which takes
        /// the groups.
        /// </summary>
        public static QCostValue AddSubTotalAndContingency(this QCostValue root)
        {
            root.AddLineItem(SubTotal, "Sub total", QCostValue.QCostValueType.CostOnlyInvisible);
            QCostValue contingency = root.AddLineItem(ContingencyTotal, "Contingency", QCostValue.QCostValueType.GroupTotal)
                .AddLineItem(Contingency, "Contingency", QCostValue.QCostValueType.Percent);
            contingency.PercentageOf = SubTotal;
            return root;
        }

        /// <summary>
        /// Adds a group with its unit-rate lines (id, display name, quantity unit category); the
        /// sub total and the contingency move behind it, so the sub total sums every group.
        /// </summary>
        public static void AddGroup(this QCostValue root, string id, string name, params (string Id, string Name, QUnitCategoryID Unit)[] lines)
        {
            var trailing = new[] { (QCostValue)root.LineItems[SubTotal], (QCostValue)root.LineItems[ContingencyTotal] };
            root.RemoveLineItem(SubTotal);
            root.RemoveLineItem(ContingencyTotal);
            QCostValue group = root.AddLineItem(id, name, QCostValue.QCostValueType.GroupTotal);
            foreach (var line in lines)
            {
                group.AddLineItem(line.Id, line.Name, QCostValue.QCostValueType.UnitRateQuantity, line.Unit);
            }
            foreach (QCostValue item in trailing)
            {
                root.AddLineItem(item);
            }
        }

        /// <summary>
        /// Fabrication unit rate of structural steel: the man-time per mass (per unit of the given
        /// mass unit) times the fabrication labour rate.
        /// </summary>
        public static double StructureFabricationRate(this DBReader costDatabase, QUnitID unit) =>
            ManHoursCostBreakdownCommon.CalculateManHoursPerUnit(costDatabase, null, CostDataItems.ManTimeStructure, unit, ManHoursCostBreakdownCommon.ManHoursPerUnitType.Weight) * costDatabase.GetItem(CostDataItems.LabourRateFabricationAll, QUnitID.Mass_Tonnes);
    }
}
