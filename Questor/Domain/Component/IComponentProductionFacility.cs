/*
 * Production facility contract on top of power generation: three function switches, a total
 * manning level, a count of separation stages and a two-phase flag.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentProductionFacility : IComponentPowerGenAndDist
    {
        bool functionCompression();
        bool functionManifolding();
        bool functionProduction();
        int ManningLevelBySystemTotal();
        int NumberOfStagesOfSeparation();
        bool OilProcessingHasTwoPhases();
    }
}
