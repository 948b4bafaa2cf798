/*
 * Read-only inputs for PipelineOnshoreStationUtilities. IsAllLiquid chooses whether the liquid
 * pumping or the gas compression weight is factored. HasPowerGeneration, IsPowerFromMicroturbine
 * and IsPowerFuelSupplyDiesel gate the fuel gas and diesel storage defaults. Each remaining
 * equipment weight in tonnes is multiplied by a per-utility factor.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreStationUtilitiesAdapter : ICompAdapter
    {
        bool IsAllLiquid { get; }

        bool HasPowerGeneration { get; }

        bool IsPowerFuelSupplyDiesel { get; }

        bool IsPowerFromMicroturbine { get; }

        double EquipmentWeightLiquidPumping_te { get; }

        double EquipmentWeightGasCompression_te { get; }

        double EquipmentWeightReducerSkid_te { get; }

        double EquipmentWeightMeteringSkid_te { get; }

        double EquipmentWeightPigLauncherSkid_te { get; }

        double EquipmentWeightPigReceiverSkid_te { get; }

        double EquipmentWeightSectioningSkid_te { get; }

        double EquipmentWeightSafety_te { get; }

        double EquipmentWeightPowerGeneration_te { get; }

        double EquipmentWeightPowerDistribution_te { get; }
    }
}
