/*
 * Project phases valued 10, 15, 20 and 30, leaving gaps between them.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum PhaseTypes
    {
        Exploration = 10,
        Appraisal = 15,
        Main = 20,
        Deferred = 30
    }
}
