/*
 * Reports a semisub's generation, second to fourth, and whether it is a new build or a conversion.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentSemisub
    {
        SemisubGen SemisubGeneration();
        SemisubType SemisubType();
    }
}
