/*
 * Feeds utilities sizing with station facts: whether the station is all liquid, what kind of power
 * it has, and equipment weights in tonnes. The power flags use the station's own fuel-supply
 * property and the power generation engine. The weights are named station quantities. Gas
 * compression is the only weight built from more than one quantity.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreStationUtilitiesAdapter : IPipelineOnshoreStationUtilitiesAdapter, ICompAdapter
    {
        public PipelineOnshoreStationUtilitiesAdapter(PipelineOnshoreStation station)
        {
            Station = station;
        }

        private PipelineOnshoreStation Station { get; }
        private IQTechnicalEngine StationTE => Station;
        private IQTechnicalEngine PowerGenTE => Station.Power?.GenerationAndDistribution;

        bool IPipelineOnshoreStationUtilitiesAdapter.IsAllLiquid
            => Station.IsAllLiquid;

        /// <summary>
        /// True only when a power system exists and its type is GenerationAndDistribution; with no
        /// power system the comparison is against null and gives false.
        /// </summary>
        bool IPipelineOnshoreStationUtilitiesAdapter.HasPowerGeneration
            => Station.Power?.Type == PowerGenerationType.GenerationAndDistribution;

        bool IPipelineOnshoreStationUtilitiesAdapter.IsPowerFuelSupplyDiesel
        {
            get
            {
                // An unset fuel-supply property counts as not diesel; when it is set, only the
                // integer value 0 counts as diesel.
                if (StationTE.Properties["FuelSupplyPower"].IsNull)
                    return false;

                return StationTE.Properties["FuelSupplyPower"].ToInt() == 0;
            }
        }

        /// <summary>
        /// Short-circuits to false when there is no generation engine; otherwise only a DriverType
        /// of 3 counts as microturbine.
        /// </summary>
        bool IPipelineOnshoreStationUtilitiesAdapter.IsPowerFromMicroturbine
            => PowerGenTE != null && PowerGenTE.Properties["DriverType"].ToInt() == 3;

        /// <summary>
        /// Each equipment weight is a station quantity looked up by name and converted to tonnes.
        /// </summary>
        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightLiquidPumping_te
            => Station.GetQuantity("BEQ_LiquidPumping", QUnitID.Mass_Tonnes);

        /// <summary>
        /// Compression weight is the sum of compressors with drivers, scrubbers and coolers, so
        /// each of the three must be present in tonnes.
        /// </summary>
        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightGasCompression_te
            => Station.GetQuantity("BEQ_GCCompressorsAndDrivers", QUnitID.Mass_Tonnes) +
               Station.GetQuantity("BEQ_GCScrubbers", QUnitID.Mass_Tonnes) +
               Station.GetQuantity("BEQ_GCCoolers", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightReducerSkid_te
            => Station.GetQuantity("BEQ_ReducerSkid", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightMeteringSkid_te
            => Station.GetQuantity("BEQ_MeteringSkid", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightPigLauncherSkid_te
            => Station.GetQuantity("BEQ_PigLauncherSkid", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightPigReceiverSkid_te
            => Station.GetQuantity("BEQ_PigReceiverSkid", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightSectioningSkid_te
            => Station.GetQuantity("BEQ_SectioningSkid", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightSafety_te
            => Station.GetQuantity("BEQ_Safety", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightPowerGeneration_te
            => Station.GetQuantity("BEQ_PowerGeneration", QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationUtilitiesAdapter.EquipmentWeightPowerDistribution_te
            => Station.GetQuantity("BEQ_PowerDistribution", QUnitID.Mass_Tonnes);
    }
}
