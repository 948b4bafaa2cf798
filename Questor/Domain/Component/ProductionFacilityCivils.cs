/*
 * Works out the civil land take of an onshore production facility. It copies each equipment and
 * utility area from the adapter into the inherited property set _qPropTE, then adds them into a
 * total foundation area. It scales that total by sizing factors from TechnicalOnshoreDatabase to
 * get vehicular access and buildings areas, and combines all of these into a total plot area. A
 * full run goes through IQTechnicalEngine.Calculate, and Recalculate reruns only the chain that
 * depends on a named value. Each derived value reads the ones before it from _qPropTE, so the
 * foundation area must be stored before the other three are computed.
 */
using RalnoTo.Questor.Core;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    public class ProductionFacilityCivils : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Keys shared by the resource-loaded property list and every _qPropTE lookup. The first
        /// forty name input areas taken from the adapter. The last four are derived here and are
        /// never read from the adapter.
        /// </summary>
        public static class PropertyName
        {
            public const string FlowlineManifoldingArea = "FlowlineManifoldingArea";
            public const string DehydrationArea = "DehydrationArea";
            public const string CoolingArea = "CoolingArea";
            public const string HeatingArea = "HeatingArea";
            public const string SeparationStabArea = "SeparationStabArea";
            public const string DesaltingArea = "DesaltingArea";
            public const string DehydrationTankArea = "DehydrationTankArea";
            public const string DewpointControlArea = "DewpointControlArea";
            public const string AcidGasRemovalArea = "AcidGasRemovalArea";
            public const string GasDehydrationArea = "GasDehydrationArea";
            public const string CoolingGasArea = "CoolingGasArea";
            public const string MercuryRemovalArea = "MercuryRemovalArea";
            public const string LPGProductionArea = "LPGProductionArea";
            public const string NGLProductionArea = "NGLProductionArea";
            public const string AtmosphericArea = "AtmosphericArea";
            public const string PressurisedStorageArea = "PressurisedStorageArea";
            public const string GasolineMeteringArea = "GasolineMeteringArea";
            public const string LPGMeteringArea = "LPGMeteringArea";
            public const string NGLMeteringArea = "NGLMeteringArea";
            public const string OilMeteringArea = "OilMeteringArea";
            public const string OilAndWaterMeteringArea = "OilAndWaterMeteringArea";
            public const string WaterMeteringArea = "WaterMeteringArea";
            public const string GasolinePumpsArea = "GasolinePumpsArea";
            public const string LPGPumpsArea = "LPGPumpsArea";
            public const string NGLPumpsArea = "NGLPumpsArea";
            public const string OilPumpsArea = "OilPumpsArea";
            public const string OilAndWaterPumpsArea = "OilAndWaterPumpsArea";
            public const string WaterPumpsArea = "WaterPumpsArea";
            public const string GasMeteringArea = "GasMeteringArea";
            public const string ProductLoadingAreaRoad = "ProductLoadingAreaRoad";
            public const string GasCompressionArea = "GasCompressionArea";
            public const string ProducedWaterArea = "ProducedWaterArea";
            public const string WaterInjectionArea = "WaterInjectionArea";
            public const string CustomEquipmentArea = "CustomEquipmentArea";
            public const string UtilitiesArea = "UtilitiesArea";
            public const string PowerDistributionArea = "PowerDistributionArea";
            public const string PowerGenerationArea = "PowerGenerationArea";
            public const string PowerUpsSystemArea = "PowerUpsSystemArea";
            public const string PowerWhruTotalCivilsArea = "PowerWhruTotalCivilsArea";
            public const string PowerOtsgTotalCivilsArea = "PowerOtsgTotalCivilsArea";
            public const string TotalFoundationArea = "TotalFoundationArea";
            public const string BuildingsArea = "BuildingsArea";
            public const string VehicularAccessArea = "VehicularAccessArea";
            public const string TotalPlotArea = "TotalPlotArea";
        }
        /// <summary>
        /// Loaded once by the static constructor and shared by every instance, so all instances
        /// start from the same property definitions.
        /// </summary>
        private static QProperties _PropertyListForType = null;
        /// <summary>
        /// Read by RefreshAdapterValues on every full calculation. Only the internal constructor
        /// assigns it; the public constructor leaves it null.
        /// </summary>
        private readonly IProductionFacilityCivilsAdapter _Adapter = null;
        static ProductionFacilityCivils()
        {
            // The resource name and the PropertyName type are passed together, so a key added to
            // PropertyName needs a matching entry in the embedded XML list.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Civils.QProperties.xml", typeof(PropertyName));
        }
        /// <summary>
        /// Passes the shared type-level list, with a null second argument, to the inherited
        /// RefreshUnitCategoriesForProperties.
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }
        public ProductionFacilityCivils(string DisplayName) : base(DisplayName)
        {
            Init();
        }
        /// <summary>
        /// This overload passes the adapter to the base class and also keeps its own reference for
        /// RefreshAdapterValues.
        /// </summary>
        internal ProductionFacilityCivils(string DisplayName, IProductionFacilityCivilsAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            _Adapter = Adapter;
            Init();
        }
		private void Init()
        {
            InitPropertiesInstance();
        }
        /// <summary>
        /// Overwrites all forty input areas with the adapter's current values, so any input edited
        /// directly in _qPropTE is replaced on the next full calculation. The four derived totals
        /// are not touched here.
        /// </summary>
        private void RefreshAdapterValues()
        {
            // Adapter members without a unit suffix are handed over as they are through Assign.
            _qPropTE[PropertyName.FlowlineManifoldingArea].Assign(_Adapter.FlowlineManifoldingArea);
            _qPropTE[PropertyName.DehydrationArea].Assign(_Adapter.DehydrationArea);
            _qPropTE[PropertyName.CoolingArea].Assign(_Adapter.CoolingArea);
            _qPropTE[PropertyName.HeatingArea].Assign(_Adapter.HeatingArea);
            _qPropTE[PropertyName.SeparationStabArea].Assign(_Adapter.SeparationStabArea);
            _qPropTE[PropertyName.DesaltingArea].Assign(_Adapter.DesaltingArea);
            _qPropTE[PropertyName.DehydrationTankArea].Assign(_Adapter.DehydrationTankArea);
            _qPropTE[PropertyName.DewpointControlArea].Assign(_Adapter.DewpointControlArea);
            _qPropTE[PropertyName.AcidGasRemovalArea].Assign(_Adapter.AcidGasRemovalArea);
            _qPropTE[PropertyName.GasDehydrationArea].Assign(_Adapter.GasDehydrationArea);
            _qPropTE[PropertyName.CoolingGasArea].Assign(_Adapter.CoolingGasArea);
            // Adapter members whose names end in _m2, _SqM or M2 are passed to Parse with the
            // square-metre unit stated explicitly.
            _qPropTE[PropertyName.MercuryRemovalArea].Parse(_Adapter.MercuryRemovalArea_m2, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.LPGProductionArea].Assign(_Adapter.LPGProductionArea);
            _qPropTE[PropertyName.NGLProductionArea].Assign(_Adapter.NGLProductionArea);
            _qPropTE[PropertyName.GasMeteringArea].Assign(_Adapter.GasMeteringArea);
            _qPropTE[PropertyName.GasCompressionArea].Assign(_Adapter.GasCompressionArea);
            _qPropTE[PropertyName.ProducedWaterArea].Assign(_Adapter.ProducedWaterArea);
            _qPropTE[PropertyName.WaterInjectionArea].Assign(_Adapter.WaterInjectionArea);
            _qPropTE[PropertyName.UtilitiesArea].Assign(_Adapter.UtilitiesArea);
            _qPropTE[PropertyName.PowerDistributionArea].Assign(_Adapter.PowerDistributionArea);
            _qPropTE[PropertyName.PowerGenerationArea].Assign(_Adapter.PowerGenerationArea);
            _qPropTE[PropertyName.PowerUpsSystemArea].Assign(_Adapter.PowerUpsSystemArea);
            _qPropTE[PropertyName.PowerWhruTotalCivilsArea].Assign(_Adapter.PowerWhruTotalCivilsArea);
            _qPropTE[PropertyName.PowerOtsgTotalCivilsArea].Assign(_Adapter.PowerOtsgTotalCivilsArea);
            _qPropTE[PropertyName.AtmosphericArea].Parse(_Adapter.AtmosphericStorageArea_m2, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.PressurisedStorageArea].Parse(_Adapter.PressurisedStorageArea_m2, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.CustomEquipmentArea].Parse(_Adapter.CustomEquipmentArea_m2, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.GasolineMeteringArea].Parse(_Adapter.GasolineMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.LPGMeteringArea].Parse(_Adapter.LpgMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.NGLMeteringArea].Parse(_Adapter.NglMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.OilMeteringArea].Parse(_Adapter.OilMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.OilAndWaterMeteringArea].Parse(_Adapter.OilAndWaterMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.WaterMeteringArea].Parse(_Adapter.WaterMeteringArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.GasolinePumpsArea].Parse(_Adapter.GasolinePumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.LPGPumpsArea].Parse(_Adapter.LpgPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.NGLPumpsArea].Parse(_Adapter.NglPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.OilPumpsArea].Parse(_Adapter.OilPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.OilAndWaterPumpsArea].Parse(_Adapter.OilAndWaterPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.WaterPumpsArea].Parse(_Adapter.WaterPumpsArea_SqM, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.ProductLoadingAreaRoad].Parse(_Adapter.ProductLoadingAreaRoadM2, QUnitID.Area_Square_metre);
        }
        /// <summary>
        /// The order is fixed. Inputs are refreshed first; TotalFoundationArea is computed before
        /// the vehicular and buildings areas, which read it; TotalPlotArea comes last because it
        /// reads all three.
        /// </summary>
        private void CalculateCivils()
        {
            RefreshAdapterValues();
            this.CalculateTotalFoundationArea();
            this.CalculateVehicularAccessArea();
            this.CalculateBuildingsArea();
            this.CalculateTotalPlotArea();
        }
        /// <summary>
        /// Adds exactly the forty inputs set by RefreshAdapterValues, each converted to square
        /// metres first, so inputs held in other area units add up correctly. If an input is added
        /// to PropertyName, both this sum and the refresh list must include it.
        /// </summary>
        private void CalculateTotalFoundationArea()
        {
            double mySum = 0;

            mySum += _qPropTE[PropertyName.FlowlineManifoldingArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.DehydrationArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.CoolingArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.HeatingArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.SeparationStabArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.DesaltingArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.DehydrationTankArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.DewpointControlArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.AcidGasRemovalArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.GasDehydrationArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.CoolingGasArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.MercuryRemovalArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.LPGProductionArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.NGLProductionArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.AtmosphericArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PressurisedStorageArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.GasolineMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.LPGMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.NGLMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.OilMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.OilAndWaterMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.WaterMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.GasolinePumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.LPGPumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.NGLPumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.OilPumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.OilAndWaterPumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.WaterPumpsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.GasMeteringArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.GasCompressionArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.ProducedWaterArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.WaterInjectionArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.CustomEquipmentArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.UtilitiesArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PowerDistributionArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PowerGenerationArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PowerUpsSystemArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PowerWhruTotalCivilsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.PowerOtsgTotalCivilsArea].ToDouble(QUnitID.Area_Square_metre);
            mySum += _qPropTE[PropertyName.ProductLoadingAreaRoad].ToDouble(QUnitID.Area_Square_metre);

            // Stored in square metres. The three later calculations read this stored value, not
            // mySum.
            _qPropTE[PropertyName.TotalFoundationArea].Parse(mySum, QUnitID.Area_Square_metre);
        }
        /// <summary>
        /// Scales the foundation area by the surrounding factor, then adds the vehicular access and
        /// buildings areas stored earlier. Whatever those two properties hold when this runs is
        /// used, so the result is stale if they were not recalculated first.
        /// </summary>
        private void CalculateTotalPlotArea()
        {
            double myTotalFoundationArea = _qPropTE.Items(PropertyName.TotalFoundationArea).ToDouble(QUnitID.Area_Square_metre);
            double myDehydrationTankArea = _qPropTE.Items(PropertyName.DehydrationTankArea).ToDouble(QUnitID.Area_Square_metre);
            double myAtmosphericArea = _qPropTE.Items(PropertyName.AtmosphericArea).ToDouble(QUnitID.Area_Square_metre);
            double myPressurisedStorageArea = _qPropTE.Items(PropertyName.PressurisedStorageArea).ToDouble(QUnitID.Area_Square_metre);

            // Taken from the technical database on every call, so a changed database value shows
            // up on the next recalculation without any caching here.
            double myTechnicalDatabaseSizingFactor = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.Civil_SurroundingFactor);
            // The storage-type areas (dehydration tank, atmospheric, pressurised) are taken out of
            // the foundation area here. The next line adds them back with the same factor.
            double myTotalPlotArea = (myTotalFoundationArea - myDehydrationTankArea - myAtmosphericArea - myPressurisedStorageArea) * (myTechnicalDatabaseSizingFactor);
            // Both parts use the same factor, so together they equal TotalFoundationArea times the
            // factor. For example, foundation 1000, storage areas 100 + 200 + 50 and factor 1.5
            // give 650 × 1.5 + 350 × 1.5 = 1500.
            myTotalPlotArea += (myDehydrationTankArea + myAtmosphericArea + myPressurisedStorageArea) * myTechnicalDatabaseSizingFactor;
            
            double myVehicularAccessArea = _qPropTE.Items(PropertyName.VehicularAccessArea).ToDouble(QUnitID.Area_Square_metre);
            double myBuildingsArea = _qPropTE.Items(PropertyName.BuildingsArea).ToDouble(QUnitID.Area_Square_metre);

            // Continuing the example, vehicular 200 and buildings 100 bring the plot area to 1800
            // m². These two are added without the surrounding factor.
            myTotalPlotArea += myVehicularAccessArea + myBuildingsArea;

            _qPropTE.Items(PropertyName.TotalPlotArea).Parse(myTotalPlotArea, QUnitID.Area_Square_metre);
        }
        /// <summary>
        /// Reads the stored TotalFoundationArea, so it has to run after
        /// CalculateTotalFoundationArea. A foundation of 1000 m² with a factor of 0.2 gives 200 m².
        /// </summary>
        private void CalculateVehicularAccessArea()
        {
            double myTotalFoundationArea = _qPropTE.Items(PropertyName.TotalFoundationArea).ToDouble(QUnitID.Area_Square_metre);

            double myTechnicalDatabaseVehicularSizingFactor = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.Civil_VehicularSizingFactor);

            double myVehicularAccessArea = myTotalFoundationArea * myTechnicalDatabaseVehicularSizingFactor;

            _qPropTE.Items(PropertyName.VehicularAccessArea).Parse(myVehicularAccessArea, QUnitID.Area_Square_metre);
        }
        /// <summary>
        /// Follows the same pattern as the vehicular area, using the buildings sizing factor from
        /// the database. A foundation of 1000 m² with a factor of 0.1 gives 100 m².
        /// </summary>
        private void CalculateBuildingsArea()
        {
            double myTotalFoundationArea = _qPropTE.Items(PropertyName.TotalFoundationArea).ToDouble(QUnitID.Area_Square_metre);
            
            double myTechnicalDatabaseBuildingsSizingFactor = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.Civil_BuildingSizindFactor);

            double myBuildingsArea = myTotalFoundationArea * myTechnicalDatabaseBuildingsSizingFactor;

            _qPropTE.Items(PropertyName.BuildingsArea).Parse(myBuildingsArea, QUnitID.Area_Square_metre);
        }
        #region IQTechnicalEngine Members
        /// <summary>
        /// The full-run entry point. It refreshes inputs from the adapter and recomputes all four
        /// derived areas.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            this.CalculateCivils();
        }
        /// <summary>
        /// The setter swaps out the whole collection that every calculation here reads and writes.
        /// After an assignment, later calculations work on the new set.
        /// </summary>
        RalnoTo.Questor.Core.QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                _qPropTE = value;
            }
        }
        #endregion
        #region IRecalculable Members
        /// <summary>
        /// Only ValueToRecalculate.Name is read, and it chooses how much of the chain to rerun; its
        /// value is never used here. The returned list holds the property objects from _qPropTE
        /// that were just recomputed, so a caller can refresh just those.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList myQValueList = null;
            switch (ValueToRecalculate.Name)
            {
                // Recomputes only the plot area from the foundation, vehicular and buildings
                // values already stored. There is no adapter refresh and no foundation
                // recomputation.
                case PropertyName.TotalPlotArea:
                    CalculateTotalPlotArea();
                    myQValueList = new QValueList(_qPropTE.Items(PropertyName.TotalPlotArea));
                    break;
                // The vehicular area is recomputed from the stored foundation area, and the plot
                // area follows because it includes it. Both are returned.
                case PropertyName.VehicularAccessArea:
                    CalculateVehicularAccessArea();
                    CalculateTotalPlotArea();
                    myQValueList = new QValueList(_qPropTE.Items(PropertyName.VehicularAccessArea));
                    myQValueList.Append(_qPropTE.Items(PropertyName.TotalPlotArea));
                    break;
                // Same as the vehicular case, but for the buildings area and its factor.
                case PropertyName.BuildingsArea:
                    CalculateBuildingsArea();
                    CalculateTotalPlotArea();
                    myQValueList = new QValueList(_qPropTE.Items(PropertyName.BuildingsArea));
                    myQValueList.Append(_qPropTE.Items(PropertyName.TotalPlotArea));
                    break;
                // Any other name, including a null one, runs the full CalculateCivils, adapter
                // refresh included, and returns all four derived areas.
                default:
                    CalculateCivils();
                    myQValueList = new QValueList(_qPropTE.Items(PropertyName.TotalPlotArea));
                    myQValueList.Append(_qPropTE.Items(PropertyName.VehicularAccessArea));
                    myQValueList.Append(_qPropTE.Items(PropertyName.BuildingsArea));
                    myQValueList.Append(_qPropTE.Items(PropertyName.TotalFoundationArea));
                    // The object that was passed in is appended unchanged, so the caller gets back
                    // the value that triggered the recalculation as well as the recomputed totals.
                    myQValueList.Append(ValueToRecalculate);
                    break;
            }
            return myQValueList;
        }
        #endregion
    }
}
