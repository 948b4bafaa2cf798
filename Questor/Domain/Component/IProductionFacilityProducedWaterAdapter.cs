using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductionFacilityProducedWaterAdapter, ProductionFacilityProducedWaterAdapter.
    /// </summary>
    public interface IProductionFacilityProducedWaterAdapter : ICompAdapter
    {
        double DesignCapacityMbpd { get; }
    }
}
