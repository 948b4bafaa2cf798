/*
 * Sets up a subsea field-development component and the cost items it prices. A static constructor
 * merges several property groups from one resource into a single property list shared by the whole
 * type. Each instance constructor calls Init and then builds the subsea configuration. Init binds
 * the production profile, refreshes unit categories, creates the offshore installation engines,
 * resets cost values and registers named cost handlers. Last, it creates the sub-project. The
 * lay-vessel map uses the same string keys that InitCostCalculations registers for lay vessels.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent,
		IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent,
		ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable,
		ISubComponentCostSheetHost
	{
		/// <summary>
		/// Gives, for each of five lay vessel types, the cost-item key whose quantity and unit-rate
		/// handlers are registered in InitCostCalculations. For example, Solitaire maps to
		/// "UltraDeep", which is handled by CalculateCostQuantityUltraDeepVessel and
		/// CalculateCostUnitRateUltraDeepVessel. Lay vessel values other than these five have no
		/// entry.
		/// </summary>
		private static readonly IReadOnlyDictionary<LinePipeLayVessel, string> LayVesselCostValues =
			new Dictionary<LinePipeLayVessel, string>
			{
				{LinePipeLayVessel.ReelShipSteel, "ReelLay"},
				{LinePipeLayVessel.SLay, "SLay"},
				{LinePipeLayVessel.SLayDP, "SLayWithDp"},
				{LinePipeLayVessel.JLay, "JLay"},
				{LinePipeLayVessel.Solitaire, "UltraDeep"}
			};

		#region Construction

		/// <summary>
		/// Init runs before the configuration is built, and the configuration is created even when
		/// Init returns early for an empty display name.
		/// </summary>
		public Subsea(string DisplayName, ProductionProfile profile)
			: base(DisplayName)
		{
			Init(DisplayName, profile);

			_subseaConfiguration = new SubseaConfiguration(this);
		}

		/// <summary>
		/// Same sequence as the other constructor, but passes an explicit ID to the base. That ID
		/// later becomes part of the sub-project name in Init.
		/// </summary>
		public Subsea(string DisplayName, string ID, ProductionProfile profile)
			: base(DisplayName, ID)
		{
			Init(DisplayName, profile);

			_subseaConfiguration = new SubseaConfiguration(this);
		}

		/// <summary>
		/// Only an exactly empty display name skips setup; a null one does not match and carries
		/// on. When skipped, the profile, installation engines, cost registrations, validators and
		/// sub-project are all left unset.
		/// </summary>
		private void Init(string DisplayName, ProductionProfile profile)
		{
			if (DisplayName == "")
				return;

			// The profile must be non-null here, because its Properties are read on the next line.
			_ProductionProfile = profile;
			_ProductionProfileProperties = _ProductionProfile.Properties;

			InitPropertiesInstance();

			// The technical engine receives both the cost and the technical global databases,
			// while the cost engine on the next line receives only the cost database.
			OffshoreInstallationTechnical = new OffshoreInstallation.Tech(CostDatabase, TechnicalGlobalDatabase);
			OffshoreInstallationCost = new OffshoreInstallation.Cost(CostDatabase);

			// Cost values are reset before the cost handlers are registered.
			ResetQCostValues();

			// This runs before subProject is assigned below, so InitEquipmentCostCalculations
			// finds equipment only if SubProject is already non-null at this point.
			InitCostCalculations();
			InitCustomQValueValidators();

			// We create the subproject object
			subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
		}

		/// <summary>
		/// Registers handlers by cost-item key in four groups: quantity, unit rate, percentage and
		/// cost-only. Every key given a quantity handler also gets a unit-rate handler, so both
		/// lists must be kept in step when items are added or removed.
		/// </summary>
		private void InitCostCalculations()
		{
			// Called before any registration, so equipment and fixed items are registered onto a
			// cleared handler rather than added to earlier ones.
			_costValueHandler.ClearCostCalculations();

			// Equipment keys are registered first and come from sub-component names, not from
			// fixed strings.
			InitEquipmentCostCalculations();

			_costValueHandler.AddCostQuantityCalculations("PlatformControlsMain",
				CalculateCostQuantityMainPlatformControls);
			_costValueHandler.AddCostQuantityCalculations("PlatformControlsAdditional",
				CalculateCostQuantityAdditionalPlatformControls);
			_costValueHandler.AddCostQuantityCalculations("TopsidesEquipmentDehPowerControlUnit",
				CalculateCostQuantityDehPowerControlUnit);
			_costValueHandler.AddCostQuantityCalculations("TopsidesEquipmentEhtfPowerControlUnit",
				CalculateCostQuantityEhtfPowerControlUnit);
			_costValueHandler.AddCostQuantityCalculations("TopsidesEquipmentMppProcessControlModule",
				CalculateCostQuantityMppProcessControlModule);
			_costValueHandler.AddCostQuantityCalculations("RiserSystems", CalculateCostQuantityRiserSystems);
			_costValueHandler.AddCostQuantityCalculations("SSCV", CalculateCostQuantitySemiSubmersibleCraneVessel);
			_costValueHandler.AddCostQuantityCalculations("SSDV", CalculateCostQuantitySemiSubmersibleDrillingVessel);
			// These five keys are the values of LayVesselCostValues. A key renamed here must be
			// renamed there too.
			_costValueHandler.AddCostQuantityCalculations("ReelLay", CalculateCostQuantityReelLayVessel);
			_costValueHandler.AddCostQuantityCalculations("SLay", CalculateCostQuantitySLayVessel);
			_costValueHandler.AddCostQuantityCalculations("SLayWithDp", CalculateCostQuantitySLayWithDpVessel);
			_costValueHandler.AddCostQuantityCalculations("JLay", CalculateCostQuantityJLayVessel);
			_costValueHandler.AddCostQuantityCalculations("UltraDeep", CalculateCostQuantityUltraDeepVessel);
			_costValueHandler.AddCostQuantityCalculations("DSVTieIns", CalculateCostQuantityDivingSupportVesselTieIn);
			_costValueHandler.AddCostQuantityCalculations("CSV", CalculateCostQuantityConstructionSupportVessel);
			_costValueHandler.AddCostQuantityCalculations("DredgeVessel", CalculateCostQuantityDredgeVessel);
			_costValueHandler.AddCostQuantityCalculations("RockDumpVessel", CalculateCostQuantityRockDumpVessel);
			_costValueHandler.AddCostQuantityCalculations("Trench", CalculateCostQuantityTrenchVessel);
			_costValueHandler.AddCostQuantityCalculations("Surveying", CalculateCostQuantitySurveyVessel);
			_costValueHandler.AddCostQuantityCalculations("SupplyVessel", CalculateCostQuantitySupplyVessel);
			_costValueHandler.AddCostQuantityCalculations("Barge", CalculateCostQuantityBarge);
			_costValueHandler.AddCostQuantityCalculations("MediumAhts", CalculateCostQuantityMediumAhtsVessel);
			_costValueHandler.AddCostQuantityCalculations("TestCommEquip",
				CalculateCostQuantityTestingAndCommissioningEquipment);
			_costValueHandler.AddCostQuantityCalculations("Design", CalculateCostQuantityDesign);
			_costValueHandler.AddCostQuantityCalculations("ProjMan", CalculateCostQuantityProjectManagement);

			_costValueHandler.AddCostUnitRateCalculations("PlatformControlsMain", CalculateCostUnitRateMainPlatformControls);
			_costValueHandler.AddCostUnitRateCalculations("PlatformControlsAdditional",
				CalculateCostUnitRateAdditionalPlatformControls);
			_costValueHandler.AddCostUnitRateCalculations("TopsidesEquipmentDehPowerControlUnit",
				CalculateCostUnitRateDehPowerControlUnit);
			_costValueHandler.AddCostUnitRateCalculations("TopsidesEquipmentEhtfPowerControlUnit",
				CalculateCostUnitRateEhtfPowerControlUnit);
			_costValueHandler.AddCostUnitRateCalculations("TopsidesEquipmentMppProcessControlModule",
				CalculateCostUnitRateMppProcessControlModule);
			_costValueHandler.AddCostUnitRateCalculations("RiserSystems", CalculateCostUnitRateRiserSystems);
			_costValueHandler.AddCostUnitRateCalculations("SSCV", CalculateCostUnitRateSemiSubmersibleCraneVessel);
			_costValueHandler.AddCostUnitRateCalculations("SSDV", CalculateCostUnitRateSemiSubmersibleDrillingVessel);
			_costValueHandler.AddCostUnitRateCalculations("ReelLay", CalculateCostUnitRateReelLayVessel);
			_costValueHandler.AddCostUnitRateCalculations("SLay", CalculateCostUnitRateSLayVessel);
			_costValueHandler.AddCostUnitRateCalculations("SLayWithDp", CalculateCostUnitRateSLayWithDpVessel);
			_costValueHandler.AddCostUnitRateCalculations("JLay", CalculateCostUnitRateJLayVessel);
			_costValueHandler.AddCostUnitRateCalculations("UltraDeep", CalculateCostUnitRateUltraDeepVessel);
			_costValueHandler.AddCostUnitRateCalculations("DSVTieIns", CalculateCostUnitRateDivingSupportVesselTieIn);
			_costValueHandler.AddCostUnitRateCalculations("CSV", CalculateCostUnitRateConstructionSupportVessel);
			_costValueHandler.AddCostUnitRateCalculations("DredgeVessel", CalculateCostUnitRateDredgeVessel);
			_costValueHandler.AddCostUnitRateCalculations("RockDumpVessel", CalculateCostUnitRateRockDumpVessel);
			_costValueHandler.AddCostUnitRateCalculations("Trench", CalculateCostUnitRateTrenchVessel);
			_costValueHandler.AddCostUnitRateCalculations("Surveying", CalculateCostUnitRateSurveyVessel);
			_costValueHandler.AddCostUnitRateCalculations("SupplyVessel", CalculateCostUnitRateSupplyVessel);
			_costValueHandler.AddCostUnitRateCalculations("Barge", CalculateCostUnitRateBarge);
			_costValueHandler.AddCostUnitRateCalculations("MediumAhts", CalculateCostUnitRateMediumAhtsVessel);
			_costValueHandler.AddCostUnitRateCalculations("TestCommEquip",
				CalculateCostUnitRateTestingAndCommissioningEquipment);
			_costValueHandler.AddCostUnitRateCalculations("Design", CalculateCostUnitRateDesign);
			_costValueHandler.AddCostUnitRateCalculations("ProjMan", CalculateCostUnitRateProjectManagement);

			// Percentage items get neither a quantity nor a unit-rate handler, only a percentage
			// calculation.
			_costValueHandler.AddCostPercentageCalculations("FreightEquipment", CalculateCostPercentageEquipmentFreight);
			_costValueHandler.AddCostPercentageCalculations("FreightMaterials", CalculateCostPercentageMaterialFreight);
			_costValueHandler.AddCostPercentageCalculations("Cert", CalculateCostPercentageCertification);
			_costValueHandler.AddCostPercentageCalculations("Insurance", CalculateCostPercentageInsurance);
			_costValueHandler.AddCostPercentageCalculations("Contingency", CalculateCostPercentageContingency);

			// Cost-only items have a single handler each. Shore approach costs are split into
			// materials and onshore construction for each of three landfall types, giving six
			// keys.
			_costValueHandler.AddCostOnlyCalculations("InterventionTools", CalculateCostOnlyInterventionTools);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachMaterialsShelvingBeach",
				CalculateCostOnlyShoreApproachMaterialsShelvingBeach);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachMaterialsCliffSeaWall",
				CalculateCostOnlyShoreApproachMaterialsCliffSeaWall);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachMaterialsFjord",
				CalculateCostOnlyShoreApproachMaterialsFjord);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachOnConstrShelvingBeach",
				CalculateCostOnlyShoreApproachOnConstrShelvingBeach);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachOnConstrCliffSeaWall",
				CalculateCostOnlyShoreApproachOnConstrCliffSeaWall);
			_costValueHandler.AddCostOnlyCalculations("ShoreApproachOnConstrFjord",
				CalculateCostOnlyShoreApproachOnConstrFjord);
		}

		/// <summary>
		/// For each SubseaEquipment in the sub-project, registers the shared equipment quantity and
		/// unit-rate handlers under that item's Name. For example, two items named "Tree 1" and
		/// "Manifold A" produce two keys that both point at CalculateCostQuantityEquipment and
		/// CalculateCostUnitRateEquipment.
		/// </summary>
		private void InitEquipmentCostCalculations()
		{
			// With no sub-project, no equipment keys are registered and only the fixed items below
			// apply.
			if (SubProject != null)
			{
				foreach (SubseaEquipment e in SubProject.SubComponents.OfType<SubseaEquipment>())
				{
					string name = ((QFieldDevComponent)e).Name;
					_costValueHandler.AddCostQuantityCalculations(name, CalculateCostQuantityEquipment);
					_costValueHandler.AddCostUnitRateCalculations(name, CalculateCostUnitRateEquipment);
				}
			}
		}

		#region Private Class Variables


		private OffshoreInstallation.Tech OffshoreInstallationTechnical;
		private OffshoreInstallation.Cost OffshoreInstallationCost;

		private CostValueHandler _costValueHandler = new CostValueHandler();
		private DesignAndProjectManagementHandler _designAndProjectManagementHandler = new DesignAndProjectManagementHandler();

		private SubseaConfiguration _subseaConfiguration;
		private bool _loadingPre9_2Case;
		private bool _loadingPre9_4Case;
		private bool _loadingPre9_9Case;
		private bool _loadingPre10_0Case;
		private bool _isThisSubseaDaisyChained;
		/// <summary>
		/// Of these state flags, only _isPressureProfileReiterationRequired starts true; the rest
		/// start false.
		/// </summary>
		private bool _isNewConfigurationRequired = false;
		private bool _isHippsPressureProfileReiterationRequired;
		private bool _isPressureProfileReiterationRequired = true;

		// The ArrayList that will contain the drawing annotations
		private ArrayList _annotationList = new ArrayList();

		// Holds the production profile (created outside the Component from the ProductionProfile Component)
		private ProductionProfile _ProductionProfile;

		// Holds a reference to '_ProductionProfile.Properties'
		private QProperties _ProductionProfileProperties;

		// Holds all input information that is related to completions.
		private Subsea.DrillingInformation _drillingInformation = new Subsea.DrillingInformation();

		// Holds the configuration of the subsea productionRiser and the flowline.
		private LineDetailsCollection _riserFlowlineDetails = new();

		// Holds the configuration of the subsea productionRiser and the flowline per lay vessel.
		private LineDetailsCollection _riserFlowlineDetailsByLayVessel = new();

		// Used to iterate decommissioning cost
		private ICompDecommValuesAdapter _DecommAdapter;

		/// <summary>
		/// User settings keyed by name, created empty for each instance.
		/// </summary>
		private readonly Dictionary<string, QValue> _legacyFlowlineUserSettings = new();
		private Decommission defaultDecommEngine;

		#endregion Private Class Variables

		#endregion Constructor

		#region Properties, Validators & Pickers

		// Here is the instance of the QProperties structure for this QFieldDevComponent.
		private static QProperties _PropertyListForType;

		/// <summary>
		/// A three-significant-figure precision shared by all instances.
		/// </summary>
		private static readonly QPrecision _prc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);
		/// <summary>
		/// The two fractions sum to 1.0, so a quantity split by them divides fully. For example, 10
		/// days becomes 8 and 2.
		/// </summary>
		private const double SupportVesselInstallation_frac = 0.8;
		private const double SupportVesselTieIn_frac = 0.2;

		/// <summary>
		/// Runs once for the type before first use. Each call reads the same resource file, and the
		/// enum type passed selects which property group is returned. The first group becomes the
		/// shared list, and the other eight are appended to it in the order shown, so every
		/// instance refers to this one list.
		/// </summary>
		static Subsea()
		{
			// Get the QProperties from the resource files.
			QProperties Props = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(Subsea.PropertyName));
			QProperties InputProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.Inputs));
			QProperties FlowlineMaterialProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.FlowlineMaterial));
			QProperties FlowlineInsulationSpecificTypeProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.FlowlineInsulationSpecificType));
			QProperties FlowlineInsulationGeneralTypeProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.FlowlineInsulationGeneralType));
			QProperties HeatTransferCoefficientProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.FlowlineInsulationHeatTransferCoefficient));
			QProperties FlowlinePletSelectionProps = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.FlowlinePletSelection));
			QProperties topOfRiserPressure = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.TopOfRiserPressure));
			QProperties vesselDayArrays = GetPropertiesFromResource("Subsea.QProperties.xml", typeof(PropertyName.VesselDayArrays));

			// Set the list for this class.
			_PropertyListForType = Props;
			// Each group's values are added to the shared list through AddQValueByRef.
			foreach (QValue Val in InputProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in FlowlineMaterialProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in FlowlineInsulationSpecificTypeProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in FlowlineInsulationGeneralTypeProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in HeatTransferCoefficientProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in FlowlinePletSelectionProps)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in topOfRiserPressure)
				_PropertyListForType.AddQValueByRef(Val);
			foreach (QValue Val in vesselDayArrays)
				_PropertyListForType.AddQValueByRef(Val);
		}

		/// <summary>
		/// Refreshes unit categories for the shared type-level list and passes null as the second
		/// argument.
		/// </summary>
		private void InitPropertiesInstance()
		{
			base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		#endregion Properties, Validators & Pickers
	}
}
