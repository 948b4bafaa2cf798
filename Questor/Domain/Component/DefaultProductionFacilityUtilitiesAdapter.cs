/*
 * Lets utility sizing run with no production facility behind it. Units follow the property
 * suffixes: megawatts for duties and powers, tonnes for weights, square metres for area, cubic
 * metres for storage and degrees Celsius for temperatures. Every equipment weight is zero, so
 * anything reading weights from this adapter sees an empty plant, while the duties and powers
 * still carry load.
 */
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Fixed utility inputs for an onshore case; every value is a constant and nothing is read from
    /// a facility.
    /// </summary>
    class DefaultProductionFacilityUtilitiesAdapter : IProductionFacilityUtilitiesAdapter, ICompAdapter
    {
        public int Terrain
        {
            // Returned as int, so callers compare against the integer value of
            // TerrainType.Onshore.
            get { return (int)Onshore.TerrainType.Onshore; }
        }

        public double AfterCoolerDuty_MW
        {
            get { return 0; }
        }

        /// <summary>
        /// Zero atmospheric storage together with zero pressure storage weight means that no
        /// storage of either kind is reported.
        /// </summary>
        public double AtmosphericStorageM3 
        {
            get { return 0.0; }
        }

        /// <summary>
        /// Zero CO2 weight, in line with the zero CO2 membrane heater weight under gas processing.
        /// </summary>
        public double CO2WeightTe
        {
            get { return 0; }
        }

        public bool Compression
        {
            // Compression, production and manifolding are always reported on, while fuel gas is
            // always reported off.
            get { return true; }
        }

        public bool Production
        {
            get { return true; }
        }

        public bool Manifolding
        {
            get { return true; }
        }

        public bool FuelGasRequired
        {
            get { return false; }
        }

        public double CrudeDutyCooling_MW
        {
            // Nonzero defaults are limited to crude cooling duty, design power, heating duty,
            // export pump power, footprint, reservoir pressure and the two temperatures; every
            // equipment weight is zero.
            get { return 10.0; }
        }

        /// <summary>
        /// The crude duty is the only nonzero cooling figure. After cooler, custom equipment, VFD
        /// and gas processing cooling all give zero, so a caller adding up the cooling duties here
        /// gets 10 MW.
        /// </summary>
        public double CustomEquipmentCoolingMediumDuty_MW
        {
            get { return 0.0; }
        }

        public double VfdAdditionalCoolingMedium_MW
        {
            get { return 0.0; }
        }

        public double DesignPower_MW
        {
            // 10 MW design power together with 3 MW export pumps and zero compression and water
            // injection power.
            get { return 10.0; }
        }

        /// <summary>
        /// Every export pump weight is zero even though ProductExportPumps_MW reports 3 MW, so the
        /// export pumps add power but no weight.
        /// </summary>
        public double ExportPumpGasWeightTe
        {
            get { return 0; }
        }

        public double ExportPumpLPGWeightTe
        {
            get { return 0; }
        }

        public double ExportPumpNGLWeightTe
        {
            get { return 0; }
        }

        public double ExportPumpOilWeightTe
        {
            get { return 0; }
        }

        public double ExportPumpOilAndWaterWeightTe
        {
            get { return 0; }
        }

        public double ExportPumpWaterWeightTe
        {
            get { return 0; }
        }

        public double FlowlineManifoldWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// Compression is flagged on, yet its weight and both of its power figures are zero.
        /// </summary>
        public double GasCompressionWeightTe
        {
            get { return 0; }
        }

        public double GasCompressionPower_MW
        {
            get { return 0; }
        }

        public double GasCompressionPowerElectric_MW
        {
            get { return 0; }
        }

        public double GasMeteringWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// Gas processing reports no power, no cooling and no weight for any unit, from amine
        /// through dehydration, LPG, NGL and sulphur to zinc.
        /// </summary>
        public double GasProcessingPower_MW
        {
            get { return 0; }
        }

        public double GasProcessingWaterCoolerDuty_MW
        {
            get { return 0; }
        }

        public double GasProcessingSulphurPlantCoolingDuty_MW
        {
            get { return 0; }
        }

        public double GasProcAmineWeightTe
        {
            get { return 0; }
        }

        public double GasProcCoolWeightTe
        {
            get { return 0; }
        }

        public double GasProcMercuryRemovalWeightTe
        {
            get { return 0; }
        }

        public double GasProcCO2MembraneHeaterWeightTe
        {
            get { return 0; }
        }

        public double GasProcDehyWeightTe
        {
            get { return 0; }
        }

        public double GasProcGlycolWeightTe
        {
            get { return 0; }
        }

        public double GasProcLPGWeightTe
        {
            get { return 0; }
        }

        public double GasProcLTSWeightTe
        {
            get { return 0; }
        }

        public double GasProcMoleWeightTe
        {
            get { return 0; }
        }

        public double GasProcNGLWeightTe
        {
            get { return 0; }
        }

        public double GasProcReFridgeWeightTe
        {
            get { return 0; }
        }

        public double GasProcSepWeightTe
        {
            get { return 0; }
        }

        public double GasProcSulphurWeightTe
        {
            get { return 0; }
        }

        public double GasProcTailGasWeightTe
        {
            get { return 0; }
        }

        public double GasProcSulphurPlantWeightTe
        {
            get { return 0; }
        }

        public double GasProcTurboWeightTe
        {
            get { return 0; }
        }

        public double GasProcZincWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// The heating duty is twice the crude cooling duty: 20 MW against 10 MW.
        /// </summary>
        public double HeatingDuty_MW
        {
            get { return 20.0; }
        }

        public double LiquidExportWeightTe
        {
            get { return 0; }
        }

        public double N2ProdWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// Every oil processing weight is zero: separation, dehydration, desalting, heating and
        /// cooling.
        /// </summary>
        public double OilProcFFCoolWeightTe
        {
            get { return 0; }
        }

        public double OilProcSATCoolWeightTe
        {
            get { return 0; }
        }

        public double OilProcPHECoolWeightTe
        {
            get { return 0; }
        }

        public double OilProcDehyTankWeightTe
        {
            get { return 0; }
        }

        public double OilProcDehyVesselWeightTe
        {
            get { return 0; }
        }

        public double OilProcDesaltTankWeightTe
        {
            get { return 0; }
        }

        public double OilProcDesaltVesselWeightTe
        {
            get { return 0; }
        }

        public double OilProcSATHeatWeightTe
        {
            get { return 0; }
        }

        public double OilProcPHEHeatWeightTe
        {
            get { return 0; }
        }

        public double OilProcSepWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// Power generation has no weight, despite the 10 MW of design power.
        /// </summary>
        public double PowerGenWeightTe
        {
            get { return 0; }
        }

        public double ProductExportPumps_MW
        {
            get { return 3.0; }
        }

        public double PressureStorageWeightTe
        {
            get { return 0; }
        }

        public double SteamProdWeightTe
        {
            get { return 0; }
        }

        public double WaterDisposalWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// Water injection carries neither power nor weight.
        /// </summary>
        public double WaterInjectionPower_MW
        {
            get { return 0; }
        }

        public double WaterInjectionWeightTe
        {
            get { return 0; }
        }

        /// <summary>
        /// A 20 m² footprint is the only plot area reported.
        /// </summary>
        public double FootprintAreaSqM
        {
            get { return 20.0; }
        }

        public bool IsMicroturbineUsed
        {
            get { return false; }
        }

        /// <summary>
        /// Steam generation is off on every count: no oil capacity, no target injection pressure
        /// and zero steam production weight.
        /// </summary>
        public double OilCapacityForSteamGeneration_m3day
        {
            get { return 0; }
        }

        public double ReservoirPressure_bara
        {
            // Reservoir pressure is in bara, unlike the psig values used for wellhead design
            // pressure elsewhere.
            get { return 250.0; }
        }

        public double SteamInjectionTargetPressure_bara
        {
            get { return 0; }
        }

        /// <summary>
        /// Ambient water at 10 °C and produced water at 25 °C, a 15 °C difference for any cooling
        /// worked from them.
        /// </summary>
        public double AmbientWaterTemperature_degC
        {
            get { return 10.0; }
        }

        public double ProducedWaterTemperature_degC
        {
            get { return 25.0; }
        }

        public ProductionFacility ProductionFacility
        {
            // Always null, so callers must not dereference the facility obtained from this default
            // adapter.
            get { return null; }
        }
    }
}
