/*
 * Finds a sub component by line item name and also returns a missing message through an out
 * parameter.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface ISubComponentCostSheetHost
    {
        QFieldDevSubComponent GetSubComponent(string lineItemName, out string missingMessage);
    }
}
