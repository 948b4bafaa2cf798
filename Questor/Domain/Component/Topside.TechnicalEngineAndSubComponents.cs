/*
 * Runs the topside's technical calculation by turning its input flags into a set of process
 * subcomponents held in a subproject, then reads results back from them. Calculate loads default
 * and linked values, derives wellhead pressures and runs checks, then calls CreateConfiguration,
 * which uses IsComponentRequired and AddSubComponent to add, link or remove subcomponents. The
 * subproject is then calculated, costed and calculated again before the delivery distances,
 * weights and lease values are read. GetSubComponent finds a subcomponent by its class, and
 * CostLineItem fills cost sheet lines from quantities, rates and subcomponent totals. All of this
 * shares the `_qPropTE` property set and `subProject`, so `_qPropTE` must be filled before the
 * configuration is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using ITopsideUtilitiesAdapter = RalnoTo.Questor.Domain.Component.ITopsideUtilitiesAdapter;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Topside : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, 
        IComponentGasLift, IComponentSuperstructure, IComponentOperatingWeight, IComponentHasManHoursSubCostSheetsGeneral,
        IScheduleComponent, RalnoTo.Questor.Domain.Component.Licensing.ILicensedComponent, IQDecommTechnicalEngine,
        IQDecommCostEngine, IQDecommContainerComponent, IRecalculable, IQDecommDefaultCostEngine,
        IPipelineEndpoint, IPowerCableEndpoint, RalnoTo.Questor.Domain.Component.EquipmentList.IEquipmentList,
        RalnoTo.Questor.Domain.Component.Metrics.IComponentMetricsSectionProvider, ILease, IVersionCompatibilityMissingQValue,
        ISubComponentCostSheetHost, IGasTurbineCount, ICompressorCount, IEquipmentCount
    {
        #region IQTechnicalEngine
        /// <summary>
        /// Runs the whole topside calculation in a fixed order. Input values are loaded first, then
        /// the subcomponent configuration is rebuilt from the flags, then the subproject is
        /// calculated. Values that come from subcomponents, such as delivery distances and lease
        /// settings, are read only after that, so moving those reads earlier would pick up stale
        /// results.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            if (_LoggingEnabledDebug)
            {
                _Log.Debug(Name + " CalculateMeOnly");
            }
            // Do it differently than usual...
            // Call the technical engines of each subcomponent in construct manually first to get the right calculation
            // sequence and to verify some input values.
            _qTE = this;

            // Defaults and linked values must be in `_qPropTE` before anything below reads it,
            // including the wellhead pressure inputs and the flags that IsComponentRequired
            // checks.
            GetDefaultValues();
            GetLinkedValues();

            // Calculate the WHPs
            double defaultWHP, designWHP;
            // The oil case flag and the reservoir and fluid inputs give two pressures through the
            // out parameters, a default one and a design one.
            WellheadPressures.Calculate(
                _qPropTE.Items("OilCase").ToBoolean(), 
                _qPropTE.Items("ReservoirPressure"), _qPropTE.Items("ReservoirDepth"), 
                _qPropTE.Items("OilDensity"), _qPropTE.Items("GasOilRatio"),
                out defaultWHP, out designWHP);
            // Both pressures are stored as bar absolute values in the property set, so later
            // readers can convert them to any pressure unit.
            _qPropTE.Items("DefaultWHP").Parse(defaultWHP, QUnitID.Pressure_Bars_absolute);
            _qPropTE.Items("DesignWHP").Parse(designWHP, QUnitID.Pressure_Bars_absolute);

            // Calculate number of wells to find out whether drilling facilities are needed
            CheckWellNumbers();   

            // If the number of flowlines exceeds the number of risers then display an n-to-m mapping topology
            // error. This is done to guard against the situations where the project does not have enough 1-to-1 
            // topologies or n-to-m mappings to satisfy the risers currently defined.
            CheckExportPipelines();

            // Get the design specific technical engines to iterate over and calculate.
            ((IContainerComponent)this).CreateConfiguration();
            // The utilities' cooling medium reads the power's design power, and the quarters its
            // steam generator, but the power comes after them (it takes the utilities' loads), and
            // its base load reads the weights the cost sheets give. So the subcomponents are
            // calculated, costed and calculated again, on this calculation's power and weights.
            ((QProject)subProject).CalculateAll();
            ((IQCostEngine)this).Calculate();
            ((QProject)subProject).CalculateAll();
            // The IComponentSuperstructure members are implemented explicitly, so they are only
            // reachable through this interface reference.
            IComponentSuperstructure superstructure = this;
            // If no quarters subcomponent exists, the drilling crew is treated as not required.
            bool isDrillingCrewRequired = false;
            TopsideQuarters quarters = (TopsideQuarters)GetSubComponent(TopsidesSubComponent.Quarters);
            if (quarters != null)
            {
                isDrillingCrewRequired = quarters.IsDrillingCrewRequired;
            }

            // The quarters check gets the four superstructure function flags together with the
            // drilling crew result from the quarters subcomponent, which is only valid after the
            // subproject calculation above.
            CheckQuartersRequired(superstructure.functionQuarters(), superstructure.functionCompression(),
                superstructure.functionProduction(), superstructure.functionDrilling(), isDrillingCrewRequired);

            // The oil export subcomponent is absent when production is off, or when the case is
            // not an oil case and `OilExportDisposal` is 1. In that case the delivery distance is
            // set to 0 km, not left unchanged.
            OilExport oilExport = (OilExport)GetSubComponent(TopsidesSubComponent.OilExport);
            if (oilExport == null)
            {
                _qPropTE.Items("OilDeliveryDistance").Parse(0, QUnitID.Length_Kilometres);
            }
            else
            {
                _qPropTE.Items("OilDeliveryDistance").Parse(oilExport.OilExportPipelineLength_Kilometres(), QUnitID.Length_Kilometres);
            }
            
            // Gas compression exists only when the `Compression` flag is set. Without it the gas
            // delivery distance is 0 km.
            GasCompression gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
            if (gasCompression == null)
            {
                _qPropTE.Items("GasDeliveryDistance").Parse(0, QUnitID.Length_Kilometres);
            }
            else
            {
                _qPropTE.Items("GasDeliveryDistance").Parse(gasCompression.GasExportPipelineLength_Kilometres(), QUnitID.Length_Kilometres);
            }

            // These weight and transport calculations come after the subproject runs, so they see
            // the final subcomponent results.
            CalculateMarineTransport();
            CalculateFacilitiesForSubseaDehWeight();
            CalculateFacilitiesForSubseaEhtfWeight();
            CalculateFacilitiesForSubseaMppWeight();
            // Only the writes to the lease properties matter here. The list of changed values it
            // returns is not kept.
            CalculateLeaseSelected();
        }
        /// <summary>
        /// Exposes the property set that every method here reads and writes. Setting it replaces
        /// the values that IsComponentRequired and the lease calculations use.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion
        #region IContainerComponent
        /// <summary>
        /// Creates the components that are required by the topside component, links
        /// them into a sensible order.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Enum.GetValues returns the TopsidesSubComponent values sorted by their numeric
            // value. That order, not the order of the switch statements, sets the order in which
            // required subcomponents are chained together.
            Array types = Enum.GetValues(TopsidesSubComponent.CommsControl.GetType());

            // Holds the last required subcomponent seen, so each new one is linked from it. It
            // stays null until the first required type is found, so the first one has no inbound
            // link.
            QFieldDevSubComponent linkFrom = null;
            // All existing links are broken first so the chain is rebuilt from scratch on every
            // call. Otherwise links to subcomponents removed below would remain.
            subProject.BreakLinks();

            // Add every possible component that might be needed
            for (int index = 0; index < types.Length; index++)
            {
                // Each enum value is either kept or added when required, or removed if present and
                // no longer required.
                TopsidesSubComponent componentType = (TopsidesSubComponent)types.GetValue(index);
                // If the component exists in the configuration and it should not
                // be there any more then remove it. Just add in the ones that should be there
                if (IsComponentRequired(componentType) == true)
                {
                    QFieldDevSubComponent changing;
                    // Only add in the required components if they
                    // don't already exist. If they do, then find them
                    if (SubComponentExists(componentType) == false)
                    {
                        // A new subcomponent is added to the subproject only when the factory
                        // returns one. The factory throws for unknown types rather than returning
                        // null.
                        changing = AddSubComponent(componentType);
                        if (changing != null)
                        {
                            ((QProject)subProject).AddComponent((QFieldDevComponent)changing);
                        }
                    }
                    else
                    {
                        // Reusing the existing instance keeps any values already set on it.
                        changing = GetSubComponent(componentType);
                    }

                    // link the components together in order.
                    if (linkFrom != null)
                    {
                        ((QProject)subProject).CreateLink((QFieldDevComponent)linkFrom, (QFieldDevComponent)changing);
                    }
                    // Types that are not required are skipped without breaking the chain. For
                    // example, with required types A and C and B not required, the links are A to
                    // C.
                    linkFrom = changing;
                }
                else
                {
                    // Subcomponents whose flags no longer call for them are removed, so switching
                    // off a flag such as `Compression` removes gas compression on the next
                    // calculation.
                    if (SubComponentExists(componentType) == true)
                    {
                        ((QProject)subProject).RemoveComponent((QFieldDevComponent)GetSubComponent(componentType));
                    }
                }
            }
        }
        /// <summary>
        /// Called once the subproject has been calculated. It reruns the topside cost engine so
        /// costs reflect the new subcomponent results, then raises the calculated event.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // Call the cost engine to do costs
            ((IQCostEngine)this).Calculate();
            // Raise the calculate event so the edit form spreadsheet refreshes.
            // Technical engine does not raise this event if a technical calculate is 
            // called which affects costs
            RaiseCalculatedEvent();
        }
        /// <summary>
        /// Clears proxies that do not match a TopsidesSubComponent value.
        /// </summary>
        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof (TopsidesSubComponent));
        }

        /// <summary>
        /// Used when rebuilding from stored data. An integer that is not a defined
        /// TopsidesSubComponent value returns null instead of throwing. The loading overload is
        /// used, and the result is not added to the subproject here.
        /// </summary>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent retval = null;

            if (Enum.IsDefined(typeof(TopsidesSubComponent), subComponentType))
            {
                retval = AddSubComponent((TopsidesSubComponent)subComponentType, true);
            }
            return retval;
        }
        #endregion
        #region Private methods for IContainerComponent

        /// <summary>
        /// Builds one subcomponent per enum value. Each gets an adapter built on this topside so it
        /// can read topside values, and some adapters also get `_projectProfile`. Any value without
        /// a case throws ArgumentOutOfRangeException.
        /// </summary>
        private QFieldDevSubComponent AddSubComponent(TopsidesSubComponent subComponentType)
        {
            QFieldDevSubComponent componentNew;
            switch (subComponentType)
            {
                case TopsidesSubComponent.Manifolding:
                    IManifoldingAdapter manifoldingAdapter = new TopsidesManifoldingAdapter(this, _projectProfile);
                    componentNew = new Manifolding("Manifolding", manifoldingAdapter);
                    break;
                case TopsidesSubComponent.CommsControl:
                    TopsideControlAndCommunicationsAdapter commsAdapter = new TopsideControlAndCommunicationsAdapter(this);
                    componentNew = new TopsideControlAndCommunications("Comms and control", commsAdapter);
                    break;
                case TopsidesSubComponent.GasCompression:
                    TopsideGasCompressionAdapter compressionAdapter = new TopsideGasCompressionAdapter(this);
                    // Gas compression has its own configuration built at once, before it is
                    // returned. Its subsystems therefore exist before the subproject first
                    // calculates it.
                    GasCompression gasCompression = new GasCompression("Gas compression", compressionAdapter, true, false);
                    ((IContainerComponent)gasCompression).CreateConfiguration(); 
                    componentNew = gasCompression;
                    break;
                case TopsidesSubComponent.DrillingFacilities:
                    TopsidesDrillingFacilitiesAdapter drillingAdapter = new TopsidesDrillingFacilitiesAdapter(this);
                    componentNew = new DrillingFacilities("Drilling facilities", drillingAdapter);
                    break;
                case TopsidesSubComponent.FlareStructure:
                    TopsideFlareStructureAdapter flareStructureAdapter = new TopsideFlareStructureAdapter(this);
                    componentNew = new TopsideFlareStructure("Flare", flareStructureAdapter);
                    break;
                case TopsidesSubComponent.GasProcessing:
                    componentNew = new GasProcessing("Gas processing", new TopsideGasProcessingAdapter(this), true, false);
                    break;
                case TopsidesSubComponent.Co2Processing:
                    componentNew = new Co2Processing("CO2 processing", new TopsidesCo2ProcessingAdapter(this));
                    break;
                case TopsidesSubComponent.OilExport:
                    TopsidesOilExportAdapter oilExportAdapter = new TopsidesOilExportAdapter(this);
                    componentNew = new OilExport("Oil export", oilExportAdapter);
                    break;
                case TopsidesSubComponent.OilProcessing:
                    TopsidesOilProcessingAdaptor oilProcessingAdapter = new TopsidesOilProcessingAdaptor(this, _projectProfile);
                    componentNew = new OilProcessing("Oil processing", oilProcessingAdapter, true, false);
                    break;
                case TopsidesSubComponent.Quarters:
                    TopsideQuartersAdapter quartersAdapter = new TopsideQuartersAdapter(this);
                    componentNew = new TopsideQuarters("Quarters", quartersAdapter);
                    break;
                case TopsidesSubComponent.Power:
                    TopsidesPowerRequirementsAdapter powerAdapter = new TopsidesPowerRequirementsAdapter(this);
                    componentNew = new PowerRequirements("Power", powerAdapter);
                    break;
                case TopsidesSubComponent.Utilities:                    
                    TopsideUtilitiesAdapter utilitiesAdapter = new TopsideUtilitiesAdapter(this, _projectProfile);
                    componentNew = new TopsideUtilities("Process utilities", utilitiesAdapter);
                    break;
                case TopsidesSubComponent.WaterInjection:
                    TopsideWaterInjectionAdapter waterInjAdapter = new TopsideWaterInjectionAdapter(this);
                    componentNew = new TopsideWaterInjection("Water injection", waterInjAdapter);
                    break;
                case TopsidesSubComponent.CustomEquipmentContainer:
                    TopsideCustomEquipmentAdapter customEquipmentAdapter = new TopsideCustomEquipmentAdapter(this);
                    componentNew = new CustomEquipmentContainer("Custom equipment", customEquipmentAdapter);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid topsides sub component");
            }
            // The enum value is stored on the subcomponent as an integer subtype, tying the
            // instance to the TopsidesSubComponent value it was made for.
            componentNew.SubComponentSubType = (int)subComponentType;
            return componentNew;
        }

        /// <summary>
        /// Only oil processing takes the loading flag into its constructor. Every other type is
        /// built by the one-argument overload, so the flag has no effect on them.
        /// </summary>
        private QFieldDevSubComponent AddSubComponent(TopsidesSubComponent subComponentType, bool loading)
        {
            QFieldDevSubComponent componentNew;
            switch (subComponentType)
            {
                case TopsidesSubComponent.OilProcessing:
                    TopsidesOilProcessingAdaptor oilProcessingAdapter = new TopsidesOilProcessingAdaptor(this, _projectProfile);
                    componentNew = new OilProcessing("Oil processing", oilProcessingAdapter, true, false, loading);
                    break;
                default:
                    componentNew = AddSubComponent(subComponentType);
                    break;
            }
            return componentNew;
        }

        /// <summary>
        /// Determines whether the given subcomponent is required for this topside specification.
        /// </summary>
        /// <returns>True if required; false otherwise.</returns>
        internal bool IsComponentRequired(TopsidesSubComponent subComponentType)
        {
            // Any type without a matching case falls through with this false default, so it is
            // never required.
            bool retval = false;

            // The six flags are read once from `_qPropTE`. CommsControl, OilProcessing, Power,
            // Quarters and CustomEquipmentContainer are always required. The other types depend on
            // these flags, on `AreDrillingFacilitiesAllowed`, or on the `OilExportDisposal` and
            // `WICapacity` values.
            bool compression = _qPropTE["Compression"].ToBoolean();
            bool wellheads = _qPropTE["Wellhead"].ToBoolean();
            bool drilling = _qPropTE["Drilling"].ToBoolean();
            bool quarters = _qPropTE["Quarters"].ToBoolean();
            bool production = _qPropTE["Production"].ToBoolean();
            bool oilCase = _qPropTE["OilCase"].ToBoolean();
            switch (subComponentType)
            {
                case TopsidesSubComponent.CommsControl:
                    retval = true;
                    break;
                case TopsidesSubComponent.GasCompression:
                    if (compression)
                    {
                        retval = true;
                    }
                    break;
                case TopsidesSubComponent.DrillingFacilities:
                    // Drilling facilities need both the allowance and the `Drilling` flag. If
                    // drilling is not allowed, the flag alone does not add them.
                    if (AreDrillingFacilitiesAllowed)
                    {
                        if (drilling)
                        {
                            retval = true;
                        }
                    }
                    break;
                case TopsidesSubComponent.FlareStructure:
                    // The flare is left out only for a quarters-only topside: `Quarters` on and
                    // wellhead, production, compression and drilling all off. With every flag off,
                    // including quarters, the flare is still required.
                    if (quarters == true && wellheads == false && production == false && compression == false && drilling == false)
                    {
                        retval = false;
                    }
                    else
                    {
                        retval = true;
                    }
                    break;
                case TopsidesSubComponent.GasProcessing:
                    if (production)
                    {
                        retval = true;
                    }
                    break;
                case TopsidesSubComponent.Co2Processing:
                    if (production)
                    {
                        retval = true;
                    }
                    break;
                case TopsidesSubComponent.Manifolding:
                    if (wellheads)
                    {
                        retval = true;
                    }
                    break;
                // Oil export needs production. For example, with production on and a gas case
                // (`OilCase` false), `OilExportDisposal` 1 leaves it out and any other value keeps
                // it. With production on in an oil case it is always required.
                case TopsidesSubComponent.OilExport:
                    if (production)
                    {
                        if (oilCase == false)
                        {
                            if (_qPropTE["OilExportDisposal"].ToInt() == 1)
                            {
                                retval = false;
                            }
                            else
                            {
                                retval = true;
                            }
                        }
                        else
                        {
                            retval = true;
                        }
                    }
                    else
                    {
                        retval = false;
                    }
                    break;
                case TopsidesSubComponent.OilProcessing:
                    retval = true;
                    break;
                case TopsidesSubComponent.Power:
                    retval = true;
                    break;
                case TopsidesSubComponent.Utilities:
                    // Utilities are needed when any of production, compression, wellheads or
                    // quarters is on. Drilling alone does not require them.
                    if (production || compression || wellheads || quarters)
                    {
                        retval = true;
                    }
                    else
                    {
                        retval = false;
                    }
                    break;
                case TopsidesSubComponent.WaterInjection:
                    // Capacity is compared in cubic metres per day. A capacity of 0, or any
                    // negative value, leaves water injection out.
                    if (_qPropTE["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) > 0)
                    {
                        retval = true;
                    }
                    break;
                case TopsidesSubComponent.Quarters:
                    retval = true;
                    break;
                case TopsidesSubComponent.CustomEquipmentContainer:
                    retval = true;
                    break;
                default:
                    break;
            }
            return retval;
        }
        #endregion
        #region Subcomponent functions

        /// <summary>
        /// Determines whether the given sub component type exists in the current configuration.
        /// </summary>
        /// <param name="subComponentType"></param>
        /// <returns></returns>
        private bool SubComponentExists(TopsidesSubComponent subComponentType)
        {
            // True when the subproject holds an instance of the class that GetSubComponent maps
            // this type to.
            return GetSubComponent(subComponentType) != null;
        }

        /// <summary>
        /// Retrieve a subcomponent by subcomponent type.
        /// </summary>
        /// <param name="subComponentType">Sub component type.</param>
        /// <returns>QFieldDevComponent </returns>
        public QFieldDevSubComponent GetSubComponent(TopsidesSubComponent subComponentType)
        {
            // Maps each enum value to its concrete class and searches the subproject by that
            // class. The result is null when no instance exists or the value has no case. The
            // lookup is by class, so it relies on there being one instance of each class in the
            // subproject.
            QFieldDevSubComponent retval = null;
            switch (subComponentType)
            {
                case TopsidesSubComponent.CommsControl:
                    retval = subProject.FindComponentByType(typeof(TopsideControlAndCommunications));
                    break;
                case TopsidesSubComponent.GasCompression:
                    retval = subProject.FindComponentByType(typeof(GasCompression));
                    break;
                case TopsidesSubComponent.DrillingFacilities:
                    retval = subProject.FindComponentByType(typeof(DrillingFacilities));
                    break;
                case TopsidesSubComponent.FlareStructure:
                    retval = subProject.FindComponentByType(typeof(TopsideFlareStructure));
                    break;
                case TopsidesSubComponent.GasProcessing:
                    retval = subProject.FindComponentByType(typeof(GasProcessing));
                    break;
                case TopsidesSubComponent.Co2Processing:
                    retval = subProject.FindComponentByType(typeof(Co2Processing));
                    break;
                case TopsidesSubComponent.Manifolding:
                    retval = subProject.FindComponentByType(typeof(Manifolding));
                    break;
                case TopsidesSubComponent.OilExport:
                    retval = subProject.FindComponentByType(typeof(OilExport));
                    break;
                case TopsidesSubComponent.OilProcessing:
                    retval = subProject.FindComponentByType(typeof(OilProcessing));
                    break;
                case TopsidesSubComponent.Power:
                    retval = subProject.FindComponentByType(typeof(PowerRequirements));
                    break;
                case TopsidesSubComponent.Utilities:
                    retval = subProject.FindComponentByType(typeof(TopsideUtilities));
                    break;
                case TopsidesSubComponent.WaterInjection:
                    retval = subProject.FindComponentByType(typeof(TopsideWaterInjection));
                    break;
                case TopsidesSubComponent.Quarters:
                    retval = subProject.FindComponentByType(typeof(TopsideQuarters));
                    break;
                case TopsidesSubComponent.CustomEquipmentContainer:
                    retval = subProject.FindComponentByType(typeof(CustomEquipmentContainer));
                    break;
                default:
                    break;
            }
            return retval;
        }
        #endregion
        /// <summary>
        /// Determines if the production is piggable.
        /// </summary>
        /// <returns>True if any feeding subsea facility with through pigging selected has production risers.</returns>
        internal bool IsProductionPiggedInSubsea()
        {
            // True when at least one pigged subsea riser diameter is found among the inbound
            // subsea links.
            return SubseaProductionPiggedRisersUniqueDiametersInch().Any();
        }

        /// <summary>
        /// Only inbound components of type SUBSEA with through pigging selected contribute. Their
        /// production riser diameters, in inches, are collected into a set so duplicates collapse.
        /// For example, two feeds with risers of 10, 10 and 12 inches give {10, 12}.
        /// </summary>
        internal IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch()
        {
            HashSet<double> diametersInch = new HashSet<double>();
            foreach (QFieldDevComponent feedingComponent in InboundLinks)
            {
                if (feedingComponent.ComponentType == ComponentType.SUBSEA)
                {
                    IComponentSubsea feedingSubsea = (IComponentSubsea) feedingComponent;
                    if (feedingSubsea.IsThroughPiggingSelected)
                    {
                        // Loop through the Risers connecting to Subsea Facility
                        foreach (double diameter in feedingSubsea.ProductionRiserDiametersInch)
                        {
                            diametersInch.Add(diameter);
                        }
                    }
                }
            }
            return diametersInch;
        }

        /// <summary>
        /// Gets the pigging weight [te] of the manifolding, oil export and gas export.
        /// </summary>
        internal double PiggingCombinedWeight_te
        {
            get
            {
                // Each part is 0 t when its subcomponent is absent. For example, manifolding at 5
                // t with no oil export or gas compression gives 5 t.
                return PiggingManifoldWeight_te + PiggingOilExportWeight_te + PiggingGasExportWeight_te;
            }
        }

        private double PiggingManifoldWeight_te
        {
            get
            {
                // With no wellheads there is no manifolding subcomponent, so it adds no pigging
                // weight.
                Manifolding manifolding = (Manifolding)GetSubComponent(TopsidesSubComponent.Manifolding);
                return (manifolding != null ? manifolding.PiggingWeight_te : 0.0);
            }
        }

        private double PiggingOilExportWeight_te
        {
            get
            {
                OilExport oilExportFacility = (OilExport)GetSubComponent(TopsidesSubComponent.OilExport);
                // The oil export pigging weight is read in tonnes, whatever unit it is stored in.
                return (oilExportFacility != null ? oilExportFacility.Pigging.PiggingWeight.ToDouble(QUnitID.Mass_Tonnes) : 0.0);
            }
        }

        private double PiggingGasExportWeight_te
        {
            get
            {
                GasCompression gasComp = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
                // Gas compression may exist without an export gas compressor system. Both cases
                // return 0 t.
                if (gasComp == null) return 0.0;
                
                GasCompExport gasExport = (GasCompExport)gasComp.GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor);
                return (gasExport != null ? gasExport.Pigging.PiggingWeight.ToDouble(QUnitID.Mass_Tonnes) : 0.0);
            }
        }

        /// <summary>
        /// Sets the lease values in a chain and returns every value it changed. LeaseSelected
        /// becomes false when the lease option is available and null when it is not. Then the opex,
        /// removal and disposal settings are filled.
        /// </summary>
        private QValueList CalculateLeaseSelected()
        {
            ILease lease = this;
            QValue isLeasedQ = _qPropTE["LeaseSelected"];
            if (lease.IsLeaseOptionAvailable)
            {
                isLeasedQ.Parse(false);
            }
            else
            {
                isLeasedQ.ResetToNull();
            }

            QValueList outputs = new QValueList(isLeasedQ);
            outputs.Append(CalculateLeaseCompanyIncursOpex());
            outputs.Append(CalculateLeaseRemovalResponsibility());
            outputs.Append(CalculateLeaseDisposalResponsibility());
            return outputs;
        }

        private QValueList CalculateLeaseCompanyIncursOpex()
        {
            ILease lease = this;
            QValue incursOpexQ = _qPropTE["LeaseCompanyIncursOpex"];           
            // Whether the company incurs opex is defaulted to false only while the topside is
            // leased. Otherwise the value is cleared to null.
            if (lease.IsLeased)
            {
                incursOpexQ.Parse(false);
            }
            else
            {
                incursOpexQ.ResetToNull();
            }
            return new QValueList(incursOpexQ);
        }

        private QValueList CalculateLeaseRemovalResponsibility()
        {
            ILease lease = this;
            QValue opRemovalResponsibilityQ = _qPropTE["LeaseRemovalResponsibility"];
            if (lease.IsLeased)
            {
                // While leased, removal responsibility is set to code 3. That is the value
                // CalculateLeaseRemovalOperatorShare tests for.
                opRemovalResponsibilityQ.Parse(3);
            }
            else
            {
                opRemovalResponsibilityQ.ResetToNull();
            }
            QValueList outputs = new QValueList(opRemovalResponsibilityQ);
            // The operator share reads the responsibility just written above, so it has to be
            // calculated after it.
            outputs.Append(CalculateLeaseRemovalOperatorShare());
            return outputs;
        }

        private QValueList CalculateLeaseRemovalOperatorShare()
        {
            QValue opShareQ = _qPropTE["LeaseRemovalOperatorShare"];
            // The share is tied to the stored responsibility value rather than to the lease state.
            // It is 10, dimensionless, only when the responsibility is 3, and null otherwise.
            if (_qPropTE["LeaseRemovalResponsibility"].ToInt() == 3)
            {
                opShareQ.Parse(10.0, QUnitID.Dimensionless_Dimensionless);
            }
            else
            {
                opShareQ.ResetToNull();
            }
            return new QValueList(opShareQ);
        }

        private QValueList CalculateLeaseDisposalResponsibility()
        {
            ILease lease = this;
            QValue opDisposalResponsibilityQ = _qPropTE["LeaseDisposalResponsibility"];
            if (lease.IsLeased)
            {
                // While leased, disposal responsibility defaults to code 1. Otherwise it is
                // cleared to null.
                opDisposalResponsibilityQ.Parse(1);
            }
            else
            {
                opDisposalResponsibilityQ.ResetToNull();
            }
            return new QValueList(opDisposalResponsibilityQ);
        }

        /// <summary>
        /// Fills one cost line and, for group totals, all lines below it recursively. The group
        /// itself is passed as the parent so percent and invisible lines can look up their
        /// siblings. The handling depends on the line type: quantity times rate, a percentage of
        /// another line, a running subtotal, a subcomponent total, or a quantity only.
        /// </summary>
        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            var name = qcvalChild.Name;

            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue qCostValue in qcvalChild.LineItems.Values)
                    {
                        CostLineItem(qCostValue, ref qcvalChild);
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                {
                    // The quantity is converted to the line's own unit and rounded to the line's
                    // RoundToDP places. Man hours are that quantity times the hours per unit; for
                    // example, a quantity of 4 at 2.5 hours per unit gives 10 man hours.
                    RalnoTo.Questor.Core.QValue quantity = GetQuantity(name);
                    int decimalPlaceRounding = qcvalChild.RoundToDP;
                    qcvalChild.Quantity = Maths.Round(quantity.ToDouble(qcvalChild.QuantityUnit.ID), decimalPlaceRounding);
                    qcvalChild.ManHoursPerUnit = GetManHoursPerUnit(name, qcvalChild.QuantityUnit.ID);
                    qcvalChild.ManHours = qcvalChild.Quantity * qcvalChild.ManHoursPerUnit;
                    qcvalChild.UnitRatePerManHour = GetUnitRatePerManHour(name);
                    qcvalChild.UnitRate = Maths.Round(GetUnitRate(name), 0);
                    qcvalChild.QuantityUnitOfMeasureCategory = quantity.QUnitCategory.ToString();
                    qcvalChild.QuantityUnitCategory = quantity.QUnitCategory;
                    // The cost uses the rounded quantity and the unit rate rounded to 0 places,
                    // then is rounded again with -3 places.
                    qcvalChild.CostValue = Maths.Round(qcvalChild.Quantity * qcvalChild.UnitRate, -3);
                    break;
                }
                case QCostValue.QCostValueType.Percent:
                    // For percent lines, the unit rate lookup supplies the percentage, which is
                    // applied as a share of the referenced line's cost. For example, 5 percent of
                    // a 200,000 line gives 10,000 before rounding.
                    qcvalChild.Percentage = GetUnitRate(name);
                    QCostValue qcvalPercentageLookup = null;
                    // The referenced line is looked up among the root's lines first, then among
                    // the parent group's. If neither has it, an ApplicationException naming the
                    // missing line is thrown.
                    qcvalPercentageLookup = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];
                    if (qcvalPercentageLookup == null)
                    {
                        qcvalPercentageLookup = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }
                    if (qcvalPercentageLookup != null)
                    {
                        {
                            qcvalChild.CostValue = Maths.Round((qcvalChild.Percentage / 100) * (double)qcvalPercentageLookup.CostValue, -3);
                            break;
                        }
                    }
                    throw new ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
                case QCostValue.QCostValueType.CostOnlyInvisible:
                    // The parent works out this line's value from its subordinate costs up to the
                    // line with this name, so the result depends on where the line sits within its
                    // group.
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;
                case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
                    // Quantity and cost start at zero, so they stay zero when no subcomponent of
                    // that name exists or the one found has no cost engine.
                    qcvalChild.Quantity = 0.0;
                    qcvalChild.CostValue = 0.0;
                    QFieldDevComponent subComponent = GetSubComponentByName(qcvalChild.Name);
                    IQCostEngine subSystemCostEngine = subComponent as IQCostEngine;
                    if (subSystemCostEngine != null)
                    {
                        // Only the utilities subcomponent supplies a quantity. Its cost weights in
                        // tonnes are converted into the line's quantity unit.
                        TopsideUtilities topsideUtilities = subComponent as TopsideUtilities;
                        if (topsideUtilities != null)
                        {
                            double quantity = topsideUtilities.GetCostWeights_te();
                            double conQuantity = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes,
                                qcvalChild.QuantityUnit.ID, quantity);
                            qcvalChild.Quantity = conQuantity;
                        }

                        // The cost is the subcomponent's root cost total as last calculated by its
                        // own cost engine.
                        qcvalChild.CostValue = subSystemCostEngine.RootCostValue.CostValue;
                    }
                    break;
                case QCostValue.QCostValueType.QuantityOnly:
                {
                    RalnoTo.Questor.Core.QValue quantityOnly = GetQuantity(name);
                    // Quantity-only lines are rounded to whole numbers in the line's unit, and
                    // their cost is not set.
                    qcvalChild.Quantity = Maths.Round(quantityOnly.ToDouble(qcvalChild.QuantityUnit.ID), 0);
                    break;
                }
            }
        }

        /// <summary>
        /// Cost lines for subcomponents are matched by name, so a line's name must equal the
        /// subcomponent's name in the subproject.
        /// </summary>
        private QFieldDevComponent GetSubComponentByName(string name)
        {
            return SubProject.FindComponentByName(name);
        }
    }
}
