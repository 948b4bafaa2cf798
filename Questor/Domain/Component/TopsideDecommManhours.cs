/*
 * Estimates topside decommissioning and removal man-hours for seventeen facility areas and seven
 * material categories, and stores each result as a named value in the shared _decommQPropTE
 * collection. A full run goes from the interface Calculate through LoadDefaults and
 * CalculateManhours into one method per value. Each of those methods reads a weight in tonnes from
 * the adapter and passes it to SetManhours, which multiplies it by a per-tonne rate from
 * TechnicalDatabase and writes hours into the matching property. The two totals then read those
 * stored properties back and add them up, so they must run after every area and material value.
 * Recalculate refreshes a single value by name, and every name has to be registered by Init before
 * any of this runs.
 */
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Holds one decomm and one removal hours value for each topside area and material category,
    /// plus the two totals, all kept in _decommQPropTE under the PropertyName keys.
    /// </summary>
    public class TopsideDecommManhours : QFieldDevSubComponent, IQDecommTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Every weight the calculation methods use is read from this adapter. The field is
        /// assigned only in the internal constructor and is readonly, so the adapter cannot be
        /// swapped after construction.
        /// </summary>
        private readonly ITopsideDecommManhoursAdapter _Adapter;

        #region Constructors

        /// <summary>
        /// This overload passes only the display name to the base class and then registers the
        /// properties through Init.
        /// </summary>
        public TopsideDecommManhours(string DisplayName) : base(DisplayName)
        {
            // C# always finishes the base constructor before this body runs, so Init registers the
            // properties on a fully built base object.
            Init();
        }

        /// <summary>
        /// This constructor keeps the adapter, which supplies every area weight in tonnes read by
        /// the calculation methods.
        /// </summary>
        internal TopsideDecommManhours(string DisplayName, ITopsideDecommManhoursAdapter Adapter) : base(DisplayName, Adapter)
        {
            // The same adapter is also passed to the base constructor, but the weight reads use
            // this private copy. Init does not read _Adapter, so the order of these two lines does
            // not affect registration.
            _Adapter = Adapter;
            // Registration has to happen in this overload as well, because the calculation and
            // total methods index _decommQPropTE by name and would find no entry without it.
            Init();
        }

        #endregion

        /// <summary>
        /// Registers one decomm property for each constant in PropertyName, driven by its
        /// attributes. This has to happen in both constructors, before any calculation indexes
        /// _decommQPropTE by name.
        /// </summary>
        private void Init()
        {
            // Adding a new calculated value means adding a constant to PropertyName; otherwise the
            // indexer lookups in SetManhours and the totals have no entry to find.
            InitDecomPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Recalculate the various manhour areas
        /// </summary>
        private void LoadDefaults()
        {
            // Every value is recalculated on each call, with no check of which inputs changed. A
            // run over unchanged adapter weights and rates rewrites the same numbers.
            CalculateManhours();

        }

        /// <summary>
        /// Calculate the decommissioning and removal manhours 
        /// </summary>
        private void CalculateManhours()
        {
            // Each area is handled as a decomm and removal pair that reads the same adapter weight
            // twice. Each call writes its own property, so the order of the pairs does not change
            // the results; only the two totals at the end depend on everything before them.
            CalculateWellheadDecommMhrs();
            CalculateWellheadRemovalMhrs();

            CalculateOilProcessingDecommMhrs();
            CalculateOilProcessingRemovalMhrs();

            CalculateOilExportDecommMhrs();
            CalculateOilExportRemovalMhrs();

            CalculateGasProcessingDecommMhrs();
            CalculateGasProcessingRemovalMhrs();

            // The export/flash compression pair writes the GasCompression properties, even though
            // the method names say ExpFlash.
            CalculateGasCompExpFlashDecommMhrs();
            CalculateGasCompExpFlashRemovalMhrs();

            // Injection/lift compression uses a separate adapter weight from export/flash
            // compression, so the two areas can differ for the same platform.
            CalculateGasCompInjLiftDecommMhrs();
            CalculateGasCompInjLiftRemovalMhrs();

            // CO2 processing reads co2ProcessingWeightTe and stores its results under the
            // Co2Processing property names.
            CalculateCo2ProcessingDecommMhrs();
            CalculateCo2ProcessingRemovalMhrs(); 

            CalculateWaterInjectionDecommMhrs();
            CalculateWaterInjectionRemovalMhrs();

            CalculateCommsControlDecommMhrs();
            CalculateCommsControlRemovalMhrs();

            // Drilling is handled like every other area: one decomm call and one removal call over
            // the same weight.
            CalculateDrillingDecommMhrs();

            CalculateDrillingRemovalMhrs();

            CalculateQuartersDecommMhrs();
            CalculateQuartersRemovalMhrs();

            CalculateBlastWallDecommMhrs();
            CalculateBlastWallRemovalMhrs();

            CalculateUtilitiesDecommMhrs();
            CalculateUtilitiesRemovalMhrs();

            CalculateFlareDecommMhrs();
            CalculateFlareRemovalMhrs();

            CalculatePowerDecommMhrs();
            CalculatePowerRemovalMhrs();

            CalculateFacilitiesForSubseaDecommMhrs();
            CalculateFacilitiesForSubseaRemovalMhrs();

            CalculateElectricalBuildingsDecommMhrs();
            CalculateElectricalBuildingsRemovalMhrs();           

            // From here on the seven material categories are calculated. They share the pattern of
            // the areas, but the totals add them as a separate subtotal.
            CalculateMatSteelDecommMhrs();
            CalculateMatSteelRemovalMhrs();

            CalculateMatPipingDecommMhrs();
            CalculateMatPipingRemovalMhrs();

            CalculateMatElecDecommMhrs();
            CalculateMatElecRemovalMhrs();

            CalculateMatInstrumentDecommMhrs();
            CalculateMatInstrumentRemovalMhrs();

            CalculateMatOthersDecommMhrs();
            CalculateMatOthersRemovalMhrs();

            CalculateMatTempPipeDecommMhrs();
            CalculateMatTempPipeRemovalMhrs();

            CalculateMatPadeyesDecommMhrs();
            CalculateMatPadeyesRemovalMhrs();

            // Each total sums the seventeen area values plus the seven material values of its own
            // kind, decomm or removal.
            CalculateTotalDismantlingManhours();
            // The two totals read disjoint sets of properties, so they could run in either order.
            // Both must come after all forty-eight area and material calls, or they add values
            // from an earlier run.
            CalculateTotalRemovalManhours();
        }


        #region "Calculations manhour Topside area


        /// <summary>
        /// The pattern is the same for every area and material: take the adapter weight in tonnes
        /// and pass it to SetManhours with that area's data item and property name.
        /// </summary>
        private QValueList CalculateWellheadDecommMhrs()
        {
            // The weight is read from the adapter on every call and is not cached. A changed
            // adapter weight therefore shows up on the next full Calculate or on a Recalculate of
            // this name.
            var weightTe = _Adapter.wellheadWeightTe;

            // The single-property list returned here is handed straight back by Recalculate for
            // this name.
            return SetManhours(DataItem.WellheadDecommMhrs, weightTe, PropertyName.WellheadDecommMhrs);
        }

        /// <summary>
        /// Removal uses the same wellhead weight as decomm; only the data item passed on, and so
        /// the rate looked up, differs.
        /// </summary>
        private QValueList CalculateWellheadRemovalMhrs()
        {
            // Both members of the pair read wellheadWeightTe, so a change to that weight affects
            // decomm and removal together.
            var weightTe = _Adapter.wellheadWeightTe;

            return SetManhours(DataItem.WellheadRemovalMhrs, weightTe, PropertyName.WellheadRemovalMhrs);
        }

        /// <summary>
        /// Oil processing reads its own adapter weight, shared by its decomm and removal values.
        /// </summary>
        private QValueList CalculateOilProcessingDecommMhrs()
        {
            var weightTe = _Adapter.oilProcessingWeightTe;

            // The DataItem names are shortened (OilProc) while the property name is spelled out.
            // The two have to be paired by hand.
            return SetManhours(DataItem.OilProcDecommMhrs, weightTe, PropertyName.OilProcessingDecommMhrs);
        }

        private QValueList CalculateOilProcessingRemovalMhrs()
        {
            var weightTe = _Adapter.oilProcessingWeightTe;

            // The removal data item for oil processing selects a different hours-per-tonne rate
            // from the decomm item.
            return SetManhours(DataItem.OilProcRemovalMhrs, weightTe, PropertyName.OilProcessingRemovalMhrs);
        }

        private QValueList CalculateOilExportDecommMhrs()
        {
            // Oil export has its own weight, kept apart from oil processing.
            var weightTe = _Adapter.oilExportWeightTe;

            return SetManhours(DataItem.OilExpDecommMhrs, weightTe, PropertyName.OilExportDecommMhrs);
        }

        private QValueList CalculateOilExportRemovalMhrs()
        {
            var weightTe = _Adapter.oilExportWeightTe;

            return SetManhours(DataItem.OilExpRemovalMhrs, weightTe, PropertyName.OilExportRemovalMhrs);
        }

        private QValueList CalculateGasProcessingDecommMhrs()
        {
            // The gas processing weight feeds both values of this pair.
            var weightTe = _Adapter.gasProcessingWeightTe;

            return SetManhours(DataItem.GasProcDecommMhrs, weightTe, PropertyName.GasProcessingDecommMhrs);
        }

        private QValueList CalculateGasProcessingRemovalMhrs()
        {
            var weightTe = _Adapter.gasProcessingWeightTe;

            // The GasProcRemovalMhrs data item selects the removal rate used for gas processing.
            return SetManhours(DataItem.GasProcRemovalMhrs, weightTe, PropertyName.GasProcessingRemovalMhrs);
        }

        private QValueList CalculateGasCompExpFlashDecommMhrs()
        {
            // The adapter member is gasCompressionWeightTe, which feeds the export/flash
            // compression pair.
            var weightTe = _Adapter.gasCompressionWeightTe;

            // The method name says ExpFlash, but it stores under
            // PropertyName.GasCompressionDecommMhrs. Recalculate relies on that mapping.
            return SetManhours(DataItem.GasCompDecommMhrs, weightTe, PropertyName.GasCompressionDecommMhrs);
        }

        private QValueList CalculateGasCompExpFlashRemovalMhrs()
        {
            var weightTe = _Adapter.gasCompressionWeightTe;

            // This is the removal member of the export/flash compression pair, stored under
            // GasCompressionRemovalMhrs.
            return SetManhours(DataItem.GasCompRemovalMhrs, weightTe, PropertyName.GasCompressionRemovalMhrs);
        }

        private QValueList CalculateGasCompInjLiftDecommMhrs()
        {
            // Injection/lift compression reads gasCompressionInjLiftWeightTe, so its hours follow
            // its own weight rather than the export/flash weight.
            var weightTe = _Adapter.gasCompressionInjLiftWeightTe;

            return SetManhours(DataItem.GasCompInjLiftDecommMhrs, weightTe, PropertyName.GasCompressionInjLiftDecommMhrs);
        }

        private QValueList CalculateGasCompInjLiftRemovalMhrs()
        {
            var weightTe = _Adapter.gasCompressionInjLiftWeightTe;

            // The stored property name is spelled out in full (GasCompressionInjLift), while the
            // method and data item use the short form.
            return SetManhours(DataItem.GasCompInjLiftRemovalMhrs, weightTe, PropertyName.GasCompressionInjLiftRemovalMhrs);
        }

        private QValueList CalculateCo2ProcessingDecommMhrs()
        {
            // The CO2 weight comes from its own adapter member and is read again for the removal
            // value below.
            var weightTe = _Adapter.co2ProcessingWeightTe;

            return SetManhours(DataItem.GasProcDecommMhrs, weightTe, PropertyName.Co2ProcessingDecommMhrs);
        }

        private QValueList CalculateCo2ProcessingRemovalMhrs()
        {
            // The same CO2 weight is read again here for the removal figure.
            var weightTe = _Adapter.co2ProcessingWeightTe;

            return SetManhours(DataItem.GasProcRemovalMhrs, weightTe, PropertyName.Co2ProcessingRemovalMhrs);
        }

        private QValueList CalculateWaterInjectionDecommMhrs()
        {
            // The water injection pair shares waterInjectionWeightTe.
            var weightTe = _Adapter.waterInjectionWeightTe;

            return SetManhours(DataItem.WaterInjDecommMhrs, weightTe, PropertyName.WaterInjectionDecommMhrs);
        }

        private QValueList CalculateWaterInjectionRemovalMhrs()
        {
            var weightTe = _Adapter.waterInjectionWeightTe;

            // The WaterInjRemovalMhrs data item selects the removal rate for water injection.
            return SetManhours(DataItem.WaterInjRemovalMhrs, weightTe, PropertyName.WaterInjectionRemovalMhrs);
        }

        private QValueList CalculateCommsControlDecommMhrs()
        {
            // The adapter member is spelled commControlWeightTe, while the data items and
            // properties use CommsControl.
            var weightTe = _Adapter.commControlWeightTe;

            return SetManhours(DataItem.CommsControlDecommMhrs, weightTe, PropertyName.CommsControlDecommMhrs);
        }

        private QValueList CalculateCommsControlRemovalMhrs()
        {
            var weightTe = _Adapter.commControlWeightTe;

            // This is the removal value for control and communications, using the same weight as
            // the decomm value.
            return SetManhours(DataItem.CommsControlRemovalMhrs, weightTe, PropertyName.CommsControlRemovalMhrs);
        }

        private QValueList CalculateDrillingDecommMhrs()
        {
            // The drilling facilities weight is read for both values of the drilling pair.
            var weightTe = _Adapter.drillingWeightTe;

            return SetManhours(DataItem.DrillingDecommMhrs, weightTe, PropertyName.DrillingDecommMhrs);
        }

        private QValueList CalculateDrillingRemovalMhrs()
        {
            var weightTe = _Adapter.drillingWeightTe;

            // The drilling removal figure is stored under DrillingRemovalMhrs.
            return SetManhours(DataItem.DrillingRemovalMhrs, weightTe, PropertyName.DrillingRemovalMhrs);
        }

        private QValueList CalculateQuartersDecommMhrs()
        {
            // The quarters weight drives both quarters values.
            var weightTe = _Adapter.quartersWeightTe;

            return SetManhours(DataItem.QuartersDecommMhrs, weightTe, PropertyName.QuartersDecommMhrs);
        }

        private QValueList CalculateQuartersRemovalMhrs()
        {
            var weightTe = _Adapter.quartersWeightTe;

            // This is the removal figure for the quarters area.
            return SetManhours(DataItem.QuartersRemovalMhrs, weightTe, PropertyName.QuartersRemovalMhrs);
        }

        private QValueList CalculateBlastWallDecommMhrs()
        {
            // The blast wall weight is read for the decomm and removal values alike.
            var weightTe = _Adapter.blastWallWeightTe;

            return SetManhours(DataItem.BlastWallDecommMhrs, weightTe, PropertyName.BlastWallDecommMhrs);
        }

        private QValueList CalculateBlastWallRemovalMhrs()
        {
            var weightTe = _Adapter.blastWallWeightTe;

            // This is the blast wall removal value, from the same weight as the decomm value.
            return SetManhours(DataItem.BlastWallRemovalMhrs, weightTe, PropertyName.BlastWallRemovalMhrs);
        }

        private QValueList CalculateUtilitiesDecommMhrs()
        {
            // The process utilities weight is shared by this pair.
            var weightTe = _Adapter.utilitiesWeightTe;

            return SetManhours(DataItem.UtilitiesDecommMhrs, weightTe, PropertyName.UtilitiesDecommMhrs);
        }

        private QValueList CalculateUtilitiesRemovalMhrs()
        {
            var weightTe = _Adapter.utilitiesWeightTe;

            // This is the utilities removal value, using the removal rate.
            return SetManhours(DataItem.UtilitiesRemovalMhrs, weightTe, PropertyName.UtilitiesRemovalMhrs);
        }

        private QValueList CalculateFlareDecommMhrs()
        {
            // The flare structure weight feeds both flare values.
            var weightTe = _Adapter.flareWeightTe;

            return SetManhours(DataItem.FlareDecommMhrs, weightTe, PropertyName.FlareDecommMhrs);
        }

        private QValueList CalculateFlareRemovalMhrs()
        {
            var weightTe = _Adapter.flareWeightTe;

            // This is the flare removal value.
            return SetManhours(DataItem.FlareRemovalMhrs, weightTe, PropertyName.FlareRemovalMhrs);
        }

        private QValueList CalculatePowerDecommMhrs()
        {
            // The power area weight drives both power values.
            var weightTe = _Adapter.powerWeightTe;

            return SetManhours(DataItem.PowerDecommMhrs, weightTe, PropertyName.PowerDecommMhrs);
        }

        private QValueList CalculatePowerRemovalMhrs()
        {
            var weightTe = _Adapter.powerWeightTe;

            // This is the power removal value.
            return SetManhours(DataItem.PowerRemovalMhrs, weightTe, PropertyName.PowerRemovalMhrs);
        }

        private QValueList CalculateFacilitiesForSubseaDecommMhrs()
        {
            // The facilities-for-subsea weight is shared by this pair.
            var weightTe = _Adapter.facilitiesForSubseaWeightTe;

            return SetManhours(DataItem.FacilitiesForSubseaDecommMhrs, weightTe, PropertyName.FacilitiesForSubseaDecommMhrs);
        }

        private QValueList CalculateFacilitiesForSubseaRemovalMhrs()
        {
            var weightTe = _Adapter.facilitiesForSubseaWeightTe;

            // This is the removal figure for the facilities-for-subsea area.
            return SetManhours(DataItem.FacilitiesForSubseaRemovalMhrs, weightTe, PropertyName.FacilitiesForSubseaRemovalMhrs);
        }

        private QValueList CalculateElectricalBuildingsDecommMhrs()
        {
            // Electrical buildings is the last of the seventeen areas that the totals add up.
            var weightTe = _Adapter.electricalBuildingsWeightTe;

            return SetManhours(DataItem.ElectricalBuildingsDecommMhrs, weightTe, PropertyName.ElectricalBuildingsDecommMhrs);
        }

        private QValueList CalculateElectricalBuildingsRemovalMhrs()
        {
            var weightTe = _Adapter.electricalBuildingsWeightTe;

            // This is the electrical buildings removal value, from the same weight.
            return SetManhours(DataItem.ElectricalBuildingsRemovalMhrs, weightTe, PropertyName.ElectricalBuildingsRemovalMhrs);
        }

        private QValueList CalculateMatSteelDecommMhrs()
        {
            // The materials start here. Each category reads a mat-prefixed adapter weight and is
            // summed into the material subtotal rather than the area subtotal.
            var weightTe = _Adapter.matSteelWeightTe;

            return SetManhours(DataItem.MatSteelDecommMhrs, weightTe, PropertyName.MatSteelDecommMhrs);
        }

        private QValueList CalculateMatSteelRemovalMhrs()
        {
            var weightTe = _Adapter.matSteelWeightTe;

            // This is the removal value for steel material.
            return SetManhours(DataItem.MatSteelRemovalMhrs, weightTe, PropertyName.MatSteelRemovalMhrs);
        }

        private QValueList CalculateMatPipingDecommMhrs()
        {
            // The piping material weight drives both piping values.
            var weightTe = _Adapter.matPipingWeightTe;

            return SetManhours(DataItem.MatPipingDecommMhrs, weightTe, PropertyName.MatPipingDecommMhrs);
        }

        private QValueList CalculateMatPipingRemovalMhrs()
        {
            var weightTe = _Adapter.matPipingWeightTe;

            // This is the piping removal value.
            return SetManhours(DataItem.MatPipingRemovalMhrs, weightTe, PropertyName.MatPipingRemovalMhrs);
        }

        private QValueList CalculateMatElecDecommMhrs()
        {
            // The electrical material weight drives both electrical material values.
            var weightTe = _Adapter.matElecWeightTe;

            return SetManhours(DataItem.MatElecDecommMhrs, weightTe, PropertyName.MatElecDecommMhrs);
        }

        private QValueList CalculateMatElecRemovalMhrs()
        {
            var weightTe = _Adapter.matElecWeightTe;

            // This is the electrical material removal value.
            return SetManhours(DataItem.MatElecRemovalMhrs, weightTe, PropertyName.MatElecRemovalMhrs);
        }

        private QValueList CalculateMatInstrumentDecommMhrs()
        {
            // The instrument material weight drives both instrument values.
            var weightTe = _Adapter.matInstrumentWeightTe;

            return SetManhours(DataItem.MatInstrumentDecommMhrs, weightTe, PropertyName.MatInstrumentDecommMhrs);
        }

        private QValueList CalculateMatInstrumentRemovalMhrs()
        {
            var weightTe = _Adapter.matInstrumentWeightTe;

            // This is the instrument material removal value.
            return SetManhours(DataItem.MatInstrumentRemovalMhrs, weightTe, PropertyName.MatInstrumentRemovalMhrs);
        }

        private QValueList CalculateMatOthersDecommMhrs()
        {
            // The weight of the remaining material category is read for both of its values.
            var weightTe = _Adapter.matOthersWeightTe;

            return SetManhours(DataItem.MatOthersDecommMhrs, weightTe, PropertyName.MatOthersDecommMhrs);
        }

        private QValueList CalculateMatOthersRemovalMhrs()
        {
            var weightTe = _Adapter.matOthersWeightTe;

            // This is the removal value for the others material category.
            return SetManhours(DataItem.MatOthersRemovalMhrs, weightTe, PropertyName.MatOthersRemovalMhrs);
        }

        private QValueList CalculateMatTempPipeDecommMhrs()
        {
            // The temporary piping weight drives both temporary piping values.
            var weightTe = _Adapter.matTempPipeWeightTe;

            return SetManhours(DataItem.MatTempPipeDecommMhrs, weightTe, PropertyName.MatTempPipeDecommMhrs);
        }


        private QValueList CalculateMatTempPipeRemovalMhrs()
        {
            // The removal member of the temporary piping pair reads the same weight again.
            var weightTe = _Adapter.matTempPipeWeightTe;

            return SetManhours(DataItem.MatTempPipeRemovalMhrs, weightTe, PropertyName.MatTempPipeRemovalMhrs);
        }

        private QValueList CalculateMatPadeyesDecommMhrs()
        {
            // Padeyes is the last material category in CalculateManhours and in both totals.
            var weightTe = _Adapter.matPadeyesWeightTe;

            return SetManhours(DataItem.MatPadeyesDecommMhrs, weightTe, PropertyName.MatPadeyesDecommMhrs);
        }

        private QValueList CalculateMatPadeyesRemovalMhrs()
        {
            var weightTe = _Adapter.matPadeyesWeightTe;

            // This is the padeyes removal value, the last per-item call before the totals.
            return SetManhours(DataItem.MatPadeyesRemovalMhrs, weightTe, PropertyName.MatPadeyesRemovalMhrs);
        }

        /// <summary>
        /// Every area value comes from here: its weight in tonnes times an hours-per-tonne rate
        /// read from the technical database for the given data item, stored in hours on the named
        /// property. For example, 250 te at 12 h/te gives 3000 hours. The property name must
        /// already be registered in _decommQPropTE by Init, and the same weight gives both the
        /// decomm and the removal figure; only the data item, and so the rate, differs.
        /// </summary>
        private QValueList SetManhours(DataItem dataItem, double weightTe, string propertyName)
        {
            // The rate is requested in hours per tonne so that the product with a weight in tonnes
            // comes out directly in hours.
            var multiplier = TechnicalDatabase.GetItem(dataItem, QUnitID.Man_time_per_mass_Man_hours_per_tonne);
            // There is no range check. A weight of 0 te gives 0 hours, and a negative weight or
            // rate is stored as a negative number of hours that the totals then add in.
            double value = weightTe*multiplier;

            // The value is written into the existing property object rather than a new one, so
            // anything holding that property sees the new number.
            var prop = _decommQPropTE[propertyName];
            prop.Parse(value, QUnitID.Time_Hours);

            // The returned list holds only this one property and not the totals that depend on it.
            return new QValueList(prop);
        }

        /// <summary>
        /// The result is the seventeen area decomm values plus the seven material decomm values,
        /// all read back in hours from the properties stored by SetManhours. For example, 40000
        /// area hours and 5000 material hours give 45000 total hours. A property that was never
        /// calculated contributes whatever it currently holds.
        /// </summary>
        private QValueList CalculateTotalDismantlingManhours()
        {
            // Each read converts the stored value to hours, the same unit SetManhours parses with,
            // so the sum adds like-for-like numbers.
            double wellheadDecommMhrs = _decommQPropTE[PropertyName.WellheadDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double oilProcessingDecommMhrs = _decommQPropTE[PropertyName.OilProcessingDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double oilExportDecommMhrs = _decommQPropTE[PropertyName.OilExportDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double gasProcessingDecommMhrs = _decommQPropTE[PropertyName.GasProcessingDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double gasCompressionDecommMhrs = _decommQPropTE[PropertyName.GasCompressionDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double gasCompressionInjLiftDecommMhrs = _decommQPropTE[PropertyName.GasCompressionInjLiftDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double co2ProcessingDecommMhrs = _decommQPropTE[PropertyName.Co2ProcessingDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double waterInjectionDecommMhrs = _decommQPropTE[PropertyName.WaterInjectionDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double commsControlDecommMhrs = _decommQPropTE[PropertyName.CommsControlDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double drillingDecommMhrs = _decommQPropTE[PropertyName.DrillingDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double quartersDecommMhrs = _decommQPropTE[PropertyName.QuartersDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double blastWallDecommMhrs = _decommQPropTE[PropertyName.BlastWallDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double utilitiesDecommMhrs = _decommQPropTE[PropertyName.UtilitiesDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double flareDecommMhrs = _decommQPropTE[PropertyName.FlareDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double powerDecommMhrs = _decommQPropTE[PropertyName.PowerDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double facilitiesForSubseaDecommMhrs = _decommQPropTE[PropertyName.FacilitiesForSubseaDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double electricalBuildingsDecommMhrs = _decommQPropTE[PropertyName.ElectricalBuildingsDecommMhrs].ToDouble(QUnitID.Time_Hours);

            // This is the sum of the seventeen facility areas only. A new area property has to be
            // read above and added here, or it will be left out of the total.
            var dismantlingHours = wellheadDecommMhrs +
                    oilProcessingDecommMhrs + oilExportDecommMhrs + gasProcessingDecommMhrs + 
                    gasCompressionDecommMhrs + gasCompressionInjLiftDecommMhrs + co2ProcessingDecommMhrs + waterInjectionDecommMhrs +
                    commsControlDecommMhrs + drillingDecommMhrs + quartersDecommMhrs + blastWallDecommMhrs +
                    utilitiesDecommMhrs + flareDecommMhrs + powerDecommMhrs + facilitiesForSubseaDecommMhrs +
                    electricalBuildingsDecommMhrs;


            // The material values are read separately from the areas so they can be added as their
            // own subtotal.
            double matSteelDecommMhrs = _decommQPropTE[PropertyName.MatSteelDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matPipingDecommMhrs = _decommQPropTE[PropertyName.MatPipingDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matElecDecommMhrs = _decommQPropTE[PropertyName.MatElecDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matInstrumentDecommMhrs = _decommQPropTE[PropertyName.MatInstrumentDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matOthersDecommMhrs = _decommQPropTE[PropertyName.MatOthersDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matTempPipeDecommMhrs = _decommQPropTE[PropertyName.MatTempPipeDecommMhrs].ToDouble(QUnitID.Time_Hours);
            double matPadeyesDecommMhrs = _decommQPropTE[PropertyName.MatPadeyesDecommMhrs].ToDouble(QUnitID.Time_Hours);

            // This is the sum of the seven material categories. A new material property has to be
            // read above and added here, or it will be left out of the total.
            var materialsHours = matSteelDecommMhrs + matPipingDecommMhrs + matElecDecommMhrs + matInstrumentDecommMhrs + matOthersDecommMhrs + matTempPipeDecommMhrs + matPadeyesDecommMhrs;

            // Splitting the sum into two subtotals does not change the result. For example, 30000
            // area hours plus 2500 material hours stores 32500.
            var calculatedValue = dismantlingHours + materialsHours;

            // The total is parsed into the existing TotalDecommMhrs property, so holders of that
            // property object see the new number.
            _decommQPropTE[PropertyName.TotalDecommMhrs].Parse(calculatedValue, QUnitID.Time_Hours);
            // The returned list holds only the total, not the twenty-four values it was built
            // from.
            return new QValueList(_decommQPropTE[PropertyName.TotalDecommMhrs]);
        }

        /// <summary>
        /// This mirrors CalculateTotalDismantlingManhours using the removal properties: seventeen
        /// areas plus seven materials, in hours.
        /// </summary>
        private QValueList CalculateTotalRemovalManhours()
        {
            // Every term is read in hours from a removal property written by SetManhours during
            // the same full run.
            double wellheadRemovalMhrs = _decommQPropTE[PropertyName.WellheadRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double oilProcessingRemovalMhrs = _decommQPropTE[PropertyName.OilProcessingRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double oilExportRemovalMhrs = _decommQPropTE[PropertyName.OilExportRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double gasProcessingRemovalMhrs = _decommQPropTE[PropertyName.GasProcessingRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double gasCompressionRemovalMhrs = _decommQPropTE[PropertyName.GasCompressionRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double gasCompressionInjLiftRemovalMhrs = _decommQPropTE[PropertyName.GasCompressionInjLiftRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double co2ProcessingRemovalMhrs = _decommQPropTE[PropertyName.Co2ProcessingRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double waterInjectionRemovalMhrs = _decommQPropTE[PropertyName.WaterInjectionRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double commsControlRemovalMhrs = _decommQPropTE[PropertyName.CommsControlRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double drillingRemovalMhrs = _decommQPropTE[PropertyName.DrillingRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double quartersRemovalMhrs = _decommQPropTE[PropertyName.QuartersRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double blastWallRemovalMhrs = _decommQPropTE[PropertyName.BlastWallRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double utilitiesRemovalMhrs = _decommQPropTE[PropertyName.UtilitiesRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double flareRemovalMhrs = _decommQPropTE[PropertyName.FlareRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double powerRemovalMhrs = _decommQPropTE[PropertyName.PowerRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double facilitiesForSubseaRemovalMhrs = _decommQPropTE[PropertyName.FacilitiesForSubseaRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double electricalBuildingsRemovalMhrs = _decommQPropTE[PropertyName.ElectricalBuildingsRemovalMhrs].ToDouble(QUnitID.Time_Hours);

            // The local name matches the dismantling method, but the terms summed here are the
            // removal values of the seventeen areas.
            var dismantlingHours = wellheadRemovalMhrs +
                    oilProcessingRemovalMhrs + oilExportRemovalMhrs + gasProcessingRemovalMhrs + gasCompressionRemovalMhrs +
                    gasCompressionInjLiftRemovalMhrs + co2ProcessingRemovalMhrs + waterInjectionRemovalMhrs + commsControlRemovalMhrs +
                    drillingRemovalMhrs + quartersRemovalMhrs + blastWallRemovalMhrs + utilitiesRemovalMhrs + flareRemovalMhrs +
                    powerRemovalMhrs + facilitiesForSubseaRemovalMhrs + electricalBuildingsRemovalMhrs;

            // The seven material removal values are read here, in the same order as the decomm
            // total uses.
            double matSteelRemovalMhrs = _decommQPropTE[PropertyName.MatSteelRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matPipingRemovalMhrs = _decommQPropTE[PropertyName.MatPipingRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matElecRemovalMhrs = _decommQPropTE[PropertyName.MatElecRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matInstrumentRemovalMhrs = _decommQPropTE[PropertyName.MatInstrumentRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matOthersRemovalMhrs = _decommQPropTE[PropertyName.MatOthersRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matTempPipeRemovalMhrs = _decommQPropTE[PropertyName.MatTempPipeRemovalMhrs].ToDouble(QUnitID.Time_Hours);
            double matPadeyesRemovalMhrs = _decommQPropTE[PropertyName.MatPadeyesRemovalMhrs].ToDouble(QUnitID.Time_Hours);

            // This is the sum of the seven material removal values.
            var materialsHours = matSteelRemovalMhrs + matPipingRemovalMhrs + matElecRemovalMhrs + matInstrumentRemovalMhrs + matOthersRemovalMhrs + matTempPipeRemovalMhrs + matPadeyesRemovalMhrs;

            // As with the decomm total, the result is the area subtotal plus the material
            // subtotal. For example, 20000 plus 1500 gives 21500 hours.
            var calculatedValue = dismantlingHours + materialsHours;

            // The removal total is stored under its own name and does not touch TotalDecommMhrs.
            _decommQPropTE[PropertyName.TotalRemovalMhrs].Parse(calculatedValue, QUnitID.Time_Hours);
            // The returned list contains just the removal total.
            return new QValueList(_decommQPropTE[PropertyName.TotalRemovalMhrs]);
        }

        #endregion

        #region "IDecommTechinalEngine Members

        /// <summary>
        /// Must be Implemented in classes which calculates technical decommissioning properties
        /// </summary>
        void IQDecommTechnicalEngine.Calculate()
        {
            // A full recalculation of every area and material pair, followed by both totals.
            LoadDefaults();
        }

        /// <summary>
        /// Must be implemented to support dynamic Get/SetProperties methods
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties
        {
            // Callers reach the calculated values by name through this collection.
            get { return _decommQPropTE; }
            // Replacing the collection means later calculations write into, and totals read from,
            // the new instance. It must hold every name that Init registers.
            set { _decommQPropTE = value; }
        }

        #endregion



        #region "IRecalculatable Members"

        /// <summary>
        /// Only a single area or material property is recomputed here, and its new value is
        /// returned. The two totals have no case, so they are rebuilt only by a full Calculate. A
        /// name that matches no case returns null.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // This starts as null and stays null when the name matches no case, including both
            // total names.
            QValueList qValueList = null;

            // Case labels are the PropertyName constants, so a renamed constant must keep its case
            // in step here.
            switch (ValueToRecalculate.Name)
            {
                    
                // Each case calls exactly one calculation method and returns that method's
                // single-property list. Neither total is updated here, so after a Recalculate the
                // totals may differ from the sum of the current values.
                case PropertyName.WellheadDecommMhrs:
                    qValueList = CalculateWellheadDecommMhrs();
                    break;

                case PropertyName.WellheadRemovalMhrs:
                    qValueList = CalculateWellheadRemovalMhrs();
                    break;

                case PropertyName.OilProcessingDecommMhrs:
                    qValueList = CalculateOilProcessingDecommMhrs();
                    break;

                case PropertyName.OilProcessingRemovalMhrs:
                    qValueList = CalculateOilProcessingRemovalMhrs();
                    break;

                case PropertyName.OilExportDecommMhrs:
                    qValueList = CalculateOilExportDecommMhrs();
                    break;

                case PropertyName.OilExportRemovalMhrs:
                    qValueList = CalculateOilExportRemovalMhrs();
                    break;

                case PropertyName.GasProcessingDecommMhrs:
                    qValueList = CalculateGasProcessingDecommMhrs();
                    break;

                case PropertyName.GasProcessingRemovalMhrs:
                    qValueList = CalculateGasProcessingRemovalMhrs();
                    break;

                // The GasCompression names are routed to the ExpFlash methods; the names do not
                // match word for word.
                case PropertyName.GasCompressionDecommMhrs:
                    qValueList = CalculateGasCompExpFlashDecommMhrs();
                    break;

                case PropertyName.GasCompressionRemovalMhrs:
                    qValueList = CalculateGasCompExpFlashRemovalMhrs();
                    break;

                // The injection/lift names are routed to the InjLift methods, which read the
                // separate injection/lift weight.
                case PropertyName.GasCompressionInjLiftDecommMhrs:
                    qValueList = CalculateGasCompInjLiftDecommMhrs();
                    break;

                case PropertyName.GasCompressionInjLiftRemovalMhrs:
                    qValueList = CalculateGasCompInjLiftRemovalMhrs();
                    break;

                // The Co2Processing names are routed to the CO2 methods, which read
                // co2ProcessingWeightTe.
                case PropertyName.Co2ProcessingDecommMhrs:
                    qValueList = CalculateCo2ProcessingDecommMhrs();
                    break;

                case PropertyName.Co2ProcessingRemovalMhrs:
                    qValueList = CalculateCo2ProcessingRemovalMhrs();
                    break;

                case PropertyName.WaterInjectionDecommMhrs:
                    qValueList = CalculateWaterInjectionDecommMhrs();
                    break;

                case PropertyName.WaterInjectionRemovalMhrs:
                    qValueList = CalculateWaterInjectionRemovalMhrs();
                    break;

                case PropertyName.CommsControlDecommMhrs:
                    qValueList = CalculateCommsControlDecommMhrs();
                    break;

                case PropertyName.CommsControlRemovalMhrs:
                    qValueList = CalculateCommsControlRemovalMhrs();
                    break;

                case PropertyName.DrillingDecommMhrs:
                    qValueList = CalculateDrillingDecommMhrs();
                    break;

                case PropertyName.DrillingRemovalMhrs:
                    qValueList = CalculateDrillingRemovalMhrs();
                    break;

                case PropertyName.QuartersDecommMhrs:
                    qValueList = CalculateQuartersDecommMhrs();
                    break;

                case PropertyName.QuartersRemovalMhrs:
                    qValueList = CalculateQuartersRemovalMhrs();
                    break;

                case PropertyName.BlastWallDecommMhrs:
                    qValueList = CalculateBlastWallDecommMhrs();
                    break;

                case PropertyName.BlastWallRemovalMhrs:
                    qValueList = CalculateBlastWallRemovalMhrs();
                    break;

                case PropertyName.UtilitiesDecommMhrs:
                    qValueList = CalculateUtilitiesDecommMhrs();
                    break;

                case PropertyName.UtilitiesRemovalMhrs:
                    qValueList = CalculateUtilitiesRemovalMhrs();
                    break;

                case PropertyName.FlareDecommMhrs:
                    qValueList = CalculateFlareDecommMhrs();
                    break;

                case PropertyName.FlareRemovalMhrs:
                    qValueList = CalculateFlareRemovalMhrs();
                    break;

                case PropertyName.PowerDecommMhrs:
                    qValueList = CalculatePowerDecommMhrs();
                    break;

                case PropertyName.PowerRemovalMhrs:
                    qValueList = CalculatePowerRemovalMhrs();
                    break;

                case PropertyName.FacilitiesForSubseaDecommMhrs:
                    qValueList = CalculateFacilitiesForSubseaDecommMhrs();
                    break;

                case PropertyName.FacilitiesForSubseaRemovalMhrs:
                    qValueList = CalculateFacilitiesForSubseaRemovalMhrs();
                    break;

                case PropertyName.ElectricalBuildingsDecommMhrs:
                    qValueList = CalculateElectricalBuildingsDecommMhrs();
                    break;

                case PropertyName.ElectricalBuildingsRemovalMhrs:
                    qValueList = CalculateElectricalBuildingsRemovalMhrs();
                    break;

                // The cases from here on handle the seven material categories, one decomm and one
                // removal case each.
                case PropertyName.MatSteelDecommMhrs:
                    qValueList = CalculateMatSteelDecommMhrs();
                    break;

                case PropertyName.MatSteelRemovalMhrs:
                    qValueList = CalculateMatSteelRemovalMhrs();
                    break;

                case PropertyName.MatPipingDecommMhrs:
                    qValueList = CalculateMatPipingDecommMhrs();
                    break;

                case PropertyName.MatPipingRemovalMhrs:
                    qValueList = CalculateMatPipingRemovalMhrs();
                    break;

                case PropertyName.MatElecDecommMhrs:
                    qValueList = CalculateMatElecDecommMhrs();
                    break;

                case PropertyName.MatElecRemovalMhrs:
                    qValueList = CalculateMatElecRemovalMhrs();
                    break;

                case PropertyName.MatInstrumentDecommMhrs:
                    qValueList = CalculateMatInstrumentDecommMhrs();
                    break;

                case PropertyName.MatInstrumentRemovalMhrs:
                    qValueList = CalculateMatInstrumentRemovalMhrs();
                    break;

                case PropertyName.MatOthersDecommMhrs:
                    qValueList = CalculateMatOthersDecommMhrs();
                    break;

                case PropertyName.MatOthersRemovalMhrs:
                    qValueList = CalculateMatOthersRemovalMhrs();
                    break;

                case PropertyName.MatTempPipeDecommMhrs:
                    qValueList = CalculateMatTempPipeDecommMhrs();
                    break;

                case PropertyName.MatTempPipeRemovalMhrs:
                    qValueList = CalculateMatTempPipeRemovalMhrs();
                    break;

                case PropertyName.MatPadeyesDecommMhrs:
                    qValueList = CalculateMatPadeyesDecommMhrs();
                    break;

                // The padeyes removal case is the last one; there is no default case, so any other
                // name falls through with qValueList still null.
                case PropertyName.MatPadeyesRemovalMhrs:
                    qValueList = CalculateMatPadeyesRemovalMhrs();
                    break;

            }
            // This returns the recomputed property, or null for an unmatched name.
            return qValueList;
        }

        #endregion

        /// <summary>
        /// Property names used as keys in _decommQPropTE and as Recalculate cases. The attribute on
        /// each constant is read by Init when it registers the properties, so a constant without it
        /// may not be registered.
        /// </summary>
        public static class PropertyName
        {
            #region Public Decommissioning values

            /// <summary>
            /// The first attribute argument is the constant itself, so the key Init registers is
            /// exactly the string used by the indexer lookups and the switch cases. The label text,
            /// the Real type and the ManHours category follow.
            /// </summary>
            [QValueDefinition(PropertyName.WellheadDecommMhrs, "Manifolding decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string WellheadDecommMhrs = "WellheadDecommMhrs";
            /// <summary>
            /// Every constant in this class carries the same validator attribute alongside its
            /// definition.
            /// </summary>
            [QValueDefinition(PropertyName.WellheadRemovalMhrs, "Manifolding removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string WellheadRemovalMhrs = "WellheadRemovalMhrs";

            /// <summary>
            /// Each area has a decomm and a removal constant, declared side by side in the same
            /// order as CalculateManhours.
            /// </summary>
            [QValueDefinition(PropertyName.OilProcessingDecommMhrs, "Oil processing decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string OilProcessingDecommMhrs = "OilProcessingDecommMhrs";
            [QValueDefinition(PropertyName.OilProcessingRemovalMhrs, "Oil processing removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string OilProcessingRemovalMhrs = "OilProcessingRemovalMhrs";

            /// <summary>
            /// The label is display text only; lookups use the constant's string value.
            /// </summary>
            [QValueDefinition(PropertyName.OilExportDecommMhrs, "Oil export decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string OilExportDecommMhrs = "OilExportDecommMhrs";
            [QValueDefinition(PropertyName.OilExportRemovalMhrs, "Oil export removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string OilExportRemovalMhrs = "OilExportRemovalMhrs";

            /// <summary>
            /// All definitions in this class use QValueType.Real, so fractional hours are stored as
            /// they are.
            /// </summary>
            [QValueDefinition(PropertyName.GasProcessingDecommMhrs, "Gas processing decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasProcessingDecommMhrs = "GasProcessingDecommMhrs";
            [QValueDefinition(PropertyName.GasProcessingRemovalMhrs, "Gas processing removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasProcessingRemovalMhrs = "GasProcessingRemovalMhrs";

            /// <summary>
            /// The export/flash label belongs to the GasCompression names that the ExpFlash methods
            /// write.
            /// </summary>
            [QValueDefinition(PropertyName.GasCompressionDecommMhrs, "Gas compression (export / flash) decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasCompressionDecommMhrs = "GasCompressionDecommMhrs";
            [QValueDefinition(PropertyName.GasCompressionRemovalMhrs, "Gas compression (export / flash) removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasCompressionRemovalMhrs = "GasCompressionRemovalMhrs";

            /// <summary>
            /// The injection/lift constants hold the values from gasCompressionInjLiftWeightTe.
            /// </summary>
            [QValueDefinition(PropertyName.GasCompressionInjLiftDecommMhrs, "Gas compression (injection / flash) decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasCompressionInjLiftDecommMhrs = "GasCompressionInjLiftDecommMhrs";
            [QValueDefinition(PropertyName.GasCompressionInjLiftRemovalMhrs, "Gas compression (injection / flash) removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string GasCompressionInjLiftRemovalMhrs = "GasCompressionInjLiftRemovalMhrs";

            /// <summary>
            /// The CO2 processing constants are keys for the values written by the CO2 methods.
            /// </summary>
            [QValueDefinition(PropertyName.Co2ProcessingDecommMhrs, "CO2 processing decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string Co2ProcessingDecommMhrs = "Co2ProcessingDecommMhrs";
            [QValueDefinition(PropertyName.Co2ProcessingRemovalMhrs, "CO2 processing removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string Co2ProcessingRemovalMhrs = "Co2ProcessingRemovalMhrs";

            /// <summary>
            /// The water injection constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.WaterInjectionDecommMhrs, "Water injection decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string WaterInjectionDecommMhrs = "WaterInjectionDecommMhrs";
            [QValueDefinition(PropertyName.WaterInjectionRemovalMhrs, "Water injection removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string WaterInjectionRemovalMhrs = "WaterInjectionRemovalMhrs";

            /// <summary>
            /// The key strings say CommsControl, while the adapter member is spelled
            /// commControlWeightTe.
            /// </summary>
            [QValueDefinition(PropertyName.CommsControlDecommMhrs, "Control and communications decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string CommsControlDecommMhrs = "CommsControlDecommMhrs";
            [QValueDefinition(PropertyName.CommsControlRemovalMhrs, "Control and communications removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string CommsControlRemovalMhrs = "CommsControlRemovalMhrs";

            /// <summary>
            /// The drilling facilities constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.DrillingDecommMhrs, "Drilling facilities decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string DrillingDecommMhrs = "DrillingDecommMhrs";
            [QValueDefinition(PropertyName.DrillingRemovalMhrs, "Drilling facilities removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string DrillingRemovalMhrs = "DrillingRemovalMhrs";

            /// <summary>
            /// The quarters constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.QuartersDecommMhrs, "Quarters and helideck decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string QuartersDecommMhrs = "QuartersDecommMhrs";
            [QValueDefinition(PropertyName.QuartersRemovalMhrs, "Quarters and helideck removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string QuartersRemovalMhrs = "QuartersRemovalMhrs";

            /// <summary>
            /// The blast wall constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.BlastWallDecommMhrs, "Blast wall decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string BlastWallDecommMhrs = "BlastWallDecommMhrs";
            [QValueDefinition(PropertyName.BlastWallRemovalMhrs, "Blast wall removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string BlastWallRemovalMhrs = "BlastWallRemovalMhrs";

            /// <summary>
            /// The process utilities constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.UtilitiesDecommMhrs, "Process utilities decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string UtilitiesDecommMhrs = "UtilitiesDecommMhrs";
            [QValueDefinition(PropertyName.UtilitiesRemovalMhrs, "Process utilities removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string UtilitiesRemovalMhrs = "UtilitiesRemovalMhrs";

            /// <summary>
            /// The flare structure constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.FlareDecommMhrs, "Flare structure decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string FlareDecommMhrs = "FlareDecommMhrs";
            [QValueDefinition(PropertyName.FlareRemovalMhrs, "Flare structure removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string FlareRemovalMhrs = "FlareRemovalMhrs";

            /// <summary>
            /// The power constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.PowerDecommMhrs, "Power decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string PowerDecommMhrs = "PowerDecommMhrs";
            [QValueDefinition(PropertyName.PowerRemovalMhrs, "Power removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string PowerRemovalMhrs = "PowerRemovalMhrs";

            /// <summary>
            /// The facilities-for-subsea constants form an ordinary area pair.
            /// </summary>
            [QValueDefinition(PropertyName.FacilitiesForSubseaDecommMhrs, "Facilities for subsea decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string FacilitiesForSubseaDecommMhrs = "FacilitiesForSubseaDecommMhrs";
            [QValueDefinition(PropertyName.FacilitiesForSubseaRemovalMhrs, "Facilities for subsea removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string FacilitiesForSubseaRemovalMhrs = "FacilitiesForSubseaRemovalMhrs";

            /// <summary>
            /// The electrical buildings constants are the last of the seventeen area pairs.
            /// </summary>
            [QValueDefinition(PropertyName.ElectricalBuildingsDecommMhrs, "Electrical buildings decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string ElectricalBuildingsDecommMhrs = "ElectricalBuildingsDecommMhrs";
            [QValueDefinition(PropertyName.ElectricalBuildingsRemovalMhrs, "Electrical buildings removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string ElectricalBuildingsRemovalMhrs = "ElectricalBuildingsRemovalMhrs";

            /// <summary>
            /// The material constants start here. Their values are summed as the material subtotal
            /// of each total.
            /// </summary>
            [QValueDefinition(PropertyName.MatSteelDecommMhrs, "Materials steel decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatSteelDecommMhrs = "MatSteelDecommMhrs";
            [QValueDefinition(PropertyName.MatSteelRemovalMhrs, "Materials steel removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatSteelRemovalMhrs = "MatSteelRemovalMhrs";

            /// <summary>
            /// The piping material pair.
            /// </summary>
            [QValueDefinition(PropertyName.MatPipingDecommMhrs, "Materials piping decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatPipingDecommMhrs = "MatPipingDecommMhrs";
            [QValueDefinition(PropertyName.MatPipingRemovalMhrs, "Materials piping removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatPipingRemovalMhrs = "MatPipingRemovalMhrs";

            /// <summary>
            /// The electrical material pair.
            /// </summary>
            [QValueDefinition(PropertyName.MatElecDecommMhrs, "Materials electricals decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatElecDecommMhrs = "MatElecDecommMhrs";
            [QValueDefinition(PropertyName.MatElecRemovalMhrs, "Materials electricals removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatElecRemovalMhrs = "MatElecRemovalMhrs";

            /// <summary>
            /// The instrument material pair.
            /// </summary>
            [QValueDefinition(PropertyName.MatInstrumentDecommMhrs, "Materials instruments decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatInstrumentDecommMhrs = "MatInstrumentDecommMhrs";
            [QValueDefinition(PropertyName.MatInstrumentRemovalMhrs, "Materials instruments removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatInstrumentRemovalMhrs = "MatInstrumentRemovalMhrs";

            /// <summary>
            /// The others material pair.
            /// </summary>
            [QValueDefinition(PropertyName.MatOthersDecommMhrs, "Materials others decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatOthersDecommMhrs = "MatOthersDecommMhrs";
            [QValueDefinition(PropertyName.MatOthersRemovalMhrs, "Materials others removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatOthersRemovalMhrs = "MatOthersRemovalMhrs";

            /// <summary>
            /// The temporary piping material pair.
            /// </summary>
            [QValueDefinition(PropertyName.MatTempPipeDecommMhrs, "Materials temporary piping decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatTempPipeDecommMhrs = "MatTempPipeDecommMhrs";
            [QValueDefinition(PropertyName.MatTempPipeRemovalMhrs, "Materials temporary piping removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatTempPipeRemovalMhrs = "MatTempPipeRemovalMhrs";

            /// <summary>
            /// The padeyes material pair, the last of the seven categories.
            /// </summary>
            [QValueDefinition(PropertyName.MatPadeyesDecommMhrs, "Materials padeyes decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatPadeyesDecommMhrs = "MatPadeyesDecommMhrs";
            [QValueDefinition(PropertyName.MatPadeyesRemovalMhrs, "Materials padeyes removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string MatPadeyesRemovalMhrs = "MatPadeyesRemovalMhrs";

           
            /// <summary>
            /// The totals are registered like the other properties so they can be stored and read
            /// by name, but only the total methods write them.
            /// </summary>
            [QValueDefinition(PropertyName.TotalDecommMhrs, "Total decommissioning man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string TotalDecommMhrs = "TotalDecommMhrs";
            /// <summary>
            /// Only CalculateTotalRemovalManhours writes this value, after every removal area and
            /// material value in a full run.
            /// </summary>
            [QValueDefinition(PropertyName.TotalRemovalMhrs, "Total removal man-hours", QValueType.Real, QUnitCategoryID.ManHours)]
            [TopsidesDecommManTimeValidator]
            public const string TotalRemovalMhrs = "TotalRemovalMhrs";


            #endregion
        }
    }
}
