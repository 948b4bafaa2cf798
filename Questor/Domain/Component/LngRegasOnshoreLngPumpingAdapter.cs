/*
 * Supplies the LNG pumping model with rates and site data from an LngRegasOnshore component. When
 * the component has an LNG processing subcomponent, the LNG capacity and the gas send-out rate are
 * derived from processing's output LNG flow. Otherwise both fall back to values stored on the
 * component. The remaining members pass component values straight through.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreLngPumpingAdapter

    internal class LngRegasOnshoreLngPumpingAdapter : ILngPumpingAdapter
    {
        /// <summary>
        /// Both fields hold the same object, because the constructor assigns its one argument to
        /// each.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreLngPumpingAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngPumpingAdapter Members

        double ILngPumpingAdapter.CapacityLngMbblPerDay
        {
            get
            {
                // Processing's output LNG flow is preferred; with no processing subcomponent, the
                // component's own LNG flow rate is returned.
                ILngRegasLngProcessing LngProcessing = _RegasOnshore.LngProcessing;
                if (LngProcessing != null)
                {
                    return LngProcessing.OutputLngStreamLiquidFlowrateMbblPerDay;
                }
                else
                {
                    return _RegasOnshore.LngFlowRate_MbblPerDay;
                }
            }
        }

        /// <summary>
        /// Gas send-out rate
        /// </summary>
        double ILngPumpingAdapter.GasSendOutRateMMScfDay
        {
            get
            {
                ILngRegasLngProcessing LngProcessing = _RegasOnshore.LngProcessing;
                if (LngProcessing != null)
                {
                    // Converts the processing output flow to cubic metres per day, scales it by
                    // ethane molecular weight over 1000 and by 365.25, multiplies by the fixed
                    // factor 134 and divides by one million. For example, a scaled volume of
                    // 10,000 gives 134 × 10,000 = 1,340,000, which is returned as 1.34.
                    double lngFlowRate_MbblPerDay = LngProcessing.OutputLngStreamLiquidFlowrateMbblPerDay;
                    double ethaneMolecularWeight = JetDBReader.TechnicalGlobal.GetItem(DataItem.EthaneMolecularWeight, QUnitID.Dimensionless_Dimensionless);
                    double lngFlowRate_m3PerDay =
                        CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Million_barrels_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, lngFlowRate_MbblPerDay);
                    double volumeFlowRate_m3PerDay = ethaneMolecularWeight / 1000.0 * lngFlowRate_m3PerDay * 365.25;
                    double salesFactorGasInNglPhase = 134.0;
                    double salesGas = salesFactorGasInNglPhase * volumeFlowRate_m3PerDay;
                    return salesGas / 1000000.0;
                }
                else
                {
                    // Without processing, the stored send-out rate is returned with no conversion.
                    return _RegasOnshore.GasSendOutRate_MMscfd;
                }
            }
        }

        /// <summary>
        /// These members forward component values as stored, with no unit conversion in this
        /// adapter.
        /// </summary>
        double ILngPumpingAdapter.DensityAPI => _RegasOnshore.Density_API;

        double ILngPumpingAdapter.GasExportPipelineLengthKm => _RegasOnshore.GasExportPipelineLength_km;

        int ILngPumpingAdapter.GasExportPipelineMaterial => _RegasOnshore.GasExportPipelineMaterial;

        bool ILngPumpingAdapter.ProcessDemethaniserSelected => _RegasOnshore.ProcessDemethaniserSelected;

        int ILngPumpingAdapter.StroageNumberOfTanks => _RegasOnshore.StorageNumberOfTanks;

        double ILngPumpingAdapter.GasMolecularWeight => _RegasOnshore.GasMolecularWeight;

        double ILngPumpingAdapter.ElevationM => _RegasOnshore.Elevation_m;

        double ILngPumpingAdapter.ExportPipelineOutletElevationM => _RegasOnshore.ExportPipelineOutletElevation_m;

        #endregion

        #region ILngSubcomponentAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model
        /// </summary>
        public SpecificType SpecificComponentType => SpecificType.LngRegasOnshore;

        #endregion
    }

    #endregion
}
