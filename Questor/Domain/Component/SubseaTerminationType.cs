/*
 * Termination types as powers of two; All is 8, not 7, the OR of the other three.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SubseaTerminationType
    {
        Riser = 1,
        ShoreApproach = 2,
        SubseaTieIn = 4,
        All = 8
    }
}
