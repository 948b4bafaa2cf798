/*
 * Collects the inputs for sizing a station's power supply: site elevation, maximum monthly ambient
 * temperature, booster pumping and compression loads, control type, utility weights and the
 * safety-related area. The booster loads are stored in megawatts and returned in kilowatts. Each
 * is null when its equipment is absent. A pumping station whose flow type has no matching branch
 * gives 0 kW rather than null. The area falls back to 0.0 when the station has no civils.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreStationPowerAdapter : IPipelineOnshoreStationPowerAdapter, ICompAdapter
    {
        public PipelineOnshoreStationPowerAdapter(PipelineOnshoreStation station)
        {
            Station = station;
        }

        private PipelineOnshoreStation Station { get; }
        private IQTechnicalEngine UtilitiesTE => Station.Utilities;
        private QProperties UtilityProperties => UtilitiesTE.Properties;

        public double Elevation_m
            => Station.Elevation_m;
        
        /// <summary>
        /// The temperature is taken from the station's own adapter, not from the station directly.
        /// </summary>
        public double MaxMonthlyAmbientTemperature_degC
            => Station.Adapter.MaxAmbientAirTemperature_degC;
        
        public bool HasFunctionBooster 
            => Station.HasFunctionBooster;

        /// <summary>
        /// Null when there is no pumping; otherwise the pumping export is read through the onshore
        /// product-export interface for the figure that matches the flow type.
        /// </summary>
        public double?BoosterPumpingPower_kW
        {
            get
            {
                if (Station.Pumping == null)
                    return null;

                // Each flow type maps to its own electrical requirement. Oil takes
                // the oil figure, and any other flow type gives 0.
                var flowElectricalRequirement_MW = Station.Flow switch
                {
                    FlowType.Oil => ((Onshore.IProductExport)Station.Pumping).OilElectricalRequirement_MW,
                    FlowType.OilAndWater => ((Onshore.IProductExport)Station.Pumping).OilAndWaterElectricalRequirement_MW,
                    FlowType.Gasoline => ((Onshore.IProductExport)Station.Pumping).GasolineElectricalRequirement_MW,
                    FlowType.NGL => ((Onshore.IProductExport)Station.Pumping).NglElectricalRequirement_MW,
                    FlowType.LPG => ((Onshore.IProductExport)Station.Pumping).LpgElectricalRequirement_MW,
                    FlowType.Water => ((Onshore.IProductExport)Station.Pumping).WaterElectricalRequirement_MW,
                    _ => 0.0
                };

                // Converts MW to kW, for example 1.2 MW gives 1200 kW.
                return flowElectricalRequirement_MW * 1000.0;
            }
        }
        
        public double?BoosterCompressionPower_kW
        {
            get
            {
                // The station is null-checked here as well, so a missing station or a missing
                // compression system both give null.
                var compressionSystem = Station?.CompressionSystem;
                if (compressionSystem == null)
                    return null;
                    
                // Same MW to kW conversion as the pumping load.
                return compressionSystem.ElectricPowerRequired_MW() * 1000.0;
            }
        }
        
        public StationControlType ControlType
            => Station.ControlAndCommunications.Control;

        /// <summary>
        /// Utility weights are named properties of the utilities engine, converted to tonnes.
        /// </summary>
        public double UtilityWeightFlareAndVent_te
            => UtilityProperties["FlareAndVentWeight"].ToDouble(QUnitID.Mass_Tonnes);

        public double UtilityWeightFuelGas_te
            => UtilityProperties["FuelGasWeight"].ToDouble(QUnitID.Mass_Tonnes);

        public double UtilityWeightClosedDrains_te
            => UtilityProperties["ClosedDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);

        public double UtilityWeightOpenDrains_te
            => UtilityProperties["OpenDrainsWeight"].ToDouble(QUnitID.Mass_Tonnes);

        public double UtilityWeightDieselStorage_te
            => UtilityProperties["DieselStorageWeight"].ToDouble(QUnitID.Mass_Tonnes);

        public double UtilityWeightInstrumentAndPlantAir_te
            => UtilityProperties["InstrumentAndPlantAirWeight"].ToDouble(QUnitID.Mass_Tonnes);
        
        /// <summary>
        /// A station with no civils gives 0.0 instead of null.
        /// </summary>
        public double SafetyRelatedArea_m2 
            => Station.Civils?.SafetyRelatedArea_m2 ?? 0.0;
    }
}
