/*
 * Fills a cost value's quantity and cost from the component it names. The lookup first tries a
 * direct name match in the sub-project. If that fails, it splits the name at its first underscore
 * into a parent pipeline or riser and a plets component inside that parent. A FlowlinePlets match
 * supplies PletCount as the quantity, and any IQCostEngine match supplies its root cost.
 */
namespace RalnoTo.Questor.Offshore
{
    using Core;
    using Domain.Component;

    public class ComponentWithPletsCostValueHandler : CostValueHandler
    {
        public override void CostQuantityAndCostOnlySubComponent(QCostValue costValue)
        {
            QFieldDevComponent linkComponent = Component.SubProject.FindComponentByName(costValue.Name);

            if (linkComponent == null)
            {
                // Only reached when the plain name lookup returns null, so a name containing an
                // underscore that does match directly never gets split.
                linkComponent = FindFlowlinePletsComponentByCostValueName(Component, costValue.Name);
            }

            // If neither lookup finds anything, both as-casts give null and costValue is left
            // unchanged.
            var flowlinePlets = linkComponent as FlowlinePlets;

            if (flowlinePlets != null)
            {
                costValue.Quantity = flowlinePlets.PletCount;
            }

            var costEngine = linkComponent as IQCostEngine;

            if (costEngine != null)
            {
                costValue.CostValue = costEngine.RootCostValue.CostValue;
            }
        }


        public static FlowlinePlets FindFlowlinePletsComponentByCostValueName(QFieldDevComponent parentLinkComponent,
                                                                              string costValueName)
        {
            // The name must contain an underscore. Otherwise IndexOf returns -1 and Substring(0,
            // -1) throws ArgumentOutOfRangeException.
            int firstUnderscore = costValueName.IndexOf("_");
            const int endIndex = 0;
            // For example, "Riser1_PletsA" has its underscore at index 6, giving the parent
            // "Riser1" and the plets name "PletsA", because only the first underscore splits.
            var parentPipleineOrRiserName = costValueName.Substring(endIndex, firstUnderscore);
            var plets = costValueName.Substring(firstUnderscore + 1);

            var parentPipleineOrRiser = parentLinkComponent.SubProject.FindComponentByName(parentPipleineOrRiserName);

            if (parentPipleineOrRiser != null)
            {
                QFieldDevComponent foundFlowlinePlets = parentPipleineOrRiser.SubProject.FindComponentByName(plets);

                if (foundFlowlinePlets != null)
                {
                    // This is a direct cast, so a component of another type with that name raises
                    // InvalidCastException instead of returning null.
                    return (FlowlinePlets) foundFlowlinePlets;
                }
            }

            return null;
        }
    }
}
