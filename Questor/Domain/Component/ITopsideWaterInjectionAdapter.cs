using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideWaterInjectionAdapter.
    /// </summary>
    public interface ITopsideWaterInjectionAdapter : ICompAdapter
    {
        bool HasElectricPowered { get; }
        double WaterInjectionPumpCapacity_bbld { get; }
        double DeliveryPressureBara { get; }
        double MaxAmbientAirTemperatureC { get; }
    }
}
