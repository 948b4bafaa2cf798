/*
 * Maps a line item name to its first and last row in a sheet.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface ISectionedCostSheet
    {
        int FirstRow(string lineItemName);
        int LastRow(string lineItemName);
    }
}
