/*
 * Whether a semisub is a new build, 1, or a conversion, 2.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum SemisubType
    {
        NewBuild = 1,
        Conversion = 2
    }
}
