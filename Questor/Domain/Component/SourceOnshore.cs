using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    ///     Class SourceOnshore.
    /// </summary>
    /// <seealso cref="RalnoTo.Questor.Core.QFieldDevComponent" />
    /// <seealso cref="RalnoTo.Questor.Core.IQTechnicalEngine" />
    public class SourceOnshore : QFieldDevComponent, IQTechnicalEngine, IRecalculable, IOnshoreComponent, IOnshoreSource
    {
        /// <summary>
        /// The onshore source water injection sources
        /// </summary>

        public enum OnshoreSourceWaterInjectionSources
        {
            /// <summary>
            /// The river
            /// </summary>
            River = 70,
            /// <summary>
            /// The aquifer
            /// </summary>
            Aquifer = 700,
            /// <summary>
            /// The sea
            /// </summary>
            Sea = 7000,
            /// <summary>
            /// The third party facility
            /// </summary>
            ThirdPartyFacility = 70000
        }

        /// <summary>
        ///     Class PropertyName.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            ///     The elevation
            /// </summary>
            public const string Elevation = "Elevation";

            /// <summary>
            ///     The type
            /// </summary>
            public const string Type = "Type";

            /// <summary>
            /// The water injection source
            /// </summary>
            public const string WaterInjectionSource = "WaterInjectionSource";

        }
        /// <summary>
        /// Shared by all instances. It is only read after the static constructor runs.
        /// </summary>
        private static QProperties _PropertyListForType;


        /// <summary>
        /// Null until Adapter is set or Calculate runs.
        /// </summary>
        private ISourceOnshoreAdapter _Adapter;

        /// <summary>
        ///     Initializes static members of the <see cref="SourceOnshore" /> class.
        /// </summary>
        static SourceOnshore()
        {
            // Loaded once per type and shared by every instance. Property names come from the
            // PropertyName constants.
            _PropertyListForType =
                GetPropertiesFromResource(
                    "RalnoTo.Questor.Domain.Component.QProperties.xml",
                    typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }
       
        /// <summary>
        ///     Initializes a new instance of the <see cref="SourceOnshore" /> class.
        /// </summary>
        /// <param name="DisplayName">Display name of the component</param>
        public SourceOnshore(string DisplayName) : base(DisplayName)
        {
            // The unit categories are refreshed from the shared list before SetDefaults parses
            // values. No adapter exists yet, so Recalculate needs Adapter or Calculate to run
            // first.
            InitPropertiesInstance();
            SetDefaults();
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="SourceOnshore" /> class.
        /// </summary>
        /// <param name="DisplayName">Display name of the component</param>
        /// <param name="ID">IOnshoreSource ID of the source</param>
        public SourceOnshore(string DisplayName, string ID) : base(DisplayName, ID)
        {
            // Same sequence as the other constructor. Only the base call differs.
            InitPropertiesInstance();
            SetDefaults();
        }

        #region Implementation of IQTechnicalEngine

        /// <summary>
        ///     Sets the defaults.
        /// </summary>
        private void SetDefaults()
        {
            ResetQValues();
        }

        /// <summary>
        ///     Loads the defaults.
        /// </summary>
        private void LoadDefaults()
        {
            // Assigning null to Adapter also ends here, so the default adapter replaces it. The
            // defaults are Generic, 100 m, Aquifer and Grassland.
            if (_Adapter == null)
                _Adapter = new DefaultSourceOnshoreAdapter();
            // This overwrites Type, WaterInjectionSource and Elevation from the adapter, so any
            // value held before is replaced.
            CalculateTypeSelected();
        }

        /// <summary>
        /// Resets the qvalues to default and zero
        /// </summary>
        private void ResetQValues()
        {
            // Keys must match the PropertyName constants. Elevation 0 m with Type Generic and a
            // null injection source is a consistent state before any adapter is set.
            _qPropTE["Elevation"].Parse(0d, QUnitID.Length_Metres);
            _qPropTE["Type"].Parse((int) OnshoreSourceTypes.Generic);
            _qPropTE["WaterInjectionSource"].ResetToNull();
        }

        /// <summary>
        /// Gets or sets the adapter.
        /// </summary>
        /// <value>The adapter.</value>
        public ISourceOnshoreAdapter Adapter
        {
            get { return _Adapter; }
            set
            {
                // The setter always reloads the defaults, even when the same adapter is assigned
                // again.
                _Adapter = value;
                LoadDefaults();
            }
        }

        /// <summary>
        /// SourceTypeString
        /// </summary>
        /// <param name="sourceType">Type of the source.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="ArgumentOutOfRangeException">OnshoreSourceType - SourceTypeStringEn passed incorrect parameter.</exception>
        public static string SourceTypeStringEn(OnshoreSourceTypes sourceType)
        {
            switch (sourceType)
            {
                case OnshoreSourceTypes.Generic:
                    return "Generic source";
                case OnshoreSourceTypes.WaterInjection:
                    return "Water injection";
                default:
                    // A value cast from an int that is not Generic or WaterInjection throws here.
                    throw new ArgumentOutOfRangeException("OnshoreSourceType", sourceType, "SourceTypeStringEn passed incorrect parameter.");
            }
        }
        /// <summary>
        /// Sources the type of the water injection.
        /// </summary>
        /// <param name="injType">Type of the inj.</param>
        /// <returns>System.String.</returns>
        /// <exception cref="ArgumentOutOfRangeException">OnshoreSourceWaterInjectionSources - SourceWaterInjectionTypeStringEn passed incorrect parameter.</exception>
        public static string SourceWaterInjectionTypeStringEn(OnshoreSourceWaterInjectionSources injType)
        {
            switch (injType)
            {
                case OnshoreSourceWaterInjectionSources.Aquifer:
                    return "Aquifer";
                case OnshoreSourceWaterInjectionSources.River:
                    return "River / lake";
                case OnshoreSourceWaterInjectionSources.Sea:
                    return "Sea";
                case OnshoreSourceWaterInjectionSources.ThirdPartyFacility:
                    return "Third party facility";
                default:
                    // Values cast from ints other than 70, 700, 7000 or 70000 throw here.
                    throw new ArgumentOutOfRangeException("OnshoreSourceWaterInjectionSources", injType, "SourceWaterInjectionTypeStringEn passed incorrect parameter.");
            }
        }
        /// <summary>
        /// UIOnshores the source types.
        /// </summary>
        /// <returns>ListDictionary.</returns>
        public static ListDictionary UIOnshoreSourceTypes()
        {
            // Keys are the int values of the enum, so the UI selection can be parsed straight into
            // Type.
            var d = new ListDictionary
            {
                {(int) OnshoreSourceTypes.Generic, SourceTypeStringEn(OnshoreSourceTypes.Generic)},
                {(int) OnshoreSourceTypes.WaterInjection, SourceTypeStringEn(OnshoreSourceTypes.WaterInjection)}
            };
            return d;
        }

        /// <summary>
        /// UIOnshores the source water injection types.
        /// </summary>
        /// <returns>ListDictionary.</returns>
        public static ListDictionary UIOnshoreSourceWaterInjectionTypes()
        {
            // Aquifer comes first, so it leads the list ahead of the smaller-valued River.
            var d = new ListDictionary
            {
                { (int)OnshoreSourceWaterInjectionSources.Aquifer, SourceWaterInjectionTypeStringEn(OnshoreSourceWaterInjectionSources.Aquifer) },
                {(int)OnshoreSourceWaterInjectionSources.River, SourceWaterInjectionTypeStringEn(OnshoreSourceWaterInjectionSources.River) },
                {(int)OnshoreSourceWaterInjectionSources.Sea, SourceWaterInjectionTypeStringEn(OnshoreSourceWaterInjectionSources.Sea) },
                {(int)OnshoreSourceWaterInjectionSources.ThirdPartyFacility, SourceWaterInjectionTypeStringEn(OnshoreSourceWaterInjectionSources.ThirdPartyFacility) }
            };
            return d;
        }

        /// <summary>
        ///     Calculates this instance.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Calculate refills every value from the adapter, creating the default adapter if none
            // is set.
            LoadDefaults();
            SpecificType = (SpecificType)(-1);
        }

        /// <summary>
        ///     Gets or sets the properties.
        /// </summary>
        /// <value>The qprop te.</value>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        ///     Checks the special cases.
        /// </summary>
        /// <returns>System.Boolean.</returns>
        public override bool CheckSpecialCases()
        {
            // This component reports no special cases.
            return false;
        }
        #endregion

        /// <summary>
        /// Gets the component location.
        /// </summary>
        /// <value>The component location.</value>
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>
        /// Validates the link.
        /// </summary>
        /// <param name="component">IOnshoreSource facility</param>
        /// <param name="direction">IOnshoreSource direction</param>
        /// <returns>System.Boolean.</returns>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            // Only the listed component types can link. The direction is not considered.
            bool flag = false;
            switch (component.ComponentType)
            {
                case ComponentType.ONSHOREPIPE:
                case ComponentType.OnshorePumpStation:
                case ComponentType.OnshoreCompressorStation:
                    flag = true;
                    break;


            }
            return flag;
        }

        /// <summary>
        /// Recalculates the QValue.
        /// </summary>
        /// <param name="ValueToRecalculate">The value to recalculate.</param>
        /// <returns>QValueList.</returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList vList = null;

            // A name not listed here returns null, not an empty list.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Elevation:
                    vList = CalculateElevation();
                    break;
                case PropertyName.Type:
                    vList = CalculateTypeSelected();
                    break;
                case PropertyName.WaterInjectionSource:
                    vList = CalculateWaterInjectionSource();
                    break;
            }
           
            return vList;
        }
        private QValueList CalculateElevation()
        {
            QValue newVal = _qPropTE[PropertyName.Elevation];
            // A Generic source always takes the adapter's elevation, whatever injection source is
            // stored.
            if (_qPropTE.Items(PropertyName.Type).ToInt() == (int)OnshoreSourceTypes.Generic)
            {
                // Reads the adapter, so one must already be assigned through Adapter or Calculate.
                newVal.Parse(Adapter.Elevation_m, QUnitID.Length_Metres);
            }
            else if (_qPropTE[PropertyName.WaterInjectionSource].ToInt() == (int)OnshoreSourceWaterInjectionSources.Sea)
            {
                // A water injection source drawn from the sea is fixed at 0 m, ignoring the
                // adapter's elevation. With the default adapter, a river source gets 100 m but a
                // sea source gets 0 m.
                newVal.Parse(0, QUnitID.Length_Metres);
            }
            else
            {
                newVal.Parse(Adapter.Elevation_m, QUnitID.Length_Metres);
            }
            return new QValueList(newVal);
        }
        private QValueList CalculateTypeSelected()
        {
            QValue newVal = _qPropTE.Items(PropertyName.Type);
            newVal.Parse((int)_Adapter.OnshoreSourceType);
            var qvl = new QValueList(newVal);
            // The returned list carries every value this step changed: Type, the injection source
            // and the elevation.
            qvl.Append(CalculateWaterInjectionSource());
            return qvl;
        }
        private QValueList CalculateWaterInjectionSource()
        {
            QValue newVal = _qPropTE[PropertyName.WaterInjectionSource];
            // A Generic source has no injection source, which matches the null that ResetQValues
            // leaves.
            if (_qPropTE[PropertyName.Type].ToInt() == (int)OnshoreSourceTypes.Generic)
            {
                newVal.ResetToNull();
            }
            else
            {
                OnshoreSourceWaterInjectionSources result = _Adapter.WaterInjectionSource;
                // Every named member is 70 or more, so 0 matches none of them. An adapter
                // returning the enum's default value gets Aquifer instead of an unnamed value.
                if (result == 0)
                {
                    newVal.Parse((int)OnshoreSourceWaterInjectionSources.Aquifer);
                }
                else
                {
                    newVal.Parse((int)result);
                }

            }

            var qvl = new QValueList(newVal);
            // Chain order is Type, then WaterInjectionSource, then Elevation, because each step
            // reads the value the step before it has just written. CalculateElevation calls
            // nothing further, so the chain ends there.
            qvl.Append(CalculateElevation());
            return qvl;
        }
        #region Implementation of IOnshoreComponent

        
        /// <summary>
        /// Gets the pre-fabrication hours required to prefabricate this component.
        /// </summary>
        /// <value>The prefab manhours.</value>
        double IOnshoreComponent.Prefab_Manhours => 0;

        /// <summary>
        /// Gets the construction hours required to construct this component on site.
        /// </summary>
        /// <value>The construction manhours.</value>
        double IOnshoreComponent.Construction_Manhours => 0;

        /// <summary>
        /// Gets the terrain type.
        /// </summary>
        /// <value>The terrain.</value>
        TerrainType IOnshoreComponent.Terrain => Adapter.Terrain;

        /// <summary>
        /// Gets the elevation of the component in meters.
        /// </summary>
        /// <value>The elevation.</value>
        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        #endregion

        #region Implementation of IOnshoreSource

        /// <summary>
        /// Gets the type of the onshore source.
        /// </summary>
        /// <value>The type of the onshore source.</value>
        OnshoreSourceTypes IOnshoreSource.OnshoreSource =>
            (OnshoreSourceTypes) ((IQTechnicalEngine) this).Properties[PropertyName.Type].ToInt();

        #endregion
    }

    /// <summary>
    /// Interface ISourceOnshoreAdapter
    /// </summary>
    public interface ISourceOnshoreAdapter:ICompAdapter
    {

        /// <summary>
        /// Gets the elevation under source.
        /// </summary>
        /// <value>The elevation.</value>
        double Elevation_m { get; }
        /// <summary>
        /// Gets the type of the onshore source.
        /// </summary>
        /// <value>The type of the onshore source.</value>
        OnshoreSourceTypes OnshoreSourceType { get;}
        /// <summary>
        /// Gets the water injection source.
        /// </summary>
        /// <value>The water injection source.</value>
        SourceOnshore.OnshoreSourceWaterInjectionSources WaterInjectionSource { get;}
        /// <summary>
        /// Gets the terrain.
        /// </summary>
        /// <value>The terrain.</value>
        TerrainType Terrain { get; }
    }
}
