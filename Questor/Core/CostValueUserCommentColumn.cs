/*
 * Names the cost value columns a user comment can belong to; numbering starts at one, so zero
 * matches no member.
 */
namespace RalnoTo.Questor.Core
{
    public enum CostValueUserCommentColumn
    {
            Quantity = 1,
            UnitRate = 2,
            CostOnly = 3,
            ManhoursPerUnit = 4,
            UnitRatePerManhour = 5,
            ProductivityTerrainFactor = 6,
            ManhourCostTerrainFactor = 7,
            DecomCapexCost = 8,
            DecomCapexPercentage = 9
    }
}
