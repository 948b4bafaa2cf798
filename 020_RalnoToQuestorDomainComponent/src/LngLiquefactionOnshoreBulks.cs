using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Calculates the bulks of an onshore LNG liquefaction plant from its equipment line items: each
    /// quantity (mostly tonnes) times the regional bulk factor of its line item and bulk type. The
    /// factor ids are those the onshore regas terminal uses for the same equipment (LngRegasOnshoreBulks);
    /// the liquid processing rows take the regas LNG processing factors. Rows with no quantity source
    /// (plant inlet, gas processing, liquefaction train, export pumps, compressor drivers) are not read.
    /// </summary>
    internal class LngLiquefactionOnshoreBulks
    {
        private class BulkData
        {
            public readonly DataItem BulkFactor;

            public BulkData(DataItem bulkFactor)
            {
                this.BulkFactor = bulkFactor;
            }
        }

        // Shared by all instances and filled once by the static constructor.
        private static Dictionary<string, BulkData> _Data = new Dictionary<string, BulkData>(240);
        private DBReader _RegionalTechnicalDatabase;
        // Sentinel factor id of a row with no factor: it yields zero without a database read.
        private const int NULLBULKFACTOR = -1;

        #region Data Initialisation
        /// <summary>
        /// Registers one row per line item and BulkType; CalculateBulks reads every category of every
        /// item, and an absent row raises on lookup.
        /// </summary>
        static LngLiquefactionOnshoreBulks()
        {
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Steelwork, 30102301);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Piping, 30102401);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Electrical, 30102501);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Instruments, 30102601);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.Others, 30102701);
            AddBulkDataItem("EqpMarineLoadingArm", BulkType.PipingCryo, 30102201);

            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Steelwork, 30102901);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Piping, 30103001);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Electrical, 30103101);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Instruments, 30103201);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.Others, 30103301);
            AddBulkDataItem("EqpMarineVapourReturnArm", BulkType.PipingCryo, 30103001);

            AddBulkDataItem("EqpLngMeter", BulkType.Steelwork, 30103501);
            AddBulkDataItem("EqpLngMeter", BulkType.Piping, 30103601);
            AddBulkDataItem("EqpLngMeter", BulkType.Electrical, 30103701);
            AddBulkDataItem("EqpLngMeter", BulkType.Instruments, 30103801);
            AddBulkDataItem("EqpLngMeter", BulkType.Others, 30103901);
            AddBulkDataItem("EqpLngMeter", BulkType.PipingCryo, 30103401);

            AddBulkDataItem("EqpLngStorage", BulkType.Steelwork, 30104101);
            AddBulkDataItem("EqpLngStorage", BulkType.Piping, 30104201);
            AddBulkDataItem("EqpLngStorage", BulkType.Electrical, 30104301);
            AddBulkDataItem("EqpLngStorage", BulkType.Instruments, 30104401);
            AddBulkDataItem("EqpLngStorage", BulkType.Others, 30104501);
            AddBulkDataItem("EqpLngStorage", BulkType.PipingCryo, 30104001);

            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Steelwork, 20212401);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Piping, 20212001);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Electrical, 20212101);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Instruments, 20212201);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.Others, 20212301);
            AddBulkDataItem("EqpLiquidsStoragePressurised", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Steelwork, 20211901);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Piping, 20211501);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Electrical, 20211601);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Instruments, 20211701);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.Others, 20211801);
            AddBulkDataItem("EqpLiquidsStorageGasoline", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Steelwork, 20213401);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Piping, 20213001);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Electrical, 20213101);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Instruments, 20213201);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.Others, 20213301);
            AddBulkDataItem("EqpLiquidsExportNgl", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Steelwork, 20213901);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Piping, 20213501);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Electrical, 20213601);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Instruments, 20213701);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.Others, 20213801);
            AddBulkDataItem("EqpLiquidsExportLpg", BulkType.PipingCryo);

            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Steelwork, 20214401);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Piping, 20214001);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Electrical, 20214101);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Instruments, 20214201);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.Others, 20214301);
            AddBulkDataItem("EqpLiquidsExportGasoline", BulkType.PipingCryo);

            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Steelwork, 30105901);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Piping, 30106001);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Electrical, 30106101);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Instruments, 30106201);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.Others, 30106301);
            AddBulkDataItem("EqpVapourHandlingGCScrubbers", BulkType.PipingCryo, 30105801);

            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Steelwork, 30107701);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Piping, 30107801);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Electrical, 30107901);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Instruments, 30108001);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.Others, 30108101);
            AddBulkDataItem("EqpVapourHandlingBlowers", BulkType.PipingCryo, 30107601);

            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.Steelwork, 30110701);
            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.Piping, 30110801);
            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.Electrical, 30110901);
            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.Instruments, 30111001);
            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.Others, 30111101);
            AddBulkDataItem("EqpLiquidProcessingDemethaniser", BulkType.PipingCryo, 30110601);

            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.Steelwork, 30111901);
            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.Piping, 30112001);
            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.Electrical, 30112101);
            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.Instruments, 30112201);
            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.Others, 30112301);
            AddBulkDataItem("EqpLiquidProcessingStabiliser", BulkType.PipingCryo, 30111801);

            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Steelwork, 20226401);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Steelwork, 20226901);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Steelwork, 20227401);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Steelwork, 20227901);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Steelwork, 20228401);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Steelwork, 20228901);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Steelwork, 20229401);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Steelwork, 20229901);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Steelwork, 20230401);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Steelwork, 20230901);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Steelwork, 20231401);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Steelwork, 20232401);
            AddBulkDataItem("Process utilities", "Other", BulkType.Steelwork, 20232901);
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Piping, 20226001);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Piping, 20226501);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Piping, 20227001);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Piping, 20227501);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Piping, 20228001);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Piping, 20228501);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Piping, 20229001);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Piping, 20229501);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Piping, 20230001);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Piping, 20230501);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Piping, 20231001);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Piping, 20232001);
            AddBulkDataItem("Process utilities", "Other", BulkType.Piping, 20232501);
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Electrical, 20226101);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Electrical, 20226601);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Electrical, 20227101);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Electrical, 20227601);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Electrical, 20228101);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Electrical, 20228601);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Electrical, 20229101);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Electrical, 20229601);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Electrical, 20230101);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Electrical, 20230601);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Electrical, 20231101);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Electrical, 20232101);
            AddBulkDataItem("Process utilities", "Other", BulkType.Electrical, 20232601);
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Instruments, 20226201);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Instruments, 20226701);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Instruments, 20227201);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Instruments, 20227701);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Instruments, 20228201);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Instruments, 20228701);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Instruments, 20229201);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Instruments, 20229701);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Instruments, 20230201);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Instruments, 20230701);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Instruments, 20231201);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Instruments, 20232201);
            AddBulkDataItem("Process utilities", "Other", BulkType.Instruments, 20232701);
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.Others, 20226301);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.Others, 20226801);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.Others, 20227301);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.Others, 20227801);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.Others, 20228301);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.Others, 20228801);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.Others, 20229301);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.Others, 20229801);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.Others, 20230301);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.Others, 20230801);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.Others, 20231301);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.Others, 20232301);
            AddBulkDataItem("Process utilities", "Other", BulkType.Others, 20232801);
            AddBulkDataItem("Process utilities", "HeatingMedium", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "CoolingMedium", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "FlareAndVent", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "FuelGas", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "ChemicalInjectionAndStorage", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "ClosedDrains", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "OpenDrains", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "DieselStorage", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "InstrumentAndPlantAir", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "InertGas", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "PlantWater", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "Firefighting", BulkType.PipingCryo);
            AddBulkDataItem("Process utilities", "Other", BulkType.PipingCryo);

            AddBulkDataItem("EqpConComm", BulkType.Steelwork, 20221401);
            AddBulkDataItem("EqpConComm", BulkType.Piping, 20221001);
            AddBulkDataItem("EqpConComm", BulkType.Electrical, 20221101);
            AddBulkDataItem("EqpConComm", BulkType.Instruments, 20221201);
            AddBulkDataItem("EqpConComm", BulkType.Others, 20221301);
            AddBulkDataItem("EqpConComm", BulkType.PipingCryo);

            AddBulkDataItem("EqpPowerGeneration", BulkType.Steelwork, 20221901);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Piping, 20221501);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Electrical, 20221601);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Instruments, 20221701);
            AddBulkDataItem("EqpPowerGeneration", BulkType.Others, 20221801);
            AddBulkDataItem("EqpPowerGeneration", BulkType.PipingCryo);

            AddBulkDataItem("EqpPowerDistribution", BulkType.Steelwork, 20221901);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Piping, 20221501);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Electrical, 20221601);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Instruments, 20221701);
            AddBulkDataItem("EqpPowerDistribution", BulkType.Others, 20221801);
            AddBulkDataItem("EqpPowerDistribution", BulkType.PipingCryo, 20221501);

            AddBulkDataItem("EqpPowerEmergency", BulkType.Steelwork, 20222401);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Piping, 20222001);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Electrical, 20222101);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Instruments, 20222201);
            AddBulkDataItem("EqpPowerEmergency", BulkType.Others, 20222301);
            AddBulkDataItem("EqpPowerEmergency", BulkType.PipingCryo);
        }

        private static void AddBulkDataItem(string LineItem, BulkType Bulk, int BulkFactor)
        {
            AddBulkDataItem(LineItem, string.Empty, Bulk, BulkFactor);
        }

        private static void AddBulkDataItem(string LineItem, BulkType Bulk)
        {
            AddBulkDataItem(LineItem, string.Empty, Bulk, NULLBULKFACTOR);
        }

        private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk)
        {
            AddBulkDataItem(LineItem, SubItem, Bulk, NULLBULKFACTOR);
        }

        private static void AddBulkDataItem(string LineItem, string SubItem, BulkType Bulk, int BulkFactor)
        {
            _Data.Add(LineItem + SubItem + Bulk.ToString(), new BulkData((DataItem)BulkFactor));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RegionalTechnicalDatabase">The regional technical database.</param>
        public LngLiquefactionOnshoreBulks(DBReader RegionalTechnicalDatabase)
        {
            this._RegionalTechnicalDatabase = RegionalTechnicalDatabase;
        }
        #endregion

        /// <summary>
        /// Gets the bulk factor of a line item (and utility system) for a bulk type.
        /// </summary>
        public double GetBulkFactor(string LineItem, string SubItem, BulkType Bulk)
        {
            BulkData data = _Data[LineItem + SubItem + Bulk.ToString()];
            if ((int)data.BulkFactor == NULLBULKFACTOR)
            {
                return 0.0;
            }

            // Storage factors are per 100 cubic metres, marine arm factors per arm weight in tonnes.
            QUnitID unitId = default;
            if (LineItem == "EqpLiquidsStorageGasoline" || LineItem == "EqpLngStorage")
            {
                unitId = QUnitID.Bulk_factor_tankage_density_tonne_per_hundred_cubic_metre;
            }
            else if (LineItem == "EqpMarineLoadingArm" || LineItem == "EqpMarineVapourReturnArm")
            {
                unitId = QUnitID.Mass_Tonnes;
            }
            return this._RegionalTechnicalDatabase.GetItem(data.BulkFactor, unitId);
        }

        /// <summary>
        /// Gets the bulk factor of a line item for a bulk type.
        /// </summary>
        public double GetBulkFactor(string LineItem, BulkType Bulk)
        {
            return GetBulkFactor(LineItem, string.Empty, Bulk);
        }

        /// <summary>
        /// Sums one bulk type over the plant's equipment.
        /// </summary>
        public double CalculateBulks(LngLiquefactionOnshore lngLiq, BulkType Bulk)
        {
            double bulk = 0.0;

            MarineInfrastructure marineInfra = lngLiq.MarineInfrastructure;
            if (marineInfra != null)
            {
                bulk += marineInfra.NumberOfLoadingArms * GetBulkFactor("EqpMarineLoadingArm", Bulk);
                bulk += marineInfra.NumberOfVapourReturnArms * GetBulkFactor("EqpMarineVapourReturnArm", Bulk);
            }

            // Storage volumes in hundreds of cubic metres, to match the per-100-cubic-metre factor.
            bulk += lngLiq.GetCostValueQuantity("EqpLngStorage", QUnitID.Liquid_volume_Cubic_metre) / 100.0 * GetBulkFactor("EqpLngStorage", Bulk);
            bulk += lngLiq.GetCostValueQuantity("EqpLiquidsStorageGasoline", QUnitID.Liquid_volume_Cubic_metre) / 100.0 * GetBulkFactor("EqpLiquidsStorageGasoline", Bulk);

            foreach (string lineItem in new[] { "EqpLngMeter", "EqpLiquidProcessingDemethaniser", "EqpLiquidProcessingStabiliser",
                "EqpLiquidsStoragePressurised", "EqpLiquidsExportNgl", "EqpLiquidsExportLpg", "EqpLiquidsExportGasoline",
                "EqpVapourHandlingGCScrubbers", "EqpVapourHandlingBlowers", "EqpPowerGeneration", "EqpPowerDistribution", "EqpPowerEmergency" })
            {
                bulk += lngLiq.GetCostValueQuantity(lineItem, QUnitID.Mass_Tonnes) * GetBulkFactor(lineItem, Bulk);
            }

            QFieldDevComponent utilities = lngLiq.Utilities;
            if (utilities != null)
            {
                foreach (string system in new[] { "HeatingMedium", "CoolingMedium", "FlareAndVent", "FuelGas", "ChemicalInjectionAndStorage",
                    "ClosedDrains", "OpenDrains", "DieselStorage", "InstrumentAndPlantAir", "InertGas", "PlantWater", "Firefighting", "Other" })
                {
                    bulk += utilities.GetCostValueQuantity(system, QUnitID.Mass_Tonnes) * GetBulkFactor("Process utilities", system, Bulk);
                }
            }

            LngLiquefactionOnshoreControlAndCommunications cnc = lngLiq.ControlAndCommunications;
            if (cnc != null)
            {
                bulk += (cnc.ControlWeightTe + cnc.CommunicationsWeightTe) * GetBulkFactor("EqpConComm", Bulk);
            }

            return bulk;
        }
    }
}
