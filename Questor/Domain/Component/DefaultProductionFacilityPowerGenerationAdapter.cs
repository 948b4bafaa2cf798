/*
 * Supplies a fixed set of neutral inputs for a production facility's power generation. Every plain
 * double member returns 0, IsManifoldStation is false and HasGasCompression is true. Each QValue
 * member is read from a QProperties collection that the constructor builds once, looking up its
 * entry by a key from the nested PropertyName class. Because the getters dereference that
 * collection, CreateDefaultProperties must run before any QValue member is read; the constructor
 * guarantees this.
 */
using RalnoTo.Questor.Core;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Represents a default production facility power generation adapter.
    /// </summary>
    internal class DefaultProductionFacilityPowerGenerationAdapter : IProductionFacilityPowerGenerationAdapter
    {
        #region Private Fields

        /// <summary>
        /// Holds the thirteen default properties, one per key in PropertyName. It is assigned only
        /// in CreateDefaultProperties and is null until that method runs.
        /// </summary>
        private QProperties _Defaults;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the defaults eagerly, so every QValue getter can use _Defaults without a null
        /// check.
        /// </summary>
        public DefaultProductionFacilityPowerGenerationAdapter()
        {
            CreateDefaultProperties();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Creates one Double property for each QValue member of the interface. Each property is
        /// keyed by its PropertyName constant and set to 0 in watts, the ambient temperature to 0 °C.
        /// </summary>
        private void CreateDefaultProperties()
        {
            // A new collection is created on each call, so the properties below are built into an
            // empty collection rather than added to an earlier set.
            _Defaults = new QProperties();
            // CreateProperty fixes the value type and unit category, and the chained Parse sets
            // the value in the given unit. The same pattern repeats for each power entry below.
            _Defaults.CreateProperty(PropertyName.Wellsites, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.OilProcessing, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.GasDehydration, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.GasCooling, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.LPGProduction, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.NGLProduction, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.DewpointControl, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.AcidGasRemoval, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.WaterTreatment, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.ControlsAndComms, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            _Defaults.CreateProperty(PropertyName.Utilities, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            // The derating factor is created with the same power category and watt unit as the
            // loads above, so it reads back as a power quantity, not a ratio.
            _Defaults.CreateProperty(PropertyName.GasCompressionDeratingFactor, QValueType.Real, QUnitCategoryID.PowerSmall).Parse((Double)0, QUnitID.Mechanical_power_Watts);
            // This is the only entry with a different unit category: Temperature, in degrees
            // centigrade.
            _Defaults.CreateProperty(PropertyName.AmbientTemperature, QValueType.Real, QUnitCategoryID.Temperature).Parse((Double)0, QUnitID.Temperature_Degrees_Centigrade);
        }

        #endregion

        #region IProductionFacilityPowerGenerationAdapter Members

        /// <summary>
        /// These members are constants. They hold no state and are unaffected by _Defaults.
        /// </summary>
        public bool IsManifoldStation { get { return false; } }
        public Double Elevation_m { get { return (Double)0; } }
        public QValue Wellsites { get { return _Defaults.Items(PropertyName.Wellsites); } }
        /// <summary>
        /// OilCondProcessing reads the entry keyed OilProcessing. Renaming either the member or the
        /// key must keep this mapping intact.
        /// </summary>
        public QValue OilCondProcessing { get { return _Defaults.Items(PropertyName.OilProcessing); } }
        /// <summary>
        /// The _MW members are literal zeros. They are not stored in _Defaults, so their value can
        /// only be changed in code.
        /// </summary>
        public double OilPumps_MW { get { return 0; } }
        public double OilAndWaterPumps_MW { get { return 0; } }
        public double WaterPumps_MW { get { return 0; } }
        public double NglPumps_MW { get { return 0; } }
        public double LpgPumps_MW { get { return 0; } }
        public double GasolinePumps_MW { get { return 0; } }
        public QValue GasDehydration { get { return _Defaults.Items(PropertyName.GasDehydration); } }
        public QValue GasCooling { get { return _Defaults.Items(PropertyName.GasCooling); } }
        public double FlashGasCompressors_MW { get { return 0; } }
        public double ExportCompressors_MW { get { return 0; } }
        public double GasInjCompressors_MW { get { return 0; } }
        public double GasLiftCompressors_MW { get { return 0; } }
        public QValue LPGProduction { get { return _Defaults.Items(PropertyName.LPGProduction); } }
        public QValue NGLProduction { get { return _Defaults.Items(PropertyName.NGLProduction); } }
        public QValue DewpointControl { get { return _Defaults.Items(PropertyName.DewpointControl); } }
        public QValue AcidGasRemoval { get { return _Defaults.Items(PropertyName.AcidGasRemoval); } }
        public QValue WaterTreatment { get { return _Defaults.Items(PropertyName.WaterTreatment); } }
        public double WaterInjectionElectricalPower_MW { get { return 0; } }
        public double CustomEquipment_MW { get { return 0; } }
        public QValue ControlsAndComms { get { return _Defaults.Items(PropertyName.ControlsAndComms); } }
        public QValue Utilities { get { return _Defaults.Items(PropertyName.Utilities); } }
        public QValue GasCompressionDeratingFactor { get { return _Defaults.Items(PropertyName.GasCompressionDeratingFactor); } }
        public QValue AmbientTemperature { get { return _Defaults.Items(PropertyName.AmbientTemperature); } }

        /// <summary>
        /// This returns true even though every compressor power member above returns 0.
        /// </summary>
        public bool HasGasCompression { get { return true; } }

        #endregion

        #region Private Type - PropertyName Structure

        /// <summary>
        /// Holds the keys shared by CreateDefaultProperties and the getters. Every key a getter
        /// looks up must also have a matching CreateProperty call in that method.
        /// </summary>
        private static class PropertyName
        {
            #region Defaults Properties

            public readonly static String Wellsites = "Wellsites";
            public readonly static String OilProcessing = "OilProcessing";
            public readonly static String GasDehydration = "GasDehydration";
            public readonly static String GasCooling = "GasCooling";
            public readonly static String LPGProduction = "LPGProduction";
            public readonly static String NGLProduction = "NGLProduction";
            public readonly static String DewpointControl = "DewpointControl";
            public readonly static String AcidGasRemoval = "AcidGasRemoval";
            public readonly static String WaterTreatment = "WaterTreatment";
            public readonly static String ControlsAndComms = "ControlsAndComms";
            public readonly static String Utilities = "Utilities";
            public readonly static String GasCompressionDeratingFactor = "GasCompressionDeratingFactor";
            public readonly static String AmbientTemperature = "AmbientTemperature";

            #endregion
        } 

        #endregion
    }
}
