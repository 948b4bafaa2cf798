/*
 * Marks a development as offshore or onshore; numbering starts at 1.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public enum DevelopmentLocation
    {
        Offshore = 1,
        Onshore = 2
    }
}
