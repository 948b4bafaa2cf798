/*
 * Calculates an onshore production facility from its production profile and the sub-components
 * held in its own sub-project. Calculate copies profile values into the technical properties,
 * derives elevation and acid-gas status, builds the configuration and runs the sub-project several
 * times, feeding liquid export flows and densities back between passes. It then recalculates
 * utilities, power and civils area twice. The rest of the code answers queries after calculation.
 * Concept flags come from walking outbound pipelines to their downstream components, and
 * aggregates such as flare rate, CO2 emission, compressor power and water injection pressure come
 * from sub-components, falling back to defaults when a sub-component is absent.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;

using log4net;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Onshore;
using System.Diagnostics.CodeAnalysis;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;


namespace RalnoTo.Questor.Domain.Component
{
    [OpexUnghostable]
    public partial class ProductionFacility : QFieldDevComponent,
                                      IQTechnicalEngine,
                                      IQCostEngine,
                                      IContainerComponent,
                                      IPrefabricatedComponent,
                                      IOnshoreComponent,
                                      IRecalculable,
                                      ILicensedComponent,
                                      IComponentProductionFacility,
                                      IComponentPowerGenAndDist,
                                      IComponentProductExport,
                                      IComponentExport,
                                      IComponentExportPipeline,
                                      IComponentHasManHoursSubCostSheetsGeneral,
                                      IComponentHasManHoursSubCostSheetsOnshore,
                                      IScheduleComponent,
                                      IQDecommDefaultCostEngine,
                                      IPipelineEndpoint,
                                      IEquipmentList,
                                      IComponentMetricsSectionProvider,
                                      ISubComponentCostSheetHost,
                                      IGasTurbineCount,
                                      ICompressorCount,
                                      IEquipmentCount
    {
        // Source of every linked value. GetLinkedValues, CalculateElevation and CO2Emission_MMscfy
        // read it without a null check, so it must be set, which SetDefaults does from the
        // constructor argument; only IsCombinedGasAndCondensateFromProfile tolerates null.
        internal ProductionProfile _projectProfile = null;

        // One logger shared by all instances; Calculate writes a debug line with the component
        // name on each run.
        static private readonly ILog log = log4net.LogManager.GetLogger(typeof(RalnoTo.Questor.Domain.Component.ProductionFacility));

        // Resolved once per instance; DryWeightMetricsItem takes the metric's unit name and
        // abbreviation from this category's default unit.
        readonly QUnitCategory _qucMassLarge = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);

        private const string ShellAndTubeHeatingCostValueDisplayName = "Shell & tube heating";

        // Only Road has an entry, so a lookup by any other transport type through the indexer
        // would throw KeyNotFoundException unless it goes through TryGetValue or ContainsKey.
        private static readonly Dictionary<ProductTransportType, string> _LoadingArmCostValueName = new Dictionary<ProductTransportType, string>
        {
            { ProductTransportType.Road, "EqpProdLoadRoad" },
        };

        // Built from the technical onshore database in both constructors, before SetDefaults runs.
        private ProductionFacilityBulks _Bulks;

        // Configured for the onshore meter location; MultiphaseMeterCount sums the quantities of
        // the cost sheets this helper names.
        private QuestorShared.MultiPhaseMeterHelper _MultiPhaseMeterHelper;

        private const string WaterInjectionPumpCostValueDisplayName = "Pumps and electric drivers";
        private const string WaterInjectionAirCooledVFDController = "Air-cooled VFD controller";
        private const string WaterInjectionWaterCooledVFDController = "Water-cooled VFD controller";

        private ICompDecommValuesAdapter _DecommAdapter;
        private Decommission defaultDecommEngine = null;

        // Stays null until the first Calculate, which creates a default adapter only if none was
        // assigned before.
        private IProductionFacilityAdapter _adapter = null;

        // Loaded once per type from the embedded XML resource and keyed by PropertyName; each new
        // instance refreshes its unit categories against this shared list.
        private static QProperties _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.QProperties.xml", typeof(PropertyName));

        #region Constructors
        // The helpers are built before SetDefaults, and the SubProjectCalculated subscription must
        // follow SetDefaults, because SetDefaults replaces subProject and a handler attached
        // earlier would be left on a discarded sub-project.
        public ProductionFacility(string DisplayName,
                                  ProductionProfile profile)
            : base(DisplayName)
        {
            _Bulks = new ProductionFacilityBulks(this.TechnicalOnshoreDatabase);
            _MultiPhaseMeterHelper = new MultiPhaseMeterHelper(CostOnshoreDatabase, MultiPhaseMeterLocation.Onshore);
            SetDefaults(DisplayName, profile);
            ((IContainerComponent)this).CreateConfiguration();
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }

        // Unlike the other constructor it does not build the configuration here; Calculate calls
        // CreateConfiguration on every run, so the configuration exists before any calculation.
        public ProductionFacility(string DisplayName,
                                  string ID,
                                  ProductionProfile profile)
            : base(DisplayName, ID)
        {
            _Bulks = new ProductionFacilityBulks(this.TechnicalOnshoreDatabase);
            _MultiPhaseMeterHelper = new MultiPhaseMeterHelper(CostOnshoreDatabase, MultiPhaseMeterLocation.Onshore);
            SetDefaults(DisplayName, profile);
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }
        #endregion

        // Runs in a fixed order: store the profile, set up the property instance, reset values,
        // add validators, reset cost values, then create a new sub-project named from DisplayName
        // and ID, for example "PF1" and "A7" give "PF1A7SubProject".
        private void SetDefaults(string DisplayName,
                                 ProductionProfile profile)
        {
            _projectProfile = profile;
            InitPropertiesInstance();
            ResetQValues();
            InitCustomQValueValidators();
            ResetQCostValues();
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
        }

        private void InitPropertiesInstance()
        {
            // Passes the type-wide property list so this instance's properties take their unit
            // categories from it.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        // Finds the cost value by name in the root cost tree, registers a migrator that gives it
        // the new display name, and returns the cost value so the caller can keep configuring it.
        RalnoTo.Questor.Core.QCostValue AddDisplayNameMigrator(string costValueName, string newName)
        {
            var costValue = _qcvalRoot.ReturnQCostValue(costValueName);
            this.AddMigrator(new QFieldDevComponent.CostValueDisplayNameMigrator(costValue, newName));
            return costValue;
        }

        // Maps each Separation value to its English label; any value outside the three cases falls
        // out of the switch and throws ArgumentOutOfRangeException.
        public static string SeparationStringEn(Separation separation)
        {
            switch (separation)
            {
                case Separation.None:
                    return "None";
                case Separation.TwoPhase:
                    return "2 Phase";
                case Separation.ThreePhase:
                    return "3 Phase";
            }
            throw new ArgumentOutOfRangeException("separation", separation, "SeparationStringEn passed incorrect parameter.");
        }

        // Offers only two-phase and three-phase separation; None has a label but is left out of
        // the UI list. ListDictionary keeps insertion order, so the options appear in this order.
        public static ListDictionary UISeparation()
        {
            var result = new ListDictionary();
            result.Add(Separation.TwoPhase, SeparationStringEn(Separation.TwoPhase));
            result.Add(Separation.ThreePhase, SeparationStringEn(Separation.ThreePhase));
            return result;
        }

        // Same pattern as SeparationStringEn: four labelled cases, and anything else throws
        // ArgumentOutOfRangeException.
        public static string OilProcessStringEn(OilProcess oilProcess)
        {
            switch (oilProcess)
            {
                case OilProcess.None:

                    return "None";
                case OilProcess.Pipeline:

                    return "Pipeline";
                case OilProcess.Terminal:

                    return "Terminal";
                case OilProcess.Refinery:

                    return "Refinery";
            }
            throw new ArgumentOutOfRangeException("oilProcess", oilProcess, "OilProcessStringEn passed incorrect parameter.");
        }

        // Unlike UISeparation, this list includes None, in the order added.
        public static ListDictionary UIOilProcess()
        {
            var result = new ListDictionary();
            result.Add(OilProcess.None, OilProcessStringEn(OilProcess.None));
            result.Add(OilProcess.Pipeline, OilProcessStringEn(OilProcess.Pipeline));
            result.Add(OilProcess.Terminal, OilProcessStringEn(OilProcess.Terminal));
            result.Add(OilProcess.Refinery, OilProcessStringEn(OilProcess.Refinery));
            return result;
        }

        // Six labelled cases; an undefined GasProcess value throws ArgumentOutOfRangeException.
        public static string GasProcessStringEn(GasProcess gasProcess)
        {
            switch (gasProcess)
            {
                case GasProcess.None:

                    return "None";
                case GasProcess.FlareFuel:

                    return "Flare/Fuel";
                case GasProcess.GasReinjection:

                    return "Gas re-injection";
                case GasProcess.Industrial:

                    return "Industrial";
                case GasProcess.Pipeline:

                    return "Pipeline";
                case GasProcess.GasGrid:

                    return "Gas grid";
            }
            throw new ArgumentOutOfRangeException("GasProcess", gasProcess, "GasProcessStringEn passed incorrect parameter.");
        }

        // Lists every GasProcess case that has a label, None included, in insertion order.
        public static ListDictionary UIGasProcess()
        {
            var result = new ListDictionary();
            result.Add(GasProcess.None, GasProcessStringEn(GasProcess.None));
            result.Add(GasProcess.FlareFuel, GasProcessStringEn(GasProcess.FlareFuel));
            result.Add(GasProcess.GasReinjection, GasProcessStringEn(GasProcess.GasReinjection));
            result.Add(GasProcess.Industrial, GasProcessStringEn(GasProcess.Industrial));
            result.Add(GasProcess.Pipeline, GasProcessStringEn(GasProcess.Pipeline));
            result.Add(GasProcess.GasGrid, GasProcessStringEn(GasProcess.GasGrid));
            return result;
        }

        #region Calculate

        // Copies profile items into the technical properties. Several names differ between the two
        // sides, for example MainProduct becomes OilCase, GorCalculated becomes GasOilRatio and
        // ResDepthTop becomes ReservoirDepth. The derived calculations at the end run only after
        // all inputs are in place.
        private void GetLinkedValues()
        {
            _qPropTE.Items(PropertyName.Terrain).Assign(_projectProfile.Properties.Items("Terrain"));
            _qPropTE.Items(PropertyName.OilCase).Assign(_projectProfile.Properties.Items("MainProduct"));
            _qPropTE.Items(PropertyName.ReservoirPressure).Assign(_projectProfile.Properties.Items("ResPressure"));
            _qPropTE.Items(PropertyName.CO2Content).Assign(_projectProfile.Properties.Items("CO2Content"));
            _qPropTE.Items(PropertyName.GasMW).Assign(_projectProfile.Properties.Items("GasMW"));
            _qPropTE.Items(PropertyName.GasOilRatio).Assign(_projectProfile.Properties.Items("GorCalculated"));
            _qPropTE.Items(PropertyName.H2SContent).Assign(_projectProfile.Properties.Items("H2SContent"));
            _qPropTE.Items(PropertyName.LiquidGasRatio).Assign(_projectProfile.Properties.Items("LgrCalculated"));
            _qPropTE.Items(PropertyName.OilDensity).Assign(_projectProfile.Properties.Items("OilDensity"));
            _qPropTE.Items(PropertyName.ReservoirDepth).Assign(_projectProfile.Properties.Items("ResDepthTop"));

            // Reads the CO2Content that was just assigned, so this must stay after that assignment
            // or acid-gas status would come from the previous run's value.
            var isAcidic = AcidGasSelector.IsAcidicByCO2Percent(_qPropTE[PropertyName.CO2Content], this.TechnicalGlobalDatabase);
            _qPropTE.Items(PropertyName.AcidGas).Parse(isAcidic);

            _qPropTE[PropertyName.MaxAmbientTemp].Assign(_projectProfile.Properties["MaxMonthlyAmbientTemperature"]);

            // These four run after the linked inputs and acid-gas flag are set, since they work
            // from the freshly copied properties.
            CalculateProductLoadingOil();
            CalculatePrefabrication();
            CalculateWinterisation();
            CalculateTotalCapacities();
        }

        // Reads the profile elevation in metres and stores it back in metres, so the stored unit
        // does not depend on the unit the profile holds.
        private void CalculateElevation()
        {
            double elevation = _projectProfile.Properties.Items("Elevation").ToDouble(QUnitID.Length_Metres);
            _qPropTE.Items(PropertyName.Elevation).Parse(elevation, QUnitID.Length_Metres);
        }

        #region conceptual design

        // Looks exactly one pipeline hop downstream. For each outbound onshore pipeline whose flow
        // matches, it returns true if any component the pipeline feeds has the given type.
        // Components linked directly, without a pipeline, are not checked. The cast relies on the
        // ComponentType tag matching the PipelineOnshore class.
        private bool CheckDownstreamNeighbouringComponent(FlowType pipelineFlowType, ComponentType compType)
        {
            foreach (QFieldDevComponent comp1 in OutboundLinks)
            {
                if (comp1.ComponentType == ComponentType.ONSHOREPIPE)
                {
                    PipelineOnshore pipeline = (PipelineOnshore)comp1;
                    if (pipeline.Flow == pipelineFlowType)
                    {
                        foreach (QFieldDevComponent downstreamComponentFromPipeline in pipeline.OutboundLinks)
                        {
                            if (downstreamComponentFromPipeline.ComponentType == compType)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        // Same one-hop walk as CheckDownstreamNeighbouringComponent, but matches by sink type
        // through IOnshoreSink; downstream components that are not sinks are skipped.
        private bool CheckDownstreamSinksForType(FlowType pipelineFlowType, OnshoreSinkTypes sinkCheckType)
        {
            foreach (QFieldDevComponent comp1 in OutboundLinks)
            {
                if (comp1.ComponentType == ComponentType.ONSHOREPIPE)
                {
                    PipelineOnshore pipeline = (PipelineOnshore)comp1;
                    if (pipeline.Flow == pipelineFlowType)
                    {
                        foreach (QFieldDevComponent downstreamComponentFromPipeline in pipeline.OutboundLinks)
                        {
                            if (downstreamComponentFromPipeline is IOnshoreSink sink && sink.OnshoreSink == sinkCheckType)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        // True only when a profile exists and its MainProduct flag is false; with no profile it
        // reports false.
        public bool IsCombinedGasAndCondensateFromProfile
        {
            get
            {
                if (_projectProfile != null && _projectProfile.Properties["MainProduct"].ToBoolean() == false)
                {
                    return true;
                }
                return false;
            }
        }

        // True when an oil pipeline feeds any onshore sink, or feeds a sink whose type is
        // Refinery.
        public bool UseFullyStabilisedConcept
        {
            get
            {
                bool refineryDownstream = CheckDownstreamNeighbouringComponent(FlowType.Oil, ComponentType.ONSHORESINK);
                bool refineryUpstreamOfPP = CheckDownstreamSinksForType(FlowType.Oil, OnshoreSinkTypes.Refinery);
                return refineryDownstream || refineryUpstreamOfPP;
            }
        }

        // Always false regardless of topology.
        public bool UseRefineryFullyStabilisedConcept
        {
            get
            {
                return false;
            }
        }

        // True when an oil pipeline feeds another onshore pipeline, a terminal facility or a
        // stabilised sink.
        public bool UsePartiallyStabilisedConcept
        {
            get
            {
                bool terminalDownstream = CheckDownstreamNeighbouringComponent(FlowType.Oil, ComponentType.ONSHOREPIPE);
                bool terminalUpstreamOfPP = CheckDownstreamNeighbouringComponent(FlowType.Oil, ComponentType.ONSHORETERMFAC);
                bool stabilisedSinkUpstreamOfPP = CheckDownstreamSinksForType(FlowType.Oil, OnshoreSinkTypes.StabilisedSink);

                if (terminalDownstream || stabilisedSinkUpstreamOfPP || terminalUpstreamOfPP)
                {
                    return true;
                }

                return false;
            }
        }

        // Live export is the fallback concept, true only when neither stabilised concept applies.
        // For example, an oil pipeline ending at a terminal facility makes this false.
        public bool UseLiveExportConcept
        {
            get
            {
                if (UsePartiallyStabilisedConcept == false && UseFullyStabilisedConcept == false)
                {
                    return true;
                }
                return false;
            }
        }

        // Returns the named technical property of the sub-component, or the caller's default when
        // that sub-component is not in the configuration; the item name itself is not validated
        // here.
        internal QValue GetQuantityFromSubComponent(ProductionFacilitySubComponent subComponentType, string qTEItemName, QValue defaultQValue)
        {
            var subComponent = GetSubComponent(subComponentType);
            if (subComponent == null)
            {
                return defaultQValue;
            }
            return ((IQTechnicalEngine)subComponent).Properties.Items(qTEItemName);
        }

        #endregion conceptual design

        #region Calculate Utility Methods

        // Custom equipment cost items are recognised by names that parse as a GUID; a name such as
        // "EqpProdLoadRoad" returns false.
        private static bool IsCostItemCustomEquipment(string costItemName)
        {
            Guid result;
            return Guid.TryParse(costItemName, out result);
        }

        //CO2 emissions are calculated from outputs of other sub-components
        public double CO2Emission_MMscfy
        {
            // Converts the gas processing daily rate to a yearly figure: rate × onstream days ÷
            // design factor. For example, 0.5 MMscfd × 350 days ÷ 1.25 gives 140 MMscf/y. The
            // result is 0 when there is no gas processing sub-component.
            get
            {
                double co2Emission = 0;

                var gasProcessing = GetSubComponent(ProductionFacilitySubComponent.GasProcessing);
                if (gasProcessing != null)
                {
                    var gpCO2Rate = ((GasProcessing)gasProcessing).CO2Emission_mmscfd;
                    var onStreamDays = _projectProfile.Properties["OnstreamDays"].ToDouble(QUnitID.Time_Days);
                    var designFactor = ProfileDesignFactor;
                    co2Emission = gpCO2Rate * onStreamDays / designFactor;
                }

                return co2Emission;
            }
        }

        #endregion Calculate Utility Methods

        #region Helper methods
        // Takes the largest of the three sub-component flare rates rather than their sum; an
        // absent sub-component counts as 0. For example, 3, 5 and 2 MMscfd give 5.
        public double FlareRate_MMscfd
        {
            get
            {
                var oilMax = 0.0;
                var gpMax = 0.0;
                var gpcMax = 0.0;

                var subComponent = GetSubComponent(ProductionFacilitySubComponent.OilProcessing);
                if (subComponent != null)
                {
                    oilMax = ((OilProcessing)subComponent).FlareFlowrate_MMscfd;
                }

                subComponent = GetSubComponent(ProductionFacilitySubComponent.GasProcessing);
                if (subComponent != null)
                {
                    gpMax = ((GasProcessing)subComponent).FlareFlowrate_MMscfd;
                }

                subComponent = GetSubComponent(ProductionFacilitySubComponent.GasCompression);
                if (subComponent != null)
                {
                    gpcMax = ((GasCompression)subComponent).FlareFlowrate_MMscfd;
                }

                return Math.Max(oilMax, Math.Max(gpMax, gpcMax));
            }
        }

        // Each quantity is cast to int before adding, which truncates, so a quantity of 2.7 counts
        // as 2 meters.
        public int MultiphaseMeterCount()
        {
            int meterCount = 0;
            foreach (var costSheetName in _MultiPhaseMeterHelper.GetMFMCostSheetNames())
            {
                meterCount += (int)GetCostValueQuantity(costSheetName);
            }
            return meterCount;
        }
        #endregion

        #region Interface Implementation
        // Order matters. The linked profile values and elevation feed the configuration and
        // sub-project passes, and the later passes depend on values the earlier ones produced.
        void IQTechnicalEngine.Calculate()
        {
            log.Debug(Name + " CalculateMeOnly");

            if (_adapter == null)
            {
                _adapter = new DefaultProductionFacilityAdapter();
            }

            GetLinkedValues();
            CalculateElevation();

            ((IContainerComponent)this).CreateConfiguration();

            // After each full sub-project calculation, liquid export flows and densities are
            // pushed back into the configuration, so the second pass, and the final pass below,
            // calculate with values from the pass before.
            for (int counter = 1; counter <= 2; counter++)
            {
                subProject.CalculateAll();
                SetLiquidExportFlows();
                SetLiquidExportDensities();

            }

            // Final pass using the flows and densities set at the end of the second loop
            // iteration.
            subProject.CalculateAll();

            // Utilities, Power and CivilsArea are rerun twice, in this order and each set to
            // NOT_CALCULATED first, so each can pick up values the others produced in the previous
            // pass. Utilities gets a full Calculate; Power and CivilsArea recalculate only
            // themselves.
            for (int counter = 1; counter <= 2; counter++)
            {
                QFieldDevSubComponent utilities = GetSubComponent(ProductionFacilitySubComponent.Utilities);
                if (null != utilities)
                {
                    utilities.CalcState = CalculationState.NOT_CALCULATED;
                    utilities.Calculate();
                }

                QFieldDevSubComponent compPower = GetSubComponent(ProductionFacilitySubComponent.Power);
                if (null != compPower)
                {
                    compPower.CalcState = CalculationState.NOT_CALCULATED;
                    compPower.CalculateMeOnly();
                }

                QFieldDevSubComponent area = GetSubComponent(ProductionFacilitySubComponent.CivilsArea);
                if (null != area)
                {
                    area.CalcState = CalculationState.NOT_CALCULATED;
                    area.CalculateMeOnly();
                }
            }
        }

        // Chooses the pressure for material selection in this order: the oil processing inlet
        // stream when processing occurs, otherwise the test separator inlet, otherwise the
        // caller's default in bara.
        private MaterialSelection OilProcessingMaterial(QValue defaultPressure)
        {
            double operatingPressure_bara;
            var oilProcessing = (OilProcessing)GetSubComponent(ProductionFacilitySubComponent.OilProcessing);
            if (oilProcessing != null)
            {
                if (oilProcessing.IsOilProcessingOccurring)
                {
                    operatingPressure_bara = oilProcessing.InputStream.Pressure;
                }
                else if (oilProcessing.TestSeparator != null)
                {
                    operatingPressure_bara = oilProcessing.TestSeparatorInputStream.Pressure;
                }
                else
                {
                    operatingPressure_bara = defaultPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                }
            }
            else
            {
                operatingPressure_bara = defaultPressure.ToDouble(QUnitID.Pressure_Bars_absolute);
            }

            return SelectMaterial(operatingPressure_bara);
        }

        // Uses the production manifold's operating pressure only when a manifold with production
        // exists and returns a value; otherwise the caller's default decides the material.
        private MaterialSelection ManifoldingAndAccessoriesMaterial(QValue defaultPressure)
        {
            QValue manifoldPressure = null;
            var manifolding = (Manifolding)GetSubComponent(ProductionFacilitySubComponent.Manifolding);
            if (manifolding != null && manifolding.HasProduction)
            {
                manifoldPressure = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.Production, "OperatingPressure");
            }

            if (manifoldPressure == null)
            {
                manifoldPressure = defaultPressure;
            }

            return SelectMaterial(manifoldPressure.ToDouble(QUnitID.Pressure_Bars_absolute));
        }

        // Prefers the water injection manifold's operating pressure and falls back to the
        // adapter's water injection pressure when there is no such manifold.
        public double GetWaterInjectionPressureFromManifold_bara()
        {
            double? manifoldPressure = null;
            var manifolding = (Manifolding)GetSubComponent(ProductionFacilitySubComponent.Manifolding);
            if (manifolding != null && manifolding.HasWaterInjection)
            {
                manifoldPressure = manifolding.ManifoldProperty(Manifolding.ManifoldingSubType.WaterInjection, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute);
            }

            if (manifoldPressure == null)
            {
                manifoldPressure = Adapter.WaterInjectionPressure_bara;
            }

            return manifoldPressure.Value;
        }

        // Three-level fallback: the water injection module's Pressure property, then the water
        // injection manifold, then the adapter value from
        // GetWaterInjectionPressureFromManifold_bara.
        public double GetWaterInjectionPressureFromWaterInjectionModule_bara()
        {
            double? waterInjectionPressure = null;
            var waterInjectionModule = (ProductionFacilityWaterInjection)GetSubComponent(ProductionFacilitySubComponent.WaterInjection);
            if (waterInjectionModule != null)
            {
                var wiProperties = ((IQTechnicalEngine)waterInjectionModule).Properties;
                waterInjectionPressure = wiProperties[ProductionFacilityWaterInjection.PropertyName.Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            }

            if (waterInjectionPressure == null)
            {
                waterInjectionPressure = GetWaterInjectionPressureFromManifold_bara();
            }

            return waterInjectionPressure.Value;
        }

        // Both metrics divide the same root capex total; the section is titled with the component
        // alias.
        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            var capexTotal = (double)_qcvalRoot.CostValue;

            var dryWeightMetric = DryWeightMetricsItem(args, capexTotal);
            var boeMetric = BoeMetricsItem(args, capexTotal);

            var section = new MetricsSection(this.Alias);
            section.AddMetricsItem(dryWeightMetric);
            section.AddMetricsItem(boeMetric);

            return section;
        }

        // Adds equipment and material weights in tonnes, converts the sum within the large-mass
        // category, and divides capex by it. A zero weight yields 0 instead of dividing. For
        // example, capex 5,000,000 over 250 t gives 20,000 per tonne.
        private MetricsItem DryWeightMetricsItem(ComponentMetricsSectionArgs args, double totalCapexCost)
        {
            var equipmentWeight = GetTotalEquipmentWeight(QUnitID.Mass_Tonnes);
            var materialWeight = GetTotalMaterialWeight(QUnitID.Mass_Tonnes);
            var totalWeight = equipmentWeight + materialWeight;
            var convertedTotalWeight = CoreUnitDatabase.Convert(
                QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, totalWeight);
            var costPerRatio = 0.0;
            if (convertedTotalWeight != 0.0)
            {
                costPerRatio = totalCapexCost / convertedTotalWeight;
            }

            var massUnitName = _qucMassLarge.DefaultQUnit.Name;
            var massUnitAbbr = _qucMassLarge.DefaultQUnit.Abbr;
            return new MetricsItem(
                "CostPerLargeMass",
                $"Cost/{massUnitName}",
                costPerRatio,
                $"{args.CurrencySymbol}/{massUnitAbbr}",
                "Total cost / total dry weight");
        }

        private MetricsItem BoeMetricsItem(ComponentMetricsSectionArgs args, double totalCapexCost)
        {
            // Oil and condensate share the TotalOilCond rate and differ only in the BOE factor
            // applied. For example, 100 m3/d × factor 10 plus 2 mmSm3/d × 6000 gives 13000
            // BOE/day, so a capex of 13,000,000 gives 1000 per BOE/day.
            var isOilField = args.OilField;
            // The field type picks the factor applied to TotalOilCond: BoeOil for an oil field,
            // BoeCondensate otherwise.
            double boe;
            if (isOilField)
            {
                var oil = _qPropTE[PropertyName.TotalOilCond].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * args.BoeOil;
                boe = oil;
            }
            else
            {
                var condensate = _qPropTE[PropertyName.TotalOilCond].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * args.BoeCondensate;
                boe = condensate;
            }
            // Gas is added in both cases, converted to million standard cubic metres per day
            // before applying BoeGas.
            var gas = _qPropTE[PropertyName.TotalGas].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day) * args.BoeGas;
            var oilAndGas = boe + gas;
            // When oil and gas together are zero the metric stays 0, so the division never runs.
            var costPerRatio = 0.0;
            if (oilAndGas != 0.0)
            {
                costPerRatio = totalCapexCost / oilAndGas;
            }

            return new MetricsItem("CostPerBoeFlow",
                                   "Cost/BOE/day hydrocarbon throughput",
                                   costPerRatio,
                                   $"{args.CurrencySymbol}/BOE/day",
                                   "Total cost / total design oil, condensate and gas in BOE/day");
        }

        // Null when there is no gas processing sub-component; otherwise it returns whatever gas
        // processing holds.
        public GasCompGeneral GetCO2MembraneInterstageCompression()
        {
            var gasProcessing = this.GasProcessing;
            if (gasProcessing == null)
            {
                return null;
            }
            else
            {
                return gasProcessing.CO2MembraneInterstageCompression;
            }
        }

        // Null when there is no gas processing sub-component.
        public AcidGasRemover GetAcidGasRemover()
        {
            var gasProcessing = this.GasProcessing;
            if (gasProcessing == null)
            {
                return null;
            }
            else
            {
                return gasProcessing.AcidGasUnit();
            }
        }


        // Sums non-electric compression power from gas processing and gas compression; either one
        // may be absent and then adds nothing.
        public double CompressorPowerNonElectricRequired_MW()
        {
            double nonElectricCompressorPower = 0.0;
            var gasProcessing = this.GasProcessing;
            if (gasProcessing != null)
            {
                nonElectricCompressorPower += gasProcessing.GetNonElectricCompressionPower_MW();
            }

            var gasComp = (GasCompression)GetSubComponent(ProductionFacilitySubComponent.GasCompression);
            if (gasComp != null)
            {
                nonElectricCompressorPower += gasComp.GetNonElectricCompressionPower_MW();
            }

            return nonElectricCompressorPower;
        }

        // False when there is no utilities sub-component; otherwise it reads the relief flare
        // flag.
        public bool HasFlareAndVentBeenSelected
        {
            get
            {
                var utilities = GetSubComponent(ProductionFacilitySubComponent.Utilities) as ProductionFacilityUtilities;
                return utilities != null && ((IQTechnicalEngine)utilities).Properties[ProductionFacilityUtilities.PropertyName.ReliefFlarePresent].ToBoolean();
            }
        }

        public bool HasTestSeparator
        {
            get
            {
                var oilProcessing = GetSubComponent(ProductionFacilitySubComponent.OilProcessing) as OilProcessing;
                return oilProcessing != null && oilProcessing.TestSeparator != null;
            }
        }

        // Adds the raw electric compression power of gas compression and gas processing, then
        // turns the sum into a total electrical load through CalculateTotalElectricalPowerLoad_MW.
        public double TotalElectricalCompressorPower_MW()
        {
            double electricCompressorPower = 0.0;
            var gasComp = (GasCompression)GetSubComponent(ProductionFacilitySubComponent.GasCompression);
            if (gasComp != null)
            {
                electricCompressorPower = gasComp.GetTotalElectricCompressionPower_MW();
            }

            if (this.GasProcessing != null)
            {
                electricCompressorPower += this.GasProcessing.GetTotalElectricCompressionPower_MW();
            }

            return CalculateTotalElectricalPowerLoad_MW(electricCompressorPower);
        }

        // Only electrically driven water injection without a VFD counts; otherwise it returns 0.
        // The pump duty is read from the water injection sub-component.
        public double TotalElectricalWaterInjectionPower_MW()
        {
            double totalElectricalLoad = 0.0;
            if (IsWaterInjectionElectricallyWithoutVFDDriven)
            {
                var designElectricalLoad = ((IQTechnicalEngine)WaterInjection).Properties[ProductionFacilityWaterInjection.PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts);
                totalElectricalLoad = CalculateTotalElectricalPowerLoad_MW(designElectricalLoad);
            }
            return totalElectricalLoad;
        }

        // VFD counterpart of TotalElectricalWaterInjectionPower_MW: same pump duty and conversion,
        // gated on the VFD-driven flag.
        public double TotalElectricalVFDWaterInjectionPower_MW()
        {
            double totalElectricalLoad = 0.0;
            if (IsWaterInjectionElectricallyVFDDriven)
            {
                var designElectricalLoad = ((IQTechnicalEngine)WaterInjection).Properties[ProductionFacilityWaterInjection.PropertyName.PumpDuty].ToDouble(QUnitID.Mechanical_power_Megawatts);
                totalElectricalLoad = CalculateTotalElectricalPowerLoad_MW(designElectricalLoad);
            }
            return totalElectricalLoad;
        }

        // Returns 0 when there is no product export sub-component.
        public double TotalElectricalExportPumpPower_MW()
        {
            double totalElectricalLoad = 0.0;
            var export = GetSubComponent(ProductionFacilitySubComponent.ProductExport) as ProductExport;
            if (export != null)
            {
                var designElectricalLoad = export.GetElectricalExportPumpPower_MW();
                totalElectricalLoad = CalculateTotalElectricalPowerLoad_MW(designElectricalLoad);
            }

            return totalElectricalLoad;
        }

        // Load = design load ÷ (derating factor × power factor). A derating factor of 0 is treated
        // as 1, and with no power generation the result is 0. For example, 10 MW with a power
        // factor of 0.8 and derating of 0.9 gives about 13.89 MW.
        private double CalculateTotalElectricalPowerLoad_MW(double designElectricalLoad_MW)
        {
            double totalElectricalLoad = 0.0;
            if (PowerGeneration != null)
            {
                var powerProperties = ((IQTechnicalEngine)PowerGeneration.PowerGenerationAndDistribution).Properties;
                var powerFactor = powerProperties[PowerShared.PropertyName.PowerFactor].ToDouble(QUnitID.Dimensionless_Dimensionless);
                var deratingFactor = powerProperties[PowerShared.PropertyName.DeratingFactor].ToDouble(QUnitID.Dimensionless_Dimensionless);
                if (deratingFactor == 0.0)
                {
                    deratingFactor = 1.0;
                }
                totalElectricalLoad = designElectricalLoad_MW / (deratingFactor * powerFactor);
            }
            return totalElectricalLoad;
        }
        #endregion


        // The setter replaces the whole property set that GetLinkedValues writes into and that the
        // metrics and calculations read.
        QProperties IQTechnicalEngine.Properties
        {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }

        #endregion
    }
}
