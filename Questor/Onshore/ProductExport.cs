/*
 * Calculates the onshore product export equipment for up to six products: oil, oil and water,
 * water, NGL, LPG and gasoline. Each product's import rate from the adapter runs through one fixed
 * chain. The chain derives the export rate and sizes the export pipeline. It then sets metering,
 * pump differential pressure, power, trains, sparing, driver and turbine, and finally weights,
 * areas and loading arms. Every result is written into that product's QValues in the engine's
 * property set. The adapter, that property set and the QValue manager built over it are the state
 * every step shares, and construction must create the properties and manager before validators are
 * attached. A full run starts from IQTechnicalEngine.Calculate and Recalculate redoes one product,
 * while the public and IProductExport members read the stored QValues back as weights, areas,
 * costs, electrical load, turbine counts and loading-arm totals.
 */
using RalnoTo.Questor.Domain.Component;
using System.Runtime.InteropServices;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Product Export Main
    /// </summary>
    [GuidAttribute("27746B3A-9E3D-446C-867C-316A850E09BB")]
    public partial class ProductExport : QFieldDevSubComponent, IQTechnicalEngine, IProductExport, IEquipmentSystem, IGasTurbineCount, IRecalculable
    {
        /// <summary>
        /// Loading arm plot area in m² per transport type. Pipeline export has none. A type missing
        /// from this map throws KeyNotFoundException in GetLoadingArmAreaM2.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ProductTransportType, double> _LoadingArmAreaM2 = new System.Collections.Generic.Dictionary<ProductTransportType, double>()
        {
            { ProductTransportType.Road, 10.0},
            { ProductTransportType.Rail, 20.0},
            { ProductTransportType.Marine, 50.0},
            { ProductTransportType.Pipeline, 0.0}
        };
        /// <summary>
        /// Pipeline has no entry in this map, so TotalLoadingArmWeight throws KeyNotFoundException
        /// for pipeline export.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<ProductTransportType, DataAccess.DataItem> _LoadingArmDataItems = new System.Collections.Generic.Dictionary<ProductTransportType, DataAccess.DataItem>()
        {
            { ProductTransportType.Road, DataAccess.DataItem.OnTFOpersLoadingArmWeight_20104101 },
            { ProductTransportType.Rail, DataAccess.DataItem.OnTFOpersLoadingArmWeight_20104111 },
            { ProductTransportType.Marine, DataAccess.DataItem.OnTFOpersLoadingArmWeight_20104121 }
        };

        /// <summary>
        /// Sentinel for "no product" that lies outside the ProductType values. The QValue lookups
        /// throw for it, and CalculateProductExport returns early.
        /// </summary>
        private const ProductType NoProduct = (ProductType)(-1);

        /// <summary>
        /// The property template is loaded once per type from the embedded resource and checked
        /// against the PropertyName constants.
        /// </summary>
        static ProductExport()
        {
            // Runs once, before the first instance is built, so each instance's
            // InitPropertiesInstance finds the shared template already filled in. The literal
            // resource name has to match the embedded resource's full name, which includes this
            // namespace, and typeof(PropertyName) ties the template to the constants declared at
            // the end of this class.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Onshore.ProductExport.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// The turbine option lists are filled in on the shared type-level template. _qPropTE
        /// itself is not filled in anywhere in the shown code, so the manager wraps whatever the
        /// base class holds at this point.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // All six driver turbine properties need the turbine model options before any turbine
            // model integer can be parsed into them.
            foreach (string key in new string[]
            {
                PropertyName.Oil_DriverTurbineType,
                PropertyName.OilAndWater_DriverTurbineType,
                PropertyName.LPG_DriverTurbineType,
                PropertyName.NGL_DriverTurbineType,
                PropertyName.Gasoline_DriverTurbineType,
                PropertyName.Water_DriverTurbineType
            })
            {
                // _PropertyListForType is static, so every new instance runs this again on the
                // same six shared QValues rather than on a copy of its own.
                Turbine.InitTurbineProperty(_PropertyListForType[key]);
            }

            // Unit categories are refreshed on the shared template only after the turbine options
            // are in place. Null is passed as the second argument.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
            // Every per-product lookup in this class goes through this manager, including the
            // validators attached right after this method returns. The manager is built again
            // whenever the IQTechnicalEngine.Properties setter assigns a new set.
            _qvalueManager = new ProductExportQValueManager(_qPropTE);
        }

        /// <summary>
        /// One template for the whole type. The static constructor loads it and each instance's
        /// InitPropertiesInstance alters it in place.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies import rates, export methods, per-product pipeline data, ambient conditions and
        /// the differential pressure override to the calculation steps. After the second
        /// constructor it holds whatever was passed, null included, until LoadDefaults checks it.
        /// </summary>
        private IProductExportAdapter _Adapter;
        /// <summary>
        /// Maps each ProductType to its named QValues in _qPropTE. It is replaced together with the
        /// property set in the Properties setter.
        /// </summary>
        private ProductExportQValueManager _qvalueManager;
        /// <summary>
        /// An auto-property initializer runs before any constructor body, so the turbine data is
        /// ready when InitPropertiesInstance calls InitTurbineProperty. It serves turbine model
        /// selection and the turbine area, weight, power and cost lookups.
        /// </summary>
        private TurbineMechanicalDriveData Turbine { get; } = new TurbineMechanicalDriveData(QuestorShared.DevelopmentLocation.Onshore);
        /// <summary>
        /// Display labels that UIDriverTypes pairs with the matching DriverType values.
        /// </summary>
        private const string DriverType_GasEngine = "Gas engine";
        private const string DriverType_Electric = "Electric driver";
        private const string DriverType_GasTurbine = "Gas turbine";

        /// <summary>
        /// Builds a component on the default adapter. Only the display name reaches the base class.
        /// </summary>
        public ProductExport(string DisplayName) : base(DisplayName)
        {
            // Assigned before Init, so the differential pressure validators created there receive
            // this default adapter and not null.
            _Adapter = new DefaultProductExportAdapter();
            Init();
        }

        /// <summary>
        /// The adapter is also handed to the base class. A null adapter is accepted here and is
        /// replaced only when LoadDefaults first runs.
        /// </summary>
        public ProductExport(string DisplayName, IProductExportAdapter Adapter) : base(DisplayName, Adapter)
        {
            // The validators built in Init receive this same reference. A later replacement of
            // _Adapter in LoadDefaults is not handed on to them.
            _Adapter = Adapter;
            Init();
        }

        /// <summary>
        /// Properties and the QValue manager have to exist before validators are attached, because
        /// the validators are fetched through the manager.
        /// </summary>
        private void Init()
        {
            // Must come first, because it creates _qvalueManager, which the next call dereferences
            // for every product.
            InitPropertiesInstance();
            InitCustomQValueValidators();
        }

        /// <summary>
        /// A component built without an adapter gets the default adapter in its constructor; one
        /// given a null adapter gets it here, when the first calculation runs.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultProductExportAdapter();
            }
            // Recalculates all products in the order CalculateProductExport() fixes. It runs every
            // time the engine is asked to calculate, not only after an input changed.
            CalculateProductExport();
        }

        /// <summary>
        /// Every ProductType value has to be handled by the manager's switches. An enum member with
        /// no case there makes construction throw.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            // Enum.GetValues returns only the declared members, so the NoProduct sentinel is never
            // visited in this loop.
            foreach (ProductType productType in System.Enum.GetValues(typeof(ProductType)))
            {
                // The differential pressure validator gets _Adapter. For a component built without
                // an adapter, that is already the default adapter at this point.
                _qvalueManager.PumpDifferentialPressureQValue(productType).Validator = new PumpDifferentialPressureQValueValidator(_Adapter, productType);
                // Unlike the other three validators in this loop, this one is built without a
                // reference to other QValues or to the adapter.
                _qvalueManager.TotalPumpPowerQValue(productType).Validator = new TotalPumpPowerQValueValidator();
                // Derated power is checked against the product's sparing and driver rating
                // QValues, and training against its export rate. The validators hold those QValue
                // references, so they work as long as the property set is not swapped.
                _qvalueManager.DeratedPowerQValue(productType).Validator = new DeratedPowerQValueValidator(_qvalueManager.SparingQValue(productType), _qvalueManager.DriverRatingQValue(productType));
                _qvalueManager.TrainingQValue(productType).Validator = new TrainingThroughputQValueValidator(_qvalueManager.ExportRateQValue(productType));
            }
        }

        /// <summary>
        /// Sums loading arm counts for the products that use the given export method. Oil-and-water
        /// and water arms are never included.
        /// </summary>
        private int LoadingArmCount(ProductTransportType ExportMethod)
        {
            // Example: oil with 2 arms and LPG with 1 arm both exported by road, with NGL by rail,
            // give a road count of 3. Each count is read from the property set as it stands, so
            // the totals reflect the last calculation of each product.
            int loadingArmCount = 0;
            if (OilExportMethod == ExportMethod)
            {
                loadingArmCount = loadingArmCount + _qPropTE["Oil_LoadingArmCount"].ToInt();
            }
            if (NGLExportMethod == ExportMethod)
            {
                loadingArmCount = loadingArmCount + _qPropTE["NGL_LoadingArmCount"].ToInt();
            }
            if (LPGExportMethod == ExportMethod)
            {
                loadingArmCount = loadingArmCount + _qPropTE["LPG_LoadingArmCount"].ToInt();
            }
            if (GasolineExportMethod == ExportMethod)
            {
                loadingArmCount = loadingArmCount + _qPropTE["Gasoline_LoadingArmCount"].ToInt();
            }
            return loadingArmCount;
        }

        /// <summary>
        /// Example: oil and LPG both on rail at 3.0 and 0.5 Mbbl/d give a rail export rate of 3.5
        /// Mbbl/d. Oil-and-water and water are not summed.
        /// </summary>
        private double GetExportRateForExportMethod(ProductTransportType ExportMethod)
        {
            // The total is in thousands of barrels per day, whatever unit the stored export rates
            // hold.
            double exportRate = 0.0;
            if (OilExportMethod == ExportMethod)
            {
                // CalculateExportRate stores export rates in bbl/h. This conversion turns 500
                // bbl/h, for example, back into 12000 bbl/d, which is 12 Mbbl/d.
                exportRate = exportRate + _qPropTE["Oil_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            if (NGLExportMethod == ExportMethod)
            {
                exportRate = exportRate + _qPropTE["NGL_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            if (LPGExportMethod == ExportMethod)
            {
                exportRate = exportRate + _qPropTE["LPG_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            if (GasolineExportMethod == ExportMethod)
            {
                exportRate = exportRate + _qPropTE["Gasoline_ExportRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }
            return exportRate;
        }

        #region ####### CALCULATION #############################################################################

        /// <summary>
        /// Oil-and-water and the separate oil and water products exclude each other. Calculating
        /// one branch resets the other's properties to null, so only one set ever holds values.
        /// </summary>
        private void CalculateProductExport()
        {
            // First calculate barrelled products.
            if (_Adapter.OilAndWater)
            {
                // In the oil-and-water case only the combined product runs. Its branch resets the
                // separate oil and water products, so neither keeps values from an earlier run in
                // which they were separate.
                CalculateProductExport(ProductType.OilAndWater);
            }
            else
            {
                // Oil runs before water and both clear the oil-and-water values. Water is then
                // reset as well, unless the adapter flags a water-only import.
                CalculateProductExport(ProductType.Oil);
                CalculateProductExport(ProductType.Water);
            }

            // Now losses.
            CalculateProductExport(ProductType.NGL);
            // NGL, LPG and gasoline are calculated in both cases. A zero import rate simply resets
            // that product's values.
            CalculateProductExport(ProductType.LPG);
            CalculateProductExport(ProductType.Gasoline);
        }

        /// <summary>
        /// Recalculates every derived QValue for one product and returns the list of QValues it
        /// changed. Steps run in dependency order: rate, pipeline, metering, differential pressure,
        /// power, trains, sparing, driver, derating, turbine, weights, loading arms.
        /// </summary>
        private QValueList CalculateProductExport(ProductType productType)
        {
            // Collects every QValue this product's steps touched, in step order. Recalculate
            // returns this list to its caller.
            QValueList arlQValTE = new QValueList();

            // Catch invalid cases - eg if there are no losses.
            if (productType == NoProduct)
            {
                return arlQValTE;
            }

            // Get adapter ImportRate (check for crude and LPG separately to catch error cases).
            double dblImportRate_Mbbld;
            // Picks the product's import rate in Mbbl/d. For the mutually exclusive oil, water and
            // oil-and-water products, it first clears the other branch's values.
            switch (productType)
            {
                case ProductType.Oil:
                    dblImportRate_Mbbld = _Adapter.ImportRateOil_Mbbld;
                    // Oil is calculated on its own only when oil and water are separate, so any
                    // earlier oil-and-water values are cleared.
                    _qvalueManager.ResetProductQValuesToNull(ProductType.OilAndWater);
                    _qvalueManager.ResetProductQValuesToNull(ProductType.OilAndWater);
                    break;
                case ProductType.NGL:
                    dblImportRate_Mbbld = _Adapter.ImportRateNGL_Mbbld;
                    break;
                case ProductType.LPG:
                    dblImportRate_Mbbld = _Adapter.ImportRateLPG_Mbbld;
                    break;
                case ProductType.Gasoline:
                    dblImportRate_Mbbld = _Adapter.ImportRateGasoline_Mbbld;
                    break;
                case ProductType.OilAndWater:
                    // Example: with 8 Mbbl/d oil, 2 Mbbl/d water and a pipeline flow of 5 Mbbl/d,
                    // the fraction is 0.5, which gives 4 Mbbl/d hydrocarbon and 1 Mbbl/d water.
                    dblImportRate_Mbbld = _Adapter.ImportRateOil_Mbbld + _Adapter.ImportRateWater_Mbbld;
                    // This reads the pipeline flow left from the previous pass before
                    // CalculateExportRate overwrites it. A zero combined import rate gives a
                    // division by zero, and the NaN lasts only until the zero-rate reset a few
                    // lines below.
                    double dblLiquidFraction = _qPropTE["OilAndWaterExportPipeline_LiquidFlowrate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) / dblImportRate_Mbbld;
                    // The same fraction is applied to the oil and water import rates separately,
                    // so the hydrocarbon and water parts add back up to the flow read above.
                    double dblHCLiquidFlowrate = _Adapter.ImportRateOil_Mbbld * dblLiquidFraction;
                    double dblWaterFlowrate = _Adapter.ImportRateWater_Mbbld * dblLiquidFraction;
                    // The hydrocarbon part overwrites the combined pipeline flow property and the
                    // water part goes to its own property. The pipeline working set later reads
                    // these two as its HCLiquidFlow and WaterFlow inputs through SetDefaults.
                    _qPropTE["OilAndWaterExportPipeline_LiquidFlowrate"].Parse(dblHCLiquidFlowrate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    _qPropTE["OilAndWaterExportPipeline_WaterFlowrate"].Parse(dblWaterFlowrate, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    _qvalueManager.ResetProductQValuesToNull(ProductType.Oil);
                    _qvalueManager.ResetProductQValuesToNull(ProductType.Water);
                    break;
                case ProductType.Water:
                    dblImportRate_Mbbld = _Adapter.ImportRateWater_Mbbld;
                    // Water on its own excludes the combined product, so the oil-and-water values
                    // are cleared before the water rate is checked.
                    _qvalueManager.ResetProductQValuesToNull(ProductType.OilAndWater);
                    break;
                default:
                    // NoProduct never reaches this switch, because it returns earlier. Any other
                    // undeclared value throws here.
                    throw new System.ApplicationException("Unknown product type");
            }

            // Check if this is the no-loss case; if so, set all properties to null and exit.
            if (dblImportRate_Mbbld == 0.0 || productType == ProductType.Water && !_Adapter.WaterOnly)
            {
                // && binds tighter than ||, so the test reads as a zero import rate, or as water
                // while the adapter does not flag a water-only import. Example: 3 Mbbl/d of water
                // with WaterOnly false still resets water here.
                _qvalueManager.ResetProductQValuesToNull(productType);
                return arlQValTE;
            }

            // Get adapter props
            QValue valExportRate = _qvalueManager.ExportRateQValue(productType);
            QValue valTotalPumpPower = _qvalueManager.TotalPumpPowerQValue(productType);
            QValue valIsMeteringSelected = _qvalueManager.IsMeteringSelectedQValue(productType);
            QValue valProductPumpDifferentialPressure = _qvalueManager.PumpDifferentialPressureQValue(productType);
            QValue valDeratingFactor = _qvalueManager.DeratingFactorQValue(productType);
            QValue valDeratedPower = _qvalueManager.DeratedPowerQValue(productType);
            // Elevation and DeratingBasedOn are shared by all products, so they are read by name
            // rather than through the manager.
            QValue valElevation = _qPropTE[PropertyName.Elevation];
            QValue valDeratingBasedOn = _qPropTE[PropertyName.DeratingBasedOn];
            QValue valDriverType = _qvalueManager.DriverTypeQValue(productType);
            QValue valDriverTurbineType = _qvalueManager.DriverTurbineTypeQValue(productType);
            QValue valDriverRating = _qvalueManager.DriverRatingQValue(productType);
            QValue valPumpWeight = _qvalueManager.PumpWeightQValue(productType);
            QValue valPumpArea = _qvalueManager.PumpAreaQValue(productType);
            
            QValue valProductTraining = _qvalueManager.TrainingQValue(productType);
            QValue valProductSparing = _qvalueManager.SparingQValue(productType);
            QValue valPumpDriverWeight = _qvalueManager.PumpDriverWeightQValue(productType);
            QValue valMeteringCapacity = _qvalueManager.MeteringCapacityQValue(productType);
            QValue valMeteringArea = _qvalueManager.MeteringAreaQValue(productType);
            QValue valMeteringWeight = _qvalueManager.MeteringWeightQValue(productType);
            QValue valTotalWeight = _qvalueManager.TotalWeightQValue(productType);
            QValue valLoadingArmCount = _qvalueManager.LoadingArmCountQValue(productType);
            // The pipeline flow QValue receives the export rate in CalculateExportRate. That
            // happens before CalculatePipeline builds its working set from the stored values.
            QValue valExportPipelineLiquidFlowrate = _qvalueManager.ExportPipelineLiquidFlowrateQValue(productType);
            QValue valExportPipelineLength = _qvalueManager.ExportPipelineLengthQValue(productType);

            // Transport type.
            ProductTransportType transportType = GetTransportType(productType);

            // Do the category-specific calcs
            arlQValTE.Append(CalculateExportRate(dblImportRate_Mbbld, transportType, valExportRate, valExportPipelineLiquidFlowrate));

            // NOTE: Order is important; product export pipeline must be calculated before metering and pumping.
            CalculatePipeline(productType, transportType);
            // CalculateIsMeteringSelected also recalculates the differential pressure, and the
            // next line calculates it again once metering is settled.
            arlQValTE.Append(CalculateIsMeteringSelected(productType));
            // Any method other than Pipeline counts as having a loading arm, marine included. This
            // holds even though CalculateLoadingArmCount later clears the count for an offshore
            // SPM.
            bool isLoadingArmPresent = GetIsLoadingArmPresent(productType);
            // Differential pressure is worked out again now that metering is settled. The value
            // from this call is the one that pumping power uses.
            arlQValTE.Append(CalculatePumpDifferentialPressure(productType, isLoadingArmPresent, valExportPipelineLength, valProductPumpDifferentialPressure));
            // Pumping power needs the differential pressure. Trains need the power and a driver
            // type. Sparing needs trains. Reordering these steps makes each one read stale values.
            arlQValTE.Append(CalculateProductPumpingPower(valExportRate, valProductPumpDifferentialPressure, valTotalPumpPower));
            // On the first pass for a product, the driver type may still be null here, which
            // resets the training. The driver type is set only further down, so a later
            // calculation picks it up.
            arlQValTE.Append(CalculateProductPumpTraining(valTotalPumpPower, valDriverType, valProductTraining));
            arlQValTE.Append(CalculateProductPumpSparing(valProductTraining, valProductSparing));
            // Driver type depends only on total power. From the second pass on, the training above
            // therefore uses the type this line chose on the pass before.
            arlQValTE.Append(CalculateDriverType(valDriverType, valTotalPumpPower));
            // The derating factor is set only for a gas turbine and cleared otherwise, so this
            // step must follow the driver type choice.
            arlQValTE.Append(CalculateDeratingFactor(valDeratingFactor, valDriverType));
            // Derated power divides total power by the factor just written, so it must follow the
            // derating step.
            arlQValTE.Append(CalculateDeratedPower(valDeratedPower, valDriverType, valDeratingFactor, valTotalPumpPower));
            // Turbine model and driver rating come from derated power and sparing, so this step
            // must come after both.
            arlQValTE.Append(CalculateDriverTurbine(valDriverTurbineType, valDriverType, valDriverRating, valDeratedPower, valProductSparing));

            // Limiting power for electrical & gas engines
            CheckPowerPerPump(); //ERROR 7000:60, WARNING 7000:100
            // For turbine drivers the driver weight needs the turbine model chosen on the line
            // above.
            arlQValTE.Append(CalculatePumpDriverWeight(valPumpDriverWeight, valDriverType, valProductSparing, valProductTraining, valTotalPumpPower, valDriverTurbineType));
            // Pump weight and area use the sparing and training set above. For turbines they also
            // add the turbine footprint of the model just chosen.
            arlQValTE.Append(CalculateProductPumpWeightAndArea(valTotalPumpPower, valProductTraining, valProductSparing, valDriverType, valDriverTurbineType, valPumpWeight, valPumpArea));
            // Metering weight, capacity and area are sized on the export rate, or cleared when
            // metering is off.
            arlQValTE.Append(CalculateMeteringCapacityWeightAndArea(valIsMeteringSelected, valExportRate, valMeteringWeight, valMeteringCapacity, valMeteringArea));
            // Total weight adds the three weights just written, so it must come after all of them.
            arlQValTE.Append(CalculateTotalWeight(valPumpWeight, valPumpDriverWeight, valMeteringWeight, valTotalWeight));
            // Loading arms are counted last, from the export rate in m³/d and the transport type.
            arlQValTE.Append(CalculateLoadingArmCount(transportType, valExportRate, valLoadingArmCount));

            // Final check of total pump power
            valTotalPumpPower.Validate();

            return arlQValTE;
        }

        /// <summary>
        /// Reads the product's export method straight from the adapter. Oil, water and the combined
        /// product each have their own method.
        /// </summary>
        private ProductTransportType GetTransportType(ProductType productType)
        {
            ProductTransportType prodTransType;
            switch (productType)
            {
                case ProductType.Oil:
                    prodTransType = _Adapter.ExportMethodOil;
                    break;
                case ProductType.NGL:
                    prodTransType = _Adapter.ExportMethodNGL;
                    break;
                case ProductType.LPG:
                    prodTransType = _Adapter.ExportMethodLPG;
                    break;
                case ProductType.Gasoline:
                    prodTransType = _Adapter.ExportMethodGasoline;
                    break;
                case ProductType.OilAndWater:
                    prodTransType = _Adapter.ExportMethodOilAndWater;
                    break;
                case ProductType.Water:
                    prodTransType = _Adapter.ExportMethodWater;
                    break;
                default:
                    // NoProduct and any other undeclared value throw here.
                    throw new System.ArgumentOutOfRangeException("productType", productType, "Unknown product type");
            }
            return prodTransType;
        }

        /// <summary>
        /// Only Pipeline export counts as having no loading arm.
        /// </summary>
        private bool GetIsLoadingArmPresent(ProductType productType)
        {
            return   GetTransportType(productType) != ProductTransportType.Pipeline;
        }

        /// <summary>
        /// Export rate = import bbl/d ÷ (factor × hours). Example for pipeline: 12 Mbbl/d gives
        /// 12000 / (1 × 24) = 500, which is parsed as bbl/h.
        /// </summary>
        private QValueList CalculateExportRate(double ProductImportRate_Mbbld, ProductTransportType ProductExportMethod, QValue ProductExportRate, QValue ProductExportPipelineFlowrate)
        {
            // A zero or negative import rate clears the export rate instead of computing one.
            if (ProductImportRate_Mbbld > 0)
            {
                // Conversion factors.
                double kgPerM3 = 1.0;
                // These defaults stay in effect only for a transport type that is not listed
                // below.
                double hrsFilledPerYear = 12.0;
                // Example: 12 Mbbl/d becomes 12000 bbl/d.
                double importRate_bbld = ProductImportRate_Mbbld * 1000;
                switch (ProductExportMethod)
                {
                    case ProductTransportType.Road:
                        // Road, rail and marine take both parts of the divisor from the onshore
                        // database by item. Pipeline uses fixed values instead.
                        kgPerM3 = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportPipelineProperties_24100301, QUnitID.Dimensionless_Dimensionless);
                        hrsFilledPerYear = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportRoadProperties_24100601, QUnitID.Time_Hours);
                        break;
                    case ProductTransportType.Rail:
                        kgPerM3 = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportPipelineProperties_24100201, QUnitID.Dimensionless_Dimensionless);
                        hrsFilledPerYear = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportRailProperties_24100501, QUnitID.Time_Hours);
                        break;
                    case ProductTransportType.Marine:
                        kgPerM3 = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportPipelineProperties_24100401, QUnitID.Dimensionless_Dimensionless);
                        hrsFilledPerYear = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportMarineProperties_24100701, QUnitID.Time_Hours);
                        break;
                    case ProductTransportType.Pipeline:
                        kgPerM3 = 1;
                        // With 1 and 24, the result is the daily volume spread evenly over 24
                        // hours.
                        hrsFilledPerYear = 24; // Constant.
                        break;
                }
                // Export rate calc.
                ProductExportRate.Parse(importRate_bbld / (kgPerM3 * hrsFilledPerYear), QUnitID.Liquid_volume_flow_Barrels_per_hour);
            }
            else
            {
                ProductExportRate.ResetToNull();
            }

            // Update liquid flowrate for the pipeline calculation result
            ProductExportPipelineFlowrate.Assign(ProductExportRate);

            // Only the export rate is listed as changed, although the pipeline flow was updated
            // from it as well.
            return new QValueList(ProductExportRate);
        }

        #region Product pipeline

        /// <summary>
        /// Fills in the pipeline inputs from the transport type and sizes the line only when its
        /// length is above zero. Values are always saved back to the engine.
        /// </summary>
        private void CalculatePipeline(ProductType Product, ProductTransportType ExportMethod)
        {
            // The constructor loads the stored per-product pipeline values. The working set
            // therefore starts from the last saved state before the inputs below overwrite length,
            // material, elevations and temperature.
            ProductExportPipeline pipeline = new ProductExportPipeline(this, Product);
            double mooringDistance_km = _Adapter.MooringDistance_km;
            double length_km;
            int material;
            double inletElevation_m = 0.0;
            double outletElevation_m = 0.0;
            switch (ExportMethod)
            {
                case ProductTransportType.Marine:
                    length_km = mooringDistance_km;
                    // Marine export uses the mooring distance as its length. Material 0 is the
                    // first option in the onshore material list.
                    material = 0;
                    break;
                case ProductTransportType.Pipeline:
                    // Pipeline export starts from a database default length and material 0. It
                    // then looks at the product's own adapter pipeline data.
                    length_km = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOpersProductExportPipelineProperties_24101801, QUnitID.Length_Kilometres);
                    material = 0;
                    double pipelineLength_km = 0.0;
                    int pipelineMaterial = 0;
                    switch (Product)
                    {
                        case ProductType.Oil:
                            pipelineLength_km = _Adapter.OilExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.OilExportPipeline_Material;
                            // Elevations are taken in metres from the adapter's per-product
                            // pipeline data.
                            inletElevation_m = _Adapter.OilExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.OilExportPipeline_OutletElevationM;
                            break;
                        case ProductType.NGL:
                            pipelineLength_km = _Adapter.NGLExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.NGLExportPipeline_Material;
                            inletElevation_m = _Adapter.NGLExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.NGLExportPipeline_OutletElevationM;
                            break;
                        case ProductType.LPG:
                            pipelineLength_km = _Adapter.LPGExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.LPGExportPipeline_Material;
                            inletElevation_m = _Adapter.LPGExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.LPGExportPipeline_OutletElevationM;
                            break;
                        case ProductType.Gasoline:
                            pipelineLength_km = _Adapter.GasolineExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.GasolineExportPipeline_Material;
                            inletElevation_m = _Adapter.GasolineExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.GasolineExportPipeline_OutletElevationM;
                            break;
                        case ProductType.OilAndWater:
                            pipelineLength_km = _Adapter.OilAndWaterExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.OilAndWaterExportPipeline_Material;
                            inletElevation_m = _Adapter.OilAndWaterExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.OilAndWaterExportPipeline_OutletElevationM;
                            break;
                        case ProductType.Water:
                            pipelineLength_km = _Adapter.WaterExportPipeline_LengthKm;
                            pipelineMaterial = _Adapter.WaterExportPipeline_Material;
                            inletElevation_m = _Adapter.WaterExportPipeline_InletElevationM;
                            outletElevation_m = _Adapter.WaterExportPipeline_OutletElevationM;
                            break;
                    }
                    // A user-defined pipeline overrides the default length and material.
                    if (pipelineLength_km > 0)
                    {
                        // A positive adapter length replaces both the default length and the
                        // material. The elevations taken above apply whether or not that length is
                        // positive.
                        length_km = pipelineLength_km;
                        material = pipelineMaterial;
                    }
                    break;
                // Road and rail have no export pipeline. A length of 0 skips sizing, and the
                // differential pressure then covers only the loading arm and metering.
                default:
                    length_km = 0.0;
                    material = 0;
                    break;
            }

            // These four inputs are parsed in every case, so road and rail lines are saved back
            // with a length of 0 and material 0.
            pipeline.Length.Parse(length_km, QUnitID.Length_Kilometres);
            pipeline.Material.Parse(material);
            pipeline.InletElevation.Parse(inletElevation_m, QUnitID.Length_Metres);
            pipeline.OutletElevation.Parse(outletElevation_m, QUnitID.Length_Metres);
            // The pipeline temperature is reset to the minimum monthly ambient on every call. This
            // replaces any temperature SetDefaults loaded from the engine.
            double temperature_DegC = _Adapter.MinMonthlyAmbientTemperature_DegC;
            pipeline.Temperature.Parse(temperature_DegC, QUnitID.Temperature_Degrees_Centigrade);

            if (pipeline.Length.ToDouble(QUnitID.Length_Kilometres) > 0)
            {
                // The outlet pressure is the product's delivery pressure, which matches the outlet
                // pressure being fixed in SetDefaults.
                double deliveryPressure_bara = CalculateDeliveryPressure_bara(Product);
                pipeline.PressureOut.Parse(deliveryPressure_bara, QUnitID.Pressure_Bars_absolute);
                // Sizing writes its results into the pipeline's own property set. Nothing reaches
                // the engine until Save below.
                pipeline.Calculate();
            }

            // Runs before Save, so the stored material may be changed by the adapter before the
            // sized results are written back over it.
            _Adapter.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial(Product);
            // Save copies the working values back into the engine's per-product pipeline
            // properties, whether or not sizing ran.
            pipeline.Save();
        }

        #endregion

        #region Product metering

        /// <summary>
        /// Metering is always on, except when product export comes from a pipeline booster. In that
        /// case the flag is null and ToBoolean is relied on to read it as off.
        /// </summary>
        private QValueList CalculateIsMeteringSelected(ProductType productType)
        {
            QValue valIsMeteringSelected = _qvalueManager.IsMeteringSelectedQValue(productType);
            if (_Adapter.IsProductExportFromPipelineBooster)
            {
                valIsMeteringSelected.ResetToNull();
            }
            else
            {
                valIsMeteringSelected.Parse(true);
            }
            // The metering flag heads the list, followed by the differential pressure that depends
            // on it.
            QValueList arlQValTE = new QValueList(valIsMeteringSelected);

            // Ensure IsMeteringSelected changes are handled accordingly.
            QValue valExportPipelineLength = _qvalueManager.ExportPipelineLengthQValue(productType);
            QValue valProductPumpDifferentialPressure = _qvalueManager.PumpDifferentialPressureQValue(productType);
            bool isLoadingArmPresent = GetIsLoadingArmPresent(productType);
            // Differential pressure includes the metering station drop only when metering is on,
            // so it is recalculated as soon as the flag changes.
            arlQValTE.Append(CalculatePumpDifferentialPressure(productType, isLoadingArmPresent, valExportPipelineLength, valProductPumpDifferentialPressure));

            return arlQValTE;
        }
        #endregion

        #region  Product pumping
        /// <summary>
        /// Builds the pump differential pressure in bar from the loading arm drop, the metering
        /// station drop and, for a line of positive length, the sized inlet pressure less the
        /// loading pressure.
        /// </summary>
        private QValueList CalculatePumpDifferentialPressure(ProductType Product, bool LoadingArmPresent, QValue PipelineDistance, QValue ProductPumpDifferentialPressure)
		{
            // A differential pressure set by the user through the adapter replaces the whole
            // calculation below.
            if (!_Adapter.DifferentialPressureSpecified)
            {
                // Pump only required to increase pressure on product exports from surge drums.

                double dblDistance_km = PipelineDistance.ToDouble(QUnitID.Length_Kilometres);

                // If there is no loading arm the pipeline has 0 dp.
                double dblLoadingArm_bara = 0.0;
                if (LoadingArmPresent)
                {
                    // The loading arm pressure drop is a single global database item. It is added
                    // whenever the export method is not pipeline.
                    dblLoadingArm_bara = TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.TabTFOperLoadingArmPressureDrop_616820, QUnitID.Pressure_Bars_absolute);
                }

                // Exemptions from DP required.
                double dblMeteringStation;
                if (_qvalueManager.IsMeteringSelectedQValue(Product).ToBoolean())
                {
                    // A selected meter adds the global metering station drop. A false or cleared
                    // flag adds nothing.
                    dblMeteringStation = TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.TabTFOperMeteringStationDifferentialPressure_616840, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    dblMeteringStation = 0.0;
                }

                // Destination pressure calcs.
                double dblPressureIn_bara = 0.0;
                double dblProductPumpDifferentialPressure_bar = 0.0;
                // Only a positive length builds and sizes a fresh pipeline. That pipeline loads
                // the values saved by CalculatePipeline, sizes, and saves again, so the inlet
                // pressure it reads is current.
                if (dblDistance_km > 0)
                {
                    ProductExportPipeline pipeline = new ProductExportPipeline(this, Product);
                    pipeline.Calculate();
                    pipeline.Save(); // pipeline calc updates QValues
                    // Example: an arm drop of 1 bar, a metering drop of 2 bar, a sized inlet of 30
                    // bara and a loading pressure of 10 bara give 1 + 2 + 30 − 10 = 23 bar.
                    dblPressureIn_bara = pipeline.PressureIn.ToDouble(QUnitID.Pressure_Bars_absolute);
                    // Feed = execution + pipeline - fixed delivery pressure (may be -ve).
                    dblProductPumpDifferentialPressure_bar = dblLoadingArm_bara + dblMeteringStation + dblPressureIn_bara - CalculateLoadingPressure_bar(Product);
                }
                else
                {
                    // Without a pipeline, the pump only has to overcome the arm and metering
                    // drops. Example: 1 + 2 = 3 bar.
                    dblProductPumpDifferentialPressure_bar = dblLoadingArm_bara + dblMeteringStation;
                }

                // Stored as a pressure change in bar, which CalculateProductPumpingPower reads
                // back in the same unit.
                ProductPumpDifferentialPressure.Parse(dblProductPumpDifferentialPressure_bar, QUnitID.Pressure_change_bar);
            }
            else
            {
                // The adapter's figure is used as given, with no loading arm, metering or pipeline
                // terms.
                ProductPumpDifferentialPressure.Parse(_Adapter.DifferentialPressure_bar, QUnitID.Pressure_change_bar);
            }
            return new QValueList(ProductPumpDifferentialPressure);
        }

        /// <summary>
        /// NGL and LPG share one onshore export pressure. Oil, oil-and-water and water share the
        /// global oil delivery pressure. Gasoline has its own value.
        /// </summary>
        private double CalculateDeliveryPressure_bara(ProductType Product)
        {
            double pressure;
            switch (Product)
            {
                case ProductType.NGL:
                case ProductType.LPG:
                    pressure = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnTFOpersProductExportPressures_20102101, QUnitID.Pressure_Bars_absolute);
                    break;
                case ProductType.Oil:
                case ProductType.OilAndWater:
                case ProductType.Water:
                    pressure = TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.TabTFOperOilExportDeliveryPressure_616880, QUnitID.Pressure_Bars_absolute);
                    break;
                case ProductType.Gasoline:
                    pressure = TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.TabTFOperGasolineExportDeliveryPressure_616910, QUnitID.Pressure_Bars_absolute);
                    break;
                default:
                    // A product outside the listed six falls back to the default onshore export
                    // pressure item.
                    pressure = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnTFOpersProductExportPressures_20102001, QUnitID.Pressure_Bars_absolute);
                    break;
            }
            return pressure;
        }

        /// <summary>
        /// Only NGL and LPG use the higher export pressure item. All other products use the default
        /// item.
        /// </summary>
        private double CalculateLoadingPressure_bar(ProductType Product)
        {
            double pressure;
            switch (Product)
            {
                case ProductType.NGL:
                case ProductType.LPG:
                    // For NGL and LPG this is the same item CalculateDeliveryPressure_bara uses.
                    // The subtracted pressure therefore equals the outlet pressure fixed for
                    // sizing.
                    pressure = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnTFOpersProductExportPressures_20102101, QUnitID.Pressure_Bars_absolute);
                    break;
                default:
                    pressure = TechnicalOnshoreDatabase.GetItem(DataAccess.DataItem.OnTFOpersProductExportPressures_20102001, QUnitID.Pressure_Bars_absolute);
                    break;
            }
            return pressure;
        }

        /// <summary>
        /// Power (kW) = Q (m³/h) × ΔP (bar) / (36 × η). Example: 360 m³/h at 10 bar with η = 0.75
        /// gives 3600 / 27 ≈ 133.3 kW. A negative ΔP gives a negative power.
        /// </summary>
        private QValueList CalculateProductPumpingPower(QValue ExportRate, QValue ProductPumpDifferentialPressure, QValue PumpingPower)
        {
            // Duty variables.
            double dblExportRate_m3PerHr = ExportRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
            // Pump efficiency is one global value shared by every product.
            double dblPumpEfficiency = TechnicalGlobalDatabase.GetItem(DataAccess.DataItem.TabTFOperPumpEfficiency_616850, QUnitID.Dimensionless_Dimensionless);
            double dblPressureChange_bar = ProductPumpDifferentialPressure.ToDouble(QUnitID.Pressure_change_bar);
            // Duty calc.
            double dblTotalPumpingPower_kW = dblExportRate_m3PerHr * dblPressureChange_bar / (36 * dblPumpEfficiency);
            PumpingPower.Parse(dblTotalPumpingPower_kW, QUnitID.Mechanical_power_Kilowatts);
            return new QValueList(PumpingPower);
        }

        private QValueList CalculateProductPumpTraining(QValue ProductTotalPumpPower, QValue qvalDriverType, QValue ProductTraining)
        {
            // A null driver type means there is no basis for a train size yet, so training is
            // cleared and sparing later reads it as 0.
            if (qvalDriverType.IsNull)
            {
                ProductTraining.ResetToNull();
            }
            else
            {
                // Duty is the total pump power in MW, not a per-train figure. Example: 6000 kW
                // becomes 6 MW.
                double duty_MW = ProductTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
                double utilisation_MW;
                DriverType driverType = (DriverType)qvalDriverType.ToInt();
                switch (driverType)
                {
                    case DriverType.GasEngine: // fall-thru
                    case DriverType.Electric:
                        // Electric motors and gas engines are sized at 5 MW per train and gas
                        // turbines at 25 MW.
                        utilisation_MW = 5.0;
                        break;
                    case DriverType.GasTurbine:
                        utilisation_MW = 25.0;
                        break;
                    default:
                        // A value outside the three driver types throws here. A null type never
                        // gets this far.
                        throw new System.ArgumentOutOfRangeException("DriverType", qvalDriverType, "Unknown driver type in oil export");
                }
                // Adding just under 1 before rounding up yields one train more than duty ÷
                // utilisation alone would. Example: 6 MW electric gives 1.2 + 0.999… → 3 trains,
                // and 0 MW still gives 1.
                int training = Maths.RoundUp(duty_MW / utilisation_MW + .9999999999999); // sub-exact for far harder rounding
                ProductTraining.Parse(training);
            }
            return new QValueList(ProductTraining);
        }

        private QValueList CalculateProductPumpSparing(QValue ProductTraining, QValue ProductSparing)
        {
            // With 0 trains, max(0 − 1, 1) = 1, so sparing is 100 %.
            int dblProductTraining = ProductTraining.ToInt();
            // Sparing = 100 / max(trains − 1, 1), rounded up. Examples: 1 or 2 trains give 100 %,
            // 3 give 50 %, 4 give 34 %.
            ProductSparing.Parse(Maths.RoundUp(100.0 / (System.Math.Max(dblProductTraining - 1, 1))));
            return new QValueList(ProductSparing);
        }

        /// <summary>
        /// Weight = trains × table weight for (total power × sparing %). Area = trains × (table
        /// area for that power, plus one turbine footprint when turbine driven).
        /// </summary>
        private QValueList CalculateProductPumpWeightAndArea(QValue ProductTotalPumpPower, QValue ProductNumTrains, QValue ProductSparing, QValue ProductDriverType, QValue ProductTurbineType, QValue ProductTotalPumpWeight, QValue ProductTotalPumpArea)
        {
            // Duty variables.
            double dblNoStandbyPower_MW = ProductTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
            // Example: 6 MW total with 50 % sparing is looked up as 3 MW. With 3 trains, the
            // weight is three times the table weight at 3 MW.
            double dblProductSparing = ProductSparing.ToDouble();
            int dblProductTraining = ProductNumTrains.ToInt();
            double dblStandbyPower_MW = dblNoStandbyPower_MW * dblProductSparing / 100.0;
            // This is the electric pump power-weight table, and it is used whatever the driver
            // type.
            double dblNoStandbyWeight_kg = dblProductTraining * TechnicalGlobalDatabase.GetItemFromTable(DataAccess.DataItem.TabTFOperElectricPumpPowerAndWeight_2230, dblStandbyPower_MW, DataAccess.tblPumpPowerWeight.Power_2235, QUnitID.Mechanical_power_Megawatts, DataAccess.tblPumpPowerWeight.Weight_2237, QUnitID.Mass_Kilograms);

            // Duty calc.
            ProductTotalPumpWeight.Parse(dblNoStandbyWeight_kg, QUnitID.Mass_Kilograms);

            // The area comes from a different pump table, looked up at the same standby power.
            double dblNoStandbyArea = TechnicalGlobalDatabase.GetItemFromTable(DataAccess.DataItem.TabTFOperPumpData_601010, dblStandbyPower_MW, DataAccess.TabTFPumpPowerMotor.Power_601011, QUnitID.Mechanical_power_Megawatts, DataAccess.TabTFPumpPowerMotor.Area_601013, QUnitID.Area_Square_metre);

            if (ProductDriverType.ToInt() == (int)DriverType.GasTurbine)
            {
                // Add on the driver for the turbines.
                int tbl1Row = ProductTurbineType.ToInt();
                // The turbine area is taken for the model stored in the turbine type QValue. It is
                // added per train, before the multiplication by the train count.
                double driverArea = Turbine.GetTurbineArea(tbl1Row, QUnitID.Area_Square_metre);
                dblNoStandbyArea = dblNoStandbyArea + driverArea;
            }

            ProductTotalPumpArea.Parse(dblNoStandbyArea * dblProductTraining, QUnitID.Area_Square_metre);

            QValueList arlQVal = new QValueList(ProductTotalPumpWeight);
            arlQVal.Append(ProductTotalPumpArea);
            return arlQVal;
        }

        private QValueList CalculateMeteringCapacityWeightAndArea(QValue IsMeteringSelected, QValue ProductExportRate, QValue ProductMeteringWeight, QValue ProductMeteringCapacity, QValue ProductMeteringArea)
        {
            // Off or cleared metering clears all three results, so reports that read them see no
            // metering for this product.
            if (!IsMeteringSelected.ToBoolean())
            {
                ProductMeteringWeight.ResetToNull();
                ProductMeteringCapacity.ResetToNull();
                ProductMeteringArea.ResetToNull();
            }
            else
            {
                // The capacity is parsed and read back so that the table lookups use the value as
                // the stored QValue holds it.
                double dblMeteringCapacity = ProductExportRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                ProductMeteringCapacity.Parse(dblMeteringCapacity, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                dblMeteringCapacity = ProductMeteringCapacity.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                // metering
                double dblMeteringWeight_kg = TechnicalGlobalDatabase.GetItemFromTable(DataAccess.DataItem.TabTFOperProductExportMeteringWeight_601040, dblMeteringCapacity, DataAccess.TabTFMetering.Capacity_601041, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, DataAccess.TabTFMetering.Weight_601042, QUnitID.Mass_Kilograms);
                ProductMeteringWeight.Parse(dblMeteringWeight_kg, QUnitID.Mass_Kilograms);
                double dblMeteringArea_m2 = TechnicalGlobalDatabase.GetItemFromTable(DataAccess.DataItem.TabTFOperProductExportMeteringWeight_601040, dblMeteringCapacity, DataAccess.TabTFMetering.Capacity_601041, QUnitID.Liquid_volume_flow_Cubic_metres_per_day, DataAccess.TabTFMetering.Area_601043, QUnitID.Area_Square_metre);
                ProductMeteringArea.Parse(dblMeteringArea_m2, QUnitID.Area_Square_metre);
            }
            return new QValueList(new QValue[] { ProductMeteringWeight, ProductMeteringCapacity, ProductMeteringArea });
        }

        private QValueList CalculateTotalWeight(QValue ProductPumpWeight, QValue ProductPumpDriverWeight, QValue ProductMeteringWeight, QValue ProductTotalWeight)
        {
            // Starts from 0 kg so that the sum of the three weights is kept in kg. Null parts are
            // left to the QValue += handling.
            ProductTotalWeight.Parse(0.0, QUnitID.Mass_Kilograms);
            ProductTotalWeight += ProductPumpWeight;
            ProductTotalWeight += ProductMeteringWeight;
            ProductTotalWeight += ProductPumpDriverWeight;
            return new QValueList(ProductTotalWeight);
        }
        #endregion

        #region Product loading
        private QValueList CalculateLoadingArmCount(ProductTransportType ExportMethod, QValue ExportRate, QValue ProductLoadingArmCount)
        {
            // Pipeline export and marine export to an offshore SPM have no loading arms, so the
            // count is cleared.
            if (ExportMethod == ProductTransportType.Marine && _Adapter.MarineMooring == MarineTransportMooringType.OffshoreSPM || ExportMethod == ProductTransportType.Pipeline)
            {
                ProductLoadingArmCount.ResetToNull(); return new QValueList(ProductLoadingArmCount);
            }
            else
            {
                // Calc and save nos of loading arms
                DataAccess.DataItem prodLoadingCapacity;
                switch (ExportMethod)
                {
                    // row for each export transport type
                    case ProductTransportType.Rail:
                        prodLoadingCapacity = DataAccess.DataItem.TabTFOperProductLoadingCapacityPerArm_617010;
                        break;
                    case ProductTransportType.Marine:
                        prodLoadingCapacity = DataAccess.DataItem.TabTFOperProductLoadingCapacityPerArm_617030;
                        break;
                    // Road gets here and uses this capacity. Pipeline is already excluded above
                    // and never reaches it.
                    default:// road,pipeline
                        prodLoadingCapacity = DataAccess.DataItem.TabTFOperProductLoadingCapacityPerArm_616990;
                        break;
                }
                // The per-arm capacity is a single database value per transport type. It is read
                // in m³/d to match the unit the export rate is read in below.
                double capacityPerArm_m3PerDay = TechnicalGlobalDatabase.GetItem(prodLoadingCapacity, QUnitID.Liquid_volume_flow_Cubic_metres_per_day); //row lookup

                // Arms = rate ÷ capacity per arm, rounded up. Example: 2500 m³/d at 1000 m³/d per
                // arm gives 3 arms.
                int nosLoadingArms = Maths.RoundUp(ExportRate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) / capacityPerArm_m3PerDay);
                ProductLoadingArmCount.Parse(nosLoadingArms); return new QValueList(ProductLoadingArmCount);
            }
        }

        /// <summary>
        /// Weight = per-arm weight in the requested unit × number of arms. Pipeline has no entry
        /// and throws.
        /// </summary>
        public double TotalLoadingArmWeight(ProductTransportType prodTransType, double numberOfLoadingArms, QUnitID unit)
        {
            // Example: 3 road arms at a per-arm weight of 2000 kg give 6000 kg. EquipmentList
            // calls this with Road and the road arm count in kg.
            return TechnicalOnshoreDatabase.GetItem(_LoadingArmDataItems[prodTransType], unit) * numberOfLoadingArms;
        }

        #endregion

        #region Product mechanical drive details

        private QValueList CalculateDriverType(QValue ProductDriverType, QValue ProductTotalPumpPower)
        {
            double totalPumpPower_MW = ProductTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
            // Over 4 MW of total power the driver is a gas turbine, otherwise electric. Example:
            // 4.0 MW gives electric and 4.1 MW gives gas turbine. Gas engine is never selected
            // here.
            double maxDrivePowerForASingleElectricalMotor_MW = 4.0;
            if (totalPumpPower_MW > maxDrivePowerForASingleElectricalMotor_MW)
            {
                ProductDriverType.Parse((int)DriverType.GasTurbine);
            }
            else
            {
                ProductDriverType.Parse((int)DriverType.Electric);
            }
            return new QValueList(ProductDriverType);
        }

        private QValueList CalculateDeratingFactor(QValue ProductDeratingFactor, QValue ProductDriverType)
        {
            // Derating uses the maximum ambient air temperature. CalculatePipeline uses the
            // minimum monthly ambient instead.
            double dblAmbientTemperature = _Adapter.MaxAmbientAirTemperature_DegC;
            double dblElevation = _Adapter.Elevation_m;
            QValue valDeratingBasedOn = _qPropTE[PropertyName.DeratingBasedOn];
            QValue valElevation = _qPropTE[PropertyName.Elevation];
            // Ambient temperature and elevation are always written, even when no turbine uses
            // them, so the displayed derating basis stays current.
            valDeratingBasedOn.Parse(dblAmbientTemperature, QUnitID.Temperature_Degrees_Centigrade);
            valElevation.Parse(dblElevation, QUnitID.Length_Metres);
            //*** ASSUMES FOAM INLET***, which is all code supports at time of writing. 17-Aug-2010
            if (ProductDriverType.ToInt() == (int)DriverType.GasTurbine)
            {
                // The factor comes from the shared turbine derating routine for this temperature
                // and elevation.
                double dblDeratingFactor = Core.Technical.TurbineDerating.Calculate(dblAmbientTemperature, dblElevation);
                ProductDeratingFactor.Parse(dblDeratingFactor);
            }
            else
            {
                ProductDeratingFactor.ResetToNull();
            }
            // The two shared QValues are reported as changed along with the product's factor,
            // because they were rewritten above.
            return new QValueList(new QValue[]
            {
            ProductDeratingFactor,
            valDeratingBasedOn,
            valElevation
            });
        }

        private QValueList CalculateDeratedPower(QValue ProductDeratedPower, QValue ProductDriverType, QValue ProductDeratingFactor, QValue ProductTotalPumpPower)
        {
            if (ProductDriverType.ToInt() == (int)DriverType.GasTurbine)
            {
                double dblDeratingFactor = ProductDeratingFactor.ToDouble();
                double dblTotalPumpPower_MW = ProductTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
                // Derated power = pump power ÷ derating factor. Example: 10 MW at a factor of 0.8
                // needs 12.5 MW of turbine rating.
                double dblDeratedPower = dblTotalPumpPower_MW / dblDeratingFactor;
                // Stored in MW. CalculateDriverTurbine reads it back in the same unit.
                ProductDeratedPower.Parse(dblDeratedPower, QUnitID.Mechanical_power_Megawatts);
            }
            else // not gas driven
            {
                ProductDeratedPower.ResetToNull();
            }
            return new QValueList(ProductDeratedPower);
        }

        private QValueList CalculateDriverTurbine(QValue ProductDriverTurbineType, QValue ProductDriverType, QValue ProductDriverRating, QValue ProductDeratedPower, QValue ProductSparing)
        {
            if (ProductDriverType.ToInt() == (int)DriverType.GasTurbine)
            {
                // Despite the name, this is the total derated power read back in MW.
                double drivePowerPerTrain_MW = ProductDeratedPower.ToDouble(QUnitID.Mechanical_power_Megawatts);
                double sparing = ProductSparing.ToDouble();
                // The turbine model is chosen for the derated power times the sparing fraction.
                // Example: 12.5 MW at 50 % gives 6.25 MW per turbine.
                double maxTurbineRatingForASingleTurbine_MW = drivePowerPerTrain_MW * sparing / 100;
                // Run TA sizing function
                int mechanicalDriveTurbineModel = Turbine.SelectModel(maxTurbineRatingForASingleTurbine_MW, QUnitID.Mechanical_power_Megawatts);
                ProductDriverTurbineType.Parse(mechanicalDriveTurbineModel);
                // Reads the model back after parsing, so the rating is taken for the value the
                // QValue actually accepted.
                mechanicalDriveTurbineModel = ProductDriverTurbineType.ToInt();
                // The turbine's rated power is looked up for that model.
                double turbineRating = Turbine.GetPower(mechanicalDriveTurbineModel, QUnitID.Mechanical_power_Megawatts);
                // This rating is one of the two QValues the derated power validator was given in
                // InitCustomQValueValidators, so it feeds that check.
                ProductDriverRating.Parse(turbineRating, QUnitID.Mechanical_power_Megawatts);
            }
            else
            {
                // Non-turbine drivers leave neither a model nor a rating behind for the weight,
                // area and cost steps to read.
                ProductDriverTurbineType.ResetToNull();
                ProductDriverRating.ResetToNull();
            }
            return new QValueList(new QValue[]
            {
                ProductDriverTurbineType,
                ProductDriverRating
            });
        }

        /// <summary>
        /// qvalPumpDriverWeight : function call down a single column for each pump train and product
        /// </summary>
        private QValueList CalculatePumpDriverWeight(QValue ProductPumpDriverWeight, QValue ProductDriverType, QValue ProductSparing, QValue ProductTraining, QValue ProductTotalPumpPower, QValue ProductDriverTurbineType)
        {
            // The name says per train, but this is the total pump power in MW.
            double dblPowerPerTrain_MW = ProductTotalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
            double dblProductSparing = ProductSparing.ToDouble();
            double dblProductTraining = ProductTraining.ToDouble();
            double standby_MW;
            double dblTotalPumpPower_kg;

            DriverType productDriverType = (DriverType)ProductDriverType.ToInt();
            switch (productDriverType)
            {
                // Example: 2 MW at 100 % sparing is looked up at 2 × (1 − 0.001) = 1.998 MW.
                case DriverType.GasEngine:
                    // For gas engines, 0.001 of the sparing fraction is subtracted so a duty that
                    // lands exactly on a table power picks that row rather than the next one up.
                    standby_MW = dblPowerPerTrain_MW * ((dblProductSparing / 100) - .001); // subtract for sub-interval becuase gas engines rated exactly onto maximum duty size
                    dblTotalPumpPower_kg = CostOnshoreDatabase.GetItemFromTable(DataAccess.DataItem.OnQsOfWeightOfGasEngines_9605261, standby_MW, DataAccess.tblOnGasEngines.Power_9605561, QUnitID.Mechanical_power_Megawatts, DataAccess.tblOnGasEngines.Weight_9605661, QUnitID.Mass_Kilograms);
                    break;
                case DriverType.Electric:
                    standby_MW = dblPowerPerTrain_MW * (dblProductSparing / 100);
                    // Electric drivers look up weight at the full standby power, without the
                    // offset used for gas engines.
                    dblTotalPumpPower_kg = TechnicalGlobalDatabase.GetItemFromTable(DataAccess.DataItem.TabTFOperPumpDriverEstimates_2260, standby_MW, DataAccess.tblPumpElectricDriverPowerWeight.Power_2265, QUnitID.Mechanical_power_Megawatts, DataAccess.tblPumpElectricDriverPowerWeight.Weight_2267, QUnitID.Mass_Kilograms);
                    break;
                case DriverType.GasTurbine:
                    int tbl1Row = ProductDriverTurbineType.ToInt();
                    // A turbine's weight depends only on its model, not on power, and comes from
                    // the turbine data.
                    dblTotalPumpPower_kg = Turbine.GetTurbineWeight(tbl1Row, QUnitID.Mass_Kilograms);
                    break;
                default:
                    throw new System.ApplicationException("Unknown driver type");
            }

            // assume n drivers, 2 pumps per drive (1 spare)
            dblTotalPumpPower_kg *= dblProductTraining;

            // Example: an electric table weight of 8000 kg with 3 trains gives 24000 kg.
            ProductPumpDriverWeight.Parse(dblTotalPumpPower_kg, QUnitID.Mass_Kilograms);
            return new QValueList(ProductPumpDriverWeight);
        }

        // 7000:60, 7000:100 checks pre Nov 2006
        private void CheckPowerPerPump()
        {
            // Validates power for every product, including ones that were reset to null, and
            // derated power only where a turbine is the driver.
            foreach (ProductType productType in System.Enum.GetValues(typeof(ProductType)))
            {
                QValue valTotalPumpPower = _qvalueManager.TotalPumpPowerQValue(productType);
                QValue valDeratedPower = _qvalueManager.DeratedPowerQValue(productType);
                QValue valDriverType = _qvalueManager.DriverTypeQValue(productType);
                valTotalPumpPower.Validate();
                if (valDriverType.ToInt() == (int)DriverType.GasTurbine)
                {
                    valDeratedPower.Validate();
                }
            }
        }
        #endregion

        #endregion

        #region ####### PUBLIC INTERFACE #########################################################################

        #region User interface

        /// <summary>
        /// Exposes the live manager, which is replaced whenever the Properties setter runs.
        /// </summary>
        public ProductExportQValueManager QValueManager
        {
            get
            {
                return _qvalueManager;
            }
        }

        /// <summary>
        /// Export methods are read from the adapter on every access. The combined oil-and-water
        /// method has no property of its own here.
        /// </summary>
        public ProductTransportType OilExportMethod
        {
            get { return _Adapter.ExportMethodOil; }
        }

        public ProductTransportType WaterExportMethod
        {
            get { return _Adapter.ExportMethodWater; }
        }

        public ProductTransportType NGLExportMethod
        {
            get { return _Adapter.ExportMethodNGL; }
        }

        public ProductTransportType LPGExportMethod
        {
            get { return _Adapter.ExportMethodLPG; }
        }

        public ProductTransportType GasolineExportMethod
        {
            get { return _Adapter.ExportMethodGasoline; }
        }

        /// <summary>
        /// Presence of oil, NGL, LPG and gasoline follows the import rate. Water and oil-and-water
        /// follow adapter flags instead.
        /// </summary>
        public bool OilPresent
        {
            get
            {
                return _Adapter.ImportRateOil_Mbbld > 0;
            }
        }

		/// <summary>
		/// Determines if water is the main import fluid (ie. there is no oil import).
		/// </summary>
		public bool WaterPresent
		{
			get
			{
                return _Adapter.WaterOnly;
			}
		}

        /// <summary>
        /// Determines if water is the  import fluid as well as oil (ie. there is oil import).
        /// </summary>
        public bool OilAndWaterPresent
        {
            get
            {
                return _Adapter.OilAndWater;
            }
        }

        public bool NGLPresent
        {
            get
            {
                return _Adapter.ImportRateNGL_Mbbld > 0;
            }

        }

        public bool LPGPresent
        {
            get
            {
                return _Adapter.ImportRateLPG_Mbbld > 0;
            }
        }

        public bool GasolinePresent
        {
            get
            {
                return _Adapter.ImportRateGasoline_Mbbld > 0;
            }
        }

        /// <summary>
        /// These counts cover oil, NGL, LPG and gasoline only, as LoadingArmCount sums them.
        /// </summary>
        public int LoadingArmCount_Road
        {
            get { return LoadingArmCount(ProductTransportType.Road); }
        }

        public int LoadingArmCount_Rail
        {
            get { return LoadingArmCount(ProductTransportType.Rail); }
        }

        public int LoadingArmCount_Marine
        {
            get { return LoadingArmCount(ProductTransportType.Marine); }
        }

        /// <summary>
        /// Summed in Mbbl/d over the same four products.
        /// </summary>
        public double ExportRateRoad_Mbbld
        {
            get { return GetExportRateForExportMethod(ProductTransportType.Road); }
        }

        public double ExportRateRail_Mbbld
        {
            get { return GetExportRateForExportMethod(ProductTransportType.Rail); }
        }

        public double ExportRateMarine_Mbbld
        {
            get { return GetExportRateForExportMethod(ProductTransportType.Marine); }
        }

        /// <summary>
        /// Read as a dimensionless database value. No arm count is applied here.
        /// </summary>
        public double LoadingArmCost_Road()
        {
            return CostOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOperCapitalCostItem_6502221, QUnitID.Dimensionless_Dimensionless);
        }

        public double LoadingArmCost_Rail()
        {
            return CostOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOperCapitalCostItem_6502231, QUnitID.Dimensionless_Dimensionless);
        }

        public double LoadingArmCost_Marine()
        {
            return CostOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOperCapitalCostItem_6502241, QUnitID.Dimensionless_Dimensionless);
        }

        public bool IsProductPresent(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.Oil:
                    // Oil counts as present only when its import rate is positive. In an
                    // oil-and-water case this still returns true, although oil's own values have
                    // been reset.
                    return OilPresent; //break not required
                case ProductType.NGL:
                    return NGLPresent;
                case ProductType.LPG:
                    return LPGPresent;
                case ProductType.Gasoline:
                    return GasolinePresent;
                case ProductType.OilAndWater:
                    return OilAndWaterPresent;
                case ProductType.Water:
                    return WaterPresent;
                default:
                    // NoProduct and any undeclared value count as absent.
                    return false;
            }
        }

        public bool IsOilPipelineExport
        {
            get
            {
                // When product export comes from a pipeline booster, none of the products is a
                // pipeline export. Otherwise marine counts as a pipeline export as well as
                // pipeline.
                if (_Adapter.IsProductExportFromPipelineBooster)
                {
                    return false;
                }
                if (OilExportMethod == ProductTransportType.Pipeline || OilExportMethod == ProductTransportType.Marine)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsWaterPipelineExport
        {
            get
            {
                if (_Adapter.IsProductExportFromPipelineBooster)
                {
                    return false;
                }
                if (WaterExportMethod == ProductTransportType.Pipeline || WaterExportMethod == ProductTransportType.Marine)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// LPG, NGL and gasoline below apply the same booster and pipeline-or-marine test to their
        /// own export methods. Oil-and-water has no such property.
        /// </summary>
        public bool IsLPGPipelineExport
        {
            get
            {
                if (_Adapter.IsProductExportFromPipelineBooster)
                {
                    return false;
                }
                if (LPGExportMethod == ProductTransportType.Pipeline || LPGExportMethod == ProductTransportType.Marine)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsNGLPipelineExport
        {
            get
            {
                if (_Adapter.IsProductExportFromPipelineBooster)
                {
                    return false;
                }
                if (NGLExportMethod == ProductTransportType.Pipeline || NGLExportMethod == ProductTransportType.Marine)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsGasolinePipelineExport
        {
            get
            {
                if (_Adapter.IsProductExportFromPipelineBooster)
                {
                    return false;
                }
                if (GasolineExportMethod == ProductTransportType.Pipeline || GasolineExportMethod == ProductTransportType.Marine)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        #endregion

        #region IQTechnicalEngine

        /// <summary>
        /// Every product is recalculated, not only those whose inputs changed.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        QProperties IQTechnicalEngine.Properties
        {
            // Replacing the property set also replaces the manager. Validators attached earlier
            // stay on the old QValues.
            get { return _qPropTE; }
            set
            {
                // The new set becomes _qPropTE before the manager is rebuilt over it, so later
                // lookups read the new values.
                _qPropTE = value;
                _qvalueManager = new ProductExportQValueManager(_qPropTE);
            }
        }

        /// <summary>
        /// Only the product that owns the changed QValue is recalculated. Shared properties such as
        /// "Elevation" map to NoProduct and yield an empty list.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The manager decides which product owns the QValue. That product's whole chain then
            // runs again from its import rate.
            ProductType productType = _qvalueManager.GetProductType(ValueToRecalculate);
            return CalculateProductExport(productType);
        }

        #endregion

        #region IProductExport

        /// <summary>
        /// Returns a new dictionary on each call, keyed by DriverType in the order gas engine,
        /// electric, gas turbine.
        /// </summary>
        public static System.Collections.Specialized.ListDictionary UIDriverTypes()
        {
            System.Collections.Specialized.ListDictionary driverTypes = new System.Collections.Specialized.ListDictionary();
            driverTypes.Add(DriverType.GasEngine, DriverType_GasEngine);
            driverTypes.Add(DriverType.Electric, DriverType_Electric);
            driverTypes.Add(DriverType.GasTurbine, DriverType_GasTurbine);
            return driverTypes;
        }

        public double GetLoadingArmAreaM2(ProductTransportType prodTransType)
        {
            // Returns the area for the transport type, not multiplied by any arm count.
            return _LoadingArmAreaM2[prodTransType];
        }

        /// <summary>
        /// Get data needed to produce an equipment list
        /// </summary>
        public EquipmentSystem GetEquipment()
        {
            // The list is built from the property set on each call, so it reflects the last
            // calculation.
            return EquipmentList.GenerateSystem(this);
        }

        #region Pumping

        /// <summary>
        /// The pumping, metering, unit rate, area and electrical members below are explicit
        /// interface implementations. They can be reached only through an IProductExport reference,
        /// and each one delegates to one private helper.
        /// </summary>
        double IProductExport.OilPumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.Oil, qUnitId);
        }

        double IProductExport.OilAndWaterPumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.OilAndWater, qUnitId);
        }

        double IProductExport.LpgPumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.LPG, qUnitId);
        }

        double IProductExport.NglPumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.NGL, qUnitId);
        }

        double IProductExport.GasolinePumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.Gasoline, qUnitId);
        }

        double IProductExport.WaterPumpingWeight(QUnitID qUnitId)
        {
            return GetProductPumpingWeight(ProductType.Water, qUnitId);
        }

        /// <summary>
        /// Pump plus driver weight in the requested unit. For a product that was reset, this relies
        /// on null QValues converting to 0.
        /// </summary>
        private double GetProductPumpingWeight(ProductType productType, QUnitID qUnitId)
        {
            // Both weights are converted to the caller's unit before they are added, so the sum is
            // in that unit.
            QValue pumpWeight = _qvalueManager.PumpWeightQValue(productType);
            QValue pumpDriverWeight = _qvalueManager.PumpDriverWeightQValue(productType);
            double weight = pumpWeight.ToDouble(qUnitId);
            double weightDriver = pumpDriverWeight.ToDouble(qUnitId);
            return weight + weightDriver;
        }
        #endregion

        #region Metering

        double IProductExport.OilMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.Oil, qUnitId);
        }

        double IProductExport.OilAndWaterMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.OilAndWater, qUnitId);
        }

        double IProductExport.LpgMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.LPG, qUnitId);
        }

        double IProductExport.NglMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.NGL, qUnitId);
        }

        double IProductExport.GasolineMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.Gasoline, qUnitId);
        }

        double IProductExport.WaterMeteringWeight(QUnitID qUnitId)
        {
            return GetProductMeteringWeight(ProductType.Water, qUnitId);
        }

        private double GetProductMeteringWeight(ProductType productType, QUnitID qUnitId)
        {
            return _qvalueManager.MeteringWeightQValue(productType).ToDouble(qUnitId);
        }
        #endregion

        #region Unit rates

        double IProductExport.OilUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.Oil, qUnitId);
        }

        double IProductExport.OilAndWaterUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.OilAndWater, qUnitId);
        }

        double IProductExport.LpgUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.LPG, qUnitId);
        }

        double IProductExport.NglUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.NGL, qUnitId);
        }

        double IProductExport.GasolineUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.Gasoline, qUnitId);
        }

        double IProductExport.WaterUnitRate(QUnitID qUnitId)
        {
            return GetProductUnitRate(ProductType.Water, qUnitId);
        }

        /// <summary>
        /// Example: a pump of 10000 kg plus a driver of 5000 kg at a total cost of 300000 gives 20
        /// per kg. Asked in tonnes, the weight is 15 and the rate 20000 per tonne, because the
        /// costs do not depend on qUnitId.
        /// </summary>
        private double GetProductUnitRate(ProductType productType, QUnitID qUnitId)
        {
            // weight = pump + driver
            QValue valPumpWeight = _qvalueManager.PumpWeightQValue(productType);
            QValue valProductPumpDriverWeight = _qvalueManager.PumpDriverWeightQValue(productType);
            double weight = valPumpWeight.ToDouble(qUnitId);
            double weightDriver = valProductPumpDriverWeight.ToDouble(qUnitId);
            double weight_TOT = weight + weightDriver;

            // unit rate = cost / weight
            DriverType driverType = (DriverType)_qvalueManager.DriverTypeQValue(productType).ToInt();
            double cost_TOT;
            switch (driverType)
            {
                // Driver type 0 is the value of a null QValue read as an integer and gives zero
                // cost. Any other value not listed throws.
                case 0:
                    cost_TOT = 0.0;
                    break;

                case DriverType.Electric: // fall-thru
                case DriverType.GasEngine: // fall-thru
                case DriverType.GasTurbine:
                    // All three driver types share one path, the pump cost plus the
                    // driver-specific cost.
                    cost_TOT = GetPumpAndDriverTotalCost(productType, driverType);
                    break;

                default:
                    throw new System.ArgumentOutOfRangeException("driverType", driverType, "Unknown driver type calculating product export unit rate");
            }

            double unitRate;
            // A zero total weight gives a unit rate of 0 instead of dividing by zero.
            if (weight_TOT != 0.0)
            {
                unitRate = cost_TOT / weight_TOT;
            }
            else
            {
                unitRate = 0.0;
            }
            return unitRate;
        }

        private double GetPumpAndDriverTotalCost(ProductType productType, DriverType driverType)
        {
            double driverCost;
            switch (driverType)
            {
                case DriverType.Electric:
                    driverCost = GetElectricDriverCost(productType);
                    break;
                case DriverType.GasEngine:
                    driverCost = GetGasEngineDriverCost(productType);
                    break;
                case DriverType.GasTurbine:
                    driverCost = GetTurbineDriverCost(productType);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("driverType", driverType, string.Format("Cannot calculate driver cost for Product type {0}", productType));
            }
            // Example: a pump cost of 200000 and a driver cost of 100000 give 300000.
            return GetPumpCost(productType) + driverCost;
        }

        private double GetTurbineDriverCost(ProductType productType)
        {
            double pumpDriverWeight_kg = _qvalueManager.PumpDriverWeightQValue(productType).ToDouble(QUnitID.Mass_Kilograms);
            int pumpDriverTurbineType = _qvalueManager.DriverTurbineTypeQValue(productType).ToInt();
            double turbineCost;
            // With no driver weight, the turbine cost is 0 and no turbine model is looked up.
            if (pumpDriverWeight_kg <= 0)
            {
                turbineCost = 0.0;
            }
            else
            {
                // The turbine cost is taken for the model stored in the turbine type QValue.
                turbineCost = Turbine.GetTurbineCost(pumpDriverTurbineType);
            }
            int trainingPercentage = _qvalueManager.TrainingQValue(productType).ToInt();
            // The training value is the number of trains, so the cost is per-turbine cost times
            // the train count.
            return turbineCost * trainingPercentage;
        }

        private double GetElectricDriverCost(ProductType productType)
        {
            // Electric driver cost is the cost per kg times the driver weight. That weight already
            // includes the train count, so no further multiplication is made.
            double electricalDriverCostPerKg = CostOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOfCostPerKgOfElectricalDriver_9605461, QUnitID.Mass_Kilograms);
            double pumpDriverWeight_kg = _qvalueManager.PumpDriverWeightQValue(productType).ToDouble(QUnitID.Mass_Kilograms);
            return electricalDriverCostPerKg * pumpDriverWeight_kg;
        }

        private double GetGasEngineDriverCost(ProductType productType)
        {
            // Gas engine cost is looked up at standby power without the 0.001 offset that the
            // weight lookup uses, then multiplied by the trains. Example: 4 MW at 50 % is costed
            // at 2 MW.
            double duty_MW = _qvalueManager.TotalPumpPowerQValue(productType).ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
            double sparingPercentage = _qvalueManager.SparingQValue(productType).ToDouble(QUnitID.Dimensionless_Dimensionless);
            double standby_MW;
            // A sparing of 0 gives 0 MW, so the cost comes from the table's zero-power row.
            if (sparingPercentage == 0.0)
            {
                standby_MW = 0.0;
            }
            else
            {
                standby_MW = (duty_MW * sparingPercentage / 100.0);
            }
            // This is the same gas engine table the weight lookup uses, read from its cost column.
            double gasEngineCost = CostOnshoreDatabase.GetItemFromTable(DataAccess.DataItem.OnQsOfWeightOfGasEngines_9605261, standby_MW, DataAccess.tblOnGasEngines.Power_9605561, QUnitID.Mechanical_power_Megawatts, DataAccess.tblOnGasEngines.Cost_9605761, QUnitID.Dimensionless_Dimensionless);
            int trainingPercentage = _qvalueManager.TrainingQValue(productType).ToInt();
            return gasEngineCost * trainingPercentage;
        }

        private double GetPumpCost(ProductType productType)
        {
            // Pump cost is the pump weight times the cost per kg. The pump weight already covers
            // every train.
            double pumpWeight_kg = _qvalueManager.PumpWeightQValue(productType).ToDouble(QUnitID.Mass_Kilograms);
            double pumpCostPerKg = CostOnshoreDatabase.GetItem(DataAccess.DataItem.OnQsOfCapitalCostOfPumps_9605431, QUnitID.Mass_Kilograms);
            return pumpWeight_kg * pumpCostPerKg;
        }
        #endregion

        #region Pumping area

        double IProductExport.OilPumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.Oil); }
        }

        double IProductExport.OilAndWaterPumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.OilAndWater); }
        }

        double IProductExport.LpgPumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.LPG); }
        }

        double IProductExport.NglPumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.NGL); }
        }

        double IProductExport.GasolinePumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.Gasoline); }
        }

        double IProductExport.WaterPumpingArea_m2
        {
            get { return GetProductPumpingArea_m2(ProductType.Water); }
        }

        private double GetProductPumpingArea_m2(ProductType productType)
        {
            // For turbine drivers, pumping area includes the turbine footprint, as
            // CalculateProductPumpWeightAndArea stored it.
            return _qvalueManager.PumpAreaQValue(productType).ToDouble(QUnitID.Area_Square_metre);
        }
        #endregion

        #region Metering area

        double IProductExport.OilMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.Oil); }
        }

        double IProductExport.OilAndWaterMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.OilAndWater); }
        }

        double IProductExport.LpgMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.LPG); }
        }

        double IProductExport.NglMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.NGL); }
        }

        double IProductExport.GasolineMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.Gasoline); }
        }

        double IProductExport.WaterMeteringArea_m2
        {
            get { return GetProductMeteringArea_m2(ProductType.Water); }
        }

        private double GetProductMeteringArea_m2(ProductType productType)
        {
            return _qvalueManager.MeteringAreaQValue(productType).ToDouble(QUnitID.Area_Square_metre);
        }
        #endregion

        #region Electrical Requirement

        double IProductExport.OilElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.Oil); }
        }

        double IProductExport.OilAndWaterElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.OilAndWater); }
        }

        double IProductExport.LpgElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.LPG); }
        }

        double IProductExport.NglElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.NGL); }
        }

        double IProductExport.GasolineElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.Gasoline); }
        }

        double IProductExport.WaterElectricalRequirement_MW
        {
            get { return GetProductElectricalRequirement_MW(ProductType.Water); }
        }

        private double GetProductElectricalRequirement_MW(ProductType productType)
        {
            QValue totalPumpPower = _qvalueManager.TotalPumpPowerQValue(productType);
            QValue productTraining = _qvalueManager.TrainingQValue(productType);
            QValue productSparing = _qvalueManager.SparingQValue(productType);
            QValue productDriverType = _qvalueManager.DriverTypeQValue(productType);
            // Stays 0 for a null driver type, so reset products add no electrical load.
            double electricalRequirement_MW = 0.0;
            if (!productDriverType.IsNull)
            {
                DriverType driverType = (DriverType)productDriverType.ToInt();
                switch (driverType)
                {
                    case DriverType.GasEngine: // fall-through
                    case DriverType.GasTurbine:
                        // Gas engine and gas turbine drives draw no electrical power in this
                        // figure.
                        electricalRequirement_MW = 0.0;
                        break;
                    case DriverType.Electric:
                        int productTrainingValue = productTraining.ToInt();
                        double productSparingValue = productSparing.ToDouble(QUnitID.Dimensionless_Dimensionless);
                        // Only electric drivers draw electrical power, passed in as pump kW with
                        // the train count and sparing, then converted to MW.
                        electricalRequirement_MW = PowerRequirementsCalculations.GetElectricalPowerRequirement(totalPumpPower.ToDouble(QUnitID.Mechanical_power_Kilowatts), productTrainingValue, productSparingValue) / 1000;
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException("driverType", productDriverType, "Unknown driver type in oil export");
                }
            }
            return electricalRequirement_MW;
        }
        #endregion

        #region Turbine count

        int IGasTurbineCount.GasTurbineCount
        {
            get 
            {
                // Sums the six products' counts. Each product's sparing is passed as its duty
                // percentage.
                int count = GetGasTurbineCount(_qPropTE[PropertyName.Oil_DriverType], _qPropTE[PropertyName.Oil_Sparing]);
                count += GetGasTurbineCount(_qPropTE[PropertyName.OilAndWater_DriverType], _qPropTE[PropertyName.OilAndWater_Sparing]);
                count += GetGasTurbineCount(_qPropTE[PropertyName.NGL_DriverType], _qPropTE[PropertyName.NGL_Sparing]);
                count += GetGasTurbineCount(_qPropTE[PropertyName.LPG_DriverType], _qPropTE[PropertyName.LPG_Sparing]);
                count += GetGasTurbineCount(_qPropTE[PropertyName.Gasoline_DriverType], _qPropTE[PropertyName.Gasoline_Sparing]);
                count += GetGasTurbineCount(_qPropTE[PropertyName.Water_DriverType], _qPropTE[PropertyName.Water_Sparing]);
                return count;
            }
        }

        /// <summary>
        /// Counts online turbines from the duty percentage only when the driver is a gas turbine.
        /// Every other driver type counts 0.
        /// </summary>
        private int GetGasTurbineCount(QValue qValDriverType, QValue qValDutyPercent)
        {
            int count = 0;
            int driverType = qValDriverType.ToInt();
            double dutyPercent = qValDutyPercent.ToDouble(QUnitID.Dimensionless_Dimensionless);
            if (driverType == (int)DriverType.GasTurbine)
            {
                // The count comes from the duty percentage alone, not from the train count.
                count = Core.Technical.Calculations.CountOnlineMachines.Calculate(dutyPercent);
            }
            return count;
        }
        #endregion

        public double GetElectricalExportPumpPower_MW()
        {
            // Sums electric pump power across the six products. Non-electric and reset products
            // add 0.
            double dblTotElecExportPumpPower = ElectricalExportPumpPower_MW(ProductType.Gasoline) +
                                               ElectricalExportPumpPower_MW(ProductType.LPG) +
                                               ElectricalExportPumpPower_MW(ProductType.NGL) +
                                               ElectricalExportPumpPower_MW(ProductType.Oil) +
                                               ElectricalExportPumpPower_MW(ProductType.OilAndWater) +
                                               ElectricalExportPumpPower_MW(ProductType.Water);
            return dblTotElecExportPumpPower;
        }

        /// <summary>
        /// Only total pump power is counted here, in MW, when the driver is electric. There is no
        /// train or sparing adjustment, unlike GetProductElectricalRequirement_MW.
        /// </summary>
        private double ElectricalExportPumpPower_MW(ProductType productType)
        {
            double dblTotElecPumpPower_MW = 0;

            //if it is electric driver  - DriverType.Electric 
            if(QValueManager.DriverTypeQValue(productType).ToInt() == (int)DriverType.Electric)
            {
                //then get the total pump power  
                //returns max power in Mw that the product needs to export
                dblTotElecPumpPower_MW = QValueManager.TotalPumpPowerQValue(productType).ToDouble(QUnitID.Mechanical_power_Kilowatts) / 1000.0;
            }

            return dblTotElecPumpPower_MW;
        }
        #endregion

        #endregion

        /// <summary>
        /// Values start at 1, so a null driver QValue read as 0 matches none of them. Stored
        /// integers depend on these exact numbers.
        /// </summary>
        public enum DriverType
        {
            GasEngine = 1,
            Electric = 2,
            GasTurbine = 3,
        }

        /// <summary>
        /// String keys for the property set. EquipmentList and ProductExportPipeline use the same
        /// names as string literals, so a renamed value must change there too.
        /// </summary>
        public static class PropertyName
        {
            public const string DeratingBasedOn = "DeratingBasedOn";
            public const string Elevation = "Elevation";
            public const string Oil_ExportRate = "Oil_ExportRate";
            /// <summary>
            /// The constant name drops the "Change" suffix that the stored property name carries.
            /// Lookups must use the value, not the constant name.
            /// </summary>
            public const string Oil_PumpDifferentialPressure = "Oil_PumpDifferentialPressureChange";
            public const string Oil_TotalPumpPower = "Oil_TotalPumpPower";
            public const string Oil_DriverRating = "Oil_DriverRating";
            public const string Oil_DriverType = "Oil_DriverType";
            public const string Oil_DriverTurbineType = "Oil_DriverTurbineType";
            public const string Oil_DeratingFactor = "Oil_DeratingFactor";
            public const string Oil_DeratedPower = "Oil_DeratedPower";
            public const string Oil_PumpDriverWeight = "Oil_PumpDriverWeight";
            public const string Oil_Training = "Oil_Training";
            public const string Oil_Sparing = "Oil_Sparing";
            public const string Oil_PumpWeight = "Oil_PumpWeight";
            public const string Oil_PumpArea = "Oil_PumpArea";
            public const string Oil_IsMeteringSelected = "Oil_IsMeteringSelected";
            public const string Oil_MeteringCapacity = "Oil_MeteringCapacity";
            public const string Oil_MeteringWeight = "Oil_MeteringWeight";
            public const string Oil_TotalWeight = "Oil_TotalWeight";
            public const string Oil_MeteringArea = "Oil_MeteringArea";
            public const string Oil_LoadingArmCount = "Oil_LoadingArmCount";
            /// <summary>
            /// Pipeline names follow the "&lt;Product&gt;ExportPipeline_" pattern that
            /// ProductExportPipeline maps one by one for each product.
            /// </summary>
            public const string OilExportPipeline_Material = "OilExportPipeline_Material";
            public const string OilExportPipeline_LiquidDensity = "OilExportPipeline_LiquidDensity";
            public const string OilExportPipeline_LiquidFlowrate = "OilExportPipeline_LiquidFlowrate";
            public const string OilExportPipeline_Length = "OilExportPipeline_Length";
            public const string OilExportPipeline_PressureIn = "OilExportPipeline_PressureIn";
            public const string OilExportPipeline_PressureOut = "OilExportPipeline_PressureOut";
            public const string OilExportPipeline_InletElevation = "OilExportPipeline_InletElevation";
            public const string OilExportPipeline_OutletElevation = "OilExportPipeline_OutletElevation";
            public const string OilExportPipeline_Temperature = "OilExportPipeline_Temperature";
            public const string OilExportPipeline_NominalDiameter = "OilExportPipeline_NominalDiameter";
            public const string OilExportPipeline_CorrosionAllowance = "OilExportPipeline_CorrosionAllowance";
            public const string OilExportPipeline_CladdingThickness = "OilExportPipeline_CladdingThickness";
            public const string OilExportPipeline_WallThickness = "OilExportPipeline_WallThickness";
            public const string OilExportPipeline_PressureLocked = "OilExportPipeline_PressureLocked";
            public const string OilAndWater_ExportRate = "OilAndWater_ExportRate";
            public const string OilAndWater_PumpDifferentialPressure = "OilAndWater_PumpDifferentialPressureChange";
            public const string OilAndWater_TotalPumpPower = "OilAndWater_TotalPumpPower";
            public const string OilAndWater_DriverRating = "OilAndWater_DriverRating";
            public const string OilAndWater_DriverType = "OilAndWater_DriverType";
            public const string OilAndWater_DriverTurbineType = "OilAndWater_DriverTurbineType";
            public const string OilAndWater_DeratingFactor = "OilAndWater_DeratingFactor";
            public const string OilAndWater_DeratedPower = "OilAndWater_DeratedPower";
            public const string OilAndWater_PumpDriverWeight = "OilAndWater_PumpDriverWeight";
            public const string OilAndWater_Training = "OilAndWater_Training";
            public const string OilAndWater_Sparing = "OilAndWater_Sparing";
            public const string OilAndWater_PumpWeight = "OilAndWater_PumpWeight";
            public const string OilAndWater_PumpArea = "OilAndWater_PumpArea";
            public const string OilAndWater_IsMeteringSelected = "OilAndWater_IsMeteringSelected";
            public const string OilAndWater_MeteringCapacity = "OilAndWater_MeteringCapacity";
            public const string OilAndWater_MeteringWeight = "OilAndWater_MeteringWeight";
            public const string OilAndWater_TotalWeight = "OilAndWater_TotalWeight";
            public const string OilAndWater_MeteringArea = "OilAndWater_MeteringArea";
            public const string OilAndWater_LoadingArmCount = "OilAndWater_LoadingArmCount";
            public const string OilAndWaterExportPipeline_Material = "OilAndWaterExportPipeline_Material";
            public const string OilAndWaterExportPipeline_LiquidDensity = "OilAndWaterExportPipeline_LiquidDensity";
            public const string OilAndWaterExportPipeline_LiquidFlowrate = "OilAndWaterExportPipeline_LiquidFlowrate";
            /// <summary>
            /// Only the combined product has a separate water flow. A water-only line keeps its
            /// flow under LiquidFlowrate.
            /// </summary>
            public const string OilAndWaterExportPipeline_WaterFlowrate = "OilAndWaterExportPipeline_WaterFlowrate";
            public const string OilAndWaterExportPipeline_Length = "OilAndWaterExportPipeline_Length";
            public const string OilAndWaterExportPipeline_PressureIn = "OilAndWaterExportPipeline_PressureIn";
            public const string OilAndWaterExportPipeline_PressureOut = "OilAndWaterExportPipeline_PressureOut";
            public const string OilAndWaterExportPipeline_InletElevation = "OilAndWaterExportPipeline_InletElevation";
            public const string OilAndWaterExportPipeline_OutletElevation = "OilAndWaterExportPipeline_OutletElevation";
            public const string OilAndWaterExportPipeline_Temperature = "OilAndWaterExportPipeline_Temperature";
            public const string OilAndWaterExportPipeline_NominalDiameter = "OilAndWaterExportPipeline_NominalDiameter";
            public const string OilAndWaterExportPipeline_CorrosionAllowance = "OilAndWaterExportPipeline_CorrosionAllowance";
            public const string OilAndWaterExportPipeline_CladdingThickness = "OilAndWaterExportPipeline_CladdingThickness";
            public const string OilAndWaterExportPipeline_WallThickness = "OilAndWaterExportPipeline_WallThickness";
            public const string OilAndWaterExportPipeline_PressureLocked = "OilAndWaterExportPipeline_PressureLocked";
            public const string NGL_ExportRate = "NGL_ExportRate";
            public const string NGL_PumpDifferentialPressure = "NGL_PumpDifferentialPressureChange";
            public const string NGL_TotalPumpPower = "NGL_TotalPumpPower";
            public const string NGL_DriverRating = "NGL_DriverRating";
            public const string NGL_DriverType = "NGL_DriverType";
            public const string NGL_DriverTurbineType = "NGL_DriverTurbineType";
            public const string NGL_DeratingFactor = "NGL_DeratingFactor";
            public const string NGL_DeratedPower = "NGL_DeratedPower";
            public const string NGL_PumpDriverWeight = "NGL_PumpDriverWeight";
            public const string NGL_Training = "NGL_Training";
            public const string NGL_Sparing = "NGL_Sparing";
            public const string NGL_PumpWeight = "NGL_PumpWeight";
            public const string NGL_PumpArea = "NGL_PumpArea";
            public const string NGL_IsMeteringSelected = "NGL_IsMeteringSelected";
            public const string NGL_MeteringCapacity = "NGL_MeteringCapacity";
            public const string NGL_MeteringWeight = "NGL_MeteringWeight";
            public const string NGL_TotalWeight = "NGL_TotalWeight";
            public const string NGL_MeteringArea = "NGL_MeteringArea";
            public const string NGL_LoadingArmCount = "NGL_LoadingArmCount";
            public const string NGLExportPipeline_Material = "NGLExportPipeline_Material";
            public const string NGLExportPipeline_LiquidDensity = "NGLExportPipeline_LiquidDensity";
            public const string NGLExportPipeline_LiquidFlowrate = "NGLExportPipeline_LiquidFlowrate";
            public const string NGLExportPipeline_Length = "NGLExportPipeline_Length";
            public const string NGLExportPipeline_PressureIn = "NGLExportPipeline_PressureIn";
            public const string NGLExportPipeline_PressureOut = "NGLExportPipeline_PressureOut";
            public const string NGLExportPipeline_InletElevation = "NGLExportPipeline_InletElevation";
            public const string NGLExportPipeline_OutletElevation = "NGLExportPipeline_OutletElevation";
            public const string NGLExportPipeline_Temperature = "NGLExportPipeline_Temperature";
            public const string NGLExportPipeline_NominalDiameter = "NGLExportPipeline_NominalDiameter";
            public const string NGLExportPipeline_CorrosionAllowance = "NGLExportPipeline_CorrosionAllowance";
            public const string NGLExportPipeline_CladdingThickness = "NGLExportPipeline_CladdingThickness";
            public const string NGLExportPipeline_WallThickness = "NGLExportPipeline_WallThickness";
            public const string NGLExportPipeline_PressureLocked = "NGLExportPipeline_PressureLocked";
            public const string LPG_ExportRate = "LPG_ExportRate";
            public const string LPG_PumpDifferentialPressure = "LPG_PumpDifferentialPressureChange";
            public const string LPG_TotalPumpPower = "LPG_TotalPumpPower";
            public const string LPG_DriverRating = "LPG_DriverRating";
            public const string LPG_DriverType = "LPG_DriverType";
            public const string LPG_DriverTurbineType = "LPG_DriverTurbineType";
            public const string LPG_DeratingFactor = "LPG_DeratingFactor";
            public const string LPG_DeratedPower = "LPG_DeratedPower";
            public const string LPG_PumpDriverWeight = "LPG_PumpDriverWeight";
            public const string LPG_Training = "LPG_Training";
            public const string LPG_Sparing = "LPG_Sparing";
            public const string LPG_PumpWeight = "LPG_PumpWeight";
            public const string LPG_IsMeteringSelected = "LPG_IsMeteringSelected";
            public const string LPG_MeteringCapacity = "LPG_MeteringCapacity";
            public const string LPG_MeteringWeight = "LPG_MeteringWeight";
            public const string LPG_TotalWeight = "LPG_TotalWeight";
            public const string LPG_PumpArea = "LPG_PumpArea";
            public const string LPG_MeteringArea = "LPG_MeteringArea";
            public const string LPG_LoadingArmCount = "LPG_LoadingArmCount";
            public const string LPGExportPipeline_Material = "LPGExportPipeline_Material";
            public const string LPGExportPipeline_LiquidDensity = "LPGExportPipeline_LiquidDensity";
            public const string LPGExportPipeline_LiquidFlowrate = "LPGExportPipeline_LiquidFlowrate";
            public const string LPGExportPipeline_Length = "LPGExportPipeline_Length";
            public const string LPGExportPipeline_PressureIn = "LPGExportPipeline_PressureIn";
            public const string LPGExportPipeline_PressureOut = "LPGExportPipeline_PressureOut";
            public const string LPGExportPipeline_InletElevation = "LPGExportPipeline_InletElevation";
            public const string LPGExportPipeline_OutletElevation = "LPGExportPipeline_OutletElevation";
            public const string LPGExportPipeline_Temperature = "LPGExportPipeline_Temperature";
            public const string LPGExportPipeline_NominalDiameter = "LPGExportPipeline_NominalDiameter";
            public const string LPGExportPipeline_CorrosionAllowance = "LPGExportPipeline_CorrosionAllowance";
            public const string LPGExportPipeline_CladdingThickness = "LPGExportPipeline_CladdingThickness";
            public const string LPGExportPipeline_WallThickness = "LPGExportPipeline_WallThickness";
            public const string LPGExportPipeline_PressureLocked = "LPGExportPipeline_PressureLocked";
            public const string Gasoline_ExportRate = "Gasoline_ExportRate";
            public const string Gasoline_PumpDifferentialPressure = "Gasoline_PumpDifferentialPressureChange";
            public const string Gasoline_TotalPumpPower = "Gasoline_TotalPumpPower";
            public const string Gasoline_DriverRating = "Gasoline_DriverRating";
            public const string Gasoline_DriverType = "Gasoline_DriverType";
            public const string Gasoline_DriverTurbineType = "Gasoline_DriverTurbineType";
            public const string Gasoline_DeratingFactor = "Gasoline_DeratingFactor";
            public const string Gasoline_DeratedPower = "Gasoline_DeratedPower";
            public const string Gasoline_PumpDriverWeight = "Gasoline_PumpDriverWeight";
            public const string Gasoline_Training = "Gasoline_Training";
            public const string Gasoline_Sparing = "Gasoline_Sparing";
            public const string Gasoline_PumpWeight = "Gasoline_PumpWeight";
            public const string Gasoline_PumpArea = "Gasoline_PumpArea";
            public const string Gasoline_IsMeteringSelected = "Gasoline_IsMeteringSelected";
            public const string Gasoline_MeteringCapacity = "Gasoline_MeteringCapacity";
            public const string Gasoline_MeteringWeight = "Gasoline_MeteringWeight";
            public const string Gasoline_TotalWeight = "Gasoline_TotalWeight";
            public const string Gasoline_MeteringArea = "Gasoline_MeteringArea";
            public const string Gasoline_LoadingArmCount = "Gasoline_LoadingArmCount";
            public const string GasolineExportPipeline_Material = "GasolineExportPipeline_Material";
            public const string GasolineExportPipeline_LiquidDensity = "GasolineExportPipeline_LiquidDensity";
            public const string GasolineExportPipeline_LiquidFlowrate = "GasolineExportPipeline_LiquidFlowrate";
            public const string GasolineExportPipeline_Length = "GasolineExportPipeline_Length";
            public const string GasolineExportPipeline_PressureIn = "GasolineExportPipeline_PressureIn";
            public const string GasolineExportPipeline_PressureOut = "GasolineExportPipeline_PressureOut";
            public const string GasolineExportPipeline_InletElevation = "GasolineExportPipeline_InletElevation";
            public const string GasolineExportPipeline_OutletElevation = "GasolineExportPipeline_OutletElevation";
            public const string GasolineExportPipeline_Temperature = "GasolineExportPipeline_Temperature";
            public const string GasolineExportPipeline_NominalDiameter = "GasolineExportPipeline_NominalDiameter";
            public const string GasolineExportPipeline_CorrosionAllowance = "GasolineExportPipeline_CorrosionAllowance";
            public const string GasolineExportPipeline_CladdingThickness = "GasolineExportPipeline_CladdingThickness";
            public const string GasolineExportPipeline_WallThickness = "GasolineExportPipeline_WallThickness";
            public const string GasolineExportPipeline_PressureLocked = "GasolineExportPipeline_PressureLocked";
            /// <summary>
            /// Water has the full per-product set, although it is calculated only for a water-only
            /// import.
            /// </summary>
            public const string Water_ExportRate = "Water_ExportRate";
            public const string Water_PumpDifferentialPressure = "Water_PumpDifferentialPressureChange";
            public const string Water_TotalPumpPower = "Water_TotalPumpPower";
            public const string Water_DriverRating = "Water_DriverRating";
            public const string Water_DriverType = "Water_DriverType";
            public const string Water_DriverTurbineType = "Water_DriverTurbineType";
            public const string Water_DeratingFactor = "Water_DeratingFactor";
            public const string Water_DeratedPower = "Water_DeratedPower";
            public const string Water_PumpDriverWeight = "Water_PumpDriverWeight";
            public const string Water_Training = "Water_Training";
            public const string Water_Sparing = "Water_Sparing";
            public const string Water_PumpWeight = "Water_PumpWeight";
            public const string Water_PumpArea = "Water_PumpArea";
            public const string Water_IsMeteringSelected = "Water_IsMeteringSelected";
            public const string Water_MeteringCapacity = "Water_MeteringCapacity";
            public const string Water_MeteringWeight = "Water_MeteringWeight";
            public const string Water_TotalWeight = "Water_TotalWeight";
            public const string Water_MeteringArea = "Water_MeteringArea";
            public const string Water_LoadingArmCount = "Water_LoadingArmCount";
            public const string WaterExportPipeline_Material = "WaterExportPipeline_Material";
            public const string WaterExportPipeline_LiquidDensity = "WaterExportPipeline_LiquidDensity";
            public const string WaterExportPipeline_LiquidFlowrate = "WaterExportPipeline_LiquidFlowrate";
            public const string WaterExportPipeline_Length = "WaterExportPipeline_Length";
            public const string WaterExportPipeline_PressureIn = "WaterExportPipeline_PressureIn";
            public const string WaterExportPipeline_PressureOut = "WaterExportPipeline_PressureOut";
            public const string WaterExportPipeline_InletElevation = "WaterExportPipeline_InletElevation";
            public const string WaterExportPipeline_OutletElevation = "WaterExportPipeline_OutletElevation";
            public const string WaterExportPipeline_Temperature = "WaterExportPipeline_Temperature";
            public const string WaterExportPipeline_NominalDiameter = "WaterExportPipeline_NominalDiameter";
            public const string WaterExportPipeline_CorrosionAllowance = "WaterExportPipeline_CorrosionAllowance";
            public const string WaterExportPipeline_CladdingThickness = "WaterExportPipeline_CladdingThickness";
            public const string WaterExportPipeline_WallThickness = "WaterExportPipeline_WallThickness";
            public const string WaterExportPipeline_PressureLocked = "WaterExportPipeline_PressureLocked";
        }
    }
}
