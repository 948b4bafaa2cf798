using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Totals of the produced water sub-component that the facility's civils, utilities and power
    /// balance read; implemented by ProductionFacilityProducedWater.
    /// </summary>
    public interface IProductionFacilityProducedWater
    {
        double TotalEquipmentWeightTe { get; }

        QValue TotalEquipmentArea { get; }

        double TotalEquipmentPowerKw { get; }
    }
}
