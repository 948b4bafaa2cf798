/*
 * Declares the inputs that an onshore production facility utilities component reads from its
 * owner. There are cooling and heating duties in MW, equipment weights in Te grouped by process
 * area, facility type flags, storage and footprint sizes, and reservoir, steam and temperature
 * values. All are plain doubles or booleans with units only in their names, so no unit conversion
 * is done through this interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultProductionFacilityUtilitiesAdapter, ProductionFacilityUtilitiesAdapter.
    /// </summary>
    public interface IProductionFacilityUtilitiesAdapter : ICompAdapter
    {
        /// <summary>
        /// The cooling duties for after-coolers, crude, custom equipment, VFD and gas processing
        /// are separate MW members, so each can be zero on its own.
        /// </summary>
        double AfterCoolerDuty_MW { get; }
        double AtmosphericStorageM3 { get; }
        /// <summary>
        /// The weight members are split by equipment group and are independent doubles in Te, so
        /// any total must be summed by the reader.
        /// </summary>
        double CO2WeightTe { get; }
        /// <summary>
        /// Compression, Production and Manifolding are separate booleans, and this interface does
        /// not make them exclusive.
        /// </summary>
        bool Compression { get; }
        bool Production { get; }
        bool Manifolding { get; }
        bool FuelGasRequired { get; }
        double CrudeDutyCooling_MW { get; }
        double CustomEquipmentCoolingMediumDuty_MW { get; }
        double VfdAdditionalCoolingMedium_MW { get; }
        /// <summary>
        /// The design power is its own member, separate from the gas compression and water
        /// injection power values below.
        /// </summary>
        double DesignPower_MW { get; }
        double ExportPumpGasWeightTe { get; }
        double ExportPumpLPGWeightTe { get; }
        double ExportPumpNGLWeightTe { get; }
        double ExportPumpOilWeightTe { get; }
        double ExportPumpOilAndWaterWeightTe { get; }
        double ExportPumpWaterWeightTe { get; }
        double FlowlineManifoldWeightTe { get; }
        double GasCompressionWeightTe { get; }
        double GasCompressionPower_MW { get; }
        double GasMeteringWeightTe { get; }
        double GasProcessingWaterCoolerDuty_MW { get; }
        double GasProcessingSulphurPlantCoolingDuty_MW { get; }
        double GasProcAmineWeightTe { get; }
        double GasProcCoolWeightTe { get; }
        double GasProcMercuryRemovalWeightTe { get; }
        double GasProcDehyWeightTe { get; }
        double GasProcGlycolWeightTe { get; }
        double GasProcLPGWeightTe { get; }
        double GasProcLTSWeightTe { get; }
        double GasProcMoleWeightTe { get; }
        double GasProcNGLWeightTe { get; }
        double GasProcReFridgeWeightTe { get; }
        double GasProcSepWeightTe { get; }
        double GasProcSulphurWeightTe { get; }
        double GasProcTailGasWeightTe { get; }
        double GasProcSulphurPlantWeightTe { get; }
        double GasProcTurboWeightTe { get; }
        double GasProcZincWeightTe { get; }
        /// <summary>
        /// This is the only heating duty. All the other duty members are cooling duties.
        /// </summary>
        double HeatingDuty_MW { get; }
        double LiquidExportWeightTe { get; }
        double N2ProdWeightTe { get; }
        double OilProcFFCoolWeightTe { get; }
        double OilProcSATCoolWeightTe { get; }
        double OilProcPHECoolWeightTe { get; }
        double OilProcDehyTankWeightTe { get; }
        double OilProcDehyVesselWeightTe { get; }
        double OilProcDesaltTankWeightTe { get; }
        double OilProcDesaltVesselWeightTe { get; }
        double OilProcSATHeatWeightTe { get; }
        double OilProcPHEHeatWeightTe { get; }
        double OilProcSepWeightTe { get; }
        double PowerGenWeightTe { get; }
        double ProductExportPumps_MW { get; }
        double PressureStorageWeightTe { get; }
        double SteamProdWeightTe { get; }
        double WaterDisposalWeightTe { get; }
        double WaterInjectionPower_MW { get; }
        double WaterInjectionWeightTe { get; }
        /// <summary>
        /// The footprint area is a single value, separate from the equipment weights.
        /// </summary>
        double FootprintAreaSqM { get; }
        /// <summary>
        /// This is a boolean choice, read alongside the power and duty values.
        /// </summary>
        bool IsMicroturbineUsed { get; }
        /// <summary>
        /// Oil capacity, reservoir pressure and steam injection target pressure form the steam
        /// generation inputs. Their units are stated only by their suffixes.
        /// </summary>
        double OilCapacityForSteamGeneration_m3day { get; }
        double ReservoirPressure_bara { get; }
        double SteamInjectionTargetPressure_bara { get; }
        /// <summary>
        /// The ambient water and produced water temperatures are plain doubles in the unit of their
        /// suffix.
        /// </summary>
        double AmbientWaterTemperature_degC { get; }
        double ProducedWaterTemperature_degC { get; }
    }
}
