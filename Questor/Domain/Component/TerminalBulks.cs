/*
 * Computes a terminal's bulk weight for one bulk category (steelwork, piping, electrical,
 * instruments or others) by multiplying the weight or volume of each equipment group by a factor
 * read from the regional technical database and adding the results. A static constructor fills one
 * shared lookup table, once and before first use, mapping a key built from line item, optional
 * sub-item and bulk type name to the database item that holds the factor. An instance holds only
 * the DBReader given to its constructor; GetBulkFactor turns a key into a value by reading that
 * database in the right unit. CalculateBulks walks a fixed list of equipment groups, the loading
 * arms of the product export sub-component and, when present, the utilities sub-component, adding
 * each quantity times its factor. Every group it names must have a table entry for the requested
 * bulk type, or the lookup throws.
 */
#region Using definitions

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Each instance is tied to one regional database and keeps no results between calls, so every
    /// CalculateBulks call reads all the factors it needs again; the lookup table is static and
    /// shared by all instances.
    /// </summary>
    internal class TerminalBulks
    {
        #region constructor
        /// <summary>Initializes the bulks for the terminal</summary>
        static TerminalBulks()
        {
            // Capacity 140 equals the number of entries added below: 11 equipment line items × 5
            // bulk types (55), 12 utility sub-items × 5 (60) and 5 power line items × 5 (25).
            // Adding more entries only makes the dictionary grow; it does not fail.
            _Data = new Dictionary<string, BulkData>(140);
            // Entries without a sub-item get the key line item + bulk type name, here
            // "EQ_Storage_Atmospheric" + "Steelwork". Dictionary.Add throws on a repeated key, and
            // inside a static constructor that surfaces as a TypeInitializationException on first
            // use of the class, so every pair registered here must be unique.
            AddBulkDataItem("EQ_Storage_Atmospheric", BulkType.Steelwork, DataItem.BULK_TerminalStorageAtmosphericSteelworks); 
            AddBulkDataItem("EQ_Storage_Atmospheric", BulkType.Piping, DataItem.BULK_TerminalStorageAtmosphericPiping);
            AddBulkDataItem("EQ_Storage_Atmospheric", BulkType.Electrical, DataItem.BULK_TerminalStorageAtmosphericElectrical);
            AddBulkDataItem("EQ_Storage_Atmospheric", BulkType.Instruments, DataItem.BULK_TerminalStorageAtmosphericInstruments);
            AddBulkDataItem("EQ_Storage_Atmospheric", BulkType.Others, DataItem.BULK_TerminalStorageAtmosphericOthers);
            AddBulkDataItem("EQ_Storage_Pressurised", BulkType.Steelwork, DataItem.BULK_TerminalStoragePressurisedSteelworks);
            AddBulkDataItem("EQ_Storage_Pressurised", BulkType.Piping, DataItem.BULK_TerminalStoragePressurisedPiping);
            AddBulkDataItem("EQ_Storage_Pressurised", BulkType.Electrical, DataItem.BULK_TerminalStoragePressurisedElectrical);
            AddBulkDataItem("EQ_Storage_Pressurised", BulkType.Instruments, DataItem.BULK_TerminalStoragePressurisedInstruments);
            AddBulkDataItem("EQ_Storage_Pressurised", BulkType.Others, DataItem.BULK_TerminalStoragePressurisedOthers);
            AddBulkDataItem("EQ_Pumping_Oil", BulkType.Steelwork, DataItem.BULK_TerminalPumpingOilSteelworks);
            AddBulkDataItem("EQ_Pumping_Oil", BulkType.Piping, DataItem.BULK_TerminalPumpingOilPiping);
            AddBulkDataItem("EQ_Pumping_Oil", BulkType.Electrical, DataItem.BULK_TerminalPumpingOilElectrical);
            AddBulkDataItem("EQ_Pumping_Oil", BulkType.Instruments, DataItem.BULK_TerminalPumpingOilInstruments);
            AddBulkDataItem("EQ_Pumping_Oil", BulkType.Others, DataItem.BULK_TerminalPumpingOilOthers);
            AddBulkDataItem("EQ_Pumping_NGL", BulkType.Steelwork, DataItem.BULK_TerminalPumpingNGLSteelworks);
            AddBulkDataItem("EQ_Pumping_NGL", BulkType.Piping, DataItem.BULK_TerminalPumpingNGLPiping);
            AddBulkDataItem("EQ_Pumping_NGL", BulkType.Electrical, DataItem.BULK_TerminalPumpingNGLElectrical);
            AddBulkDataItem("EQ_Pumping_NGL", BulkType.Instruments, DataItem.BULK_TerminalPumpingNGLInstruments);
            AddBulkDataItem("EQ_Pumping_NGL", BulkType.Others, DataItem.BULK_TerminalPumpingNGLOthers);
            AddBulkDataItem("EQ_Pumping_LPG", BulkType.Steelwork, DataItem.BULK_TerminalPumpingLPGSteelworks);
            AddBulkDataItem("EQ_Pumping_LPG", BulkType.Piping, DataItem.BULK_TerminalPumpingLPGPiping);
            AddBulkDataItem("EQ_Pumping_LPG", BulkType.Electrical, DataItem.BULK_TerminalPumpingLPGElectrical);
            AddBulkDataItem("EQ_Pumping_LPG", BulkType.Instruments, DataItem.BULK_TerminalPumpingLPGInstruments);
            AddBulkDataItem("EQ_Pumping_LPG", BulkType.Others, DataItem.BULK_TerminalPumpingLPGOthers);
            AddBulkDataItem("EQ_Pumping_Gasoline", BulkType.Steelwork, DataItem.BULK_TerminalPumpingGasolinesSteelworks);
            AddBulkDataItem("EQ_Pumping_Gasoline", BulkType.Piping, DataItem.BULK_TerminalPumpingGasolinesPiping);
            AddBulkDataItem("EQ_Pumping_Gasoline", BulkType.Electrical, DataItem.BULK_TerminalPumpingGasolinesElectrical);
            AddBulkDataItem("EQ_Pumping_Gasoline", BulkType.Instruments, DataItem.BULK_TerminalPumpingGasolinesInstruments);
            AddBulkDataItem("EQ_Pumping_Gasoline", BulkType.Others, DataItem.BULK_TerminalPumpingGasolinesOthers);
            AddBulkDataItem("EQ_LiquidMetering", BulkType.Steelwork, DataItem.BULK_TerminalLiquidMeteringSteelworks);
            AddBulkDataItem("EQ_LiquidMetering", BulkType.Piping, DataItem.BULK_TerminalLiquidMeteringPiping);
            AddBulkDataItem("EQ_LiquidMetering", BulkType.Electrical, DataItem.BULK_TerminalLiquidMeteringElectrical);
            AddBulkDataItem("EQ_LiquidMetering", BulkType.Instruments, DataItem.BULK_TerminalLiquidMeteringInstruments);
            AddBulkDataItem("EQ_LiquidMetering", BulkType.Others, DataItem.BULK_TerminalLiquidMeteringOthers);
            AddBulkDataItem("EQ_ProductLoading_Road", BulkType.Steelwork, DataItem.BULK_TerminalRoadLoadingSteelworks);
            AddBulkDataItem("EQ_ProductLoading_Road", BulkType.Piping, DataItem.BULK_TerminalRoadLoadingPiping);
            AddBulkDataItem("EQ_ProductLoading_Road", BulkType.Electrical, DataItem.BULK_TerminalRoadLoadingElectrical);
            AddBulkDataItem("EQ_ProductLoading_Road", BulkType.Instruments, DataItem.BULK_TerminalRoadLoadingInstruments);
            AddBulkDataItem("EQ_ProductLoading_Road", BulkType.Others, DataItem.BULK_TerminalRoadLoadingOthers);
            AddBulkDataItem("EQ_ProductLoading_Rail", BulkType.Steelwork, DataItem.BULK_TerminalRailLoadingSteelworks);
            AddBulkDataItem("EQ_ProductLoading_Rail", BulkType.Piping, DataItem.BULK_TerminalRailLoadingPiping);
            AddBulkDataItem("EQ_ProductLoading_Rail", BulkType.Electrical, DataItem.BULK_TerminalRailLoadingElectrical);
            AddBulkDataItem("EQ_ProductLoading_Rail", BulkType.Instruments, DataItem.BULK_TerminalRailLoadingInstruments);
            AddBulkDataItem("EQ_ProductLoading_Rail", BulkType.Others, DataItem.BULK_TerminalRailLoadingOthers);
            AddBulkDataItem("EQ_ProductLoading_Marine", BulkType.Steelwork, DataItem.BULK_TerminalMarineLoadingSteelworks);
            AddBulkDataItem("EQ_ProductLoading_Marine", BulkType.Piping, DataItem.BULK_TerminalMarineLoadingPiping);
            AddBulkDataItem("EQ_ProductLoading_Marine", BulkType.Electrical, DataItem.BULK_TerminalMarineLoadingElectrical);
            AddBulkDataItem("EQ_ProductLoading_Marine", BulkType.Instruments, DataItem.BULK_TerminalMarineLoadingInstruments);
            AddBulkDataItem("EQ_ProductLoading_Marine", BulkType.Others, DataItem.BULK_TerminalMarineLoadingOthers);
            AddBulkDataItem("EQ_ControlAndComms", BulkType.Steelwork, DataItem.BULK_TerminalControlAndCommsSteelworks);
            AddBulkDataItem("EQ_ControlAndComms", BulkType.Piping, DataItem.BULK_TerminalControlAndCommsPiping);
            AddBulkDataItem("EQ_ControlAndComms", BulkType.Electrical, DataItem.BULK_TerminalControlAndCommsElectrical);
            AddBulkDataItem("EQ_ControlAndComms", BulkType.Instruments, DataItem.BULK_TerminalControlAndCommsInstruments);
            AddBulkDataItem("EQ_ControlAndComms", BulkType.Others, DataItem.BULK_TerminalControlAndCommsOthers);
            // Utility entries carry a sub-item, so this key is "Process utilities" +
            // "FlareAndVent" + "Steelwork" = "Process utilitiesFlareAndVentSteelwork". The
            // sub-item strings must match exactly, case included, the ones CalculateBulks passes
            // to GetBulkFactor.
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_FlareAndVent_Steelworks);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_FuelGas_Steelworks);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_ClosedDrains_Steelworks);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_OpenDrains_Steelworks);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_DieselStorage_Steelworks);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_InstrumentAndPlantAir_Steelworks);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_InertGas_Steelworks);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_PlantWater_Steelworks);
            AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_PlantSteam_Steelworks);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_Firefighting_Steelworks);
            AddBulkDataItem("Process utilities", "Other", BulkType.Steelwork, DataItem.BULK_TerminalUtilities_Other_Steelworks);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Piping, DataItem.BULK_TerminalUtilities_FlareAndVent_Piping);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Piping, DataItem.BULK_TerminalUtilities_FuelGas_Piping);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Piping, DataItem.BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Piping, DataItem.BULK_TerminalUtilities_ClosedDrains_Piping);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Piping, DataItem.BULK_TerminalUtilities_OpenDrains_Piping);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Piping, DataItem.BULK_TerminalUtilities_DieselStorage_Piping);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Piping, DataItem.BULK_TerminalUtilities_InstrumentAndPlantAir_Piping);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Piping, DataItem.BULK_TerminalUtilities_InertGas_Piping);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Piping, DataItem.BULK_TerminalUtilities_PlantWater_Piping);
            AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Piping, DataItem.BULK_TerminalUtilities_PlantSteam_Piping);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Piping, DataItem.BULK_TerminalUtilities_Firefighting_Piping);
            AddBulkDataItem("Process utilities", "Other", BulkType.Piping, DataItem.BULK_TerminalUtilities_Other_Piping);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Electrical, DataItem.BULK_TerminalUtilities_FlareAndVent_Electrical);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Electrical, DataItem.BULK_TerminalUtilities_FuelGas_Electrical);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Electrical, DataItem.BULK_TerminalUtilities_ChemicalInjectionAndStorage_Electrical);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Electrical, DataItem.BULK_TerminalUtilities_ClosedDrains_Electrical);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Electrical, DataItem.BULK_TerminalUtilities_OpenDrains_Electrical);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Electrical, DataItem.BULK_TerminalUtilities_DieselStorage_Electrical);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Electrical, DataItem.BULK_TerminalUtilities_InstrumentAndPlantAir_Electrical);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Electrical, DataItem.BULK_TerminalUtilities_InertGas_Electrical);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Electrical, DataItem.BULK_TerminalUtilities_PlantWater_Electrical);
            AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Electrical, DataItem.BULK_TerminalUtilities_PlantSteam_Electrical);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Electrical, DataItem.BULK_TerminalUtilities_Firefighting_Electrical);
            AddBulkDataItem("Process utilities", "Other", BulkType.Electrical, DataItem.BULK_TerminalUtilities_Other_Electrical);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Instruments, DataItem.BULK_TerminalUtilities_FlareAndVent_Instruments);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Instruments, DataItem.BULK_TerminalUtilities_FuelGas_Instruments);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Instruments, DataItem.BULK_TerminalUtilities_ChemicalInjectionAndStorage_Instruments);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Instruments, DataItem.BULK_TerminalUtilities_ClosedDrains_Instruments);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Instruments, DataItem.BULK_TerminalUtilities_OpenDrains_Instruments);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Instruments, DataItem.BULK_TerminalUtilities_DieselStorage_Instruments);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Instruments, DataItem.BULK_TerminalUtilities_InstrumentAndPlantAir_Instruments);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Instruments, DataItem.BULK_TerminalUtilities_InertGas_Instruments);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Instruments, DataItem.BULK_TerminalUtilities_PlantWater_Instruments);
            AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Instruments, DataItem.BULK_TerminalUtilities_PlantSteam_Instruments);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Instruments, DataItem.BULK_TerminalUtilities_Firefighting_Instruments);
            AddBulkDataItem("Process utilities", "Other", BulkType.Instruments, DataItem.BULK_TerminalUtilities_Other_Instruments);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Others, DataItem.BULK_TerminalUtilities_FlareAndVent_Others);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Others, DataItem.BULK_TerminalUtilities_FuelGas_Others);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Others, DataItem.BULK_TerminalUtilities_ChemicalInjectionAndStorage_Others);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Others, DataItem.BULK_TerminalUtilities_ClosedDrains_Others);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Others, DataItem.BULK_TerminalUtilities_OpenDrains_Others);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Others, DataItem.BULK_TerminalUtilities_DieselStorage_Others);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Others, DataItem.BULK_TerminalUtilities_InstrumentAndPlantAir_Others);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Others, DataItem.BULK_TerminalUtilities_InertGas_Others);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Others, DataItem.BULK_TerminalUtilities_PlantWater_Others);
            AddBulkDataItem("Process utilities", "PlantSteam", BulkType.Others, DataItem.BULK_TerminalUtilities_PlantSteam_Others);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Others, DataItem.BULK_TerminalUtilities_Firefighting_Others);
            AddBulkDataItem("Process utilities", "Other", BulkType.Others, DataItem.BULK_TerminalUtilities_Other_Others);
            // The five power groups are looked up in CalculateBulks whether or not the utilities
            // sub-component exists, so these entries are needed on every call.
            AddBulkDataItem("EQ_PowerGeneration", BulkType.Steelwork, DataItem.BULK_TerminalPowerGenerationSteelworks);
            AddBulkDataItem("EQ_PowerGeneration", BulkType.Piping, DataItem.BULK_TerminalPowerGenerationPiping);
            AddBulkDataItem("EQ_PowerGeneration", BulkType.Electrical, DataItem.BULK_TerminalPowerGenerationElectrical);
            AddBulkDataItem("EQ_PowerGeneration", BulkType.Instruments, DataItem.BULK_TerminalPowerGenerationInstruments);
            AddBulkDataItem("EQ_PowerGeneration", BulkType.Others, DataItem.BULK_TerminalPowerGenerationOthers);
            AddBulkDataItem("EQ_PowerDistribution", BulkType.Steelwork, DataItem.BULK_TerminalPowerDistributionSteelworks);
            AddBulkDataItem("EQ_PowerDistribution", BulkType.Piping, DataItem.BULK_TerminalPowerDistributionPiping);
            AddBulkDataItem("EQ_PowerDistribution", BulkType.Electrical, DataItem.BULK_TerminalPowerDistributionElectrical);
            AddBulkDataItem("EQ_PowerDistribution", BulkType.Instruments, DataItem.BULK_TerminalPowerDistributionInstruments);
            AddBulkDataItem("EQ_PowerDistribution", BulkType.Others, DataItem.BULK_TerminalPowerDistributionOthers);
            AddBulkDataItem("EQ_PowerEmergency", BulkType.Steelwork, DataItem.BULK_TerminalPowerEmergencySteelworks);
            AddBulkDataItem("EQ_PowerEmergency", BulkType.Piping, DataItem.BULK_TerminalPowerEmergencyPiping);
            AddBulkDataItem("EQ_PowerEmergency", BulkType.Electrical, DataItem.BULK_TerminalPowerEmergencyElectrical);
            AddBulkDataItem("EQ_PowerEmergency", BulkType.Instruments, DataItem.BULK_TerminalPowerEmergencyInstruments);
            AddBulkDataItem("EQ_PowerEmergency", BulkType.Others, DataItem.BULK_TerminalPowerEmergencyOthers);
            AddBulkDataItem("EQ_PowerUps", BulkType.Steelwork, DataItem.BULK_TerminalPowerUPSSteelworks);
            AddBulkDataItem("EQ_PowerUps", BulkType.Piping, DataItem.BULK_TerminalPowerUPSPiping);
            AddBulkDataItem("EQ_PowerUps", BulkType.Electrical, DataItem.BULK_TerminalPowerUPSElectrical);
            AddBulkDataItem("EQ_PowerUps", BulkType.Instruments, DataItem.BULK_TerminalPowerUPSInstruments);
            AddBulkDataItem("EQ_PowerUps", BulkType.Others, DataItem.BULK_TerminalPowerUPSOthers);
            AddBulkDataItem("EQ_PowerBatterySystem", BulkType.Steelwork, DataItem.BULK_TerminalPowerBatterySystemSteelworks);
            AddBulkDataItem("EQ_PowerBatterySystem", BulkType.Piping, DataItem.BULK_TerminalPowerBatterySystemPiping);
            AddBulkDataItem("EQ_PowerBatterySystem", BulkType.Electrical, DataItem.BULK_TerminalPowerBatterySystemElectrical);
            AddBulkDataItem("EQ_PowerBatterySystem", BulkType.Instruments, DataItem.BULK_TerminalPowerBatterySystemInstruments);
            AddBulkDataItem("EQ_PowerBatterySystem", BulkType.Others, DataItem.BULK_TerminalPowerBatterySystemOthers);
        }



        /// <summary>
        /// Keys are joined with no separator, so a new entry must not produce the same string as an
        /// existing one; ("A", "BC") and ("AB", "C") would give the same key and make Add throw.
        /// </summary>
        private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk, DataItem BulkFactor)
        {
            // The stored BulkData gets line item and sub-item joined but not the bulk type; only
            // its BulkFactor is read later.
            BulkData item = new BulkData(LineItem + SubItem, Bulk, BulkFactor);
            _Data.Add(LineItem + SubItem + Bulk.ToString(), item);
        }
        /// <summary>
        /// Builds the same key shape as the sub-item overload with an empty sub-item, which is what
        /// lets GetBulkFactor(LineItem, Bulk) find these entries by passing string.Empty.
        /// </summary>
        private static void AddBulkDataItem(string LineItem, BulkType Bulk, DataItem BulkFactor)
        {
            BulkData item = new BulkData(LineItem, Bulk, BulkFactor);
            _Data.Add(LineItem + Bulk.ToString(), item);
        }
        #endregion

        #region construction
        /// <summary>Creates the calculator</summary>
        public TerminalBulks(DBReader RegionalTechnicalDatabase)
        {
            // Kept for GetBulkFactor and not checked here, so a null reader only fails at the
            // first factor lookup.
            _RegionalTechnicalDatabase = RegionalTechnicalDatabase;
        }
        #endregion

        #region methods
        /// <summary>
        /// Adds the two weights held on the control and communications object; CalculateBulks
        /// multiplies the sum by the EQ_ControlAndComms factor. A null argument throws
        /// NullReferenceException.
        /// </summary>
        private double GetControlAndCommunicationsWeight(TerminalControlAndCommunications cnc)
        {
            return cnc.ControlWeight_te + cnc.CommunicationsWeight_te;
        }

        /// <summary>
        /// Returns the total loading arm weight in tons for the requested bulk
        /// </summary>
        private double TotalLoadingArmBulkWeightTe(Terminal terminal, BulkType bulkType)
        {
            // Running total in tonnes; returned as 0 when the branch below is not taken.
            double prodExpWeight = 0;

            // Same sub-component lookup that CalculateBulks uses for utilities, but here it is
            // tested by type instead of cast.
            var prodExpComp = terminal.GetSubComponent(Terminal.TerminalSubComponent.ProductExport);
            // The is-pattern is false for null and for any other sub-component type, so a terminal
            // without a ProductExport adds no loading-arm bulk instead of throwing.
            if (prodExpComp is ProductExport prodEx)
            {
                // Only the transport types that load by arm (those in LoadingArmCostValueName)
                // count. Each arm name must also be registered in _Data for this bulk type, or
                // the dictionary indexer throws. The arm count is read as a unitless
                // quantity and the arm weight in tonnes. If no types remain, Sum returns 0.
                prodExpWeight += Enum.GetValues(typeof(ProductTransportType)).Cast<ProductTransportType>()
                    .Where(prodTransType => terminal.LoadingArmCostValueName.ContainsKey(prodTransType))
                    .Select(prodTransType => new { prodTransType, costValueName = terminal.LoadingArmCostValueName[prodTransType] })
                    .Select(x => new { x.prodTransType, x.costValueName, bulkFactor = GetBulkFactor(x.costValueName, bulkType) })
                    .Select(x => new { x, numberOfLoadingArms = terminal.GetCostValueQuantity(x.costValueName, QUnitID.Dimensionless_Dimensionless) })
                    .Sum(x => prodEx.TotalLoadingArmWeight(x.x.prodTransType, x.numberOfLoadingArms, QUnitID.Mass_Tonnes) * x.x.bulkFactor);
            }
            // Example: with road loading only, if TotalLoadingArmWeight gives 20 t for four arms
            // and the factor is 0.15, the result is 20 × 0.15 = 3 t; each further transport type
            // adds its own weight × factor. The factors come from the two-argument GetBulkFactor,
            // so they are read as dimensionless.
            return prodExpWeight;
        }


        /// <summary>Gets the bulk factor for the given bulk type</summary>
        public double GetBulkFactor(string LineItem, BulkType Bulk)
        {
            // Passing string.Empty makes the key LineItem + bulk type name, the shape produced by
            // the two-argument AddBulkDataItem; e.g. ("EQ_Pumping_LPG", Piping) looks up
            // "EQ_Pumping_LPGPiping".
            return GetBulkFactor(LineItem, string.Empty, Bulk);
        }


        /// <summary>Gets the bulk factor for the given bulk type</summary>
        public double GetBulkFactor(string LineItem, string SubItem, BulkType Bulk)
        {
            // The indexer throws KeyNotFoundException for any combination not registered in the
            // static constructor, such as a misspelt line item or a sub-item given to a line item
            // registered without one.
            BulkData data = _Data[LineItem + SubItem + Bulk.ToString()];
            // By default factors are read as plain multipliers; CalculateBulks multiplies them by
            // weights in tonnes, so the product stays in tonnes.
            QUnitID quantityUnitID = QUnitID.Dimensionless_Dimensionless;
            // Only the exact string "EQ_Storage_Atmospheric" switches the unit, whatever the
            // sub-item; its factor is read in tonnes per hundred cubic metres of tank volume,
            // which is why CalculateBulks divides the volume by 100 first.
            if (LineItem == "EQ_Storage_Atmospheric")
            {
                quantityUnitID = AtmosphericStorageBulkFactorUnit;
            }
            // One database read per call, with no range check on the value, so a zero or negative
            // factor goes straight into the sums. A full CalculateBulks run makes 25 such reads
            // plus one per loading-arm transport type, 12 fewer when there are no utilities.
            return (_RegionalTechnicalDatabase.GetItem(data.BulkFactor, quantityUnitID));
        }
        #endregion

        #region CalculateBulks
        /// <summary>
        /// Calculates the total bulks for the requested bulk type
        /// </summary>
        public double CalculateBulks(Terminal TF, BulkType Bulk)
        {
            // Only the requested bulk type is summed, so a full breakdown across all bulk types
            // needs one call per BulkType.
            double SumBulks = 0;
            double BulkFactor;

            // EQ_Storage_Atmospheric
            double VesselsWeight = (TF.GetCostValueQuantity("EQ_Storage_Atmospheric", QUnitID.Liquid_volume_Cubic_metre) / 100);
            // Example: 30,000 m³ of atmospheric tankage gives 30,000 / 100 = 300 hundreds of cubic
            // metres; with a factor of 0.5 t per 100 m³ this adds 150 t. The division by 100 pairs
            // with the per-hundred-cubic-metre unit GetBulkFactor reads for this line item.
            BulkFactor = GetBulkFactor("EQ_Storage_Atmospheric", Bulk);
            SumBulks = SumBulks + (VesselsWeight * BulkFactor);

            // EQ_Storage_Pressurised
            BulkFactor = GetBulkFactor("EQ_Storage_Pressurised", Bulk);
            // From here on, quantities are requested in tonnes and factors are dimensionless, so
            // each product is a weight in tonnes.
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_Storage_Pressurised", QUnitID.Mass_Tonnes) * BulkFactor);

            // EQ_Pumping_Oil
            BulkFactor = GetBulkFactor("EQ_Pumping_Oil", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_Pumping_Oil", QUnitID.Mass_Tonnes) * BulkFactor);

            // EQ_Pumping_NGL
            BulkFactor = GetBulkFactor("EQ_Pumping_NGL", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_Pumping_NGL", QUnitID.Mass_Tonnes) * BulkFactor);

            // EQ_Pumping_LPG
            BulkFactor = GetBulkFactor("EQ_Pumping_LPG", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_Pumping_LPG", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_Pumping_Gasoline
            BulkFactor = GetBulkFactor("EQ_Pumping_Gasoline", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_Pumping_Gasoline", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_LiquidMetering
            BulkFactor = GetBulkFactor("EQ_LiquidMetering", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_LiquidMetering", QUnitID.Mass_Tonnes) * BulkFactor);

            //Loading arms (separate from LiquidMetering)
            SumBulks = SumBulks + (TotalLoadingArmBulkWeightTe(TF, Bulk));

            //EQ_ControlAndComms
            BulkFactor = GetBulkFactor("EQ_ControlAndComms", Bulk);
            // Uses the weights on TF.ControlAndCommunications rather than a cost value quantity;
            // if that property is null, the helper throws.
            SumBulks = SumBulks + (GetControlAndCommunicationsWeight(TF.ControlAndCommunications) * BulkFactor);


            // The explicit cast throws InvalidCastException if the sub-component exists but is of
            // another type; a null result passes the cast and is handled by the test below.
            TerminalUtilities procUtilities = (TerminalUtilities)TF.GetSubComponent(Terminal.TerminalSubComponent.Utilities);
            // Without a utilities sub-component all twelve utility groups are skipped, so they add
            // nothing and their factors are not read.
            if (procUtilities != null)
            {

                //FlareAndVent
                BulkFactor = GetBulkFactor("Process utilities", "FlareAndVent", Bulk);
                // Each utility quantity is read from the utilities sub-component, not from the
                // terminal, under the same name that serves as the sub-item key.
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("FlareAndVent", QUnitID.Mass_Tonnes) * BulkFactor);

                //FuelGas
                BulkFactor = GetBulkFactor("Process utilities", "FuelGas", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("FuelGas", QUnitID.Mass_Tonnes) * BulkFactor);

                //ChemicalInjectionAndStorage
                BulkFactor = GetBulkFactor("Process utilities", "ChemicalInjectionAndStorage", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("ChemicalInjectionAndStorage", QUnitID.Mass_Tonnes) * BulkFactor);

                //ClosedDrains
                BulkFactor = GetBulkFactor("Process utilities", "ClosedDrains", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("ClosedDrains", QUnitID.Mass_Tonnes) * BulkFactor);

                //OpenDrains
                BulkFactor = GetBulkFactor("Process utilities", "OpenDrains", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("OpenDrains", QUnitID.Mass_Tonnes) * BulkFactor);

                //DieselStorage
                BulkFactor = GetBulkFactor("Process utilities", "DieselStorage", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("DieselStorage", QUnitID.Mass_Tonnes) * BulkFactor);


                //InstrumentAndPlantAir
                BulkFactor = GetBulkFactor("Process utilities", "InstrumentAndPlantAir", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("InstrumentAndPlantAir", QUnitID.Mass_Tonnes) * BulkFactor);


                //InertGas
                BulkFactor = GetBulkFactor("Process utilities", "InertGas", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("InertGas", QUnitID.Mass_Tonnes) * BulkFactor);


                //PlantWater
                BulkFactor = GetBulkFactor("Process utilities", "PlantWater", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("PlantWater", QUnitID.Mass_Tonnes) * BulkFactor);


                //PlantSteam
                BulkFactor = GetBulkFactor("Process utilities", "PlantSteam", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("PlantSteam", QUnitID.Mass_Tonnes) * BulkFactor);


                //Firefighting
                BulkFactor = GetBulkFactor("Process utilities", "Firefighting", Bulk);
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("Firefighting", QUnitID.Mass_Tonnes) * BulkFactor);


                //Other
                BulkFactor = GetBulkFactor("Process utilities", "Other", Bulk);
                // The sub-item "Other" is separate from the bulk type name "Others": for the
                // Others bulk type the key here is "Process utilitiesOtherOthers".
                SumBulks = SumBulks + (procUtilities.GetCostValueQuantity("Other", QUnitID.Mass_Tonnes) * BulkFactor);
            }

            //EQ_PowerGeneration
            BulkFactor = GetBulkFactor("EQ_PowerGeneration", Bulk);
            // The power groups sit outside the utilities test, so they are always added and their
            // factors must exist even for a terminal with no utilities.
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_PowerGeneration", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_PowerDistribution
            BulkFactor = GetBulkFactor("EQ_PowerDistribution", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_PowerDistribution", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_PowerEmergency
            BulkFactor = GetBulkFactor("EQ_PowerEmergency", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_PowerEmergency", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_PowerUps
            BulkFactor = GetBulkFactor("EQ_PowerUps", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_PowerUps", QUnitID.Mass_Tonnes) * BulkFactor);


            //EQ_PowerBatterySystem
            BulkFactor = GetBulkFactor("EQ_PowerBatterySystem", Bulk);
            SumBulks = SumBulks + (TF.GetCostValueQuantity("EQ_PowerBatterySystem", QUnitID.Mass_Tonnes) * BulkFactor);

            // Sum over all groups for this one bulk type, with no rounding or clamping, so
            // negative quantities or factors lower the total.
            return SumBulks;
        }
        #endregion

        #region private inner classes
        /// <summary>
        /// One table entry; its fields are readonly and set once in the constructor, and BulkFactor
        /// is the only public one.
        /// </summary>
        private class BulkData
        {
            private readonly string LineItem;
            private readonly BulkType Bulk;

            /// <summary>
            /// The database item that GetBulkFactor passes to DBReader.GetItem; it is the only
            /// field read outside this class.
            /// </summary>
            public readonly DataItem BulkFactor;


            /// <summary>
            /// lineItem arrives already joined with any sub-item, e.g. "Process utilitiesFuelGas",
            /// and bulk is stored separately.
            /// </summary>
            public BulkData(string lineItem, BulkType bulk, DataItem bulkFactor)
            {
                LineItem = lineItem;
                Bulk = bulk;
                BulkFactor = bulkFactor;
            }
        }
        #endregion

        #region data
        //Unit in which the atmospheric storage bulk factors are held
        private const QUnitID AtmosphericStorageBulkFactorUnit = QUnitID.Bulk_factor_tankage_density_tonne_per_hundred_cubic_metre;

        //Local data
        private static Dictionary<string, BulkData> _Data;

        //Passed in data
        private DBReader _RegionalTechnicalDatabase;
        #endregion
    }
}
