/*
 * Yes/No choices numbered 1 and 2, so 0 matches no member.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public enum IncludeInsulationMaterial
    {
        Yes = 1,
        No = 2
    }

    public enum IncludeUnits
    {
        Yes = 1,
        No = 2
    }
}
