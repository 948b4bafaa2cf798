/*
 * Base of the LNG regas, production facility and terminal contracts, reporting one of two
 * PowerGenerationType options.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentPowerGenAndDist
    {
        PowerGenerationType PowerGenerationAndDistribution();
    }
}
