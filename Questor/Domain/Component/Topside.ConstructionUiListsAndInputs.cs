/*
 * Supplies the option lists and default inputs for a topside component, and keeps its dependent
 * technical inputs in step with the substructure and the production profile. Static UI methods
 * build ListDictionary key/display pairs from enums, description attributes and the deck
 * property's option texts, filtered by substructure type, sub-type and function flags. The
 * constructors run SetDefaults, which loads the property sets, builds helpers and the sub-project,
 * then calls ResetQValues. ResetQValues seeds default values and ends by calling GetLinkedValues.
 * GetLinkedValues copies values from the profile, quietly recalculates the substructure and runs
 * the Calculate methods in a fixed order, because deck configuration, trip counts and sub-type
 * read values set by earlier steps. Several Calculate methods return a QValueList holding the
 * values they changed plus those from dependent calculations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;
using System.Diagnostics.Contracts;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Common.Persistence.Attribute.Xml;

namespace RalnoTo
{
    namespace Questor
    {
        namespace Domain
        {
            namespace Component
            {
                [XmlDefault(Ignore = true)]
                public partial class Topside :
                    QFieldDevComponent,
                    IQTechnicalEngine,
                    IQCostEngine,
                    IContainerComponent,
                    IComponentGasLift,
                    IComponentSuperstructure,
                    IComponentOperatingWeight,
                    IComponentHasManHoursSubCostSheetsGeneral,
                    IScheduleComponent,
                    Licensing.ILicensedComponent,
                    IQDecommTechnicalEngine,
                    IQDecommCostEngine,
                    IQDecommContainerComponent,
                    Core.IRecalculable,
                    IQDecommDefaultCostEngine,
                    PipeSize.IPipelineEndpoint,
                    IPowerCableEndpoint,
                    EquipmentList.IEquipmentList,
                    RalnoTo.Questor.Domain.Component.Metrics.IComponentMetricsSectionProvider,
                    ILease,
                    IVersionCompatibilityMissingQValue,
                    ISubComponentCostSheetHost,
                    IGasTurbineCount,
                    ICompressorCount,
                    IEquipmentCount
                {
                    //=========================================================
                    // Private data

                    private IQTechnicalEngine _qTE;
                    /// <summary>
                    /// Production profile passed to the constructor. ResetQValues and
                    /// GetLinkedValues copy fluid, reservoir and water depth values from its
                    /// Properties, and the water rate is derived through its gross liquids
                    /// conversion.
                    /// </summary>
                    private ProductionProfile _projectProfile;
                    private Dictionary<string, ArrivalFluid> _arrivalFluidCollection;

                    /// <summary>
                    /// Decommissioning engine, created at the very end of SetDefaults, after all
                    /// property values have been seeded and linked.
                    /// </summary>
                    private DecommEngine decommEngine;
                    private ICompDecommValuesAdapter _DecommAdapter;
                    private RalnoTo.Questor.QuestorShared.Decommission defaultDecommEngine;
                    /// <summary>
                    /// Built in SetDefaults from the component's CostDatabase with the topsides
                    /// meter location.
                    /// </summary>
                    private MultiPhaseMeterHelper _MultiPhaseMeterHelper;
                    /// <summary>
                    /// Created in SetDefaults around a TopsidesTransportAdapter over this topside.
                    /// CalculateMarineTransport asks it for its technical values.
                    /// </summary>
                    private RalnoTo.Questor.Offshore.SubstructureTransport _transport;

                    private const string OilExportCostValueDisplayName = "Oil pump, driver and metering";
                    private const string ShellAndTubeHeatingCostValueDisplayName = "Shell & tube heating";
                    private const string SteamTurbineWeightDisplayName = "Steam turbines";
                    private const string FacilitiesForSubseaDehCostValueDisplayName = "DEH power control unit";
                    private const string FacilitiesForSubseaEhtfCostValueDisplayName = "EHTF power control unit";
                    private const string FacilitiesForSubseaMppCostValueDisplayName = "Multiphase pumping process control module";
                    private const string WaterInjectionPumpCostValueDisplayName = "Pumps and electric drivers";
                    private const string WaterInjectionAirCooledVfdControllerDisplayName = "Air-cooled VFD controller";
                    private const string WaterInjectionWaterCooledVfdControllerDisplayName = "Water-cooled VFD controller";

                    /// <summary>
                    /// Maps every TopsideSubstructureType value to its Description text, in
                    /// declaration order because ListDictionary keeps insertion order. A value
                    /// without a Description maps to an empty string, not to its enum name.
                    /// </summary>
                    public static ListDictionary UISubstructureTypes()
                    {
                        ListDictionary result = new ListDictionary();
                        foreach (TopsideSubstructureType substructureType in Enum.GetValues(typeof(TopsideSubstructureType)))
                        {
                            result[substructureType] = GetEnumDisplayName(substructureType);
                        }

                        return result;
                    }

                    /// <summary>
                    /// Lists only the sub-types valid for the given type, keyed by enum value with
                    /// Description text. Types with no sub-types give an empty dictionary, and an
                    /// unrecognised type throws InvalidOperationException from
                    /// GetAvailableSubstructureSubTypes.
                    /// </summary>
                    public static ListDictionary UISubstructureSubTypes(TopsideSubstructureType substructureType)
                    {
                        var result = new ListDictionary();
                        foreach (var substructureSubType in GetAvailableSubstructureSubTypes(substructureType))
                        {
                            result[substructureSubType] = GetEnumDisplayName(substructureSubType);
                        }

                        return result;
                    }

                    /// <summary>
                    /// Reads the DescriptionAttribute on the enum field named by value.ToString().
                    /// SingleOrDefault gives null when the field has none, and that case returns an
                    /// empty string.
                    /// </summary>
                    private static string GetEnumDisplayName(Enum value)
                    {
                        var descriptionAttribute = (DescriptionAttribute)value.GetType().GetField(value.ToString())
                            .GetCustomAttributes(typeof(DescriptionAttribute), false).SingleOrDefault();

                        if (descriptionAttribute == null)
                        {
                            return string.Empty;
                        }

                        return descriptionAttribute.Description;
                    }

                    /// <summary>
                    /// The one table of valid sub-types per type. It is shared by the UI list and
                    /// by CalculateSubstructureSubType, which uses it to test whether a locked
                    /// sub-type still fits. For example, Jacket gives JacketStandard and
                    /// JacketLightweight, while TLP, SparBuoy, Barge and CylindricalHull give an
                    /// empty array.
                    /// </summary>
                    private static IList<TopsideSubstructureSubType> GetAvailableSubstructureSubTypes(TopsideSubstructureType substructureType)
                    {
                        switch (substructureType)
                        {
                            case TopsideSubstructureType.Jacket:
                                return new[] { TopsideSubstructureSubType.JacketStandard, TopsideSubstructureSubType.JacketLightweight };
                            case TopsideSubstructureType.GBS:
                                return new[] { TopsideSubstructureSubType.GBSTripod, TopsideSubstructureSubType.GBSMono };
                            case TopsideSubstructureType.Tanker:
                                return new[] { TopsideSubstructureSubType.TankerConversion, TopsideSubstructureSubType.TankerNewBuildCustom, TopsideSubstructureSubType.TankerNewbuildShipShape };
                            case TopsideSubstructureType.SemiSub:
                                return new[] { TopsideSubstructureSubType.SemiSubConversion, TopsideSubstructureSubType.SemiSubNewbuild };
                            case TopsideSubstructureType.TLP:
                            case TopsideSubstructureType.SparBuoy:
                            case TopsideSubstructureType.Barge:
                            case TopsideSubstructureType.CylindricalHull:
                                return new TopsideSubstructureSubType[0];
                            default:
                                // A type added to the enum must be listed here, or both the UI
                                // sub-type list and the sub-type recalculation throw for it.
                                throw new InvalidOperationException("Unknown substructure type!");
                        }
                    }

                    /// <summary>
                    /// Combines the five function flags into one Function value. For example,
                    /// wellhead and quarters set gives Function.Wellhead | Function.Quarters, and
                    /// no flag set gives Function.None.
                    /// </summary>
                    public Function GetFunctions()
                    {
                        Function functions = Function.None;
                        if (FunctionWellhead)       functions |= Function.Wellhead;
                        if (FunctionProduction)     functions |= Function.Production;
                        if (FunctionCompression)    functions |= Function.Compression;
                        if (FunctionDrilling)       functions |= Function.Drilling;
                        if (FunctionQuarters)       functions |= Function.Quarters;

                        return functions;
                    }

                    /// <summary>
                    /// Picks the deck configurations offered for a substructure, keyed by
                    /// DeckConfiguration. Texts come from the deck property's enum options by
                    /// position: 0 with Modular, 1 with Integrated, 2 with PreAssembledUnits, 3
                    /// with Pancake and 4 with Compact. Each index a branch uses must exist in the
                    /// option list, or indexing throws.
                    /// </summary>
                    public static ListDictionary UIDeckConfigurations(RalnoTo.Questor.Core.QValue deckProperty, TopsideSubstructureType substructureType, TopsideSubstructureSubType substructureSubType, Function functions)
                    {
                        ListDictionary result = new ListDictionary { };
                        QValueEnumOptionList options = deckProperty.EnumOptions;
                        if (substructureType == TopsideSubstructureType.Tanker
                            || substructureType == TopsideSubstructureType.Barge
                            || (substructureType == TopsideSubstructureType.SemiSub && substructureSubType == TopsideSubstructureSubType.SemiSubConversion))
                        {
                            // Tankers, barges and converted semi-submersibles offer pre-assembled
                            // units and pancake only.
                            result.Add(DeckConfiguration.PreAssembledUnits, options[2].Text);
                            result.Add(DeckConfiguration.Pancake, options[3].Text);
                        }
                        else if ((substructureType == TopsideSubstructureType.SemiSub && substructureSubType == TopsideSubstructureSubType.SemiSubNewbuild)
                            || substructureType == TopsideSubstructureType.CylindricalHull)
                        {
                            // New-build semi-submersibles and cylindrical hulls offer
                            // pre-assembled units only.
                            result.Add(DeckConfiguration.PreAssembledUnits, options[2].Text);
                        }
                        else if (substructureType == TopsideSubstructureType.Jacket && functions == Function.Wellhead)  //Jacket with only wellhead
                        {
                            // Compact is offered only when the functions equal Wellhead exactly. A
                            // jacket with wellhead plus quarters, for instance, falls through to
                            // the modular and integrated branch.
                            result.Add(DeckConfiguration.Compact, options[4].Text);
                            result.Add(DeckConfiguration.Modular, options[0].Text);
                            result.Add(DeckConfiguration.Integrated, options[1].Text);
                        }
                        else
                        {
                            // Every other case, including GBS, TLP, SparBuoy and jackets with
                            // other functions, offers modular and integrated.
                            result.Add(DeckConfiguration.Modular, options[0].Text);
                            result.Add(DeckConfiguration.Integrated, options[1].Text);
                        }

                        return result;
                    }

                    /// <summary>
                    /// HUC split keys, in the order Atshore, InShore, Offshore, each with an empty
                    /// display text.
                    /// </summary>
                    public static ListDictionary UIInstallationHUCSplits()
                    {
                        return new ListDictionary
                        {
                            { InstallationHUC.HUCType.Atshore, "" }, { InstallationHUC.HUCType.InShore, "" }, { InstallationHUC.HUCType.Offshore, "" },
                        };
                    }

                    /// <summary>
                    /// Builds a new InstallationHUC over this topside on each call and returns its
                    /// split for the requested type.
                    /// </summary>
                    public double GetHUCDefaultSplit(InstallationHUC.HUCType hucType)
                    {
                        InstallationHUC installationHUC = new InstallationHUC(this);
                        return installationHUC.GetHUCSplit(hucType);
                    }

                    /// <summary>
                    /// English label for a heavy-lift size. Values other than Small, Medium and
                    /// Large throw ArgumentOutOfRangeException instead of returning the empty
                    /// initial value.
                    /// </summary>
                    public static string DecommHeavyLiftStringEn(DecommHeavyLift liftType)
                    {
                        string rVal = string.Empty;

                        switch (liftType)
                        {
                            case DecommHeavyLift.Small:
                                rVal = "Small"; break;
                            case DecommHeavyLift.Medium:
                                rVal = "Medium"; break;
                            case DecommHeavyLift.Large:
                                rVal = "Large"; break;
                            default:
                                throw new ArgumentOutOfRangeException("liftType", liftType, "DecommHeavyLiftStringEn passed incorrect parameter.");
                        }

                        return rVal;
                    }

                    /// <summary>
                    /// Heavy-lift list for the UI. Its labels come from DecommHeavyLiftStringEn, so
                    /// both always show the same text.
                    /// </summary>
                    public static ListDictionary UIDecommHeavyLifts()
                    {
                        ListDictionary result = new ListDictionary{
                            {DecommHeavyLift.Small, DecommHeavyLiftStringEn(DecommHeavyLift.Small)},
                            {DecommHeavyLift.Medium, DecommHeavyLiftStringEn(DecommHeavyLift.Medium)},
                            {DecommHeavyLift.Large, DecommHeavyLiftStringEn(DecommHeavyLift.Large)},
                        };

                        return result;
                    }

                    // data saved per sub-component index
                    internal double[] _quantity = new double[5];     //sub-component quantity
                    /// <summary>
                    /// Each of these arrays holds five slots, indices 0 to 4. A sub-component index
                    /// of 5 or more throws IndexOutOfRangeException.
                    /// </summary>
                    internal bool[] _quantitylock = new bool[5];     //sub-component quantity lock or not
                    internal double[] _unitrate = new double[5];     //sub-component day rate
                    internal bool[] _unitratelock = new bool[5];     //sub-component day rate lock or not
                    private bool _decomAliasUpdate181 = true;
                    //-----------------------------------------------------------------
                    // Constructors
                    //-----------------------------------------------------------------
                    public Topside(string DisplayName, ProductionProfile profile)
                       : base(DisplayName)
                    {
                        // SetDefaults must run before the subscription below because it creates
                        // subProject. Only this constructor also creates the container
                        // configuration.
                        SetDefaults(DisplayName, profile);
                        ((IContainerComponent)this).CreateConfiguration();

                        //Push notification up the tree
                        QProject project = (QProject)subProject;
                        // Forwards the sub-project's SubProjectCalculated event to this
                        // component's container handler.
                        project.SubProjectCalculated
                            += ((IContainerComponent)this).SubProjectCalculatedHandler;
                    }

                    /// <summary>
                    /// Same setup as the two-argument constructor but with an explicit ID, and
                    /// without calling CreateConfiguration.
                    /// </summary>
                    public Topside(string DisplayName, string ID, ProductionProfile profile)
                       : base(DisplayName, ID)
                    {
                        SetDefaults(DisplayName, profile);

                        //Push notification up the tree
                        QProject project = (QProject)subProject;
                        project.SubProjectCalculated
                            += ((IContainerComponent)this).SubProjectCalculatedHandler;
                    }

                    /// <summary>
                    /// The order of steps matters. The profile is stored first because ResetQValues
                    /// reads it. The property sets are loaded before any value is read or written
                    /// by name. The transport exists before the values are calculated, and the
                    /// decommissioning engine is created last.
                    /// </summary>
                    void SetDefaults(string DisplayName, ProductionProfile profile)
                    {
                        _projectProfile = profile;

                        _MultiPhaseMeterHelper = new MultiPhaseMeterHelper(CostDatabase, MultiPhaseMeterLocation.Topsides);

                        // Loads the capex and decommissioning property sets from the named
                        // embedded resources before ResetQValues reads and writes values by name.
                        InitCapexPropertiesFromResource(typeof(PropertyName), "RalnoTo.Questor.Domain.Component.QProperties.xml");
                        InitDecomPropertiesFromResource(typeof(QDecommValues), "RalnoTo.Questor.Domain.Component.QPropertiesDecom.xml");

                        // The transport must exist before ResetQValues runs, because
                        // CalculateDeckConfiguration reaches _transport.CalculateTechnical through
                        // CalculateMarineTransport.
                        TopsidesTransportAdapter transportAdapter = new TopsidesTransportAdapter(this);
                        _transport = new RalnoTo.Questor.Offshore.SubstructureTransport(transportAdapter);

                        // subProject is created before ResetQValues, whose linked values look up the
                        // manifolding sub-component; the constructors cast it to QProject to subscribe.
                        subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");

                        // ResetQValues ends by calling GetLinkedValues, so linked and derived
                        // inputs are already calculated when it returns, before the cost defaults
                        // are reset.
                        ResetQValues();
                        ResetQCostValues();

                        //Create Topside decommissioning engine
                        decommEngine = new DecommEngine(this);
                    }

                    /// <summary>
                    /// Attaches capacity validators: liquid rules to the oil processing and water
                    /// injection capacities, and gas rules to the gas export, gas injection and gas
                    /// lift capacities. It runs at the end of ResetQValues.
                    /// </summary>
                    void InitCustomQValueValidators()
                    {
                        _qPropTE["OilProcCapacity"].Validator = new LiquidCapacityQValueValidator();
                        _qPropTE["WICapacity"].Validator = new LiquidCapacityQValueValidator();
                        _qPropTE["GasExportDisposeCapacity"].Validator = new GasCapacityQValueValidator();
                        _qPropTE["GICapacity"].Validator = new GasCapacityQValueValidator();
                        _qPropTE["GLCapacity"].Validator = new GasCapacityQValueValidator();
                    }

                    //-----------------------------------------------------------------
                    // Methods
                    //-----------------------------------------------------------------

                    private void ResetQValues()
                    {
                        // Seeds the substructure with a raw code and the standard jacket sub-type.
                        // GetLinkedValues re-derives both from the attached substructure or from
                        // the defaults.
                        _qPropTE["SubstructureType1"].Parse(110000);
                        _qPropTE["SubstructureSubType"].Parse((int)TopsideSubstructureSubType.JacketStandard);
                        _qPropTE["Configuration"].Parse(1);
                        // Left null here. CalculateIntegrateExistingSystems sets it only for
                        // certain type and sub-type pairs.
                        _qPropTE["IntegrateExistingSystems"].ResetToNull();

                        // Capacities are stored with explicit units, and readers convert on read.
                        // For example, GetLinkedValues reads the oil capacity in cubic metres per
                        // day.
                        _qPropTE["WICapacity"].Parse(102.96, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                        _qPropTE["GasExportDisposeCapacity"].Parse(52, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                        _qPropTE["GICapacity"].Parse(0);
                        _qPropTE["GLCapacity"].Parse(0);

                        // HUC split percentages start at zero, with the auto-calculate flag at 0.
                        _qPropTE["HUCAtshorePercent"].Parse(0);
                        _qPropTE["HUCInshorePercent"].Parse(0);
                        _qPropTE["HUCOffshorePercent"].Parse(0);
                        _qPropTE["HUCAutoCalculate"].Parse(0);

                        _qPropTE["OilExportDisposal"].Parse(3);
                        _qPropTE["OilDeliveryDistance"].Parse(120, QUnitID.Length_Miles);

                        _qPropTE["GasExportDisposal"].Parse(1);
                        _qPropTE["GasDeliveryDistance"].Parse(0, QUnitID.Length_Miles);

                        _qPropTE["Co2ExportDisposal"].Parse(1);

                        // Gas composition is copied from the profile so that extreme conditions
                        // can be derived from it straight away. GetLinkedValues repeats the same
                        // copy and calculation.
                        _qPropTE["CO2Content"].Assign(_projectProfile.Properties["CO2Content"]);
                        _qPropTE["H2SContent"].Assign(_projectProfile.Properties["H2SContent"]);
                        CalculateExtremeConditions();

                        // OilCase is seeded from the profile's MainProduct read as a boolean, and
                        // it drives IsOilProject.
                        _qPropTE["OilCase"].Parse(_projectProfile.Properties["MainProduct"].ToBoolean());

                        _qPropTE["DefaultWHP"].Parse(0.0, QUnitID.Pressure_Bars_absolute);
                        _qPropTE["DesignWHP"].Parse(0.0, QUnitID.Pressure_Bars_absolute);

                        // Default well counts put wells only in the Plat slots: 13 production, 5
                        // water injection, 1 gas injection and 0 gas lift.
                        _qPropTE["WellsPlatProd"].Parse(13);
                        _qPropTE["WellsRemProd"].Parse(0);
                        _qPropTE["WellsRiserProd"].Parse(0);

                        _qPropTE["WellsPlatWinj"].Parse(5);
                        _qPropTE["WellsRemWinj"].Parse(0);
                        _qPropTE["WellsRiserWinj"].Parse(0);

                        _qPropTE["WellsPlatGinj"].Parse(1);
                        _qPropTE["WellsRemGinj"].Parse(0);
                        _qPropTE["WellsRiserGinj"].Parse(0);

                        _qPropTE["WellsPlatGL"].Parse(0);
                        _qPropTE["WellsRemGL"].Parse(0);
                        _qPropTE["WellsRiserGL"].Parse(0);

                        // Material and fabrication weights all start at zero tonnes.
                        _qPropTE["PrimarySteelMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["SecondarySteelMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["PipingMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["ElectricalMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["InstrumentMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["OtherMaterials"].Parse(0.0, QUnitID.Mass_Tonnes);

                        _qPropTE["PrimarySteelFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["SecondarySteelFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["EquipmentFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["PipingFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["ElectricalFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["InstrumentFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);
                        _qPropTE["OtherFabrication"].Parse(0.0, QUnitID.Mass_Tonnes);

                        // Reset here, then recomputed from neighbouring drilling components at the
                        // end of GetLinkedValues.
                        _qPropTE["DrillingTenderAssisted"].Parse(false);   
                        // _qTE must point at this component before GetLinkedValues runs, because
                        // GetLinkedValues writes DrillingTenderAssisted through it.
                        _qTE = this;
                        GetLinkedValues();
                        InitCustomQValueValidators();
                    }

                    /// <summary>
                    /// Pulls values from the production profile and the substructure into this
                    /// topside, then re-derives the dependent inputs in order.
                    /// </summary>
                    void GetLinkedValues()
                    {
                        _qPropTE.Items("GasMW").Assign(_projectProfile.Properties.Items("GasMW"));
                        _qPropTE.Items("CO2Content").Assign(_projectProfile.Properties.Items("CO2Content"));
                        _qPropTE.Items("H2SContent").Assign(_projectProfile.Properties.Items("H2SContent"));
                        CalculateExtremeConditions();

                        _qPropTE.Items("ReservoirPressure").Assign(_projectProfile.Properties.Items("ResPressure"));
                        _qPropTE.Items("ReservoirDepth").Assign(_projectProfile.Properties.Items("ResDepthTop"));
                        _qPropTE.Items("OilDensity").Assign(_projectProfile.Properties.Items("OilDensity"));
                        _qPropTE.Items("WaterDepth").Assign(_projectProfile.Properties.Items("WaterDepth"));

                        // A substructure that has been calculated before is recalculated on its
                        // own, so the values read from it below are current.
                        QFieldDevComponent substruct = GetSubStructure();
                        if (substruct != null)
                        {
                            if (substruct.CalcState != CalculationState.NOT_CALCULATED)
                            {
                                // calculate the substructure alone but keep its calculation state
                                // rather than forcing a recalculation
                                CalculationState calcState = substruct.CalcState;

                                substruct.CalculateMeOnly();

                                substruct.CalcState = calcState;
                            }
                        }

                        // Order matters here. The substructure type and sub-type set first feed
                        // IntegrateExistingSystems and the deck configuration.
                        // ElectricalBuildingsSelection is set before the deck configuration, whose
                        // marine transport trip count reads it.
                        CalculateSubstructureAndWaterDepth();
                        CalculateIntegrateExistingSystems();
                        CalculateElectricalBuildingsSelection();
                        CalculateDeckConfiguration();
                        CalculateModularWeight();
                        CalculateWellsAndFlowrates();
                        CalculateArrivalFluidTemperature();

                        if (IsOilProject)
                        {
                            // gas oil ratio
                            _qPropTE.Items("GasOilRatio").Assign(_projectProfile.Properties.Items("GorCalculated"));

                            // water rate from the gross liquids flowrate
                            double oilProcCapacity = _qPropTE.Items("OilProcCapacity").ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                            // Water rate is the gross liquids rate minus the oil capacity, both in
                            // cubic metres per day. For example, an oil capacity of 1000 that
                            // converts to 1500 gross liquids gives a water rate of 500.
                            double liquidsProdRate = _projectProfile.ConvertOilToGrossLiquidsFlowrate(oilProcCapacity);
                            _qPropTE.Items("WaterRate").Parse(liquidsProdRate - oilProcCapacity, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                        }
                        else
                        {
                            // Non-oil cases derive the water rate the same way but do not copy the
                            // gas-oil ratio.
                            double oilProcCapacity = _qPropTE.Items("OilProcCapacity").ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                            double liquidsProdRate = _projectProfile.ConvertOilToGrossLiquidsFlowrate(oilProcCapacity);
                            _qPropTE.Items("WaterRate").Parse(liquidsProdRate - oilProcCapacity, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                        }

                        // Becomes true as soon as any incoming neighbour that is an offshore
                        // drilling component reports tender assistance, and the loop stops there.
                        // With no such neighbour it stays false.
                        bool tenderAssisted = false;
                        foreach (QFieldDevComponent component in _inNeighbourComponents)
                        {
                            var drilling = component as IComponentOffshoreDrilling;
                            if (drilling != null && drilling.TenderAssisted())
                            {
                                tenderAssisted = true;
                                break;
                            }
                        }
                        _qTE.Properties["DrillingTenderAssisted"].Parse(tenderAssisted);
                    }

                    /// <summary>
                    /// True when OilCase holds true. OilCase is seeded from the profile's
                    /// MainProduct in ResetQValues.
                    /// </summary>
                    internal bool IsOilProject { get { return _qPropTE["OilCase"].ToBoolean(); } }

                    internal double OilProcessingLiquidsOutStreamPressureBara
                    {
                        get
                        {
                            // Returns 0 when there is no oil processing sub-component, otherwise
                            // the pressure of its output oil stream.
                            OilProcessing processing = (OilProcessing)GetSubComponent(TopsidesSubComponent.OilProcessing);
                            return processing != null ? processing.OutputOilStream.Pressure : 0;
                        }
                    }

                    /// <summary>
                    /// Sets IntegrateExistingSystems to true for three type and sub-type pairs
                    /// only, and resets it to null otherwise, so changing the substructure clears
                    /// an earlier true.
                    /// </summary>
                    void CalculateIntegrateExistingSystems()
                    {
                        int substructureType = _qPropTE["SubstructureType1"].ToInt();
                        TopsideSubstructureSubType substructureSubType = (TopsideSubstructureSubType)_qPropTE["SubstructureSubType"].ToInt();
                        QValue integrateExisting = _qPropTE["IntegrateExistingSystems"];

                        // SubstructureType1 is compared here as a raw integer, while the sub-type
                        // is compared as an enum.
                        bool condition1 = substructureType == 110003 && substructureSubType == TopsideSubstructureSubType.SemiSubConversion;   // Semi-submersible --> Conversion
                        bool condition2 = substructureType == 110002 && substructureSubType == TopsideSubstructureSubType.TankerNewbuildShipShape;   // Tanker --> ShipShape
                        bool condition3 = substructureType == 110002 && substructureSubType == TopsideSubstructureSubType.TankerConversion;   // Tanker --> Conversion

                        if (condition1 || condition2 || condition3)
                        {
                            integrateExisting.Parse(true);
                        }
                        else
                        {
                            integrateExisting.ResetToNull();
                        }
                    }

                    /// <summary>
                    /// Selects electrical buildings when Production or Compression is true. The
                    /// cargo barge trip count is recalculated and returned alongside because it
                    /// reads this selection.
                    /// </summary>
                    QValueList CalculateElectricalBuildingsSelection()
                    {
                        Boolean production = _qPropTE["Production"].ToBoolean();
                        Boolean compression = _qPropTE["Compression"].ToBoolean();
                        Boolean existingSelection = production || compression;

                        QValue electricalBuildingsSelectionValue = _qPropTE["ElectricalBuildingsSelection"];
                        electricalBuildingsSelectionValue.Parse(existingSelection);

                        QValueList q = new QValueList(electricalBuildingsSelectionValue);
                        q.Append(this.CalculateMarineTransportCargoBargeTrips());

                        return q;
                    }

                    /// <summary>
                    /// Marks the topside as electrically powered when the adapter reports a
                    /// landfall power supply or a connected wind farm, and returns that single
                    /// value.
                    /// </summary>
                    QValueList CalculateElectricPoweredSelection()
                    {
                        //Export cable
                        Boolean landfallSupply = Adapter.HasLandfallSupplyingPower;
                        Boolean windFarm = Adapter.HasWindFarmConnected;
                        Boolean aPower = landfallSupply || windFarm;

                        _qPropTE["ElectricPoweredSelection"].Parse(aPower);

                        QValueList q = new QValueList(_qPropTE["ElectricPoweredSelection"]);

                        return q;
                    }

                    /// <summary>
                    /// Sets the deck configuration to a default by substructure: PreAssembledUnits
                    /// for Barge, Tanker, CylindricalHull and SemiSub, and Integrated for the rest.
                    /// It returns that value together with the dependent module size and marine
                    /// transport values.
                    /// </summary>
                    QValueList CalculateDeckConfiguration()
                    {
                        QValue deckConfigurationValue = _qPropTE["Configuration"];

                        TopsideSubstructureType topsideType = (TopsideSubstructureType)_qPropTE["SubstructureType1"].ToInt();
                        TopsideSubstructureSubType topsideSubType = (TopsideSubstructureSubType)_qPropTE["SubstructureSubType"].ToInt();
                        DeckConfiguration previousConfig = (DeckConfiguration)_qPropTE["Configuration"].ToInt();
                        DeckConfiguration deckConfigurationToSet;

                        if (topsideType == TopsideSubstructureType.Barge ||
                            topsideType == TopsideSubstructureType.Tanker ||
                            topsideType == TopsideSubstructureType.CylindricalHull ||
                            topsideType == TopsideSubstructureType.SemiSub)
                        {
                            deckConfigurationToSet = DeckConfiguration.PreAssembledUnits;
                        }
                        else
                        {
                            deckConfigurationToSet = DeckConfiguration.Integrated;
                        }

                        // A locked configuration keeps its lock only while it is still offered for
                        // the current type, sub-type and functions. For example, a locked Pancake
                        // on a Jacket is not offered, so its lock is released before the default
                        // is parsed.
                        var availableConfigs = UIDeckConfigurations(deckConfigurationValue, topsideType, topsideSubType, GetFunctions());
                        if (!availableConfigs.Contains(previousConfig))
                        {
                            deckConfigurationValue.IsLocked = false;
                        }

                        deckConfigurationValue.Parse((int)deckConfigurationToSet);

                        QValueList q = new QValueList(deckConfigurationValue);
                        q.Append(this.CalculateDeckModuleSize());
                        q.Append(this.CalculateMarineTransport());

                        return q;
                    }

                    /// <summary>
                    /// Combines the transport's technical results with a freshly calculated cargo
                    /// barge trip count.
                    /// </summary>
                    QValueList CalculateMarineTransport()
                    {
                        QValueList q = new QValueList(_transport.CalculateTechnical());
                        q.Append(this.CalculateMarineTransportCargoBargeTrips());

                        return q;
                    }

                    /// <summary>
                    /// Trip counts are set only for the barge transport method. With any other
                    /// method the value is reset to null.
                    /// </summary>
                    QValueList CalculateMarineTransportCargoBargeTrips()
                    {
                        // Adds the drilling count when FunctionDrilling is set, and the
                        // non-drilling count when any other function or electrical buildings are
                        // selected. For example, Pancake with drilling and production gives 2 + 2
                        // = 4, and PreAssembledUnits with drilling only gives 1 + 0 = 1.
                        Func<int, int, int> getTripCount = (drillingTripCount, nonDrillingTripCount) =>
                            {
                                int drillingTrips = FunctionDrilling ? drillingTripCount : 0;
                                int nonDrillingTrips = FunctionCompression || FunctionProduction || FunctionQuarters || FunctionWellhead || _qPropTE["ElectricalBuildingsSelection"].ToBoolean() ? nonDrillingTripCount : 0;
                                return drillingTrips + nonDrillingTrips;
                            };

                        QValue tripsValue = _qPropTE["MarineTransportCargoBargeTrips"];

                        if (_qPropTE["MarineTransportMethod"].ToInt() == 5 /*barge*/)
                        {
                            DeckConfiguration config = (DeckConfiguration)_qPropTE["Configuration"].ToInt();
                            // Modular with no function set and no electrical buildings gives 0 + 0
                            // = 0 trips.
                            int trips = 
                                config == DeckConfiguration.Modular ? getTripCount(1, 1) :
                                config == DeckConfiguration.PreAssembledUnits ? getTripCount(1, 2) :
                                config == DeckConfiguration.Pancake ? getTripCount(2, 2) :
                                1; // This should only be possible for Compact config.

                            tripsValue.Parse(trips);
                        }
                        else
                        {
                            tripsValue.ResetToNull();
                        }

                        return new QValueList(tripsValue);
                    }

                    /// <summary>
                    /// Takes the substructure type and water depth from the attached substructure.
                    /// With no substructure it uses Jacket and the profile's water depth. It then
                    /// recalculates the sub-type, which depends on the type.
                    /// </summary>
                    void CalculateSubstructureAndWaterDepth()
                    {
                        QValue substructureValue = _qPropTE["SubstructureType1"];
                        QValue waterDepthValue = _qPropTE["WaterDepth"];
                        QFieldDevComponent substructure = GetSubStructure();

                        if (substructure != null)
                        {
                            TopsideSubstructureType availableType = TopsideSubstructureType.Jacket;
                            // Component types without a mapping fall back to Jacket.
                            switch (substructure.ComponentType)
                            {
                                case ComponentType.GBS: { availableType = TopsideSubstructureType.GBS; break; }
                                case ComponentType.JACKET: { availableType = TopsideSubstructureType.Jacket; break; }
                                case ComponentType.BARGE: { availableType = TopsideSubstructureType.Barge; break; }
                                case ComponentType.TANKER: { availableType = TopsideSubstructureType.Tanker; break; }
                                case ComponentType.CYLINDRICALHULL: { availableType = TopsideSubstructureType.CylindricalHull; break; }
                                case ComponentType.SEMISUB: { availableType = TopsideSubstructureType.SemiSub; break; }
                                case ComponentType.TLP: { availableType = TopsideSubstructureType.TLP; break; }
                                case ComponentType.SPARBUOY: { availableType = TopsideSubstructureType.SparBuoy; break; }
                                default: { availableType = TopsideSubstructureType.Jacket; break; }
                            };

                            substructureValue.Parse((int)availableType);

                            // Water depth is taken from the substructure in metres and overrides
                            // the profile's value.
                            double substructureWaterDepth = ((IComponentSubstructure)substructure).WaterDepthM();
                            waterDepthValue.Parse(substructureWaterDepth, QUnitID.Length_Metres);
                        }
                        else
                        {
                            substructureValue.Parse((int)TopsideSubstructureType.Jacket);
                            waterDepthValue.Assign(_projectProfile.Properties["WaterDepth"]);
                        }

                        CalculateSubstructureSubType();
                    }

                    /// <summary>
                    /// Chooses a sub-type for the current substructure type. It is read from the
                    /// attached substructure when one exists and SubstructureType1 is not locked;
                    /// otherwise a per-type default is used.
                    /// </summary>
                    void CalculateSubstructureSubType()
                    {
                        QValue substructureValue = _qPropTE["SubstructureType1"];
                        QValue substructureSubTypeValue = _qPropTE["SubstructureSubType"];
                        TopsideSubstructureType topsideType = (TopsideSubstructureType)substructureValue.ToInt();

                        QFieldDevComponent substructure = GetSubStructure();
                        QProperties substructureProperties = substructure != null ? ((IQTechnicalEngine)substructure).Properties : null;

                        TopsideSubstructureSubType? newSubType;
                        switch (topsideType)
                        {
                            case TopsideSubstructureType.Jacket:
                                //Reflect substructure sub-type
                                if (substructure != null && !substructureValue.IsLocked)
                                {
                                    newSubType = IsJacketLightWeight(substructure)
                                                     ? TopsideSubstructureSubType.JacketLightweight
                                                     : TopsideSubstructureSubType.JacketStandard;
                                }
                                else
                                {
                                    newSubType = TopsideSubstructureSubType.JacketStandard;
                                }
                                break;
                            case TopsideSubstructureType.GBS:
                                if(substructure != null && !substructureValue.IsLocked)
                                {
                                    // substructureProperties is non-null here because substructure
                                    // is. A Type of GBSMono maps to GBSMono, and any other value
                                    // gives GBSTripod.
                                    var jacketType = (SpecificType)substructureProperties["Type"].ToInt();
                                    newSubType = jacketType == SpecificType.GBSMono
                                                        ? TopsideSubstructureSubType.GBSMono
                                                        : TopsideSubstructureSubType.GBSTripod;
                                }
                                else
                                {
                                    newSubType = TopsideSubstructureSubType.GBSTripod;
                                }
                                break;
                            case TopsideSubstructureType.Tanker:
                                 if (substructure != null && !substructureValue.IsLocked)
                                 {
                                     // Matches the TankerType text exactly. "Conversion" and the
                                     // custom new-build text map to their own sub-types, and any
                                     // other text gives ShipShape.
                                     string substructureSubTypeReflected = substructureProperties["TankerType"].ToString();
                                     if (substructureSubTypeReflected == "Conversion")
                                     {
                                         newSubType = TopsideSubstructureSubType.TankerConversion;
                                     }
                                     else if (substructureSubTypeReflected == "New build - Custom design")
                                     {
                                         newSubType = TopsideSubstructureSubType.TankerNewBuildCustom;
                                     }
                                     else
                                     {
                                         newSubType = TopsideSubstructureSubType.TankerNewbuildShipShape;
                                     }
                                 }
                                 else
                                 {
                                     // When the tanker sub-type is not read from a substructure,
                                     // the custom new build is the default.
                                     newSubType = TopsideSubstructureSubType.TankerNewBuildCustom;
                                 }
                                break;
                            case TopsideSubstructureType.SemiSub:
                                if (substructure != null && !substructureValue.IsLocked)
                                {
                                    // Only NewBuild maps to SemiSubNewbuild, and any other semisub
                                    // type is treated as a conversion.
                                    var semisubType = ((IComponentSemisub)substructure).SemisubType();

                                    newSubType = semisubType == SemisubType.NewBuild
                                                     ? TopsideSubstructureSubType.SemiSubNewbuild
                                                     : TopsideSubstructureSubType.SemiSubConversion;
                                }
                                else
                                {
                                    newSubType = TopsideSubstructureSubType.SemiSubNewbuild;
                                }
                                break;
                            case TopsideSubstructureType.TLP:
                            case TopsideSubstructureType.SparBuoy:
                            case TopsideSubstructureType.Barge:
                            case TopsideSubstructureType.CylindricalHull:
                                // These types have no sub-types, so the value is cleared below.
                                newSubType = null;
                                break;
                            default:
                                newSubType = TopsideSubstructureSubType.JacketStandard;
                                break;
                        }

                        if (newSubType != null)
                        {
                            // A locked sub-type is kept while it is valid for the type. For
                            // example, a locked JacketLightweight after a switch to GBS is not
                            // GBSTripod or GBSMono, so it is unlocked and replaced by the new
                            // choice.
                            if (substructureSubTypeValue.IsLocked)
                            {
                                var currentSubType = (TopsideSubstructureSubType)substructureSubTypeValue.ToInt();
                                var compatibleSubTypes = GetAvailableSubstructureSubTypes(topsideType);
                                if (!compatibleSubTypes.Contains(currentSubType))
                                {
                                    substructureSubTypeValue.IsLocked = false;
                                    substructureSubTypeValue.Parse((int) newSubType);
                                }
                            }
                            else
                            {
                                substructureSubTypeValue.Parse((int)newSubType);
                            }
                        }
                        else
                        {
                            // Types without sub-types leave SubstructureSubType null, which
                            // matches their empty UI list.
                            substructureSubTypeValue.ResetToNull();
                        }
                    }
                }
            }
        }
    }
}
