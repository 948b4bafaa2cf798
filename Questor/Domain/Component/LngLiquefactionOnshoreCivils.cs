/*
 * Computes the plot area an onshore liquefaction plant needs from the equipment areas its adapter
 * supplies. A full calculation copies six adapter areas into the technical property set and sums
 * five of them into the foundation area. It then scales the foundation area by regional factors
 * for roadways and buildings, and combines everything into the total plot area. Each step reads
 * values earlier steps stored in _qPropTE, so the order matters. Recalculate reruns only the steps
 * after an edited value and returns the values it changed.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using Dbr = RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    using QProperties = QProperties;
    using QValue = QValue;
    using QValueList = QValueList;

    public class LngLiquefactionOnshoreCivils : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Static Constructor and Methods

        /// <summary>
        /// Loads the property definitions once for the type from the embedded civils resource,
        /// passing PropertyName alongside; every instance then takes its units from this shared
        /// list.
        /// </summary>
        static LngLiquefactionOnshoreCivils()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                            "RalnoTo.Questor.Domain.Component.SubComponents.Civils.QProperties.xml", typeof(PropertyName));
        }

        #endregion

        #region Property Names

        /// <summary>
        /// Keys used to index _qPropTE; the Recalculate switch compares against these same strings,
        /// so renaming one changes which branch a value takes.
        /// </summary>
        public static class PropertyName
        {
            public const string SlipwayArea = "SlipwayArea";
            public const string InletLngArea = "InletLngArea";
            public const string LngStorageArea = "LngStorageArea";
            public const string LngMeteringArea = "LngMeteringArea";
            public const string PowerGenerationArea = "PowerGenerationArea";
            public const string PowerDistributionArea = "PowerDistributionArea";
            public const string UtilitiesArea = "UtilitiesArea";
            public const string TotalFoundationsArea = "TotalFoundationsArea";
            public const string VehicularAccessArea = "VehicularAccessArea";
            public const string BuildingsArea = "BuildingsArea";
            public const string TotalPlotArea = "TotalPlotArea";
        }

        #endregion

        #region Constructors & Initialization

        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        public LngLiquefactionOnshoreCivils(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// The same adapter goes to the base through an as cast, which gives null if it is not an
        /// ICompAdapter; a null adapter is replaced later by EnsureAdapterReady.
        /// </summary>
        internal LngLiquefactionOnshoreCivils(string displayName, ILngLiquefactionOnshoreCivilsAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
        }

        #endregion

        #region Calculations

        /// <summary>
        /// Needed before anything reads _Adapter, including TechRegional, which keys the regional
        /// reader on the adapter's component type.
        /// </summary>
        private void EnsureAdapterReady()
        {
            if (_Adapter == null) _Adapter = new DefaultLngLiquefactionOnshoreCivilsAdapter();
        }

        /// <summary>
        /// Copies the six adapter areas into _qPropTE in square metres; only a full calculation
        /// runs this, so the narrower Recalculate branches work from the areas already stored.
        /// </summary>
        private void RefreshAdapterValues()
        {
            _qPropTE[PropertyName.SlipwayArea].Parse(_Adapter.SlipwayAreaSqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.LngMeteringArea].Parse(_Adapter.LngMeteringAreaSqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.LngStorageArea].Parse(_Adapter.LngStorageAreaSqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.UtilitiesArea].Parse(_Adapter.UtilitiesAreaSqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.PowerGenerationArea].Parse(_Adapter.PowerGenerationAreaSqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.PowerDistributionArea].Parse(_Adapter.PowerDistributionAreaSqM, QUnitID.Area_Square_metre);
        }

        //        
        // Note: These 'regional' data readers are used throughout this file to get market-specific calculation options and constants.
        //

        private Dbr.DBReader CostRegional      { get { return Lng.DataReader.Cost(_Adapter.SpecificComponentType); } }
        /// <summary>
        /// Resolved on each access from the adapter's component type, so _Adapter must be non-null
        /// first.
        /// </summary>
        private Dbr.DBReader TechRegional      { get { return Lng.DataReader.Technical(_Adapter.SpecificComponentType); } }

        /// <summary>
        /// The foundation total must be stored before the roadway and building areas, which scale
        /// from it, and all three before the plot total, which adds them up.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            EnsureAdapterReady();
            RefreshAdapterValues();
            CalculateTotalFoundationArea();
            CalculateVehicularAccessArea();
            CalculateBuildingsArea();
            CalculateTotalPlotArea();
        }

        /// <summary>
        /// Sums metering, storage, power generation, power distribution and utilities areas; the
        /// slipway is added only to the plot total. With the default adapter this is 1+1+1+1+1 = 5
        /// square metres.
        /// </summary>
        private void CalculateTotalFoundationArea()
        {
            double totalFoundationArea = 0;

            totalFoundationArea += _qPropTE[PropertyName.LngMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            totalFoundationArea += _qPropTE[PropertyName.LngStorageArea].ToDouble(QUnitID.Area_Square_metre);
            totalFoundationArea += _qPropTE[PropertyName.PowerGenerationArea].ToDouble(QUnitID.Area_Square_metre);
            totalFoundationArea += _qPropTE[PropertyName.PowerDistributionArea].ToDouble(QUnitID.Area_Square_metre);
            totalFoundationArea += _qPropTE[PropertyName.UtilitiesArea].ToDouble(QUnitID.Area_Square_metre);

            _qPropTE[PropertyName.TotalFoundationsArea].Parse(totalFoundationArea, QUnitID.Area_Square_metre);
        }

        private void CalculateTotalPlotArea()
        {
            // Splits the foundation area into LNG storage and everything else so each part gets
            // its own regional ground coverage factor.
            double totalFoundationArea  = _qPropTE[PropertyName.TotalFoundationsArea].ToDouble(QUnitID.Area_Square_metre);
            double lngStorageArea       = _qPropTE[PropertyName.LngStorageArea].ToDouble(QUnitID.Area_Square_metre); 
            double otherFoundationArea  = totalFoundationArea - lngStorageArea;

            // Read ground coverage factors
            double lngStorageCoverageFactor  = TechRegional.GetItem((DataItem)30118401, QUnitID.Dimensionless_Dimensionless);
            double otherCoverageFactor       = TechRegional.GetItem((DataItem)30118501, QUnitID.Dimensionless_Dimensionless);

            // With the default areas this is 1 × storage factor + 4 × other factor, since the
            // other foundation area is 5 − 1.
            double reqdArea = (lngStorageArea * lngStorageCoverageFactor) + (otherFoundationArea * otherCoverageFactor);

            // Add free land related areas to the required area
            double slipwayArea = _qPropTE[PropertyName.SlipwayArea].ToDouble(QUnitID.Area_Square_metre);
            // Slipway, roadway and building areas are added unscaled, so the stored roadway and
            // building values must already be current.
            reqdArea  += slipwayArea;
            double vehicularAccessArea = _qPropTE[PropertyName.VehicularAccessArea].ToDouble(QUnitID.Area_Square_metre);
            double buildingsArea       = _qPropTE[PropertyName.BuildingsArea].ToDouble(QUnitID.Area_Square_metre);
            reqdArea += vehicularAccessArea + buildingsArea;

            _qPropTE[PropertyName.TotalPlotArea].Parse(reqdArea, QUnitID.Area_Square_metre);
        }

        private void CalculateVehicularAccessArea()
        {
            // Read in roadway factor from technical data
            double totalFoundationArea = _qPropTE.Items(PropertyName.TotalFoundationsArea).ToDouble(QUnitID.Area_Square_metre);
            // Roadway area is the stored foundation total times one regional factor, so this must
            // follow CalculateTotalFoundationArea.
            double roadwayCoverageFactor = TechRegional.GetItem((DataItem)33330661, QUnitID.Dimensionless_Dimensionless);
            double calculatedArea = totalFoundationArea * roadwayCoverageFactor;

            _qPropTE.Items(PropertyName.VehicularAccessArea).Parse(calculatedArea, QUnitID.Area_Square_metre);
        }

        private void CalculateBuildingsArea()
        {
            // Read in building factor from technical data
            double totalFoundationArea = _qPropTE.Items(PropertyName.TotalFoundationsArea).ToDouble(QUnitID.Area_Square_metre);
            // Same scaling as the roadway area with the building factor: a foundation of 5 square
            // metres gives 5 × that factor.
            double buildingCoverageFactor = TechRegional.GetItem((DataItem)33330631, QUnitID.Dimensionless_Dimensionless);
            double calculatedArea = totalFoundationArea * buildingCoverageFactor;

            _qPropTE.Items(PropertyName.BuildingsArea).Parse(calculatedArea, QUnitID.Area_Square_metre);
        }

        #endregion

        #region IQTechnicalEngine

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IRecalculable

        /// <summary>
        /// For the plot total, rebuilds it from the stored parts; for the roadway or building area,
        /// rebuilds that area from the foundation total and then the plot; any other name runs a
        /// full calculation. Returns the values changed.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Needed here because the narrower branches call TechRegional without going through
            // CalculateComponentTechnical.
            EnsureAdapterReady();
            QValueList valuesToRecalculate = null;

            switch (ValueToRecalculate.Name)
            {
                case PropertyName.TotalPlotArea:
                    CalculateTotalPlotArea();
                    valuesToRecalculate = new QValueList(_qPropTE[PropertyName.TotalPlotArea]);
                    break;
                case PropertyName.VehicularAccessArea:
                    CalculateVehicularAccessArea();
                    CalculateTotalPlotArea();
                    valuesToRecalculate = new QValueList(_qPropTE[PropertyName.VehicularAccessArea]);
                    valuesToRecalculate.Append(_qPropTE[PropertyName.TotalPlotArea]);
                    break;
                case PropertyName.BuildingsArea:
                    CalculateBuildingsArea();
                    CalculateTotalPlotArea();
                    valuesToRecalculate = new QValueList(_qPropTE[PropertyName.BuildingsArea]);
                    valuesToRecalculate.Append(_qPropTE[PropertyName.TotalPlotArea]);
                    break;
                // Returned order is plot, roadway, buildings, foundation, then the passed value
                // itself.
                default:
                    CalculateComponentTechnical();
                    valuesToRecalculate = new QValueList(_qPropTE[PropertyName.TotalPlotArea]);
                    valuesToRecalculate.Append(_qPropTE[PropertyName.VehicularAccessArea]);
                    valuesToRecalculate.Append(_qPropTE[PropertyName.BuildingsArea]);
                    valuesToRecalculate.Append(_qPropTE[PropertyName.TotalFoundationsArea]);
                    valuesToRecalculate.Append(ValueToRecalculate);
                    break;
            }
            return valuesToRecalculate;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Null until the internal constructor sets it or EnsureAdapterReady installs the default.
        /// </summary>
        private ILngLiquefactionOnshoreCivilsAdapter _Adapter = null;
        private static QProperties _PropertyListForType; // set in the static constructor

        #endregion
    }
}
