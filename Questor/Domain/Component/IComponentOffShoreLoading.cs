/*
 * Exposes one value, the number of personnel counted for opex.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentOffshoreLoading
    {
        int OpexNumberOfPersonnel();
    }
}
