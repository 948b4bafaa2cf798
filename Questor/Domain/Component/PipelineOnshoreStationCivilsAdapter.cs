/*
 * Gathers a pipeline station's civil-works inputs from the station and its sub-systems: station
 * function flags, downstream nominal diameter, equipment areas in square metres and utility
 * weights in tonnes. Missing parts are handled in different ways. A station with no compression
 * system or no power system gives null for the compression, generation and distribution areas. The
 * same missing power system gives 0.0 for the UPS area. The utility weights are read with no null
 * check on the utilities engine.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreStationCivilsAdapter : IPipelineOnshoreStationCivilsAdapter, ICompAdapter
    {
        public PipelineOnshoreStationCivilsAdapter(PipelineOnshoreStation station)
        {
            Station = station;
        }

        private PipelineOnshoreStation Station { get; }
        /// <summary>
        /// Null when the station has no power system, which turns both power area properties below
        /// into null.
        /// </summary>
        private IQTechnicalEngine PowerGenTE => Station.Power?.GenerationAndDistribution;
        private IQTechnicalEngine Utilities_TE => Station.Utilities;
        /// <summary>
        /// The compression system is read through its technical-engine interface so that its
        /// property set can be reached.
        /// </summary>
        private IQTechnicalEngine Compression_TE => (IQTechnicalEngine)Station.CompressionSystem;

        IProductExport IPipelineOnshoreStationCivilsAdapter.Pumping
            => Station.Pumping;

        /// <summary>
        /// Null, not zero, when the station has no compression system.
        /// </summary>
        double? IPipelineOnshoreStationCivilsAdapter.CompressionArea_m2
            => Compression_TE?.Properties["Area"].ToDouble(QUnitID.Area_Square_metre);

        /// <summary>
        /// The nominal diameter comes from the downstream section of the station.
        /// </summary>
        double IPipelineOnshoreStationCivilsAdapter.NominalDiameter_in
            => Station.DownstreamSection.DiameterInches;

        bool IPipelineOnshoreStationCivilsAdapter.HasFunctionReducer
            => Station.HasFunctionReducer;

        bool IPipelineOnshoreStationCivilsAdapter.HasFunctionMetering
            => Station.HasFunctionMetering;

        bool IPipelineOnshoreStationCivilsAdapter.HasFunctionPigLauncher
            => Station.HasFunctionPigLauncher;

        bool IPipelineOnshoreStationCivilsAdapter.HasFunctionPigReceiver
            => Station.HasFunctionPigReceiver;

        bool IPipelineOnshoreStationCivilsAdapter.HasFunctionSectioning
            => Station.HasFunctionSectioning;

        PowerGenerationType? IPipelineOnshoreStationCivilsAdapter.PowerType
            => Station.Power?.Type;

        double? IPipelineOnshoreStationCivilsAdapter.PowerGenerationArea_m2
            => PowerGenTE?.Properties["PowerGenerationArea"].ToDouble(QUnitID.Area_Square_metre);

        double? IPipelineOnshoreStationCivilsAdapter.PowerDistributionArea_m2
            => PowerGenTE?.Properties["PowerDistributionArea"].ToDouble(QUnitID.Area_Square_metre);

        /// <summary>
        /// Unlike the generation and distribution areas, a missing power system gives 0.0 here
        /// rather than null.
        /// </summary>
        double? IPipelineOnshoreStationCivilsAdapter.PowerUpsSystemArea_m2
        {
            get
            {
                // Only Power is checked for null; the generation engine and its UPS system are
                // dereferenced directly.
                if (Station.Power != null)
                {
                    return Station.Power.GenerationAndDistribution.UpsSystem.AreaQValue.ToDouble(QUnitID.Area_Square_metre);
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Each utility weight is a named property of the utilities engine, converted to tonnes.
        /// </summary>
        double IPipelineOnshoreStationCivilsAdapter.UtilityFuelGasWeight_te
            => Utilities_TE.Properties["FuelGasWeight"].ToDouble(QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationCivilsAdapter.UtilityReliefFlareWeight_te
            => Utilities_TE.Properties["FlareAndVentWeight"].ToDouble(QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationCivilsAdapter.UtilityClosedDrainsWeight_te
            => Utilities_TE.Properties["ClosedDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationCivilsAdapter.UtilityOpenDrainsWeight_te
            => Utilities_TE.Properties["OpenDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationCivilsAdapter.UtilityInstrumentAndPlantAirWeight_te
            => Utilities_TE.Properties["InstrumentAndPlantAirWeight"].ToDouble(QUnitID.Mass_Tonnes);

        double IPipelineOnshoreStationCivilsAdapter.UtilityDieselStorageWeight_te
            => Utilities_TE.Properties["DieselStorageWeight"].ToDouble(QUnitID.Mass_Tonnes);

        /// <summary>
        /// Passes on the station's increased-foundation setting.
        /// </summary>
        bool IPipelineOnshoreStationCivilsAdapter.IncreasedFoundations 
            => Station.IncreasedFoundation;
    }
}
