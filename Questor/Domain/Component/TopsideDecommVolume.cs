/*
 * Derives a set of decommissioning volumes for a topsides facility from category weights supplied
 * by the adapter. A full calculation first stores the arrival pressure. It then computes each of
 * the 22 category volumes as weight times a percentage times a pressure-dependent table value, and
 * finally sums them into a total. Every value is read from and written to the shared
 * _decommQPropTE property collection, and each step returns the list of values it changed. A
 * recalculation by property name reruns just one step, and outside a full run each single category
 * also refreshes the total.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Serves both the technical-engine interface (full Calculate and the Properties store) and
    /// IRecalculable (single-value Recalculate). Both paths read and write the one inherited
    /// _decommQPropTE collection.
    /// </summary>
    public class TopsideDecommVolume : QFieldDevSubComponent, IQDecommTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// True only while CalculateArrivalPressure runs its full sequence.
        /// CalculateHazardousVolumeM3 checks it to skip refreshing the total after each category,
        /// so during a full run the total is summed once at the end instead of after each of the 22
        /// categories.
        /// </summary>
        private bool _performingFullCalculation = false;
        /// <summary>
        /// Assigned only by the internal constructor; every calculation method reads arrival
        /// pressure or a category weight from it.
        /// </summary>
        private readonly ITopsideDecommVolumeAdapter _Adapter;

        /// <summary>
        /// Names of the stored values. Each constant's attributes give its display label, value
        /// type and unit category, and the same strings serve as keys into _decommQPropTE and as
        /// the case labels in Recalculate.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// The only pressure-typed value and the only one without the volume validator; every
            /// category table is looked up by it.
            /// </summary>
            [QValueDefinition(PropertyName.ArrivalPressure, "Arrival pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string ArrivalPressure = "ArrivalPressure";

            [QValueDefinition(PropertyName.WellheadVolume, "Manifolding volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string WellheadVolume = "WellheadVolume";

            [QValueDefinition(PropertyName.OilProcessingVolume, "Oil processing volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string OilProcessingVolume = "OilProcessingVolume";

            [QValueDefinition(PropertyName.OilExportVolume, "Oil export volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string OilExportVolume = "OilExportVolume";

            [QValueDefinition(PropertyName.GasProcessingVolume, "Gas processing volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string GasProcessingVolume = "GasProcessingVolume";

            /// <summary>
            /// Export/flash compression; the sibling property below covers injection, with its own
            /// GIGL percentage and table items.
            /// </summary>
            [QValueDefinition(PropertyName.GasCompressionVolume, "Gas compression (export / flash) volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string GasCompressionVolume = "GasCompressionVolume";

            [QValueDefinition(PropertyName.Co2ProcessingVolume, "CO2 processing volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string Co2ProcessingVolume = "Co2ProcessingVolume";

            [QValueDefinition(PropertyName.GasCompressionInjLiftVolume, "Gas compression (injection / flash) volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string GasCompressionInjLiftVolume = "GasCompressionInjLiftVolume";

            [QValueDefinition(PropertyName.WaterInjectionVolume, "Water injection volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string WaterInjectionVolume = "WaterInjectionVolume";

            [QValueDefinition(PropertyName.CommsControlVolume, "Control and communications volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string CommsControlVolume = "CommsControlVolume";

            [QValueDefinition(PropertyName.DrillingVolume, "Drilling facilities volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string DrillingVolume = "DrillingVolume";

            [QValueDefinition(PropertyName.QuartersVolume, "Quarters and helideck volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string QuartersVolume = "QuartersVolume";

            [QValueDefinition(PropertyName.BlastWallVolume, "Blast wall volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string BlastWallVolume = "BlastWallVolume";

            [QValueDefinition(PropertyName.UtilitiesVolume, "Process utilities volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string UtilitiesVolume = "UtilitiesVolume";

            [QValueDefinition(PropertyName.FlareVolume, "Flare structure volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string FlareVolume = "FlareVolume";

            [QValueDefinition(PropertyName.PowerVolume, "Power volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string PowerVolume = "PowerVolume";

            [QValueDefinition(PropertyName.FacilitiesForSubseaVolume, "Facilities for subsea volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string FacilitiesForSubseaVolume = "FacilitiesForSubseaVolume";

            [QValueDefinition(PropertyName.ElectricalBuildingsVolume, "Electrical buildings volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string ElectricalBuildingsVolume = "ElectricalBuildingsVolume";

            [QValueDefinition(PropertyName.MatSteelVolume, "Materials steel volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string MatSteelVolume = "MatSteelVolume";

            [QValueDefinition(PropertyName.MatPipingVolume, "Materials piping volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string MatPipingVolume = "MatPipingVolume";

            [QValueDefinition(PropertyName.MatElecVolume, "Materials electricals volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string MatElecVolume = "MatElecVolume";

            [QValueDefinition(PropertyName.MatInstrumentVolume, "Materials instruments volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string MatInstrumentVolume = "MatInstrumentVolume";

            [QValueDefinition(PropertyName.MatOthersVolume, "Materials others volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string MatOthersVolume = "MatOthersVolume";

            /// <summary>
            /// Derived by CalculateTotalVolume from the 22 category values; Recalculate has no case
            /// for it.
            /// </summary>
            [QValueDefinition(PropertyName.TotalVolume, "Total volume", QValueType.Real, QUnitCategoryID.LiquidVolume)]
            [TopsidesDecommVolumeValidator]
            public const string TotalVolume = "TotalVolume";
        }

        /// <summary>
        /// Sets up the property set without storing an adapter for the calculations.
        /// </summary>
        public TopsideDecommVolume(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Hands the adapter to the base and also keeps its own reference, which every Calculate
        /// method uses.
        /// </summary>
        internal TopsideDecommVolume(string DisplayName, ITopsideDecommVolumeAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            // Runs after the adapter is stored; it only sets up properties, so nothing is
            // calculated at construction.
            Init();
        }

        private void Init()
        {
            // Passes the PropertyName type, whose attributed constants define the values; every
            // key later indexed in _decommQPropTE must be among them.
            InitDecomPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Loading defaults means running the full chain, because starting from arrival pressure
        /// recomputes everything downstream.
        /// </summary>
        private void LoadDefaults()
        {
            CalculateArrivalPressure();
        }

        /// <summary>
        /// Full-calculation path. The returned list holds the arrival pressure, then each category
        /// volume in call order, then the total.
        /// </summary>
        private QValueList CalculateArrivalPressure()
        {
            // Set before any category runs so that none of them refreshes the total on its own.
            _performingFullCalculation = true; 
            QValue _decVal = _decommQPropTE[PropertyName.ArrivalPressure];
            // Arrival pressure is always reloaded from the adapter in bar absolute, overwriting
            // whatever the property held. It must be stored before the categories, because each
            // one reads it for its table lookup.
            _decVal.Parse(_Adapter.arrivalPressureBara, QUnitID.Pressure_Bars_absolute);
            QValueList ValuesChanged = new QValueList(_decVal);
            // Each category writes only its own property, so their order among themselves does not
            // change the results; all of them must finish before the total.
            ValuesChanged.Append(CalculateWellheadVolume());
            ValuesChanged.Append(CalculateOilProcessingVolume());
            ValuesChanged.Append(CalculateOilExportVolume());
            ValuesChanged.Append(CalculateGasProcessingVolume());
            ValuesChanged.Append(CalculateGasCompressionVolume());
            ValuesChanged.Append(CalculateGasCompressionInjLiftVolume());
            ValuesChanged.Append(CalculateCo2ProcessingVolume());
            ValuesChanged.Append(CalculateWaterInjectionVolume());
            ValuesChanged.Append(CalculateCommsControlVolume());
            ValuesChanged.Append(CalculateDrillingVolume());
            ValuesChanged.Append(CalculateQuartersVolume());
            ValuesChanged.Append(CalculateBlastWallVolume());
            ValuesChanged.Append(CalculateUtilitiesVolume());
            ValuesChanged.Append(CalculateFlareVolume());
            ValuesChanged.Append(CalculatePowerVolume());
            ValuesChanged.Append(CalculateFacilitiesForSubseaVolume());
            ValuesChanged.Append(CalculateElectricalBuildingsVolume());
            ValuesChanged.Append(CalculateMatSteelVolume());
            ValuesChanged.Append(CalculateMatPipingVolume());
            ValuesChanged.Append(CalculateMatElecVolume());
            ValuesChanged.Append(CalculateMatInstrumentVolume());
            ValuesChanged.Append(CalculateMatOthersVolume());
            // The total goes last because it reads the 22 values just written; moving it earlier
            // would sum the previous values.
            ValuesChanged.Append(CalculateTotalVolume());
            // Cleared so that later single-category recalculations refresh the total again.
            _performingFullCalculation = false;
            return ValuesChanged;
        }

        /// <summary>
        /// Every category method follows this pattern. It reads one weight in tonnes from the
        /// adapter and passes it to CalculateHazardousVolumeM3 with that category's percentage
        /// item, lookup table, column pair and target property name.
        /// </summary>
        private QValueList CalculateWellheadVolume()
        {
            // Read fresh from the adapter on each call; nothing in this class caches weights
            // between calls.
            double wellheadWeightTe = _Adapter.wellheadWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolWellhead>(wellheadWeightTe, DataItem.PWell, DataItem.TWell, tblTXABHazVolWellhead.PRES, tblTXABHazVolWellhead.VOL, PropertyName.WellheadVolume);
        }

        private QValueList CalculateOilProcessingVolume()
        {
            double oilProcessingWeightTe = _Adapter.oilProcessingWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolOilPro>(oilProcessingWeightTe, DataItem.POilProcessing, DataItem.TOilProcessing, tblTXABHazVolOilPro.PRES, tblTXABHazVolOilPro.VOL, PropertyName.OilProcessingVolume);
        }

        private QValueList CalculateOilExportVolume()
        {
            double oilExportWeightTe = _Adapter.oilExportWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolOilExp>(oilExportWeightTe, DataItem.POilExport, DataItem.TOilExport, tblTXABHazVolOilExp.PRES, tblTXABHazVolOilExp.VOL, PropertyName.OilExportVolume);
        }

        private QValueList CalculateGasProcessingVolume()
        {
            double gasProcessingWeightTe = _Adapter.gasProcessingWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolGasPro>(gasProcessingWeightTe, DataItem.PGasProcessing, DataItem.TGasProcessing, tblTXABHazVolGasPro.PRES, tblTXABHazVolGasPro.VOL, PropertyName.GasProcessingVolume);
        }

        private QValueList CalculateGasCompressionVolume()
        {
            double gasCompressionWeightTe = _Adapter.gasCompressionWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolGasCompExp>(gasCompressionWeightTe, DataItem.PGasCompExp, DataItem.TGasCompExp, tblTXABHazVolGasCompExp.PRES, tblTXABHazVolGasCompExp.VOL, PropertyName.GasCompressionVolume);
        }

        private QValueList CalculateGasCompressionInjLiftVolume()
        {
            double gasCompressionInjLiftWeightTe = _Adapter.gasCompressionInjLiftWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolGasCompGIGL>(gasCompressionInjLiftWeightTe, DataItem.PGasCompGIGL, DataItem.TGasCompGIGL, tblTXABHazVolGasCompGIGL.PRES, tblTXABHazVolGasCompGIGL.VOL, PropertyName.GasCompressionInjLiftVolume);
        }

        private QValueList CalculateCo2ProcessingVolume()
        {
            double co2ProcessingWeightTe = _Adapter.co2ProcessingWeightTe;
            // Reuses the gas processing percentage item and table, so at the same arrival pressure
            // this volume differs from the gas processing volume only through its weight.
            return CalculateHazardousVolumeM3<tblTXABHazVolGasPro>(co2ProcessingWeightTe, DataItem.PGasProcessing, DataItem.TGasProcessing, tblTXABHazVolGasPro.PRES, tblTXABHazVolGasPro.VOL, PropertyName.Co2ProcessingVolume);
        }

        private QValueList CalculateWaterInjectionVolume()
        {
            double waterInjectionWeightTe = _Adapter.waterInjectionWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolWaterInj>(waterInjectionWeightTe, DataItem.PWaterInj, DataItem.TWaterInj, tblTXABHazVolWaterInj.PRES, tblTXABHazVolWaterInj.VOL, PropertyName.WaterInjectionVolume);
        }

        private QValueList CalculateCommsControlVolume()
        {
            double commControlWeightTe = _Adapter.commControlWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolConComms>(commControlWeightTe, DataItem.PConComms, DataItem.TConComms, tblTXABHazVolConComms.PRES, tblTXABHazVolConComms.VOL, PropertyName.CommsControlVolume);
        }

        private QValueList CalculateDrillingVolume()
        {
            double drillingWeightTe = _Adapter.drillingWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolDrilling>(drillingWeightTe, DataItem.PDrilling, DataItem.TDrilling, tblTXABHazVolDrilling.PRES, tblTXABHazVolDrilling.VOL, PropertyName.DrillingVolume);
        }

        private QValueList CalculateQuartersVolume()
        {
            double quartersWeightTe = _Adapter.quartersWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolQuarters>(quartersWeightTe, DataItem.PQuarters, DataItem.TQuarters, tblTXABHazVolQuarters.PRES, tblTXABHazVolQuarters.VOL, PropertyName.QuartersVolume);
        }

        private QValueList CalculateBlastWallVolume()
        {
            double blastWallWeightTe = _Adapter.blastWallWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolBlastWall>(blastWallWeightTe, DataItem.PBlastWall, DataItem.TBlastWall, tblTXABHazVolBlastWall.PRES, tblTXABHazVolBlastWall.VOL, PropertyName.BlastWallVolume);
        }

        private QValueList CalculateUtilitiesVolume()
        {
            double utilitiesWeightTe = _Adapter.utilitiesWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolUtils>(utilitiesWeightTe, DataItem.PUtil, DataItem.TUtils, tblTXABHazVolUtils.PRES, tblTXABHazVolUtils.VOL, PropertyName.UtilitiesVolume);
        }

        private QValueList CalculateFlareVolume()
        {
            double flareWeightTe = _Adapter.flareWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolFlare>(flareWeightTe, DataItem.PFlare, DataItem.TFlare, tblTXABHazVolFlare.PRES, tblTXABHazVolFlare.VOL, PropertyName.FlareVolume);
        }

        private QValueList CalculatePowerVolume()
        {
            double powerWeightTe = _Adapter.powerWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolPower>(powerWeightTe, DataItem.Ppower, DataItem.TTXPower, tblTXABHazVolPower.PRES, tblTXABHazVolPower.VOL, PropertyName.PowerVolume);
        }

        private QValueList CalculateFacilitiesForSubseaVolume()
        {
            double facilitiesForSubseaWeightTe = _Adapter.facilitiesForSubseaWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolFacilitiesForSubsea>(facilitiesForSubseaWeightTe, DataItem.PFacSubs, DataItem.TFacSubs, tblTXABHazVolFacilitiesForSubsea.PRES, tblTXABHazVolFacilitiesForSubsea.VOL, PropertyName.FacilitiesForSubseaVolume);
        }

        private QValueList CalculateElectricalBuildingsVolume()
        {
            double electricalBuildingsWeightTe = _Adapter.electricalBuildingsWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolElectricalBuildings>(electricalBuildingsWeightTe, DataItem.PEleBldg, DataItem.TEleBldg, tblTXABHazVolElectricalBuildings.PRES, tblTXABHazVolElectricalBuildings.VOL, PropertyName.ElectricalBuildingsVolume);
        }

        /// <summary>
        /// Material categories use the same formula as the others but are summed as a separate
        /// group in the total.
        /// </summary>
        private QValueList CalculateMatSteelVolume()
        {
            double matSteelWeightTe = _Adapter.matSteelWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolMatSteel>(matSteelWeightTe, DataItem.PMatSteel, DataItem.TMatSteel, tblTXABHazVolMatSteel.PRES, tblTXABHazVolMatSteel.VOL, PropertyName.MatSteelVolume);
        }

        private QValueList CalculateMatPipingVolume()
        {
            double matPipingWeightTe = _Adapter.matPipingWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolMatPipe>(matPipingWeightTe, DataItem.PMatPipe, DataItem.TMatPipe, tblTXABHazVolMatPipe.PRES, tblTXABHazVolMatPipe.VOL, PropertyName.MatPipingVolume);
        }

        private QValueList CalculateMatElecVolume()
        {
            double matElecWeightTe = _Adapter.matElecWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolMatElec>(matElecWeightTe, DataItem.PMatElec, DataItem.TMatElec, tblTXABHazVolMatElec.PRES, tblTXABHazVolMatElec.VOL, PropertyName.MatElecVolume);
        }

        private QValueList CalculateMatInstrumentVolume()
        {
            double matInstrumentWeightTe = _Adapter.matInstrumentWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolMatInstr>(matInstrumentWeightTe, DataItem.PMatInstr, DataItem.TMatInstr, tblTXABHazVolMatInstr.PRES, tblTXABHazVolMatInstr.VOL, PropertyName.MatInstrumentVolume);
        }

        private QValueList CalculateMatOthersVolume()
        {
            double matOthersWeightTe = _Adapter.matOthersWeightTe;
            return CalculateHazardousVolumeM3<tblTXABHazVolMatOthers>(matOthersWeightTe, DataItem.PMatOthers, DataItem.TTXMat, tblTXABHazVolMatOthers.PRES, tblTXABHazVolMatOthers.VOL, PropertyName.MatOthersVolume);
        }

        /// <summary>
        /// Reads all 22 stored category volumes and writes their sum to TotalVolume. It recomputes
        /// none of them, so the result reflects whatever values the properties currently hold.
        /// </summary>
        private QValueList CalculateTotalVolume()
        {
            // Each read converts to cubic metres before summing, so the additions below work in
            // one unit.
            double wellheadVolumeM3 = _decommQPropTE[PropertyName.WellheadVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double oilProcessingVolumeM3 = _decommQPropTE[PropertyName.OilProcessingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double oilExportVolumeM3 = _decommQPropTE[PropertyName.OilExportVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double gasProcessingVolumeM3 = _decommQPropTE[PropertyName.GasProcessingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double gasCompressionVolumeM3 = _decommQPropTE[PropertyName.GasCompressionVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double gasCompressionInjLiftVolumeM3 = _decommQPropTE[PropertyName.GasCompressionInjLiftVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double co2ProcessingVolumeM3 = _decommQPropTE[PropertyName.Co2ProcessingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double waterInjectionVolumeM3 = _decommQPropTE[PropertyName.WaterInjectionVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double commsControlVolumeM3 = _decommQPropTE[PropertyName.CommsControlVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double drillingVolumeM3 = _decommQPropTE[PropertyName.DrillingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double quartersVolumeM3 = _decommQPropTE[PropertyName.QuartersVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double blastWallVolumeM3 = _decommQPropTE[PropertyName.BlastWallVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double utilitiesVolumeM3 = _decommQPropTE[PropertyName.UtilitiesVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double flareVolumeM3 = _decommQPropTE[PropertyName.FlareVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double powerVolumeM3 = _decommQPropTE[PropertyName.PowerVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double facilitiesForSubseaVolumeM3 = _decommQPropTE[PropertyName.FacilitiesForSubseaVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double electricalBuildingsVolumeM3 = _decommQPropTE[PropertyName.ElectricalBuildingsVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            // Sum of the 17 non-material categories, kept apart from the five material categories
            // read below.
            double totalHazVolM3 = wellheadVolumeM3 + oilProcessingVolumeM3 + oilExportVolumeM3 + gasProcessingVolumeM3 + gasCompressionVolumeM3 + gasCompressionInjLiftVolumeM3 + 
                co2ProcessingVolumeM3 + waterInjectionVolumeM3 + commsControlVolumeM3 + drillingVolumeM3 + quartersVolumeM3 + blastWallVolumeM3 + 
                utilitiesVolumeM3 + flareVolumeM3 + powerVolumeM3 + facilitiesForSubseaVolumeM3 + electricalBuildingsVolumeM3;
            double matSteelVolumeM3 = _decommQPropTE[PropertyName.MatSteelVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double matPipingVolumeM3 = _decommQPropTE[PropertyName.MatPipingVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double matElecVolumeM3 = _decommQPropTE[PropertyName.MatElecVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double matInstrumentVolumeM3 = _decommQPropTE[PropertyName.MatInstrumentVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double matOthersVolumeM3 = _decommQPropTE[PropertyName.MatOthersVolume].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            double totalMatVolM3 = matSteelVolumeM3 + matPipingVolumeM3 + matElecVolumeM3 + matInstrumentVolumeM3 + matOthersVolumeM3;
            // Example: a non-material sum of 1200 m3 and a material sum of 300 m3 give a stored
            // total of 1500 m3.
            double totalVolumeM3 = totalHazVolM3 + totalMatVolM3;
            // Overwrites the previous total in place; the same QValue object is then returned.
            _decommQPropTE[PropertyName.TotalVolume].Parse(totalVolumeM3, QUnitID.Liquid_volume_Cubic_metre);
            // Only the total is returned; callers append it to their own changed-value lists.
            return new QValueList(_decommQPropTE[PropertyName.TotalVolume]);
        }

        /// <summary>
        /// Shared step for every category: volume = weight × (percentage / 100) × table value at
        /// the current arrival pressure, stored in cubic metres. Example: 200 te at 25 percent with
        /// a table value of 3 gives 200 × 0.25 × 3 = 150 m3.
        /// </summary>
        private QValueList CalculateHazardousVolumeM3<TTableColumn>(double weightTe, DataItem percent, DataItem volumePerMassTable, TTableColumn pressureCol, TTableColumn volPerMassCol, string propertyName) where TTableColumn : IConvertible
        {
            // Uses the arrival pressure currently stored in the property, so a category
            // recalculated alone uses whatever pressure the last full run or edit left there.
            double arrivalPressure = _decommQPropTE[PropertyName.ArrivalPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            // The percentage item is stored as a whole-number percent, hence the division by 100
            // below; a value of 0 yields a zero volume.
            double percentage = TechnicalDatabase.GetItem(percent);
            // Looks up the row for the arrival pressure in the pressure column and returns the
            // value column. The pressure key is given in bar absolute, and the result is requested
            // in the unit passed alongside the value column.
            double volumePerMass = TechnicalDatabase.GetItemFromTable<TTableColumn>(volumePerMassTable, arrivalPressure, pressureCol, QUnitID.Pressure_Bars_absolute, volPerMassCol, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            double volume = weightTe * (percentage / 100d) * volumePerMass;
            // The category's stored QValue is updated in place, and that same object goes into the
            // returned list.
            QValue _qPropValue = _decommQPropTE[propertyName];
            _qPropValue.Parse(volume, QUnitID.Liquid_volume_Cubic_metre);
            QValueList ValuesChanged = new QValueList(_qPropValue);
            // Outside a full run, a change to one category refreshes the total at once, so the
            // list holds the category value and then the total. Inside a full run it holds the
            // category alone.
            if (!_performingFullCalculation)
            {
                ValuesChanged.Append(CalculateTotalVolume());
            }
            return ValuesChanged;
        }

        /// <summary>
        /// Engine entry point. The changed-value list from the full run is discarded, and callers
        /// read the results through Properties.
        /// </summary>
        void IQDecommTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the shared collection. Assigning it swaps the store that every calculation reads
        /// and writes, so the previous collection receives no further updates.
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties
        {
            get
            {
                return _decommQPropTE;
            }
            set
            {
                _decommQPropTE = value;
            }
        }

        /// <summary>
        /// Dispatches on the value's name only; the passed value itself is never read. For
        /// ArrivalPressure the pressure is therefore taken again from the adapter, not from the
        /// argument.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList result = null;
            // A name without a case, including TotalVolume, leaves result null, and null is
            // returned.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.ArrivalPressure:
                    // Arrival pressure triggers the full sequence because every category lookup
                    // depends on it.
                    result = CalculateArrivalPressure();
                    break;
                case PropertyName.WellheadVolume:
                    // Each category case recomputes that one category and, since no full run is
                    // active, the total as well; the returned list has both.
                    result = CalculateWellheadVolume();
                    break;
                case PropertyName.OilProcessingVolume:
                    result = CalculateOilProcessingVolume();
                    break;
                case PropertyName.OilExportVolume:
                    result = CalculateOilExportVolume();
                    break;
                case PropertyName.GasProcessingVolume:
                    result = CalculateGasProcessingVolume();
                    break;
                case PropertyName.GasCompressionVolume:
                    result = CalculateGasCompressionVolume();
                    break;
                case PropertyName.GasCompressionInjLiftVolume:
                    result = CalculateGasCompressionInjLiftVolume();
                    break;
                case PropertyName.Co2ProcessingVolume:
                    result = CalculateCo2ProcessingVolume();
                    break;
                case PropertyName.WaterInjectionVolume:
                    result = CalculateWaterInjectionVolume();
                    break;
                case PropertyName.CommsControlVolume:
                    result = CalculateCommsControlVolume();
                    break;
                case PropertyName.DrillingVolume:
                    result = CalculateDrillingVolume();
                    break;
                case PropertyName.QuartersVolume:
                    result = CalculateQuartersVolume();
                    break;
                case PropertyName.BlastWallVolume:
                    result = CalculateBlastWallVolume();
                    break;
                case PropertyName.UtilitiesVolume:
                    result = CalculateUtilitiesVolume();
                    break;
                case PropertyName.FlareVolume:
                    result = CalculateFlareVolume();
                    break;
                case PropertyName.FacilitiesForSubseaVolume:
                    result = CalculateFacilitiesForSubseaVolume();
                    break;
                case PropertyName.ElectricalBuildingsVolume:
                    result = CalculateElectricalBuildingsVolume();
                    break;
                case PropertyName.PowerVolume:
                    result = CalculatePowerVolume();
                    break;
                case PropertyName.MatSteelVolume:
                    result = CalculateMatSteelVolume();
                    break;
                case PropertyName.MatPipingVolume:
                    result = CalculateMatPipingVolume();
                    break;
                case PropertyName.MatElecVolume:
                    result = CalculateMatElecVolume();
                    break;
                case PropertyName.MatInstrumentVolume:
                    result = CalculateMatInstrumentVolume();
                    break;
                case PropertyName.MatOthersVolume:
                    result = CalculateMatOthersVolume();
                    break;
            }
            // Holds the changed values in the order they were produced, or null when the name
            // matched no case.
            return result;
        }

    }
}
