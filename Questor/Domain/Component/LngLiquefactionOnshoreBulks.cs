using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Calculates the bulks of an onshore LNG liquefaction plant from its equipment line items: each
    /// quantity (mostly tonnes) times the regional bulk factor of its line item and bulk type. The
    /// factors are those the onshore regas terminal reads for the same equipment (LngRegasOnshoreBulks);
    /// the liquid processing rows take the regas LNG processing factors. Rows with no quantity source
    /// (plant inlet, gas processing, liquefaction train, export pumps, compressor drivers) are not read.
    /// </summary>
    internal class LngLiquefactionOnshoreBulks
    {
        private readonly LngRegasOnshoreBulks _Factors;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="RegionalTechnicalDatabase">The regional technical database.</param>
        public LngLiquefactionOnshoreBulks(DBReader RegionalTechnicalDatabase)
        {
            this._Factors = new LngRegasOnshoreBulks(RegionalTechnicalDatabase);
        }

        /// <summary>
        /// Gets the bulk factor of a line item (and utility system) for a bulk type.
        /// </summary>
        public double GetBulkFactor(string LineItem, string SubItem, BulkType Bulk)
        {
            return this._Factors.GetBulkFactor(LineItem.Replace("EqpLiquidProcessing", "EqpLngProcessing"), SubItem, Bulk);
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
