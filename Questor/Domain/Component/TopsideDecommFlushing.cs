/*
 * Computes, for each area of a topside being decommissioned, how many days flushing and inerting
 * take, and stores each figure as a day-valued entry in the shared decommissioning property
 * collection. An adapter supplies one volume in cubic metres per area. Each area's value is that
 * volume times a per-area rate item, divided by a conversion item, both read from the technical
 * database, while four of the five materials pairs are simply set to zero. Calculate runs every
 * area pair first and the two totals last, because the totals only read back the stored area
 * values. Recalculate reruns a single figure by property name and returns it, leaving the totals
 * untouched.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Serves two callers over the same property collection: the engine interface, through its
    /// explicitly implemented Calculate and Properties, and the public Recalculate method, which
    /// updates one value at a time.
    /// </summary>
    public class TopsideDecommFlushing : QFieldDevSubComponent, IQDecommTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Source of the per-area volumes in m3 read by every volume-based calculation. Only the
        /// internal constructor assigns it, so an instance built with the public constructor has no
        /// adapter for those calculations to read.
        /// </summary>
        readonly ITopsideDecommFlushingAdapter _Adapter;

        /// <summary>
        /// Holds the key of every output value. Each key is also the first argument of its own
        /// QValueDefinition, so the definition name and the lookup key in the property collection
        /// are the same string. All 46 keys are declared as real durations in days with the same
        /// duration validator. They come in flushing/inerting pairs for 17 plant areas and 5
        /// material groups, plus the two totals.
        /// </summary>
        public static class PropertyName
        {
            // Flushing days output
            [QValueDefinition(PropertyName.WellheadFlushDays, "Manifolding flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string WellheadFlushDays = "WellheadFlushDays";
            /// <summary>
            /// Inerting counterpart of the entry above. Each area's pair is computed from one
            /// shared adapter volume, but the two values use different rate items.
            /// </summary>
            [QValueDefinition(PropertyName.WellheadInertDays, "Manifolding inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string WellheadInertDays = "WellheadInertDays";

            [QValueDefinition(PropertyName.OilProcessingFlushDays, "Oil processing flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string OilProcessingFlushDays = "OilProcessingFlushDays";
            [QValueDefinition(PropertyName.OilProcessingInertDays, "Oil processing inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string OilProcessingInertDays = "OilProcessingInertDays";

            [QValueDefinition(PropertyName.OilExportFlushDays, "Oil export flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string OilExportFlushDays = "OilExportFlushDays";
            [QValueDefinition(PropertyName.OilExportInertDays, "Oil export inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string OilExportInertDays = "OilExportInertDays";

            [QValueDefinition(PropertyName.GasProcessingFlushDays, "Gas processing flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasProcessingFlushDays = "GasProcessingFlushDays";
            [QValueDefinition(PropertyName.GasProcessingInertDays, "Gas processing inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasProcessingInertDays = "GasProcessingInertDays";

            /// <summary>
            /// The export/flash compression pair and the injection/lift pair below are separate
            /// keys, fed by separate adapter volumes and separate rate items.
            /// </summary>
            [QValueDefinition(PropertyName.GasCompressionFlushDays, "Gas compression (export / flash) flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasCompressionFlushDays = "GasCompressionFlushDays";
            [QValueDefinition(PropertyName.GasCompressionInertDays, "Gas compression (export / flash) inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasCompressionInertDays = "GasCompressionInertDays";

            [QValueDefinition(PropertyName.GasCompressionInjLiftFlushDays, "Gas compression (injection / lift) flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasCompressionInjLiftFlushDays = "GasCompressionInjLiftFlushDays";
            [QValueDefinition(PropertyName.GasCompressionInjLiftInertDays, "Gas compression (injection / lift) inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string GasCompressionInjLiftInertDays = "GasCompressionInjLiftInertDays";

            /// <summary>
            /// The CO2 pair has its own adapter volume but reuses the gas processing rate items in
            /// its calculations, so changing those rates moves both the gas processing and the CO2
            /// figures.
            /// </summary>
            [QValueDefinition(PropertyName.Co2ProcessingFlushDays, "CO2 processing flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string Co2ProcessingFlushDays = "Co2ProcessingFlushDays";
            [QValueDefinition(PropertyName.Co2ProcessingInertDays, "CO2 processing inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string Co2ProcessingInertDays = "Co2ProcessingInertDays";

            [QValueDefinition(PropertyName.WaterInjectionFlushDays, "Water injection flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string WaterInjectionFlushDays = "WaterInjectionFlushDays";
            [QValueDefinition(PropertyName.WaterInjectionInertDays, "Water injection inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string WaterInjectionInertDays = "WaterInjectionInertDays";

            [QValueDefinition(PropertyName.CommsControlFlushDays, "Control and communications flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string CommsControlFlushDays = "CommsControlFlushDays";
            [QValueDefinition(PropertyName.CommsControlInertDays, "Control and communications inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string CommsControlInertDays = "CommsControlInertDays";

            [QValueDefinition(PropertyName.DrillingFlushDays, "Drilling facilities flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string DrillingFlushDays = "DrillingFlushDays";
            [QValueDefinition(PropertyName.DrillingInertDays, "Drilling facilities inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string DrillingInertDays = "DrillingInertDays";

            [QValueDefinition(PropertyName.QuartersFlushDays, "Quarters and helideck flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string QuartersFlushDays = "QuartersFlushDays";
            [QValueDefinition(PropertyName.QuartersInertDays, "Quarters and helideck inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string QuartersInertDays = "QuartersInertDays";

            [QValueDefinition(PropertyName.BlastWallFlushDays, "Blast wall flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string BlastWallFlushDays = "BlastWallFlushDays";
            [QValueDefinition(PropertyName.BlastWallInertDays, "Blast wall inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string BlastWallInertDays = "BlastWallInertDays";

            [QValueDefinition(PropertyName.UtilitiesFlushDays, "Process utilities flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string UtilitiesFlushDays = "UtilitiesFlushDays";
            [QValueDefinition(PropertyName.UtilitiesInertDays, "Process utilities inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string UtilitiesInertDays = "UtilitiesInertDays";

            [QValueDefinition(PropertyName.FlareFlushDays, "Flare structure flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string FlareFlushDays = "FlareFlushDays";
            [QValueDefinition(PropertyName.FlareInertDays, "Flare structure inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string FlareInertDays = "FlareInertDays";

            [QValueDefinition(PropertyName.PowerFlushDays, "Power flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string PowerFlushDays = "PowerFlushDays";
            [QValueDefinition(PropertyName.PowerInertDays, "Power inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string PowerInertDays = "PowerInertDays";

            [QValueDefinition(PropertyName.FacilitiesForSubseaFlushDays, "Facilities for subsea flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string FacilitiesForSubseaFlushDays = "FacilitiesForSubseaFlushDays";
            [QValueDefinition(PropertyName.FacilitiesForSubseaInertDays, "Facilities for subsea inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string FacilitiesForSubseaInertDays = "FacilitiesForSubseaInertDays";

            [QValueDefinition(PropertyName.ElectricalBuildingsFlushDays, "Electrical buildings flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string ElectricalBuildingsFlushDays = "ElectricalBuildingsFlushDays";
            [QValueDefinition(PropertyName.ElectricalBuildingsInertDays, "Electrical buildings inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string ElectricalBuildingsInertDays = "ElectricalBuildingsInertDays";

            /// <summary>
            /// Of the five materials pairs only piping is computed from a volume. Steel,
            /// electricals, instruments and others are written as zero every time they are
            /// calculated.
            /// </summary>
            [QValueDefinition(PropertyName.MatSteelFlushDays, "Materials steel flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatSteelFlushDays = "MatSteelFlushDays";
            [QValueDefinition(PropertyName.MatSteelInertDays, "Materials steel inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatSteelInertDays = "MatSteelInertDays";

            [QValueDefinition(PropertyName.MatPipingFlushDays, "Materials piping flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatPipingFlushDays = "MatPipingFlushDays";
            [QValueDefinition(PropertyName.MatPipingInertDays, "Materials piping inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatPipingInertDays = "MatPipingInertDays";

            [QValueDefinition(PropertyName.MatElecFlushDays, "Materials electricals flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatElecFlushDays = "MatElecFlushDays";
            [QValueDefinition(PropertyName.MatElecInertDays, "Materials electricals inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatElecInertDays = "MatElecInertDays";

            [QValueDefinition(PropertyName.MatInstrumentFlushDays, "Materials instruments flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatInstrumentFlushDays = "MatInstrumentFlushDays";
            [QValueDefinition(PropertyName.MatInstrumentInertDays, "Materials instruments inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatInstrumentInertDays = "MatInstrumentInertDays";

            [QValueDefinition(PropertyName.MatOthersFlushDays, "Materials others flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatOthersFlushDays = "MatOthersFlushDays";
            [QValueDefinition(PropertyName.MatOthersInertDays, "Materials others inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string MatOthersInertDays = "MatOthersInertDays";

            /// <summary>
            /// The totals are the sums of the 22 flushing or 22 inerting entries above. They are
            /// computed only in the full calculation and have no case in Recalculate.
            /// </summary>
            [QValueDefinition(PropertyName.TotalFlushDays, "Total flushing days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string TotalFlushDays = "TotalFlushDays";
            [QValueDefinition(PropertyName.TotalInertDays, "Total inerting days", QValueType.Real, QUnitCategoryID.DurationDays)]
            [TopsidesDecommDurationValidator]
            public const string TotalInertDays = "TotalInertDays";
        }

        /// <summary>
        /// Builds only the property definitions. No adapter is passed to the base class or stored
        /// here.
        /// </summary>
        public TopsideDecommFlushing(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        /// <summary>
        /// Passes the adapter to the base class and also keeps it in _Adapter, the typed reference
        /// through which the calculations read the area volumes.
        /// </summary>
        internal TopsideDecommFlushing(string DisplayName, ITopsideDecommFlushingAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // Assigned before Init, though Init itself only uses the PropertyName type.
            _Adapter = Adapter;
            Init();
        }

        private void Init()
        {
            // Hands the nested PropertyName type to the inherited initialiser. That type's
            // constants and their attributes are the only description of the outputs given in this
            // class. A new output therefore needs a constant there, a calculation method, a call
            // in CalculateFlushingAndInerting and a case in Recalculate.
            InitDecomPropertiesFromAttributes(typeof(TopsideDecommFlushing.PropertyName));
        }

        /// <summary>
        /// The only step on the full calculation path. Despite its name, it recomputes every output
        /// from the adapter and database rather than restoring fixed values.
        /// </summary>
        private void LoadDefaults()
        {
            // Every property this writes must already exist in the collection under its key, since
            // each calculation indexes the collection directly.
            CalculateFlushingAndInerting();
        }

        /// <summary>
        /// Each area method writes its result into the property collection, and the list it returns
        /// is discarded here; only Recalculate passes those lists on.
        /// </summary>
        private void CalculateFlushingAndInerting()
        {
            // Calculate the number of flushing and inerting days for the plant based upon binned volumes in m3
            CalculateWellheadFlushDays();
            // The flushing and inerting methods of one area read the same adapter volume and
            // differ only in the rate item, so each pair runs back to back.
            CalculateWellheadInertDays();

            CalculateOilProcessingFlushDays();
            CalculateOilProcessingInertDays();

            CalculateOilExportFlushDays();
            CalculateOilExportInertDays();

            CalculateGasProcessingFlushDays();
            CalculateGasProcessingInertDays();

            // The export/flash methods fill the GasCompression keys; the injection/lift methods
            // after them fill the GasCompressionInjLift keys.
            CalculateGasCompExpFlashFlushDays();
            CalculateGasCompExpFlashInertDays();

            CalculateGasCompInjLiftFlushDays();
            CalculateGasCompInjLiftInertDays();

            // CO2 follows gas processing but does not depend on its results; the two only share
            // rate items.
            CalculateCo2ProcessingFlushDays();
            CalculateCo2ProcessingInertDays();

            CalculateWaterInjectionFlushDays();
            CalculateWaterInjectionInertDays();

            CalculateCommsControlFlushDays();
            CalculateCommsControlInertDays();

            CalculateDrillingFlushDays();
            CalculateDrillingInertDays();

            CalculateQuartersFlushDays();
            CalculateQuartersInertDays();

            CalculateBlastWallFlushDays();
            CalculateBlastWallInertDays();

            CalculateUtilitiesFlushDays();
            CalculateUtilitiesInertDays();

            CalculateFlareFlushDays();
            CalculateFlareInertDays();

            CalculatePowerFlushDays();
            CalculatePowerInertDays();

            CalculateFacilitiesForSubseaFlushDays();
            CalculateFacilitiesForSubseaInertDays();

            CalculateElectricalBuildingsFlushDays();
            CalculateElectricalBuildingsInertDays();

            // Steel, electricals, instruments and others only write zero; piping is the one
            // material step that reads a volume.
            CalculateMatSteelFlushDays();
            CalculateMatSteelInertDays();

            CalculateMatPipingFlushDays();
            CalculateMatPipingInertDays();

            CalculateMatElecFlushDays();
            CalculateMatElecInertDays();

            CalculateMatInstrumentFlushDays();
            CalculateMatInstrumentInertDays();

            CalculateMatOthersFlushDays();
            CalculateMatOthersInertDays();

            // Must stay after every area call. Both totals read the values just stored, so running
            // them earlier would sum whatever the collection held from a previous run.
            CalculateTotalFlushDays();
            CalculateTotalInertDays();
        }

        #region Area specific flushing and inerting days calculations

        /// <summary>
        /// Reads the wellhead volume from the adapter and passes it, with the wellhead flushing
        /// rate item, to SetVolume, which stores and returns the day count. Every volume-based area
        /// method below has this shape, with its own volume, rate item and key.
        /// </summary>
        private QValueList CalculateWellheadFlushDays()
        {
            double volumeM3 = _Adapter.wellheadVolumeM3;
            return SetVolume(DataItem.flushRateWellheadM3HrLine, volumeM3, PropertyName.WellheadFlushDays);
        }

        /// <summary>
        /// Uses the same volume as the flushing method but the inerting rate item, so the two
        /// values differ only through their rates.
        /// </summary>
        private QValueList CalculateWellheadInertDays()
        {
            double volumeM3 = _Adapter.wellheadVolumeM3;
            return SetVolume(DataItem.inertRateWellheadNm3HrLine, volumeM3, PropertyName.WellheadInertDays);
        }

        private QValueList CalculateOilProcessingFlushDays()
        {
            double volumeM3 = _Adapter.oilProcessingVolumeM3;
            return SetVolume(DataItem.flushRateOilProcessingM3HrLine, volumeM3, PropertyName.OilProcessingFlushDays);
        }

        private QValueList CalculateOilProcessingInertDays()
        {
            double volumeM3 = _Adapter.oilProcessingVolumeM3;
            return SetVolume(DataItem.inertRateOilProcessingNm3HrLine, volumeM3, PropertyName.OilProcessingInertDays);
        }

        private QValueList CalculateOilExportFlushDays()
        {
            double volumeM3 = _Adapter.oilExportVolumeM3;
            return SetVolume(DataItem.flushRateOilExportM3HrLine, volumeM3, PropertyName.OilExportFlushDays);
        }

        private QValueList CalculateOilExportInertDays()
        {
            double volumeM3 = _Adapter.oilExportVolumeM3;
            return SetVolume(DataItem.inertRateOilExportNm3HrLine, volumeM3, PropertyName.OilExportInertDays);
        }

        private QValueList CalculateGasProcessingFlushDays()
        {
            double volumeM3 = _Adapter.gasProcessingVolumeM3;
            return SetVolume(DataItem.flushRateGasProcessingM3HrLine, volumeM3, PropertyName.GasProcessingFlushDays);
        }

        private QValueList CalculateGasProcessingInertDays()
        {
            double volumeM3 = _Adapter.gasProcessingVolumeM3;
            return SetVolume(DataItem.inertRateGasProcessingNm3HrLine, volumeM3, PropertyName.GasProcessingInertDays);
        }

        /// <summary>
        /// Export/flash compression uses gasCompressionVolumeM3 and the plain gas compression rate
        /// items. These are distinct from the injection/lift volume and rate items used further
        /// down.
        /// </summary>
        private QValueList CalculateGasCompExpFlashFlushDays()
        {
            double volumeM3 = _Adapter.gasCompressionVolumeM3;
            return SetVolume(DataItem.flushRateGasCompressionM3HrLine, volumeM3, PropertyName.GasCompressionFlushDays);
        }

        private QValueList CalculateGasCompExpFlashInertDays()
        {
            double volumeM3 = _Adapter.gasCompressionVolumeM3;
            return SetVolume(DataItem.inertRateGasCompressionNm3HrLine, volumeM3, PropertyName.GasCompressionInertDays);
        }

        /// <summary>
        /// Injection/lift compression has its own adapter volume and the injection rate items. Its
        /// key is GasCompressionInjLiftFlushDays, which Recalculate routes back here.
        /// </summary>
        private QValueList CalculateGasCompInjLiftFlushDays()
        {
            double volumeM3 = _Adapter.gasCompressionInjLiftVolumeM3;
            return SetVolume(DataItem.flushRateGasCompressionInjectionM3HrLine, volumeM3, PropertyName.GasCompressionInjLiftFlushDays);
        }

        private QValueList CalculateGasCompInjLiftInertDays()
        {
            double volumeM3 = _Adapter.gasCompressionInjLiftVolumeM3;
            return SetVolume(DataItem.inertRateGasCompressionInjectionNm3HrLine, volumeM3, PropertyName.GasCompressionInjLiftInertDays);
        }

        /// <summary>
        /// Computed from the CO2 volume, but with the gas processing flushing rate item, the same
        /// one CalculateGasProcessingFlushDays uses.
        /// </summary>
        private QValueList CalculateCo2ProcessingFlushDays()
        {
            double volumeM3 = _Adapter.co2ProcessingVolumeM3;
            return SetVolume(DataItem.flushRateGasProcessingM3HrLine, volumeM3, PropertyName.Co2ProcessingFlushDays);
        }

        /// <summary>
        /// Likewise combines the CO2 volume with the gas processing inerting rate item.
        /// </summary>
        private QValueList CalculateCo2ProcessingInertDays()
        {
            double volumeM3 = _Adapter.co2ProcessingVolumeM3;
            return SetVolume(DataItem.inertRateGasProcessingNm3HrLine, volumeM3, PropertyName.Co2ProcessingInertDays);
        }

        private QValueList CalculateWaterInjectionFlushDays()
        {
            double volumeM3 = _Adapter.waterInjectionVolumeM3;
            return SetVolume(DataItem.flushRateWaterInjectionM3HrLine, volumeM3, PropertyName.WaterInjectionFlushDays);
        }

        private QValueList CalculateWaterInjectionInertDays()
        {
            double volumeM3 = _Adapter.waterInjectionVolumeM3;
            return SetVolume(DataItem.inertRateWaterInjectionNm3HrLine, volumeM3, PropertyName.WaterInjectionInertDays);
        }

        /// <summary>
        /// The adapter member is commControlVolumeM3 while the key is CommsControlFlushDays; both
        /// spellings are needed when tracing this value.
        /// </summary>
        private QValueList CalculateCommsControlFlushDays()
        {
            double volumeM3 = _Adapter.commControlVolumeM3;
            return SetVolume(DataItem.flushRateCommControlM3HrLine, volumeM3, PropertyName.CommsControlFlushDays);
        }

        private QValueList CalculateCommsControlInertDays()
        {
            double volumeM3 = _Adapter.commControlVolumeM3;
            return SetVolume(DataItem.inertRateCommControlNm3HrLine, volumeM3, PropertyName.CommsControlInertDays);
        }

        private QValueList CalculateDrillingFlushDays()
        {
            double volumeM3 = _Adapter.drillingVolumeM3;
            return SetVolume(DataItem.flushRateDrillingM3HrLine, volumeM3, PropertyName.DrillingFlushDays);
        }

        private QValueList CalculateDrillingInertDays()
        {
            double volumeM3 = _Adapter.drillingVolumeM3;
            return SetVolume(DataItem.inertRateDrillingNm3HrLine, volumeM3, PropertyName.DrillingInertDays);
        }

        private QValueList CalculateQuartersFlushDays()
        {
            double volumeM3 = _Adapter.quartersVolumeM3;
            return SetVolume(DataItem.flushRateQuartersM3HrLine, volumeM3, PropertyName.QuartersFlushDays);
        }

        private QValueList CalculateQuartersInertDays()
        {
            double volumeM3 = _Adapter.quartersVolumeM3;
            return SetVolume(DataItem.inertRateQuartersNm3HrLine, volumeM3, PropertyName.QuartersInertDays);
        }

        private QValueList CalculateBlastWallFlushDays()
        {
            double volumeM3 = _Adapter.blastWallVolumeM3;
            return SetVolume(DataItem.flushRateBlastWallM3HrLine, volumeM3, PropertyName.BlastWallFlushDays);
        }

        private QValueList CalculateBlastWallInertDays()
        {
            double volumeM3 = _Adapter.blastWallVolumeM3;
            return SetVolume(DataItem.inertRateBlastWallNm3HrLine, volumeM3, PropertyName.BlastWallInertDays);
        }

        private QValueList CalculateUtilitiesFlushDays()
        {
            double volumeM3 = _Adapter.utilitiesVolumeM3;
            return SetVolume(DataItem.flushRateUtilitiesM3HrLine, volumeM3, PropertyName.UtilitiesFlushDays);
        }

        private QValueList CalculateUtilitiesInertDays()
        {
            double volumeM3 = _Adapter.utilitiesVolumeM3;
            return SetVolume(DataItem.inertRateUtilitiesNm3HrLine, volumeM3, PropertyName.UtilitiesInertDays);
        }

        private QValueList CalculateFlareFlushDays()
        {
            double volumeM3 = _Adapter.flareVolumeM3;
            return SetVolume(DataItem.flushRateFlareM3HrLine, volumeM3, PropertyName.FlareFlushDays);
        }

        private QValueList CalculateFlareInertDays()
        {
            double volumeM3 = _Adapter.flareVolumeM3;
            return SetVolume(DataItem.inertRateFlareNm3HrLine, volumeM3, PropertyName.FlareInertDays);
        }

        private QValueList CalculatePowerFlushDays()
        {
            double volumeM3 = _Adapter.powerVolumeM3;
            return SetVolume(DataItem.flushRatePowerM3HrLine, volumeM3, PropertyName.PowerFlushDays);
        }

        private QValueList CalculatePowerInertDays()
        {
            double volumeM3 = _Adapter.powerVolumeM3;
            return SetVolume(DataItem.inertRatePowerNm3HrLine, volumeM3, PropertyName.PowerInertDays);
        }

        /// <summary>
        /// The rate items for this pair are spelled FacilForSubsea, not FacilitiesForSubsea, which
        /// matters when searching for them.
        /// </summary>
        private QValueList CalculateFacilitiesForSubseaFlushDays()
        {
            double volumeM3 = _Adapter.facilitiesForSubseaVolumeM3;
            return SetVolume(DataItem.flushRateFacilForSubseaM3HrLine, volumeM3, PropertyName.FacilitiesForSubseaFlushDays);
        }

        private QValueList CalculateFacilitiesForSubseaInertDays()
        {
            double volumeM3 = _Adapter.facilitiesForSubseaVolumeM3;
            return SetVolume(DataItem.inertRateFacilForSubseaNm3HrLine, volumeM3, PropertyName.FacilitiesForSubseaInertDays);
        }

        private QValueList CalculateElectricalBuildingsFlushDays()
        {
            double volumeM3 = _Adapter.electricalBuildingsVolumeM3;
            return SetVolume(DataItem.flushRateElectricalBuildingsM3HrLine, volumeM3, PropertyName.ElectricalBuildingsFlushDays);
        }

        private QValueList CalculateElectricalBuildingsInertDays()
        {
            double volumeM3 = _Adapter.electricalBuildingsVolumeM3;
            return SetVolume(DataItem.inertRateElectricalBuildingsNm3HrLine, volumeM3, PropertyName.ElectricalBuildingsInertDays);
        }

        /// <summary>
        /// Reads no adapter volume and no rate and writes zero days, so this entry adds nothing to
        /// the flushing total after a calculation.
        /// </summary>
        private QValueList CalculateMatSteelFlushDays()
        {
            return SetVolumeToZero(PropertyName.MatSteelFlushDays);
        }

        private QValueList CalculateMatSteelInertDays()
        {
            return SetVolumeToZero(PropertyName.MatSteelInertDays);
        }

        /// <summary>
        /// Piping is the only materials pair read from the adapter, through matPipingVolumeM3, with
        /// its own flushing and inerting rate items.
        /// </summary>
        private QValueList CalculateMatPipingFlushDays()
        {
            double volumeM3 = _Adapter.matPipingVolumeM3;
            return SetVolume(DataItem.flushRateMatPipingM3HrLine, volumeM3, PropertyName.MatPipingFlushDays);
        }

        private QValueList CalculateMatPipingInertDays()
        {
            double volumeM3 = _Adapter.matPipingVolumeM3;
            return SetVolume(DataItem.inertRateMatPipingNm3HrLine, volumeM3, PropertyName.MatPipingInertDays);
        }

        /// <summary>
        /// Zero like steel. Instruments and others below are also fixed at zero, for both flushing
        /// and inerting.
        /// </summary>
        private QValueList CalculateMatElecFlushDays()
        {
            return SetVolumeToZero(PropertyName.MatElecFlushDays);
        }

        private QValueList CalculateMatElecInertDays()
        {
            return SetVolumeToZero(PropertyName.MatElecInertDays);
        }

        private QValueList CalculateMatInstrumentFlushDays()
        {
            return SetVolumeToZero(PropertyName.MatInstrumentFlushDays);
        }

        private QValueList CalculateMatInstrumentInertDays()
        {
            return SetVolumeToZero(PropertyName.MatInstrumentInertDays);
        }

        private QValueList CalculateMatOthersFlushDays()
        {
            return SetVolumeToZero(PropertyName.MatOthersFlushDays);
        }

        private QValueList CalculateMatOthersInertDays()
        {
            return SetVolumeToZero(PropertyName.MatOthersInertDays);
        }

        /// <summary>
        /// Turns one area volume into days and stores it: volume times the rate item, divided by
        /// the conversion item, with both items read from the technical database on every call.
        /// Inerting values go through the same formula with an inerting rate item, so the local
        /// named for flushing holds either result. With hypothetical values of 100 m3, a rate of 2
        /// and a factor of 40, the stored value is 100 * 2 / 40 = 5 days. A zero volume gives zero
        /// days, whatever the rate.
        /// </summary>
        private QValueList SetVolume(DataItem dataItem, double volumeM3, string propertyName)
        {
            // Flushing days(days) = Volume (m3) * rate per line / conversion factor
            var flushingDays = volumeM3 * TechnicalDatabase.GetItem(dataItem) / TechnicalDatabase.GetItem(DataItem.cnvFlushingHrToDays, QUnitID.Dimensionless_Dimensionless);

            // Looks up the value under the given key in the shared collection; the totals later
            // read it back under the same key.
            QValue retVal = _decommQPropTE[propertyName];
            // Stored in days, the same unit in which the total methods read every area value back.
            retVal.Parse(flushingDays, QUnitID.Time_Days);
            
            // Wraps the single updated value in a list, which Recalculate hands to its caller as
            // the affected values.
            return new QValueList(retVal);
        }
        
        /// <summary>
        /// Used for the material groups with no volume source. It writes zero days under the key
        /// and returns it in the same single-value list form as SetVolume, so Recalculate treats
        /// both kinds alike.
        /// </summary>
        private QValueList SetVolumeToZero(string propertyName)
        {
            QValue retVal = _decommQPropTE[propertyName];
            retVal.Parse(0, QUnitID.Time_Days);
            return new QValueList(retVal);
        }

        /// <summary>
        /// Calculates the total flushing days
        /// </summary>
        private void CalculateTotalFlushDays()
        {
            #region Flushing and Inerting for Plant
            // Non-Hydrocarbon
            double flushingWellhead = _decommQPropTE[PropertyName.WellheadFlushDays].ToDouble(QUnitID.Time_Days);                       // CH5
            double flushingOilProcessing = _decommQPropTE[PropertyName.OilProcessingFlushDays].ToDouble(QUnitID.Time_Days);             // CI5
            double flushingOilExport = _decommQPropTE[PropertyName.OilExportFlushDays].ToDouble(QUnitID.Time_Days);                     // CJ5
            double flushingGasProcessing = _decommQPropTE[PropertyName.GasProcessingFlushDays].ToDouble(QUnitID.Time_Days);             // CK5
            double flushingGasCompression = _decommQPropTE[PropertyName.GasCompressionFlushDays].ToDouble(QUnitID.Time_Days);           // CL5
            double flushingGasCompressionInjLift = _decommQPropTE[PropertyName.GasCompressionInjLiftFlushDays].ToDouble(QUnitID.Time_Days); // CM5
            double flushingCo2Processing = _decommQPropTE[PropertyName.Co2ProcessingFlushDays].ToDouble(QUnitID.Time_Days);                 // CN5
            double flushingWaterInjection = _decommQPropTE[PropertyName.WaterInjectionFlushDays].ToDouble(QUnitID.Time_Days);           // CO5
            double flushingCommsControl = _decommQPropTE[PropertyName.CommsControlFlushDays].ToDouble(QUnitID.Time_Days);               // CP5
            double flushingDrilling = _decommQPropTE[PropertyName.DrillingFlushDays].ToDouble(QUnitID.Time_Days);                       // CQ5
            double flushingBlastWall = _decommQPropTE[PropertyName.BlastWallFlushDays].ToDouble(QUnitID.Time_Days);                     // CR5
            double flushingQuarters = _decommQPropTE[PropertyName.QuartersFlushDays].ToDouble(QUnitID.Time_Days);                       // CS5
            double flushingUtilities = _decommQPropTE[PropertyName.UtilitiesFlushDays].ToDouble(QUnitID.Time_Days);                     // CT5
            double flushingFlare = _decommQPropTE[PropertyName.FlareFlushDays].ToDouble(QUnitID.Time_Days);                             // CU5
            double flushingPower = _decommQPropTE[PropertyName.PowerFlushDays].ToDouble(QUnitID.Time_Days);                             // CV5
            double flushingFacilitiesForSubsea = _decommQPropTE[PropertyName.FacilitiesForSubseaFlushDays].ToDouble(QUnitID.Time_Days); // CW5
            double flushingElectricalBuildings = _decommQPropTE[PropertyName.ElectricalBuildingsFlushDays].ToDouble(QUnitID.Time_Days); // CX5

            // Sums the 17 area flushing values read above. A new plant area has to be read and
            // added both here and in the inerting total.
            double flushingNonHydroCarbon = flushingWellhead + flushingOilProcessing + flushingOilExport + flushingGasProcessing +
                flushingGasCompression + flushingGasCompressionInjLift + flushingCo2Processing + flushingWaterInjection +
                flushingCommsControl + flushingDrilling + flushingQuarters + flushingBlastWall +
                flushingUtilities + flushingFlare + flushingPower + flushingFacilitiesForSubsea + flushingElectricalBuildings;


            // Materials
            double flushingMatSteel = _decommQPropTE[PropertyName.MatSteelFlushDays].ToDouble(QUnitID.Time_Days); // CZ5
            // After a full calculation four of these material entries are zero, so piping is the
            // only material that adds days.
            double flushingMatPiping = _decommQPropTE[PropertyName.MatPipingFlushDays].ToDouble(QUnitID.Time_Days); // DA5
            double flushingMatElec = _decommQPropTE[PropertyName.MatElecFlushDays].ToDouble(QUnitID.Time_Days);     // DB5
            double flushingMatInstrument = _decommQPropTE[PropertyName.MatInstrumentFlushDays].ToDouble(QUnitID.Time_Days); // DC5
            double flushingMatOthers = _decommQPropTE[PropertyName.MatOthersFlushDays].ToDouble(QUnitID.Time_Days);     // DD5

            double flushingMaterials = flushingMatSteel + flushingMatPiping + flushingMatElec + flushingMatInstrument + flushingMatOthers;

            // Worked example: area flushing summing to 30 days and piping at 4, with the other
            // materials at 0, gives 30 + 4 = 34 days stored as TotalFlushDays.
            double flushingTotal = flushingNonHydroCarbon + flushingMaterials;

            // Calc Total
            _decommQPropTE[PropertyName.TotalFlushDays].Parse(flushingTotal, QUnitID.Time_Days);	// CY5
            #endregion
        }

        /// <summary>
        /// Calculates the total inertinge days
        /// </summary>
        private void CalculateTotalInertDays()
        {
            #region Flushing and Inerting for Plant
            // Non-Hydrocarbon
            double inertWellhead = _decommQPropTE[PropertyName.WellheadInertDays].ToDouble(QUnitID.Time_Days);							// DE5
            double inertOilProcessing = _decommQPropTE[PropertyName.OilProcessingInertDays].ToDouble(QUnitID.Time_Days);				// DF5
            double inertOilExport = _decommQPropTE[PropertyName.OilExportInertDays].ToDouble(QUnitID.Time_Days);						// DG5
            double inertGasProcessing = _decommQPropTE[PropertyName.GasProcessingInertDays].ToDouble(QUnitID.Time_Days);				// DH5
            double inertGasCompression = _decommQPropTE[PropertyName.GasCompressionInertDays].ToDouble(QUnitID.Time_Days);				// DI5
            double inertGasCompressionInjLift = _decommQPropTE[PropertyName.GasCompressionInjLiftInertDays].ToDouble(QUnitID.Time_Days);     // DJ5
            double inertCo2Processing = _decommQPropTE[PropertyName.Co2ProcessingInertDays].ToDouble(QUnitID.Time_Days);                  // DK5
            double inertWaterInjection = _decommQPropTE[PropertyName.WaterInjectionInertDays].ToDouble(QUnitID.Time_Days);				// DL5
            double inertCommsControl = _decommQPropTE[PropertyName.CommsControlInertDays].ToDouble(QUnitID.Time_Days);					// DM5
            double inertDrilling = _decommQPropTE[PropertyName.DrillingInertDays].ToDouble(QUnitID.Time_Days);							// DN5
            double inertQuarters = _decommQPropTE[PropertyName.QuartersInertDays].ToDouble(QUnitID.Time_Days);							// DO5
            double inertBlastWall = _decommQPropTE[PropertyName.BlastWallInertDays].ToDouble(QUnitID.Time_Days);						// DP5
            double inertUtilities = _decommQPropTE[PropertyName.UtilitiesInertDays].ToDouble(QUnitID.Time_Days);						// DQ5
            double inertFlare = _decommQPropTE[PropertyName.FlareInertDays].ToDouble(QUnitID.Time_Days);								// DR5
            double inertPower = _decommQPropTE[PropertyName.PowerInertDays].ToDouble(QUnitID.Time_Days);								// DS5
            double inertFacilitiesForSubsea = _decommQPropTE[PropertyName.FacilitiesForSubseaInertDays].ToDouble(QUnitID.Time_Days);   // DT5
            double inertElectricalBuildings = _decommQPropTE[PropertyName.ElectricalBuildingsInertDays].ToDouble(QUnitID.Time_Days);   // DU5

            // Same shape as the flushing sum, over the 17 inerting values. This includes the CO2
            // pair, whose values come from the gas processing inerting rate.
            double inertNonHydrocarbon = inertWellhead + inertOilProcessing + inertOilExport + inertGasProcessing +
                inertGasCompression + inertGasCompressionInjLift + inertCo2Processing + inertWaterInjection +
                inertCommsControl + inertDrilling + inertQuarters + inertBlastWall +
                inertUtilities + inertFlare + inertPower + inertFacilitiesForSubsea + inertElectricalBuildings;

            // Materials
            double inertMatSteel = _decommQPropTE[PropertyName.MatSteelInertDays].ToDouble(QUnitID.Time_Days);	// DW5
            double inertMatPiping = _decommQPropTE[PropertyName.MatPipingInertDays].ToDouble(QUnitID.Time_Days);	// DX5
            double inertMatElec = _decommQPropTE[PropertyName.MatElecInertDays].ToDouble(QUnitID.Time_Days);		// DY5
            double inertMatInstrument = _decommQPropTE[PropertyName.MatInstrumentInertDays].ToDouble(QUnitID.Time_Days);	// DZ5
            double inertMatOthers = _decommQPropTE[PropertyName.MatOthersInertDays].ToDouble(QUnitID.Time_Days);     // EA5

            double inertMaterials = inertMatSteel + inertMatPiping + inertMatElec + inertMatInstrument + inertMatOthers;

            // Worked example: area inerting summing to 12 days and piping at 3 gives a stored
            // TotalInertDays of 15.
            double inertTotal = inertNonHydrocarbon + inertMaterials;

            // Written only here, so after a single-value Recalculate the total keeps the sum from
            // the last full Calculate.
            _decommQPropTE[PropertyName.TotalInertDays].Parse(inertTotal, QUnitID.Time_Days); // DE5
            #endregion
        }

        #endregion
        
        #region IQDecommTechnicalEngine Members

        /// <summary>
        /// Full calculation entry for the engine interface. It goes through LoadDefaults,
        /// recomputing all 44 area and material values and then both totals. It needs the adapter
        /// and a populated property collection, since every area method reads or writes them.
        /// </summary>
        void IQDecommTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the collection every calculation reads and writes. Assigning it swaps in a new
        /// collection, which must hold an entry under every PropertyName key before Calculate or
        /// Recalculate runs, because each method indexes it by key.
        /// </summary>
        QProperties IQDecommTechnicalEngine.Properties
        {
            set { _decommQPropTE = value; }
            get { return _decommQPropTE; }
        }

        #endregion
               

        /// <summary>
        /// Use the key properties in the calculations to determine which recalculation method needs to be invoked.
        /// </summary>
        /// <param name="ValueToRecalculate"></param>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Stays null for any name without a case, including both totals, so callers get null
            // rather than an empty list.
            QValueList affectedValues = null;
            // Dispatches on the value's Name, which must match a PropertyName constant exactly.
            // Nothing else in the incoming value is read: the figure is recomputed from the
            // adapter volume and the database rates, and replaces what was stored under that key.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.WellheadFlushDays:
                    affectedValues = CalculateWellheadFlushDays();
                    break;
                case PropertyName.WellheadInertDays:
                    affectedValues = CalculateWellheadInertDays();
                    break;
                case PropertyName.OilProcessingFlushDays:
                    affectedValues = CalculateOilProcessingFlushDays();
                    break;
                case PropertyName.OilProcessingInertDays:
                    affectedValues = CalculateOilProcessingInertDays();
                    break;
                case PropertyName.OilExportFlushDays:
                    affectedValues = CalculateOilExportFlushDays();
                    break;
                case PropertyName.OilExportInertDays:
                    affectedValues = CalculateOilExportInertDays();
                    break;
                case PropertyName.GasProcessingFlushDays:
                    affectedValues = CalculateGasProcessingFlushDays();
                    break;
                case PropertyName.GasProcessingInertDays:
                    affectedValues = CalculateGasProcessingInertDays();
                    break;
                // The export/flash key maps to the method named GasCompExpFlash, not to one named
                // GasCompression.
                case PropertyName.GasCompressionFlushDays:
                    affectedValues = CalculateGasCompExpFlashFlushDays();
                    break;
                case PropertyName.GasCompressionInertDays:
                    affectedValues = CalculateGasCompExpFlashInertDays();
                    break;
                case PropertyName.GasCompressionInjLiftFlushDays:
                    affectedValues = CalculateGasCompInjLiftFlushDays();
                    break;
                case PropertyName.GasCompressionInjLiftInertDays:
                    affectedValues = CalculateGasCompInjLiftInertDays();
                    break;
                // Recomputing CO2 uses the gas processing rates, but recalculating gas processing
                // does not touch the CO2 values, and neither case updates the totals.
                case PropertyName.Co2ProcessingFlushDays:
                    affectedValues = CalculateCo2ProcessingFlushDays();
                    break;
                case PropertyName.Co2ProcessingInertDays:
                    affectedValues = CalculateCo2ProcessingInertDays();
                    break;
                case PropertyName.WaterInjectionFlushDays:
                    affectedValues = CalculateWaterInjectionFlushDays();
                    break;
                case PropertyName.WaterInjectionInertDays:
                    affectedValues = CalculateWaterInjectionInertDays();
                    break;
                case PropertyName.CommsControlFlushDays:
                    affectedValues = CalculateCommsControlFlushDays();
                    break;
                case PropertyName.CommsControlInertDays:
                    affectedValues = CalculateCommsControlInertDays();
                    break;
                case PropertyName.DrillingFlushDays:
                    affectedValues = CalculateDrillingFlushDays();
                    break;
                case PropertyName.DrillingInertDays:
                    affectedValues = CalculateDrillingInertDays();
                    break;
                case PropertyName.QuartersFlushDays:
                    affectedValues = CalculateQuartersFlushDays();
                    break;
                case PropertyName.QuartersInertDays:
                    affectedValues = CalculateQuartersInertDays();
                    break;
                case PropertyName.BlastWallFlushDays:
                    affectedValues = CalculateBlastWallFlushDays();
                    break;
                case PropertyName.BlastWallInertDays:
                    affectedValues = CalculateBlastWallInertDays();
                    break;
                case PropertyName.UtilitiesFlushDays:
                    affectedValues = CalculateUtilitiesFlushDays();
                    break;
                case PropertyName.UtilitiesInertDays:
                    affectedValues = CalculateUtilitiesInertDays();
                    break;
                case PropertyName.FlareFlushDays:
                    affectedValues = CalculateFlareFlushDays();
                    break;
                case PropertyName.FlareInertDays:
                    affectedValues = CalculateFlareInertDays();
                    break;
                case PropertyName.PowerFlushDays:
                    affectedValues = CalculatePowerFlushDays();
                    break;
                case PropertyName.PowerInertDays:
                    affectedValues = CalculatePowerInertDays();
                    break;
                case PropertyName.FacilitiesForSubseaFlushDays:
                    affectedValues = CalculateFacilitiesForSubseaFlushDays();
                    break;
                case PropertyName.FacilitiesForSubseaInertDays:
                    affectedValues = CalculateFacilitiesForSubseaInertDays();
                    break;
                case PropertyName.ElectricalBuildingsFlushDays:
                    affectedValues = CalculateElectricalBuildingsFlushDays();
                    break;
                case PropertyName.ElectricalBuildingsInertDays:
                    affectedValues = CalculateElectricalBuildingsInertDays();
                    break;
                // Cases for materials fixed at zero simply rewrite zero and return it.
                case PropertyName.MatSteelFlushDays:
                    affectedValues = CalculateMatSteelFlushDays();
                    break;
                case PropertyName.MatSteelInertDays:
                    affectedValues = CalculateMatSteelInertDays();
                    break;
                // Piping is the one material case that re-reads its adapter volume and rate.
                case PropertyName.MatPipingFlushDays:
                    affectedValues = CalculateMatPipingFlushDays();
                    break;
                case PropertyName.MatPipingInertDays:
                    affectedValues = CalculateMatPipingInertDays();
                    break;
                case PropertyName.MatElecFlushDays:
                    affectedValues = CalculateMatElecFlushDays();
                    break;
                case PropertyName.MatElecInertDays:
                    affectedValues = CalculateMatElecInertDays();
                    break;

                case PropertyName.MatInstrumentFlushDays:
                    affectedValues = CalculateMatInstrumentFlushDays();
                    break;
                case PropertyName.MatInstrumentInertDays:
                    affectedValues = CalculateMatInstrumentInertDays();
                    break;

                case PropertyName.MatOthersFlushDays:
                    affectedValues = CalculateMatOthersFlushDays();
                    break;
                case PropertyName.MatOthersInertDays:
                    affectedValues = CalculateMatOthersInertDays();
                    break;
            }
            // When a case matched, this holds exactly one value, the recomputed entry for the
            // requested key.
            return affectedValues;
        }
    }
}
