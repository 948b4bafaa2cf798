using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The cost sheet the offshore structures share: a sub total of cost groups, each holding
    /// unit-rate lines, and a contingency group taking a percentage of the sub total.
    /// </summary>
    internal static class StructureCostSheet
    {
        internal const string SubTotal = "SubTotalMinusConting";
        internal const string Contingency = "Contingency";

        /// <summary>
        /// Adds the sub total and the contingency to the root and returns the sub total, which
        /// takes the groups.
        /// </summary>
        public static QCostValue AddSubTotalAndContingency(this QCostValue root)
        {
            QCostValue subTotal = root.AddLineItem(SubTotal, "Sub total", QCostValue.QCostValueType.GroupTotal);
            // The contingency stands in its own group, as the cost sheet saves root lines only as groups.
            QCostValue contingency = root.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal)
                .AddLineItem(Contingency, "Contingency", QCostValue.QCostValueType.Percent);
            contingency.PercentageOf = SubTotal;
            return subTotal;
        }

        /// <summary>
        /// Adds a group with its unit-rate lines (id, display name, quantity unit category).
        /// </summary>
        public static void AddGroup(this QCostValue subTotal, string id, string name, params (string Id, string Name, QUnitCategoryID Unit)[] lines)
        {
            QCostValue group = subTotal.AddLineItem(id, name, QCostValue.QCostValueType.GroupTotal);
            foreach (var line in lines)
            {
                group.AddLineItem(line.Id, line.Name, QCostValue.QCostValueType.UnitRateQuantity, line.Unit);
            }
        }

        /// <summary>
        /// Fabrication unit rate of structural steel: the man-time per mass times the fabrication
        /// labour rate.
        /// </summary>
        public static double StructureFabricationRate(this DBReader costDatabase, QUnitID unit) =>
            costDatabase.GetItem(CostDataItems.ManTimeStructure, unit) * costDatabase.GetItem(CostDataItems.LabourRateFabricationAll, QUnitID.Mass_Tonnes);
    }
}
