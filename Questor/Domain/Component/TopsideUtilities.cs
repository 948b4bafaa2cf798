/*
 * Estimates the weight, capacity, power and cost of the utility systems on an offshore topside,
 * reading platform data through an adapter and storing results as named properties in _qPropTE.
 * Five capacities (produced water, heating medium, cooling medium, flare and vent, seawater lift)
 * are derived from adapter duties and flows and then drive skid weight lookups. Each weight method
 * first resets its Used flag from the platform flags, then sets or clears the weight and appends
 * total weight and power, so one change returns every value it touched. CalculateDefaults runs the
 * whole chain, and Recalculate maps a single changed property onto its part of it. The cost side
 * fills a fixed tree of line items from those weights and database unit rates, and a chemical
 * injection sub-component lives in a private sub-project that is created or removed on demand.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using System.Collections.Generic;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Domain.Project;
    using RalnoTo.Questor.QuestorShared;
    using RalnoTo.Questor.QuestorShared.ChemicalInjection;

    using ChemicalInjectionAndStorage = RalnoTo.Questor.QuestorShared.ChemicalInjection.ChemicalInjectionAndStorage;
    using QCostValueType = RalnoTo.Questor.Core.QCostValue.QCostValueType;

    /// <summary>
    /// Each instance holds its own technical property list (_qPropTE, read and written by every
    /// calculation) and its own cost tree (_qcvalRoot), while the property definitions they are
    /// built from are loaded once and shared by the type.
    /// </summary>
    public class TopsideUtilities : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IQCostEngine, IRecalculable
    {
        #region Static Fields
        /// <summary>
        /// Shared by every instance. The static constructor fills it once from the embedded
        /// resource, and each new instance refreshes unit categories from it during Init.
        /// </summary>
        static QProperties _PropertyListForType;
        #endregion
        void InitPropertiesInstance()
        {
            // Runs first in Init so the properties exist with their unit categories before
            // SetMajorSystemRanges attaches validators to them and before any calculation parses a
            // value into them.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// The source of every platform input: configuration flags, process duties, equipment
        /// weights and bed counts. Most calculations read it without a null check, so only
        /// instances built with an adapter can calculate.
        /// </summary>
        ITopsideUtilitiesAdapter _Adapter;
        /// <summary>
        /// Written only by SetPlatformType, which CalculateDefaults calls first.
        /// CalculateMechanicalHandlingWeight reads it, so a Recalculate of mechanical handling on
        /// its own uses the type left by the last full calculation. It starts as Unknown, the
        /// enum's first member.
        /// </summary>
        PlatformTypes _PlatformType;

        public TopsideUtilities(string displayName)
            : base(displayName)
        {
            // This constructor does not store an adapter, so _Adapter stays null and the
            // calculations that read it cannot run on an instance built this way.
            Init(displayName);
        }

        internal TopsideUtilities(string displayName, ITopsideUtilitiesAdapter adapter)
            : base(displayName, adapter)
        {
            _Adapter = adapter;
            Init(displayName);
        }

        void Init(string displayName)
        {
            // The order of these steps matters. Properties must exist before SetMajorSystemRanges,
            // because CreateRangeValidator skips any property it cannot find. The sub-project is
            // created here so the chemical injection component has a container. The cost tree is
            // built last and depends on none of the others.
            InitPropertiesInstance();
            ((IContainerComponent)this).CreateConfiguration();

            SetMajorSystemRanges();

            ResetQCostValues();
            // This assignment comes after CreateConfiguration, so the sub-project name built there
            // uses the Name that was in force before this line.
            Name = "Process utilities";
            // One decimal place. CostLineItem rounds every line item quantity to this value before
            // multiplying it by the unit rate.
            QuantityDP = 1;
        }

        internal ITopsideUtilitiesAdapter Adapter
        {
            get { return _Adapter; }
        }

        /// <summary>
        /// States whether or not the substructure type is a floater.
        /// </summary>
        public bool IsOnFloater
		{
            // Only spar, monohull (tanker, barge, cylindrical hull) and TLP substructures count as
            // floaters. Jacket, semi-sub and any other type return false.
            get
            {
                // The adapter is read on every access, so the answer follows substructure changes
                // at once, without waiting for a recalculation.
                Topside.TopsideSubstructureType substructureType = _Adapter.SubstructureType;
                switch (substructureType)
                {
                    case Topside.TopsideSubstructureType.SparBuoy:
                    case Topside.TopsideSubstructureType.Tanker:
                    case Topside.TopsideSubstructureType.Barge:
                    case Topside.TopsideSubstructureType.CylindricalHull:
                    case Topside.TopsideSubstructureType.TLP:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public ChemicalInjectionAndStorage ChemicalInjectionAndStorage
        {
            // The component is looked up in the sub-project each time rather than cached, so the
            // result reflects the additions and removals made by CalculateChemInjAndStorageWeight.
            // It is null when there is no sub-project or when the lookup finds no component of
            // that type.
            get
            {
                if (SubProject == null) return null;
                return SubProject.FindComponentByType(typeof(ChemicalInjectionAndStorage)) as ChemicalInjectionAndStorage;
            }
        }

        /// <summary>
        /// Returns the stored flag as SetUsed last wrote it. Nothing is recomputed here, so the
        /// value is only as fresh as the last seawater lift weight calculation.
        /// </summary>
        internal bool IsSeawaterLiftSelected
        {
            get { return _qPropTE[PropertyName.SeawaterLiftUsed].ToBoolean(); }
        }
        #region Chemical Injection & Storage Template
        /// <summary>
        /// Display names paired with the group adapters in GetTemplateChemicalInjection. Each
        /// string labels one group of the template component.
        /// </summary>
        internal static class ChemicalGroup
        {
            public const string OilProcessing = "Oil processing";
            public const string WaterInjection = "Water injection";
            public const string Other = "Other";
            public const string Subsea = "Subsea";
        }

        /// <summary>
        /// Gets a chemical injection template component for topside utilities group removal/addition.
        /// </summary>
        /// <returns></returns>
        public static ChemicalInjectionAndStorage GetTemplateChemicalInjection()
        {
            // Each group adapter is built from a fixed technical database item through
            // JetDBReader.Technical. The method is static, so it cannot use an instance's
            // databases.
            IChemicalInjectionGroupAdapter OilProcessing = new TemplateChemicalInjectionGroupAdapter(
                JetDBReader.Technical,
                (DataItem)440281);
            IChemicalInjectionGroupAdapter WaterInjection = new TemplateChemicalInjectionGroupAdapter(
                JetDBReader.Technical,
                (DataItem)440381);
            IChemicalInjectionGroupAdapter Other = new TemplateChemicalInjectionGroupAdapter(
                JetDBReader.Technical,
                (DataItem)440581);
            IChemicalInjectionGroupAdapter Subsea = new TemplateChemicalInjectionGroupAdapter(
                JetDBReader.Technical,
                (DataItem)440481);
            
            // The list order sets the order of the groups handed to the template adapter: oil
            // processing, water injection, other, then subsea.
            IChemicalInjectionAndStorageAdapter templateAdapter = new TemplateChemicalInjectionAndStorageAdapter(new List<ChemicalInjectionGroupInfo>
            {
                new ChemicalInjectionGroupInfo(ChemicalGroup.OilProcessing, OilProcessing),
                new ChemicalInjectionGroupInfo(ChemicalGroup.WaterInjection, WaterInjection),
                new ChemicalInjectionGroupInfo(ChemicalGroup.Other, Other),
                new ChemicalInjectionGroupInfo(ChemicalGroup.Subsea, Subsea)                
            });  
               
            ChemicalInjectionAndStorage templateChemicals = new ChemicalInjectionAndStorage("Topsides utilities chemical injection template",
                                                                                           templateAdapter);
            // The template is calculated once before it is returned, so callers get populated
            // values. It is not added to any sub-project, and its adapter does not refer to a
            // TopsideUtilities instance.
            templateChemicals.CalculateMeOnly();
            return templateChemicals;
        }
        #endregion
        #region QCostValue structure
        /// <summary>
        /// Line items supported in the cost sheet. It excludes line items that are concerned
        /// with total cost and summing.
        /// </summary>
        public static class CostItems
        {
            /// <summary>
            /// These strings are the keys ResetQCostValues gives to the cost tree nodes.
            /// GetQuantity and GetUnitRate switch on the same strings, so renaming one here without
            /// renaming the matching node makes that line item cost zero.
            /// </summary>
            public const string Main = "Main";
            public const string ProcessSupport = "ProcessSupport";
            public const string ProducedWater = "ProducedWater";
            public const string HeatingMedium = "HeatingMedium";
            public const string CoolingMedium = "CoolingMedium";
            public const string FlareAndVent = "FlareAndVent";
            public const string SeawaterLift = "SeawaterLift";
            public const string FuelGas = "FuelGas";
            public const string ChemicalInjectionAndStorage = "ChemicalInjectionAndStorage";
            public const string Utilities = "Utilities";
            public const string ClosedDrains = "ClosedDrains";
            public const string OpenDrains = "OpenDrains";
            public const string DieselStorage = "DieselStorage";
            public const string AviationFuel = "AviationFuel";
            public const string InstrumentAndPlantAir = "InstrumentAndPlantAir";
            public const string InertGas = "InertGas";
            public const string PotableWater = "PotableWater";
            public const string SewageTreatment = "SewageTreatment";
            public const string Firefighting = "Firefighting";
            public const string Other = "Other";
            public const string Ancillaries = "Ancillaries";
            public const string MechanicalHandling = "MechanicalHandling";
            public const string Hvac = "Hvac";
            public const string LifeBoats = "LifeBoats";
            public const string FastRescueCraft = "FastRescueCraft";
        }

        /// <summary>
        /// Provides easy access to line items.
        /// </summary>
        /// <example>Use of the enumeration as a strongly typed alternative to the line item string constants.
        /// <code>GetWeightFromCostSheet(TULineItems.ProducedWater);</code>
        /// </example>
        public enum TULineItems
        {
            /// <summary>
            /// The members mirror CostItems by name. GetWeightFromCostSheet maps only the leaf
            /// members, so Main, ProcessSupport, Utilities, Ancillaries and TotalCost all return 0
            /// through that method.
            /// </summary>
            Main,
            ProcessSupport,
            ProducedWater,
            HeatingMedium,
            CoolingMedium,
            FlareAndVent,
            SeawaterLift,
            FuelGas,
            ChemicalInjectionAndStorage,
            Utilities,
            ClosedDrains,
            OpenDrains,
            DieselStorage,
            AviationFuel,
            InstrumentAndPlantAir,
            InertGas,
            PotableWater,
            SewageTreatment,
            Firefighting,
            Other,
            Ancillaries,
            MechanicalHandling,
            Hvac,
            LifeBoats,
            FastRescueCraft,
            TotalCost
        }

        /// <summary>
        /// Key strings for the cost tree, rebuilt by ResetQCostValues on every call. Nodes are
        /// later found by these names, not by their position in the array.
        /// </summary>
        string[] _lineItems;
        void ResetQCostValues()
        {
            // Indexes 0, 9 and 20 key the three group nodes. Indexes 2 to 8, 10 to 19 and 21 to 24
            // key the leaf items under them.
            _lineItems = new string[26];
            //Main costs
            _lineItems[0] = "Main";

            //Process support
            _lineItems[1] = "ProcessSupport";
            _lineItems[2] = "ProducedWater";
            _lineItems[3] = "HeatingMedium";
            _lineItems[4] = "CoolingMedium";
            _lineItems[5] = "FlareAndVent";
            _lineItems[6] = "SeawaterLift";
            _lineItems[7] = "FuelGas";
            _lineItems[8] = "ChemicalInjectionAndStorage";

            //Utilities
            _lineItems[9] = "Utilities";
            _lineItems[10] = "ClosedDrains";
            _lineItems[11] = "OpenDrains";
            _lineItems[12] = "DieselStorage";
            _lineItems[13] = "AviationFuel";
            _lineItems[14] = "InstrumentAndPlantAir";
            _lineItems[15] = "InertGas";
            _lineItems[16] = "PotableWater";
            _lineItems[17] = "SewageTreatment";
            _lineItems[18] = "Firefighting";
            _lineItems[19] = "Other";

            //Ancillaries
            _lineItems[20] = "Ancillaries";
            _lineItems[21] = "MechanicalHandling";
            _lineItems[22] = "Hvac";
            _lineItems[23] = "LifeBoats";
            _lineItems[24] = "FastRescueCraft";

            // Builds a fresh root, so any cost values held by a previous tree are discarded along
            // with it.
            _qcvalRoot = new QCostValue();
            QCostValue lineItem = new QCostValue();
            QCostValue lineItemChild = new QCostValue();

            // Clears the indexed list so that it holds only the leaf nodes registered below, each
            // of them once.
            CostValueIndexedListClear();

            #region Main
            // The root and the three groups are GroupTotal nodes, which CostLineItem only descends
            // into. Only UnitRateQuantity leaves receive a quantity, a unit rate and a cost value.
            _qcvalRoot.Init(
                "TotalCost", "TOTAL COST", QCostValueType.GroupTotal);
            #endregion
            #region Process support
            // The process support group is keyed "Main" (index 0), not "ProcessSupport", even
            // though its caption reads "Process support utilities". Any lookup of this group by
            // name has to use "Main".
            lineItem = _qcvalRoot.AddLineItem(_lineItems[0], "Process support utilities", QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);

            // Every leaf is a unit-rate-times-quantity item measured in large mass units and shown
            // to one decimal place, and each one is registered in the indexed list as soon as it
            // is created.
            lineItemChild = lineItem.AddLineItem(_lineItems[2], "Produced water", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[3], "Heating medium", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[4], "Cooling medium", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[5], "Flare and vent", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[6], "Seawater lift", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[7], "Fuel gas", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[8], "Chemical injection and storage", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            #endregion
            #region Utilities
            // The general utilities group covers the drains, fuel storage, air, inert gas, water,
            // sewage, firefighting and other items.
            lineItem = _qcvalRoot.AddLineItem(_lineItems[9], "General utilities", QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);

            lineItemChild = lineItem.AddLineItem(_lineItems[10], "Closed drains", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[11], "Open drains", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[12], "Diesel storage", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[13], "Aviation fuel", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[14], "Instrument and plant air", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[15], "Inert gas", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[16], "Potable water", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[17], "Sewage treatment", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[18], "Firefighting", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[19], "Other", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            #endregion
            #region Ancillaries
            // The ancillaries group covers mechanical handling, HVAC, lifeboats and fast rescue
            // craft.
            lineItem = _qcvalRoot.AddLineItem(_lineItems[20], "Ancillaries", QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);

            lineItemChild = lineItem.AddLineItem(_lineItems[21], "Mechanical handling", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[22], "HVAC", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[23], "Lifeboats", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            lineItemChild = lineItem.AddLineItem(_lineItems[24], "Fast rescue craft", QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            lineItemChild.RoundToDP = 1;
            CostValueIndexedListAdd(lineItemChild);
            #endregion
        }
        #endregion
        /// <summary>
        /// SetPlatformType assigns all four values, but the only comparison made against them is
        /// the Wellhead test in CalculateMechanicalHandlingWeight.
        /// </summary>
        enum PlatformTypes
        {
            Unknown,
            Wellhead,
            FixedProduction,
            Floater
        }
        #region QProperties
        /// <summary>
        /// These names must match the property definitions in the resource loaded by the static
        /// constructor. The first five are capacities. Each system has a Used flag and a Weight,
        /// and the five capacity-based systems also have a Skids count.
        /// </summary>
        public static class PropertyName
        {
            public const string ProducedWater = "ProducedWater";
            public const string HeatingMedium = "HeatingMedium";
            public const string CoolingMedium = "CoolingMedium";
            public const string FlareAndVent = "FlareAndVent";
            public const string SeawaterLift = "SeawaterLift";

            public const string FlareAndVentUsed = "FlareAndVentUsed";
            public const string FlareAndVentWeight = "FlareAndVentWeight";
            public const string FlareAndVentSkids = "FlareAndVentSkids";

            public const string SeawaterLiftUsed = "SeawaterLiftUsed";
            public const string SeawaterLiftWeight = "SeawaterLiftWeight";
            public const string SeawaterLiftSkids = "SeawaterLiftSkids";

            public const string ProducedWaterUsed = "ProducedWaterUsed";
            public const string ProducedWaterWeight = "ProducedWaterWeight";
            public const string ProducedWaterSkids = "ProducedWaterSkids";

            public const string CoolingMediumUsed = "CoolingMediumUsed";
            public const string CoolingMediumWeight = "CoolingMediumWeight";
            public const string CoolingMediumSkids = "CoolingMediumSkids";

            public const string HeatingMediumUsed = "HeatingMediumUsed";
            public const string HeatingMediumWeight = "HeatingMediumWeight";
            public const string HeatingMediumSkids = "HeatingMediumSkids";

            public const string FuelGasUsed = "FuelGasUsed";
            public const string FuelGasWeight = "FuelGasWeight";

            public const string LifeBoatsUsed = "LifeBoatsUsed";
            public const string LifeBoatsWeight = "LifeBoatsWeight";

            public const string FastRescueCraftUsed = "FastRescueCraftUsed";
            public const string FastRescueCraftWeight = "FastRescueCraftWeight";

            public const string HVACUsed = "HVACUsed";
            public const string HVACWeight = "HVACWeight";

            public const string MechanicalHandlingUsed = "MechanicalHandlingUsed";
            public const string MechanicalHandlingWeight = "MechanicalHandlingWeight";

            public const string FirefightingUsed = "FirefightingUsed";
            public const string FirefightingWeight = "FirefightingWeight";

            public const string DieselStorageUsed = "DieselStorageUsed";
            public const string DieselStorageWeight = "DieselStorageWeight";

            public const string AviationFuelUsed = "AviationFuelUsed";
            public const string AviationFuelWeight = "AviationFuelWeight";

            public const string ChemInjAndStorageUsed = "ChemInjAndStorageUsed";
            public const string ChemInjAndStorageWeight = "ChemInjAndStorageWeight";

            public const string InstrumentAndPlantAirUsed = "InstrumentAndPlantAirUsed";
            public const string InstrumentAndPlantAirWeight = "InstrumentAndPlantAirWeight";

            public const string InertGasUsed = "InertGasUsed";
            public const string InertGasWeight = "InertGasWeight";

            public const string PotableWaterUsed = "PotableWaterUsed";
            public const string PotableWaterWeight = "PotableWaterWeight";

            public const string SewageTreatmentUsed = "SewageTreatmentUsed";
            public const string SewageTreatmentWeight = "SewageTreatmentWeight";

            public const string OtherUsed = "OtherUsed";
            public const string OtherWeight = "OtherWeight";

            public const string ClosedDrainsUsed = "ClosedDrainsUsed";
            public const string ClosedDrainsWeight = "ClosedDrainsWeight";

            public const string OpenDrainsUsed = "OpenDrainsUsed";
            public const string OpenDrainsWeight = "OpenDrainsWeight";

            /// <summary>
            /// The constant's name and its value differ: the total weight property is stored under
            /// the name "Weight".
            /// </summary>
            public const string TotalWeight = "Weight";

            public const string SeawaterLiftPower = "SeawaterLiftPower";
            public const string UtilityPower = "UtilityPower";
            public const string TotalPower = "TotalPower";
        }
        /// <summary>
        /// Runs once per type before first use, so every instance shares the same loaded
        /// definitions. The PropertyName type is passed along with the resource path.
        /// </summary>
        static TopsideUtilities()
        {
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Utilities.QProperties.xml", typeof(PropertyName) );
        }
        #endregion

        #region Sub components
        /// <summary>
        /// The sub components that are managed by this topside utilities instance. Distinguished
        /// by sub-component type.
        /// </summary>
        public enum SubComponent
        {
            /// <summary>
            /// 1000 is the only subComponentType that CreateSubComponent accepts, and it is stored
            /// on the created component as SubComponentSubType.
            /// </summary>
            ChemicalInjectionAndStorage = 1000
        }
        #endregion

        #region IQTechnicalEngine members
        void IQTechnicalEngine.Calculate()
        {
            // The sub-project is rebuilt if it has gone, so that CalculateChemInjAndStorageWeight
            // has a container to add to before CalculateDefaults reaches it.
            if (SubProject == null)
            {
                ((IContainerComponent) this).CreateConfiguration();
            }
            CalculateDefaults();
        }

        /// <summary>
        /// Both get and set act directly on _qPropTE. A list assigned here is what every
        /// calculation and range validator reads from then on.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion

        #region IContainerComponent members
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // This container does not accept results back from its sub-project, so any call to
            // this method throws.
            throw new NotSupportedException();
        }

        void IContainerComponent.CreateConfiguration()
        {
            // Replaces any existing sub-project, which drops a chemical injection component
            // already held in it. The next CalculateChemInjAndStorageWeight that finds the item
            // used creates a new component.
            SubProject = new QFieldDevSubProject(Name + ID + "SubProject");
            SubProject.Clear();
            //Chemical injection is created and added on demand
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;
            switch (subComponentType)
            {
                case (int)SubComponent.ChemicalInjectionAndStorage:
                    // The adapter wraps this instance, so the new component draws its inputs from
                    // these utilities.
                    TopsidesChemicalInjectionAndStorageAdapter adapter = new TopsidesChemicalInjectionAndStorageAdapter(this);
                    subComponent = new ChemicalInjectionAndStorage(name, adapter);
                    break;
                default:
                    // Any type other than 1000 throws, naming subComponentType as the bad
                    // argument.
                    throw new ArgumentException("Invalid topsides utilities sub component", "subComponentType");
            }
            if (subComponent != null)
                subComponent.SubComponentSubType = subComponentType;

            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }
        #endregion
        /// <summary>
        /// Maps the name of the changed property to the calculation that owns it and returns every
        /// value that calculation touched, downstream totals and power included. A name that is not
        /// listed returns null. For example, a change to CoolingMediumWeight reruns
        /// CalculateCoolingMediumWeight, which also returns seawater lift, total weight and utility
        /// power.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList results = null;

            switch (valueToRecalculate.Name)
            {
                // A change to any of the five capacity names resets that capacity to its default
                // from the adapter, overwriting the value that triggered the call, and then reruns
                // the weight chain for that system.
                case PropertyName.ProducedWater:
                    results = CalculateProducedWater();
                    break;
                case PropertyName.HeatingMedium:
                    results = CalculateHeatingMedium();
                    break;
                case PropertyName.CoolingMedium:
                    results = CalculateCoolingMedium();
                    break;
                case PropertyName.FlareAndVent:
                    results = CalculateFlareAndVent();
                    break;
                case PropertyName.SeawaterLift:
                    results = CalculateSeawaterLift();
                    break;
                // A change to a system's Used, Weight or Skids value reruns the same weight
                // method. That method resets the Used flag from the platform flags before reading
                // it.
                case PropertyName.FlareAndVentUsed:
                case PropertyName.FlareAndVentWeight:
                case PropertyName.FlareAndVentSkids:
                    results = CalculateFlareAndVentWeight();
                    break;
                case PropertyName.SeawaterLiftUsed:
                case PropertyName.SeawaterLiftWeight:
                case PropertyName.SeawaterLiftSkids:
                    results = CalculateSeawaterLiftWeight();
                    break;
                case PropertyName.ProducedWaterSkids:
                case PropertyName.ProducedWaterUsed:
                case PropertyName.ProducedWaterWeight:
                    results = CalculateProducedWaterWeight();
                    break;
                case PropertyName.CoolingMediumSkids:
                case PropertyName.CoolingMediumUsed:
                case PropertyName.CoolingMediumWeight:
                    results = CalculateCoolingMediumWeight();
                    break;
                case PropertyName.HeatingMediumSkids:
                case PropertyName.HeatingMediumUsed:
                case PropertyName.HeatingMediumWeight:
                    results = CalculateHeatingMediumWeight();
                    break;
                case PropertyName.FuelGasWeight:
                case PropertyName.FuelGasUsed:
                    results = CalculateFuelGasWeight();
                    break;
                case PropertyName.LifeBoatsUsed:
                case PropertyName.LifeBoatsWeight:
                    results = CalculateLifeBoatsWeight();
                    break;
                case PropertyName.FastRescueCraftUsed:
                case PropertyName.FastRescueCraftWeight:
                    results = CalculateFastRescueCraftWeight();
                    break;
                case PropertyName.HVACUsed:
                case PropertyName.HVACWeight:
                    results = CalculateHvacWeight();
                    break;
                case PropertyName.MechanicalHandlingUsed:
                case PropertyName.MechanicalHandlingWeight:
                    results = CalculateMechanicalHandlingWeight();
                    break;
                case PropertyName.FirefightingUsed:
                case PropertyName.FirefightingWeight:
                    results = CalculateFirefightingWeight();
                    break;
                case PropertyName.DieselStorageUsed:
                case PropertyName.DieselStorageWeight:
                    results = CalculateDieselStorageWeight();
                    break;
                case PropertyName.AviationFuelUsed:
                case PropertyName.AviationFuelWeight:
                    results = CalculateAviationFuelWeight();
                    break;
                case PropertyName.ChemInjAndStorageUsed:
                case PropertyName.ChemInjAndStorageWeight:
                    results = CalculateChemInjAndStorageWeight();
                    break;
                case PropertyName.InstrumentAndPlantAirUsed:
                case PropertyName.InstrumentAndPlantAirWeight:
                    results = CalculateInstrumentAndPlantAirWeight();
                    break;
                case PropertyName.InertGasUsed:
                case PropertyName.InertGasWeight:
                    results = CalculateInertGasWeight();
                    break;
                case PropertyName.PotableWaterUsed:
                case PropertyName.PotableWaterWeight:
                    results = CalculatePotableWaterWeight();
                    break;
                case PropertyName.SewageTreatmentUsed:
                case PropertyName.SewageTreatmentWeight:
                    results = CalculateSewageTreatmentWeight();
                    break;
                case PropertyName.OtherWeight:
                case PropertyName.OtherUsed:
                    results = CalculateOtherWeight();
                    break;
                case PropertyName.ClosedDrainsUsed:
                case PropertyName.ClosedDrainsWeight:
                    results = CalculateClosedDrainsWeight();
                    break;
                case PropertyName.OpenDrainsWeight:
                case PropertyName.OpenDrainsUsed:
                    results = CalculateOpenDrainsWeight();
                    break;
                // Totals and power can be requested on their own. They only re-sum values that are
                // already stored.
                case PropertyName.TotalWeight:
                    results = CalculateTotalWeight();
                    break;
                case PropertyName.SeawaterLiftPower:
                    results = CalculateSeawaterLiftPower();
                    break;
                case PropertyName.UtilityPower:
                    results = CalculateUtilityPower();
                    break;
                case PropertyName.TotalPower:
                    results = CalculateTotalPower();
                    break;
                default:
                    results = null;
                    break;
            }
            return results;
        }

        public override ComponentLocationType ComponentLocation
        {
            // Always offshore, whatever the substructure or platform flags.
            get { return ComponentLocationType.LocationTypeOffshore; }
        }

        #region Calculations
        /// <summary>
        /// A full technical pass. SetPlatformType must come first because mechanical handling reads
        /// the platform type. The weights that depend only on adapter data come next. The five
        /// capacity calculations come last, and each cascades into its own weight, totals and
        /// power. Cooling medium precedes seawater lift because the default seawater lift capacity
        /// reads the cooling medium value just parsed.
        /// </summary>
        void CalculateDefaults()
        {
            SetPlatformType();
            CalculateLifeBoatsWeight();
            CalculateFastRescueCraftWeight();
            CalculateOpenDrainsWeight();
            CalculateMechanicalHandlingWeight();
            CalculateHvacWeight();
            CalculateDieselStorageWeight();
            CalculateAviationFuelWeight();
            CalculateChemInjAndStorageWeight();
            CalculateInstrumentAndPlantAirWeight();
            CalculateInertGasWeight();
            CalculatePotableWaterWeight();
            CalculateSewageTreatmentWeight();
            CalculateFirefightingWeight();
            CalculateOtherWeight();
            CalculateFuelGasWeight();
            CalculateClosedDrainsWeight();

            CalculateProducedWater();
            CalculateHeatingMedium();
            CalculateCoolingMedium();
            CalculateFlareAndVent();
            CalculateSeawaterLift();
        }

        QValueList CalculateProducedWater()
        {
            QValue producedWater = _qPropTE[PropertyName.ProducedWater];
            // Any value already in the capacity is overwritten with the default. The weight chain
            // is then appended, so the capacity is the first entry in the returned list.
            producedWater.Parse(DefaultProducedWaterCapacity_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            QValueList results = new QValueList(producedWater);
            results.Append(CalculateProducedWaterWeight());

            return results;
        }

        double DefaultProducedWaterCapacity_Mbbld
        {
            get
            {
                // Zero unless the platform has production, in which case the adapter's design
                // produced water rate is used.
                double waterInjVolume = 0;
                if (_Adapter.Production)
                {
                    waterInjVolume = _Adapter.DesignProducedWater_Mbbld;
                }
                
                return waterInjVolume;   
            }
        }
        

        QValueList CalculateHeatingMedium()
        {
            QValue heatingMedium = _qPropTE[PropertyName.HeatingMedium];
            heatingMedium.Parse(DefaultHeatingMediumCapacity_MW, QUnitID.Heat_duty_Megawatts);
            QValueList results = new QValueList(heatingMedium);
            results.Append(CalculateHeatingMediumWeight());

            return results;
        }

        double DefaultHeatingMediumCapacity_MW
        {
            get
            {
                // The crude, stabiliser, gas processing and custom equipment heating duties are
                // added, then scaled by one technical database factor. Example: duties of 10, 2, 3
                // and 0 MW with a factor of 1.1 give 16.5 MW.
                double heatFactor = TechnicalGlobalDatabase.GetItem((DataItem)503);
                return (_Adapter.CrudeDutyHeating_MW + _Adapter.StabiliserDuty_MW + _Adapter.GasProcessingHeatingMediumDuty_MW + _Adapter.CustomEquipmentHeatingMediumDuty_MW) * heatFactor;
            }
        }

        QValueList CalculateCoolingMedium()
        {
            QValue coolingMedium = _qPropTE[PropertyName.CoolingMedium];
            coolingMedium.Parse(DefaultCoolingMediumCapacity_MW, QUnitID.Heat_duty_Megawatts);

            QValueList results = new QValueList(coolingMedium);
            results.Append(CalculateCoolingMediumWeight());
            // Seawater lift depends on the cooling duty, so it is recalculated after the new
            // cooling value has been parsed.
            results.Append(CalculateSeawaterLift());

            return results;
        }

        QValueList CalculateFlareAndVent()
        {
            QValue flareAndVent = _qPropTE[PropertyName.FlareAndVent];
            flareAndVent.Parse(DefaultFlareAndVentCapacity_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            QValueList results = new QValueList(flareAndVent);
            results.Append(CalculateFlareAndVentWeight());

            return results;
        }

        double DefaultFlareAndVentCapacity_MMscfd
        {
            get
            {
                // Taken from the adapter's flare capacity exactly as given. No platform flag
                // changes it.
                return _Adapter.TopsidesFlareCapacity_MMscfd;
            }
        }

        QValueList CalculateSeawaterLift()
        {
            QValue seawaterLift = _qPropTE[PropertyName.SeawaterLift];
            seawaterLift.Parse(DefaultSeawaterLiftCapacity_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            QValueList results = new QValueList(seawaterLift);
            results.Append(CalculateSeawaterLiftWeight());
            results.Append(CalculateSeawaterLiftPower());

            return results;
        }

        double DefaultSeawaterLiftCapacity_Mbbld
        {
            get
            {
                double seawaterLiftCapacity;
                // There are three cases. A water injection supply pipeline gives zero lift. A
                // production platform takes the larger of the cooling water demand and the water
                // injection intake. Any other platform uses the water injection capacity alone.
                if (_Adapter.HasWaterInjectionSupplyPipeline)
                {
                    seawaterLiftCapacity = 0;
                }
                else if (_Adapter.Production)
                {
                    //Compute Seawater Lift as a function of Cooling Medium
                    double coolingMediumPower_MW = _qPropTE[PropertyName.CoolingMedium].ToDouble(QUnitID.Heat_duty_Megawatts);
                    // Specific heat, density and temperature rise are read from the technical
                    // database in the units given by the casts, and the formula below depends on
                    // those units.
                    double seawaterSpecificHeat = TechnicalGlobalDatabase.GetItem((DataItem)110, (QUnitID)50000);
                    double seawaterDensity = TechnicalGlobalDatabase.GetItem((DataItem)205, (QUnitID)21000);
                    double tempDiff = TechnicalGlobalDatabase.GetItem((DataItem)509, (QUnitID)30000);
                    // The lift rate follows from the cooling duty: rate = duty × 10^6 / (specific
                    // heat × density × temperature rise). The three constants come from the
                    // technical database in the units given, and the result, in m3/s, is converted to
                    // Mbbl/d below. Doubling the cooling duty doubles the lift.
                    double seawaterLiftBBlpd = coolingMediumPower_MW * Math.Pow(10, 6) / (seawaterSpecificHeat * seawaterDensity * tempDiff);
                    //Unit assumption
                    seawaterLiftCapacity = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, QUnitID.Liquid_volume_flow_Cubic_metres_per_second, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, seawaterLiftBBlpd);
                    // When sulphate removal is selected, the injection capacity is divided by 0.75
                    // to give the seawater intake: 75 Mbbl/d of injection needs 100 Mbbl/d of
                    // seawater.
                    double seawaterBeforeSulphateRemoval = _Adapter.WaterInjectionCapacity_Mbbld;
                    if (_Adapter.WaterInjectionSulphateRemovalSelected)
                    {
                        seawaterBeforeSulphateRemoval = seawaterBeforeSulphateRemoval / 0.75;
                    }
                    // The lift must cover whichever demand is larger. Example: if cooling needs 60
                    // Mbbl/d and the grossed-up injection needs 100 Mbbl/d, the lift is 100
                    // Mbbl/d.
                    seawaterLiftCapacity = Math.Max(seawaterLiftCapacity, seawaterBeforeSulphateRemoval);
                }
                else
                {
                //Seawater Lift would be based on Water Injection for a free standing wellhead platform
                    seawaterLiftCapacity = _Adapter.WaterInjectionCapacity_Mbbld;
                }

                return seawaterLiftCapacity;
            }
        }

        /// <summary>
        /// Looks up the skid weight and skid count for the flare capacity, then scales the weight
        /// by 0.4 unless the platform has quarters or compression. Example: a 25 t lookup on a
        /// platform with neither gives 10 t, while with quarters it stays 25 t.
        /// </summary>
        QValueList CalculateFlareAndVentWeight()
        {
            QValue flareAndVent = _qPropTE[PropertyName.FlareAndVent];
            QValue flareAndVentUsed = _qPropTE[PropertyName.FlareAndVentUsed];
            QValue flareAndVentWeight = _qPropTE[PropertyName.FlareAndVentWeight];
            QValue flareAndVentSkids = _qPropTE[PropertyName.FlareAndVentSkids];

            // Reduce the flare weight if the platform is a non-integrated wellhead platform
            // as the flare is not needed to the same extent as a centralised flare.
            const double wellHeadFlareWeightFactor = 0.4;
            double weightFactor = wellHeadFlareWeightFactor;

            if ((_Adapter.Quarters) ||
                 (_Adapter.Compression))
            {
                weightFactor = 1.0;
            }

            // SetUsed overwrites the flag with the platform default (production, compression,
            // wellhead or drilling) before the flag is read.
            SetUsed(flareAndVentUsed);
            if (flareAndVentUsed.ToBoolean())
            {
                // A null capacity is filled first. CalculateFlareAndVent parses the capacity and
                // then calls back into this method, so the inner pass finds the capacity set and
                // carries on from there.
                if (flareAndVent.IsNull)
                    CalculateFlareAndVent();

                //Firstly calc with flare System skid
                QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                    TechnicalGlobalDatabase,
                    DataItem.Skid_UFS_FlareS_UFlareR,
                    flareAndVent,
                    tblUtilitiesFlareSystem.CapacityItem,
                    QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                    tblUtilitiesFlareSystem.WeightItem,
                    QUnitID.Mass_Tonnes,
                    flareAndVentWeight,
                    flareAndVentSkids);

                // The factor is applied after the lookup, so only the weight is scaled. The skid
                // count stays as the lookup returned it.
                double tempWeight = flareAndVentWeight.ToDouble(QUnitID.Mass_Tonnes);

                // account for weight factor
                flareAndVentWeight.Parse(tempWeight * weightFactor, QUnitID.Mass_Tonnes);
            }

            // SetWeight applies the minimum weight check to a used item, or clears both weight and
            // skids on an unused one. SetCapacity also clears the capacity when the item is
            // unused. Totals and power follow, so the returned list reflects the change.
            QValueList results = SetWeight(flareAndVentUsed, flareAndVentWeight, flareAndVentSkids);
            results.Append(SetCapacity(flareAndVentUsed, flareAndVent));
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculateSeawaterLiftWeight()
        {
            QValue seawaterLift = _qPropTE[PropertyName.SeawaterLift];
            QValue seawaterLiftUsed = _qPropTE[PropertyName.SeawaterLiftUsed];
            QValue seawaterLiftWeight = _qPropTE[PropertyName.SeawaterLiftWeight];
            QValue seawaterLiftSkids = _qPropTE[PropertyName.SeawaterLiftSkids];

            SetUsed(seawaterLiftUsed);
            if (seawaterLiftUsed.ToBoolean())
            {
                if (seawaterLift.IsNull)
                    CalculateSeawaterLift();

                // Floating substructures read the floating weight column of the seawater lift
                // table. All others, jackets included, read the fixed installation column. Both
                // use the same capacity column.
                if (IsOnFloater)
                {
                    //Should be calc with Water Lift for Floating module
                    QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                        TechnicalGlobalDatabase,
                        DataItem.Skid_USL_SeaS_ESeaR,
                        seawaterLift,
                        tblUtilitiesSeaWaterLiftSystem.CapacityItem,
                        QUnitID.Liquid_volume_flow_Thousand_barrels_per_day,
                        tblUtilitiesSeaWaterLiftSystem.FloatingWeightItem,
                        QUnitID.Mass_Tonnes,
                        seawaterLiftWeight,
                        seawaterLiftSkids);
                }
                else
                {
                     //Else calc with seawater Lift for Jackets
                    QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                        TechnicalGlobalDatabase,
                        DataItem.Skid_USL_SeaS_ESeaR,
                        seawaterLift,
                        tblUtilitiesSeaWaterLiftSystem.CapacityItem,
                        QUnitID.Liquid_volume_flow_Thousand_barrels_per_day,
                        tblUtilitiesSeaWaterLiftSystem.FIJWeightItem,
                        QUnitID.Mass_Tonnes,
                        seawaterLiftWeight,
                        seawaterLiftSkids);
                }
            }

            // Only total weight is refreshed here. Seawater lift power is refreshed by
            // CalculateSeawaterLift, and utility power does not include seawater lift at all.
            QValueList results = SetWeight(seawaterLiftUsed, seawaterLiftWeight, seawaterLiftSkids);
            results.Append(SetCapacity(seawaterLiftUsed, seawaterLift));
            results.Append(CalculateTotalWeight());
            return results;
        }

        QValueList CalculateProducedWaterWeight()
        {
            QValue producedWater = _qPropTE[PropertyName.ProducedWater];
            QValue producedWaterUsed = _qPropTE[PropertyName.ProducedWaterUsed];
            QValue producedWaterWeight = _qPropTE[PropertyName.ProducedWaterWeight];
            QValue producedWaterSkids = _qPropTE[PropertyName.ProducedWaterSkids];

            SetUsed(producedWaterUsed);
            if (producedWaterUsed.ToBoolean())
            {
                if (producedWater.IsNull)
                    CalculateProducedWater();
                
                QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                    TechnicalGlobalDatabase,
                    DataItem.Skid_UPW_HydC_UdropIn,
                    producedWater,
                    tblUtilitiesProducedWater.CapacityItem,
                    QUnitID.Liquid_volume_flow_Thousand_barrels_per_day,
                    tblUtilitiesProducedWater.WeightItem,
                    QUnitID.Mass_Tonnes,
                    producedWaterWeight,
                    producedWaterSkids);
            }

            QValueList results = SetWeight(producedWaterUsed, producedWaterWeight, producedWaterSkids);
            results.Append(SetCapacity(producedWaterUsed, producedWater));
            // Chemical injection and storage is recalculated on every produced water weight
            // change, so its sub-component and weight are refreshed together with produced water.
            results.Append(CalculateChemInjAndStorageWeight());
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateCoolingMediumWeight()
        {
            QValue coolingMedium = _qPropTE[PropertyName.CoolingMedium];
            QValue coolingMediumUsed = _qPropTE[PropertyName.CoolingMediumUsed];
            QValue coolingMediumWeight = _qPropTE[PropertyName.CoolingMediumWeight];
            QValue coolingMediumSkids = _qPropTE[PropertyName.CoolingMediumSkids];

            SetUsed(coolingMediumUsed);
            if (coolingMediumUsed.ToBoolean())
            {
                if (coolingMedium.IsNull)
                    CalculateCoolingMedium();

                // The cooling and heating medium tables are keyed on power in MW, not on a flow
                // capacity, so the duty value itself is what gets looked up.
                QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                    TechnicalGlobalDatabase,
                    DataItem.Skid_UCL_CoolC_UCooling,
                    coolingMedium,
                    tblUtilitiesCoolingMedium.PowerItem,
                    QUnitID.Heat_duty_Megawatts,
                    tblUtilitiesCoolingMedium.WeightItem,
                    QUnitID.Mass_Tonnes,
                    coolingMediumWeight,
                    coolingMediumSkids);
            }

            QValueList results = SetWeight(coolingMediumUsed, coolingMediumWeight, coolingMediumSkids);
            results.Append(SetCapacity(coolingMediumUsed, coolingMedium));
            // Seawater lift is recalculated after cooling because its default capacity is derived
            // from the cooling medium duty.
            results.Append(CalculateSeawaterLift());
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;

        }

        QValueList CalculateHeatingMediumWeight()
        {
            QValue heatingMedium = _qPropTE[PropertyName.HeatingMedium];
            QValue heatingMediumUsed = _qPropTE[PropertyName.HeatingMediumUsed];
            QValue heatingMediumWeight = _qPropTE[PropertyName.HeatingMediumWeight];
            QValue heatingMediumSkids = _qPropTE[PropertyName.HeatingMediumSkids];

            SetUsed(heatingMediumUsed);
            if (heatingMediumUsed.ToBoolean())
            {
                if (heatingMedium.IsNull)
                    CalculateHeatingMedium();

                QuestorShared.WeightLookupCalculations.SkidWeightCalculation(
                    TechnicalGlobalDatabase,
                    DataItem.Skid_UHM_HeatS_GasH,
                    heatingMedium,
                    tblUtilitiesHeatingMedium.PowerItem,
                    QUnitID.Heat_duty_Megawatts,
                    tblUtilitiesHeatingMedium.WeightItem,
                    QUnitID.Mass_Tonnes,
                    heatingMediumWeight,
                    heatingMediumSkids);
            }

            QValueList results = SetWeight(heatingMediumUsed, heatingMediumWeight, heatingMediumSkids);
            results.Append(SetCapacity(heatingMediumUsed, heatingMedium));
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateFuelGasWeight()
        {
            QValue fuelGasUsed = _qPropTE[PropertyName.FuelGasUsed];
            QValue fuelGasWeight = _qPropTE[PropertyName.FuelGasWeight];

            SetUsed(fuelGasUsed);
            if (fuelGasUsed.ToBoolean())
            {
                // The sum of four equipment weights, each multiplied by its own fuel ratio from
                // the technical database. Example: 200 t of gas processing at 0.01, 100 t of
                // export at 0.02, 0 t of injection and 50 t of power generation at 0.04 give 2 + 2
                // + 0 + 2 = 6 t.
                double _finalFuelGasWeight = 0;
                _finalFuelGasWeight += _Adapter.GasProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fuel_RatioGas_UGasRF_Gas);
                _finalFuelGasWeight += GetGasExportWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fuel_RatioGas_UGasRF_GasExp);
                _finalFuelGasWeight += _Adapter.WaterInjectionWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fuel_RatioGas_UGasRF_WatInjP);
                _finalFuelGasWeight += GetPowerGenerationWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fuel_RatioGas_UGasRF_PowerGen);

                //MidStream Microturbine engines require a minimum fuel so that they run at an economic minimumLoad and achieve no back flow at the minimum load level
                //As such a minimum fuel gas weight of 1 Te should apply
                if (_Adapter.IsMicroturbineUsed)
                {
                    // This only raises the value: 0.3 t becomes 1 t, while 6 t stays 6 t.
                    _finalFuelGasWeight = Math.Max(_finalFuelGasWeight, 1);
                }

                fuelGasWeight.Parse(_finalFuelGasWeight, QUnitID.Mass_Tonnes);
            }

            // Fuel gas has no skids, so the two-argument SetWeight is used.
            QValueList results = SetWeight(fuelGasUsed, fuelGasWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;

        }

        QValueList CalculateLifeBoatsWeight()
        {
            QValue lifeBoatsUsed = _qPropTE[PropertyName.LifeBoatsUsed];
            QValue lifeBoatsWeight = _qPropTE[PropertyName.LifeBoatsWeight];

            SetUsed(lifeBoatsUsed);

            if (lifeBoatsUsed.ToBoolean())
            {

                double bestLifeboatSize = 0;
                if (_Adapter.Quarters == true)
                {
                    // The additional beds (required minus existing, never below zero) are divided
                    // by 47 and raised by 20%, rounded up to whole boats with a minimum of 3, at
                    // 15.45 t each. Example: 200 required and 20 existing give 180 / 47 × 1.2 ≈
                    // 4.6, rounded up to 5, so 77.25 t. With no additional beds the minimum of 3
                    // gives 46.35 t.
                    bestLifeboatSize = Math.Max(Maths.RoundUp(Math.Max(_Adapter.NumberOfRequiredBeds - _Adapter.NumberOfExistingBeds, 0) / 47d * 1.2, 0), 3) * 15.45;
                }
                else
                {
                    // Without quarters the weight is one of two fixed values chosen by overall
                    // system weight: 500 t or more gives 30.9 t, and anything less gives 1.44 t.
                    if (GetOverallSystemWeight_te() >= 500) bestLifeboatSize = 30.9; else bestLifeboatSize = 1.44;

                }

                lifeBoatsWeight.Parse(bestLifeboatSize, QUnitID.Mass_Tonnes);

            }
            else
            {
                // The weight is cleared here directly because SetWeight is not called for
                // lifeboats.
                lifeBoatsWeight.ResetToNull();
            }

            // The list is built directly rather than through SetWeight, so a used lifeboat weight
            // skips the minimum weight check, and utility power is not refreshed by this method.
            QValueList results = new QValueList(lifeBoatsUsed, lifeBoatsWeight);
            results.Append(CalculateTotalWeight());
            return results;
        }

        QValueList CalculateFastRescueCraftWeight()
        {
            QValue fastRescueCraftUsed = _qPropTE[PropertyName.FastRescueCraftUsed];
            QValue fastRescueCraftWeight = _qPropTE[PropertyName.FastRescueCraftWeight];

            SetUsed(fastRescueCraftUsed);
            if (fastRescueCraftUsed.ToBoolean())
            {
                // A fixed default read from the instance's TechnicalDatabase rather than the
                // global one. It does not depend on any platform data.
                double fastRescueCraftDefault = TechnicalDatabase.GetItem((DataItem)479601, QUnitID.Mass_Tonnes);
                fastRescueCraftWeight.Parse(fastRescueCraftDefault, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(fastRescueCraftUsed, fastRescueCraftWeight);
            results.Append(CalculateTotalWeight());
            return results;
        }

		QValueList CalculateHvacWeight()
		{
			QValue hvacUsed = _qPropTE[PropertyName.HVACUsed];
			QValue hvacWeight = _qPropTE[PropertyName.HVACWeight];

			SetUsed( hvacUsed );
			if( hvacUsed.ToBoolean() )
			{
				// HVAC weight is a sum of heuristic tonnages: power generation and comms weights
				// scaled by database factors, plus a fixed increment for each selected process or
				// facility. The total is floored at 1 t.
				double subTotalPower = GetPowerGenerationWeight_te() *
						TechnicalGlobalDatabase.GetItem(DataItem.HVAC_FactForPower_UHVAC_PowerGen);

				double hvacWeightAddOns = Adapter.CommsControlWeight_te*
					TechnicalGlobalDatabase.GetItem(DataItem.HVAC_FactForComm_UHVAC_Comm);

				double additionalGasProcessingWeight = 0;
				if (Adapter.GasProcAgrSelected)
				{
					bool conventionalProcessSelected = Adapter.GasProcAgrConventionalSelected;
					int noOfTrainsConventional = Adapter.GasProcAgrConventionalTrains;
					
					if (conventionalProcessSelected)
					{
						// Two tonnes per conventional train, counted only when conventional
						// processing is selected. Membrane adds one more on top. Example: 3
						// conventional trains plus membrane give 7 t.
						additionalGasProcessingWeight = 2 * noOfTrainsConventional;
					}

					if (Adapter.GasProcAgrMembraneSelected)
					{
						//membrane provides one additional complexity
						additionalGasProcessingWeight += 1;
					}
					
				}

				// Mercury removal and dewpoint refrigeration each add 1 t when selected.
				double mercuryProcessWeight = 0;
				if (Adapter.GasProcMercuryRemovalSelected)
				{
					mercuryProcessWeight = 1;
				}

				double dewpointProcessWeight = 0;
				if (Adapter.GasProcDewpointRefrigSelected)
				{
					dewpointProcessWeight = 1;
				}
				var drilling = Adapter.Drilling;
				var quarters = Adapter.Quarters;

				var drillingQuartersFactor = 0.0;
				// Drilling with quarters adds 3 t and drilling alone adds 1 t. Quarters alone add
				// nothing here, because quarters are counted through accProcessingWeight instead.
				if (drilling && quarters)
				{
					drillingQuartersFactor = 3;
				}
				else if (drilling)
				{
					drillingQuartersFactor = 1;
				}

				// Electrical buildings add 1 t plus the adapter's additional VFD HVAC weight.
				// Without them this term is 0.
				var ps = Adapter.HasElectricalBuildingsSelected;
				// HVAC heuristic for electrical buildings for quarters and drilling packages,
				// based on the HVAC heuristic in the cost module.
				double electricalBuildings = ps ?
					1 + this._Adapter.VfdAdditionalHvac_Te : 0;
					
				double accProcessingWeight = 0;
				if (quarters)
				{
					// 2 t plus 0.2 t per required bed, so 100 beds give 22 t.
					accProcessingWeight = 2 + Adapter.NumberOfRequiredBeds * 0.2;
				}

				// A blast wall adds 2 t, custom equipment 0.5 t and a wellhead 0.5 t.
				var hb = Adapter.HasBlastWallSelected;
				var blastWallFactor = 0.0;
				if (hb)
				{
					blastWallFactor = 2;
				}

				var hce = _Adapter.HasAnyCustomEquipment;
				var customEquipmentFactor = 0.0;
				if (hce)
				{
					customEquipmentFactor = 0.5;
				}

				var wh = _Adapter.Wellhead;
				var wellheadFactor = 0.0;
				if (wh)
				{
					wellheadFactor = 0.5;
				}

				// If topsides has compression or production module add 6
				bool cs = _Adapter.Compression;
				bool ps1 = _Adapter.Production;

				double compressionProductionFactor = 0;
				if (cs || ps1)
				{
					compressionProductionFactor = 6;
				}



				// Example: production selected, quarters with 100 beds, drilling, power generation
				// of 50 t at a factor of 0.1, comms of 20 t at 0.05, and no other options give 5 +
				// 1 + 3 + 22 + 6 = 37 t.
				double hvacWt = subTotalPower +
					hvacWeightAddOns +
					additionalGasProcessingWeight +
					mercuryProcessWeight +
					dewpointProcessWeight +
					drillingQuartersFactor +
					electricalBuildings +
					accProcessingWeight +
					blastWallFactor +
					customEquipmentFactor +
					// wellhead heuristic
					wellheadFactor +
					compressionProductionFactor;

				// weights of 0 must be rounded up to 1
				var maxHvbWt = Math.Max(1.0, hvacWt);

				hvacWeight.Parse(maxHvbWt, QUnitID.Mass_Tonnes);
			}

			QValueList results = SetWeight(hvacUsed, hvacWeight);
			results.Append(CalculateTotalWeight());
			return results;
		}

        QValueList CalculateMechanicalHandlingWeight()
        {
            QValue mechanicalHandlingUsed = _qPropTE[PropertyName.MechanicalHandlingUsed];
            QValue mechanicalHandlingWeight = _qPropTE[PropertyName.MechanicalHandlingWeight];

            SetUsed(mechanicalHandlingUsed);
            if (mechanicalHandlingUsed.ToBoolean())
            {
                double mechanicalHandlingWeightValue = 0;

                // A lightweight jacket takes a fixed database weight and skips the platform type
                // and integration rules below.
                if (_Adapter.SubstructureType == Topside.TopsideSubstructureType.Jacket &&
                    _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight)
                {
                    mechanicalHandlingWeightValue = TechnicalGlobalDatabase.GetItem(DataItem.Mech_Majore_UMechH, QUnitID.Mass_Tonnes);
                }
                else
                {
                    double rawMaxSwl = 0;
                    // Depends on _PlatformType from the last SetPlatformType run. A platform
                    // classed as Wellhead gets a fixed 30.
                    if (_PlatformType == PlatformTypes.Wellhead)
                    {
                        rawMaxSwl = 30;
                    }
                    else
                    {

                        // Example: 2,000 t overall with 300 t of drilling and 200 t of quarters
                        // leaves 1,500 t, and 15% of that is 225 t. Adding the database base
                        // weight only raises it further past the cap, so 150 is used.
                        double swlWeightComponent = GetOverallSystemWeight_te() -
                                                    _Adapter.DrillingFacilitiesWeight_te -
                                                    _Adapter.QuartersWeight_te;

                        // Reduce mech handling weight by a factor of 15% for the above.
                        swlWeightComponent *= 0.15;
                        rawMaxSwl = Math.Min(150, swlWeightComponent +
                                                  TechnicalGlobalDatabase.GetItem(DataItem.Mech_FactPF_UMechH_UMaxSWL, QUnitID.Mass_Tonnes));
                    }

                    // Integration factors for semi-sub topside integration
                    // Uses weight scaling as well as base weight to return more propotionate results for integration scenarios
                    if (_Adapter.SubstructureType == Topside.TopsideSubstructureType.SemiSub &&
                        _Adapter.SubstructureSubType == Topside.TopsideSubstructureSubType.SemiSubConversion &&
                        _Adapter.IntegrateExistingSystems)
                        
                        mechanicalHandlingWeightValue = TechnicalGlobalDatabase.GetItem(DataItem.Mech_FuncInt_FuncInt, QUnitID.Dimensionless_Dimensionless) * rawMaxSwl;
                        
                    else
                    {
                        mechanicalHandlingWeightValue = rawMaxSwl;
                    }
                }

                // At this point the value is either the lightweight jacket weight, the capped safe
                // working load, or, for an integrated semi-sub conversion, that load multiplied by
                // a dimensionless database factor.
                mechanicalHandlingWeight.Parse(mechanicalHandlingWeightValue, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(mechanicalHandlingUsed, mechanicalHandlingWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculateFirefightingWeight()
        {

            QValue firefightingUsed = _qPropTE[PropertyName.FirefightingUsed];
            QValue firefightingWeight = _qPropTE[PropertyName.FirefightingWeight];

            SetUsed(firefightingUsed);
            if (firefightingUsed.ToBoolean())
            {
               
                double firefighting = 0;
                                
                // Each major system's weight is multiplied by its own firefighting factor from the
                // technical database and the results are summed. Subsea facilities use a fixed 4%
                // instead of a database factor.
                firefighting += _Adapter.WellheadItemsWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_WellH);
                firefighting += _Adapter.OilProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_OilP);
                firefighting += _Adapter.GasProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_GasP);

                firefighting += GetGasFlashWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_GasF);
                firefighting += GetGasExportWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_GasE);
                firefighting += GetGasInjectionWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_GasI);
                firefighting += _Adapter.WaterInjectionWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_WatInj);
                firefighting += GetPowerGenerationWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_Power);

                firefighting += _Adapter.CommsControlWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_Comm);

                firefighting += _Adapter.DrillingFacilitiesWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_Drill);
                firefighting += _Adapter.QuartersWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Fire_Factor_UFireF_Quar);

                firefighting += _Adapter.FacilitiesForSubseaWeight_te * 0.04;

                // Integrating with existing systems halves the whole sum, subsea share included.
                // Example: 120 t before halving becomes 60 t.
                if (_Adapter.IntegrateExistingSystems) {firefighting = firefighting / 2;}

                firefightingWeight.Parse(firefighting, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(firefightingUsed, firefightingWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;

        }

        QValueList CalculateDieselStorageWeight()
        {
            QValue dieselStorageUsed = _qPropTE[PropertyName.DieselStorageUsed];
            QValue dieselStorageWeight = _qPropTE[PropertyName.DieselStorageWeight];

            SetUsed(dieselStorageUsed);
            if (dieselStorageUsed.ToBoolean())
            {
                double dieselStorage = 0;

                // Only power generation and drilling contribute, each through its own factor. A
                // platform with neither gets 0 t, which then goes through SetWeight's minimum
                // weight check, since diesel storage is always used.
                dieselStorage += GetPowerGenerationWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Diesel_Factor_UDiesel_IntPow);
                dieselStorage += _Adapter.DrillingFacilitiesWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Diesel_Factor_UDiesel_IntPowDri);


                dieselStorageWeight.Parse(dieselStorage, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(dieselStorageUsed, dieselStorageWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateAviationFuelWeight()
        {
            QValue aviationFuelUsed = _qPropTE[PropertyName.AviationFuelUsed];
            QValue aviationFuelWeight = _qPropTE[PropertyName.AviationFuelWeight];

            SetUsed(aviationFuelUsed);

            if (aviationFuelUsed.ToBoolean())
            {
                // The larger of a database weight and 0.1 t per required bed. Example: 150 beds
                // give 15 t, which is used if the database value is smaller.
                double aviationFuel = Math.Max(
                                       TechnicalGlobalDatabase.GetItem(DataItem.Aviation_RatioPersons_UAvFueR, QUnitID.Mass_Tonnes),
                                       0.1 * _Adapter.NumberOfRequiredBeds);
                aviationFuelWeight.Parse(aviationFuel, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(aviationFuelUsed, aviationFuelWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateChemInjAndStorageWeight()
        {
            QValue chemInjAndStorageUsed = _qPropTE[PropertyName.ChemInjAndStorageUsed];
            QValue chemInjAndStorageWeight = _qPropTE[PropertyName.ChemInjAndStorageWeight];

            SetUsed(chemInjAndStorageUsed);
            // Read once, because the property searches the sub-project on every access. The same
            // reference serves both the add path and the remove path.
            ChemicalInjectionAndStorage chemicalInjectionAndStorage = ChemicalInjectionAndStorage;
            if (chemInjAndStorageUsed.ToBoolean())
            {
                if (chemicalInjectionAndStorage == null)
                {
                    // Created through CreateSubComponent so it gets its adapter and sub-type, then
                    // added to the sub-project so later lookups, including the power property,
                    // find it.
                    chemicalInjectionAndStorage =
                        (ChemicalInjectionAndStorage) ((IContainerComponent) this).CreateSubComponent((int) SubComponent.ChemicalInjectionAndStorage, "Chemical injection and storage");
                    
                    SubProject.AddComponent(chemicalInjectionAndStorage);
                }
                // The component is calculated on its own before its total weight is copied, so the
                // copied weight is current.
                chemicalInjectionAndStorage.CalculateMeOnly();
                chemInjAndStorageWeight.Parse(chemicalInjectionAndStorage.TotalWeight_te, QUnitID.Mass_Tonnes);
                
            }
            else
            {
                // Switching the item off removes the component, so
                // PowerChemicalInjectionAndStorage_MW then returns 0.
                if (chemicalInjectionAndStorage != null)
                    SubProject.RemoveComponent(chemicalInjectionAndStorage);
            }

            QValueList results = SetWeight(chemInjAndStorageUsed, chemInjAndStorageWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateInstrumentAndPlantAirWeight()
        {
            QValue instrumentAndPlantAirUsed = _qPropTE[PropertyName.InstrumentAndPlantAirUsed];
            QValue instrumentAndPlantAirWeight = _qPropTE[PropertyName.InstrumentAndPlantAirWeight];

            SetUsed(instrumentAndPlantAirUsed);
            if (instrumentAndPlantAirUsed.ToBoolean())
            {
                // Overall system weight times a database factor, plus 0.2% of the subsea
                // facilities weight. Example: 3,000 t at 0.01 with 500 t subsea gives 30 + 1 = 31
                // t.
                double instrumentAndPlantAir = GetOverallSystemWeight_te() *
                                     TechnicalGlobalDatabase.GetItem(DataItem.Instr_Factor_UInstr_USum);

                instrumentAndPlantAir += _Adapter.FacilitiesForSubseaWeight_te * 0.002;

                instrumentAndPlantAirWeight.Parse(instrumentAndPlantAir, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(instrumentAndPlantAirUsed, instrumentAndPlantAirWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        QValueList CalculateInertGasWeight()
        {
            QValue inertGasUsed = _qPropTE[PropertyName.InertGasUsed];
            QValue inertGasWeight = _qPropTE[PropertyName.InertGasWeight];

            SetUsed(inertGasUsed);

            if (inertGasUsed.ToBoolean())
            {
                // new and improved inert gas calcs
                double newInertGas = 0;

                // The same pattern as firefighting and closed drains: each system weight is
                // multiplied by its own factor, plus 2% of the subsea facilities weight. Water
                // injection, comms, drilling and quarters are not counted.
                newInertGas += _Adapter.WellheadItemsWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_WellsI);
                newInertGas += _Adapter.OilProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_OilsP);
                newInertGas += _Adapter.GasProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_GassI);

                newInertGas += GetGasFlashWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_GasS);
                newInertGas += GetGasExportWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_GasEId);
                newInertGas += GetGasInjectionWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_GasII);
                newInertGas += GetPowerGenerationWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Inert_Factor_UInert_EoW);
                newInertGas += _Adapter.FacilitiesForSubseaWeight_te * 0.02;

                inertGasWeight.Parse(newInertGas, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(inertGasUsed, inertGasWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculatePotableWaterWeight()
        {
            QValue potableWaterUsed = _qPropTE[PropertyName.PotableWaterUsed];
            QValue potableWaterWeight = _qPropTE[PropertyName.PotableWaterWeight];

            SetUsed(potableWaterUsed);
            if (potableWaterUsed.ToBoolean())
            {
                // 0.05 t per required bed plus a database base weight, so 100 beds add 5 t to the
                // base.
                double potableWater = _Adapter.NumberOfRequiredBeds * 0.05 +
                                              TechnicalGlobalDatabase.GetItem(DataItem.Potable_RatioManning_UPotableF_UPotableFM, QUnitID.Mass_Tonnes);

                potableWaterWeight.Parse(potableWater, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(potableWaterUsed, potableWaterWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculateSewageTreatmentWeight()
        {
            QValue sewageTreatmentUsed = _qPropTE[PropertyName.SewageTreatmentUsed];
            QValue sewageTreatmentWeight = _qPropTE[PropertyName.SewageTreatmentWeight];

            SetUsed(sewageTreatmentUsed);
            if (sewageTreatmentUsed.ToBoolean())
            {
                // 0.04 t per required bed with no base weight, so a platform without beds gets 0 t
                // before SetWeight's minimum weight check.
                double sewageTreatment = _Adapter.NumberOfRequiredBeds * 0.04;

                sewageTreatmentWeight.Parse(sewageTreatment, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(sewageTreatmentUsed, sewageTreatmentWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculateOtherWeight()
        {
            QValue otherUsed = _qPropTE[PropertyName.OtherUsed];
            QValue otherWeight = _qPropTE[PropertyName.OtherWeight];

            // SetUsed sets this flag false, so the branch below is skipped and SetWeight clears
            // the weight. If the flag were true, the weight would be set to 0 and the next check
            // would turn the flag off again.
            SetUsed(otherUsed);
            if (otherUsed.ToBoolean())
            {
                otherWeight.Parse(0, QUnitID.Mass_Tonnes);
            }

            if (otherWeight.ToDouble(QUnitID.Mass_Tonnes) == 0)
            {
                otherUsed.Parse(false);
            }

            QValueList results = SetWeight(otherUsed, otherWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;

        }

        QValueList CalculateClosedDrainsWeight()
        {
            QValue closedDrainsUsed = _qPropTE[PropertyName.ClosedDrainsUsed];
            QValue closedDrainsWeight = _qPropTE[PropertyName.ClosedDrainsWeight];

            SetUsed(closedDrainsUsed);
            if (closedDrainsUsed.ToBoolean())
            {
                double closedDrains = 0;
               
                // Only wellhead, process and gas systems count here. Power generation, water
                // injection, comms, drilling, quarters and subsea do not.
                closedDrains += _Adapter.WellheadItemsWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UWell);
                closedDrains += _Adapter.OilProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UOil);
                closedDrains += _Adapter.GasProcessingWeight_te * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UGiProc);

                closedDrains += GetGasFlashWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UGflash);
                closedDrains += GetGasExportWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UGexp);
                closedDrains += GetGasInjectionWeight_te() * TechnicalGlobalDatabase.GetItem(DataItem.Closed_Factor_UCloseD_UGinj);

                closedDrainsWeight.Parse(closedDrains, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(closedDrainsUsed, closedDrainsWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());

            return results;
        }

        QValueList CalculateOpenDrainsWeight()
        {
            QValue openDrainsUsed = _qPropTE[PropertyName.OpenDrainsUsed];
            QValue openDrainsWeight = _qPropTE[PropertyName.OpenDrainsWeight];

            SetUsed(openDrainsUsed);
            if (openDrainsUsed.ToBoolean())
            {
                // Overall system weight times a database factor, plus 0.3% of the subsea
                // facilities weight.
                double openDrains = (GetOverallSystemWeight_te() *
                    TechnicalGlobalDatabase.GetItem(DataItem.Open_Factor_UOpenD_UOpen));

                openDrains += _Adapter.FacilitiesForSubseaWeight_te * 0.003;

                openDrainsWeight.Parse(openDrains, QUnitID.Mass_Tonnes);
            }

            QValueList results = SetWeight(openDrainsUsed, openDrainsWeight);
            results.Append(CalculateTotalWeight());
            results.Append(CalculateUtilityPower());
            return results;
        }

        #region Totals
        QValueList CalculateTotalWeight()
        {
            QValue weight = _qPropTE[PropertyName.TotalWeight];
            // Sums the stored weights of all 21 systems in tonnes, whether or not they were
            // recalculated in this pass. It must run after the weights it reads, which is why
            // every weight method calls it last.
            double utilityWeights = 0;

            utilityWeights += _qPropTE[PropertyName.FlareAndVentWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.SeawaterLiftWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.ProducedWaterWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.CoolingMediumWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.HeatingMediumWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.FuelGasWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.LifeBoatsWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.FastRescueCraftWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.HVACWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.MechanicalHandlingWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.DieselStorageWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.AviationFuelWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.ChemInjAndStorageWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.InstrumentAndPlantAirWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.InertGasWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.PotableWaterWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.SewageTreatmentWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.OtherWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.ClosedDrainsWeight].ToDouble(QUnitID.Mass_Tonnes);
            utilityWeights += _qPropTE[PropertyName.OpenDrainsWeight].ToDouble(QUnitID.Mass_Tonnes);
            weight.Parse(utilityWeights, QUnitID.Mass_Tonnes);

            return new QValueList(weight);

        }

        /// <summary>
        /// Both SetWeight overloads send a used weight through this method, so the minimum weight
        /// rule is applied in one place.
        /// </summary>
        private void WeightQValueTrim(QValue WeightQValue)
        {
            //Ensure that the weight is greater than or equal to the minimum weights
            QuestorShared.UtilityWeight.EnsureAtLeastMinimumWeight(WeightQValue);
        }

        QValueList CalculateSeawaterLiftPower()
        {
            QValue seawaterLift = _qPropTE[PropertyName.SeawaterLift];
            QValue seawaterLiftPower = _qPropTE[PropertyName.SeawaterLiftPower];

            double gravity = TechnicalGlobalDatabase.GetItem((DataItem)109);
            double seawaterDensity = TechnicalGlobalDatabase.GetItem((DataItem)101, QUnitID.Dimensionless_Dimensionless);

            // Flow in m3/d times 3600 times gravity, divided by 36 times density, stored in kW.
            // Example: 10,000 m3/d gives 10,000 × 3600 × g / (36 × density) = 1,000,000 × g /
            // density kW.
            double seawaterLiftPowerValue = seawaterLift.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * 3600 *
                                    gravity /
                                    (36 * seawaterDensity);
            seawaterLiftPower.Parse(seawaterLiftPowerValue, QUnitID.Mechanical_power_Kilowatts);

            QValueList results = new QValueList(seawaterLiftPower);
            results.Append(CalculateTotalPower());

            return results;
        }

        QValueList CalculateUtilityPower()
        {
            // Sums the power of 20 systems. Each is derived from its stored weight, except
            // chemical injection, which comes from the sub-component. Seawater lift is not
            // included here and is added only in CalculateTotalPower.
            QValue utilityPower = _qPropTE[PropertyName.UtilityPower];
            double power = 0;
            power += PowerProducedWater_MW;
            power += PowerHeatingMedium_MW;
            power += PowerCoolingMedium_MW;
            power += PowerFlareAndVent_MW;
            power += PowerFuelGas_MW;
            power += PowerClosedDrains_MW;
            power += PowerOpenDrains_MW;
            power += PowerFirefighting_MW;
            power += PowerLifeboats_MW;
            power += PowerFastRescueCraft_MW;
            power += PowerMechanicalHandling_MW;
            power += PowerHVAC_MW;
            power += PowerDieselStorage_MW;
            power += PowerAviationFuel_MW;
            power += PowerChemicalInjectionAndStorage_MW;
            power += PowerInstrumentPlantAir_MW;
            power += PowerInertGas_MW;
            power += PowerPotableWater_MW;
            power += PowerSewageTreatment_MW;
            power += PowerOther_MW;

            // Stored in MW, while seawater lift power is stored in kW. CalculateTotalPower reads
            // both in MW before adding them.
            utilityPower.Parse( power, QUnitID.Mechanical_power_Megawatts );

            QValueList results = new QValueList(utilityPower);
            results.Append(CalculateTotalPower());
            return results;
        }

        QValueList CalculateTotalPower()
        {
            QValue totalPower = _qPropTE[PropertyName.TotalPower];
            double power = 0;

            // Example: 500 kW of seawater lift and 2.5 MW of utility power give 3.0 MW.
            power += _qPropTE[PropertyName.SeawaterLiftPower].ToDouble(QUnitID.Mechanical_power_Megawatts);
            power += _qPropTE[PropertyName.UtilityPower].ToDouble(QUnitID.Mechanical_power_Megawatts);

            totalPower.Parse(power, QUnitID.Mechanical_power_Megawatts);

            return new QValueList(totalPower);
        }
        #endregion

        #region Unit Power calculations

        /// <summary>
        /// Each of these properties multiplies a system's stored weight in tonnes by a per-tonne
        /// power factor from the technical database, so a weight of zero gives zero power. They are
        /// read only by CalculateUtilityPower within this class.
        /// </summary>
        public double PowerFuelGas_MW
        {
            get
            {
                return _qPropTE[PropertyName.FuelGasWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UFuel_UFuel, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerFlareAndVent_MW
        {
            get
            {
                return _qPropTE[PropertyName.FlareAndVentWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UFlare_UFlaneN, QUnitID.Dimensionless_Dimensionless);//MW/te
            }
        }

        public double PowerClosedDrains_MW
        {
            get
            {
                return _qPropTE[PropertyName.ClosedDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UClose_UClosS, QUnitID.Dimensionless_Dimensionless);//MW/te
            }
        }

        public double PowerOpenDrains_MW
        {
            get
            {
                return _qPropTE[PropertyName.OpenDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UOpenD_UOpenDrainsP, QUnitID.Dimensionless_Dimensionless);//MW/te
            }
        }

        public double PowerInertGas_MW
        {
            get
            {
                return _qPropTE[PropertyName.InertGasWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UInert_UNI, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerInstrumentPlantAir_MW
        {
            get
            {
                return _qPropTE[PropertyName.InstrumentAndPlantAirWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UInstr_IaP, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerPotableWater_MW
        {
            get
            {
                return _qPropTE[PropertyName.PotableWaterWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UPotable_UPW, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerSewageTreatment_MW
        {
            get
            {
                return _qPropTE[PropertyName.SewageTreatmentWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_USewage_USewer, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerHeatingMedium_MW
        {
            get
            {
                return _qPropTE[PropertyName.HeatingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) *
                       TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UHMedium_UHS);  //MW/te

            }
        }

        public double PowerCoolingMedium_MW
        {
            get
            {
                return _qPropTE[PropertyName.CoolingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UCMedium_UCS, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerChemicalInjectionAndStorage_MW
        {
            get 
            {
                // Returns 0 when no component exists. Otherwise the component's kW requirement is
                // converted to MW, so 250 kW gives 0.25 MW.
                if (ChemicalInjectionAndStorage == null) return 0;
                return ChemicalInjectionAndStorage.PowerRequirement_kW/1000;
            }
        }

        public double PowerDieselStorage_MW
        {
            get
            {
                return _qPropTE[PropertyName.DieselStorageWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UDiesel_DPS, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerFirefighting_MW
        {
            get
            {
                return _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UFire_UFirefigP, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerMechanicalHandling_MW
        {
            get
            {
                return _qPropTE[PropertyName.MechanicalHandlingWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UMech_UMechH, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerHVAC_MW
        {
            get
            {
                return _qPropTE[PropertyName.HVACWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UHVAC_UHVAC, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerLifeboats_MW
        {
            get
            {
                return _qPropTE[PropertyName.LifeBoatsWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_ULifeb_ULife, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerFastRescueCraft_MW
        {
            get
            {
                return _qPropTE[PropertyName.FastRescueCraftWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_ULifeb_ULife, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerAviationFuel_MW
        {
            get
            {
                return _qPropTE[PropertyName.AviationFuelWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UAvFu_AvFuS, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerOther_MW
        {
            get
            {
                return _qPropTE[PropertyName.OtherWeight].ToDouble(QUnitID.Mass_Tonnes) *
                           TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_Uunclass_FP, QUnitID.Dimensionless_Dimensionless); //MW/te
            }
        }

        public double PowerProducedWater_MW
        {
            get
            {
                return _qPropTE[PropertyName.ProducedWaterWeight].ToDouble(QUnitID.Mass_Tonnes) *
                       TechnicalGlobalDatabase.GetItem(DataItem.Power_Factor_UPWater_UHPPump);  //MW/te
            }
        }
        #endregion
        #endregion

        #region Validation
        /// <summary>
        /// Gives each capacity property a range check with a minimum of 0 and a maximum read from
        /// that system's lookup table in the unit given. Cooling medium alone allows five times its
        /// table value.
        /// </summary>
        void SetMajorSystemRanges()
        {
            //Seawater and Produced water
            double producedWaterMaxLimit = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.Produce_Factor_UPWater,
                                                                                   tblUtilitiesProducedWater.
                                                                                       CapacityItem,
                                                                                   tblUtilitiesProducedWater.
                                                                                       CapacityItem, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            CreateRangeValidator("ProducedWater", 0, producedWaterMaxLimit, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

            //Heating Medium
            double heatingMediumMaxLimit = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.Heat_Factor_UHMedium,
                                                                                   tblUtilitiesHeatingMedium.
                                                                                       PowerItem,
                                                                                   tblUtilitiesHeatingMedium.
                                                                                       PowerItem, QUnitID.Heat_duty_Megawatts);
            CreateRangeValidator("HeatingMedium", 0, heatingMediumMaxLimit, QUnitID.Heat_duty_Megawatts);

            //Cooling Medium
            double coolingMediumMaxLimit = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.Cool_Factor_UCMedium,
                                                                                   tblUtilitiesCoolingMedium.
                                                                                       PowerItem,
                                                                                   tblUtilitiesCoolingMedium.
                                                                                       PowerItem, QUnitID.Heat_duty_Megawatts);

            //should be set to 5 times the max power item for user definable values
            CreateRangeValidator("CoolingMedium", 0, 5 * coolingMediumMaxLimit, QUnitID.Heat_duty_Megawatts);

            //Flare and vent
            double flareMaxLimit = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.Flare_Factor_UFlare,
                                                                                   tblUtilitiesFlareSystem.
                                                                                       CapacityItem,
                                                                                   tblUtilitiesFlareSystem.
                                                                                       CapacityItem, 
                                                                                   QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);
            CreateRangeValidator("FlareAndVent", 0, flareMaxLimit, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);

            //Seawater
            double seawaterMaxLimit = TechnicalGlobalDatabase.GetMaxFromTable(DataItem.Sea_Factor_USeaL,
                                                                                   tblUtilitiesSeaWaterLiftSystem.
                                                                                       CapacityItem,
                                                                                   tblUtilitiesSeaWaterLiftSystem.
                                                                                       CapacityItem,
                                                                                   QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            CreateRangeValidator("SeawaterLift", 0, seawaterMaxLimit, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
        }

        void CreateRangeValidator(string propertyName, double rangeMinimum, double rangeMaximum, QUnitID unitID)
        {
            QProperties existingTPVs = ((IQTechnicalEngine)this).Properties;
            // A property missing from the list is skipped without error, so a mistyped name simply
            // leaves that property without range checks.
            if (existingTPVs.ItemExists(propertyName))
            {
                var validator = new StaticRangeQValueValidator(unitID);
                string lowerLimitMessage = "Cannot be less than #limit#.";
                // Falling below the minimum has critical status, while exceeding the maximum has
                // only warning status. Both limits are inclusive, so exactly 0 and exactly the
                // maximum both pass.
                validator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    rangeMinimum,
                    lowerLimitMessage);
            
                string upperLimitMessage = "Should be #limit# or less.";
                validator.AddLimit(StaticRangeQValueValidator.LimitType.Maximum,
                    QValueStatusLevel.Warning,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    rangeMaximum,
                    upperLimitMessage);

                existingTPVs[propertyName].Validator = validator;
                // Validated at once so the current value gets its status without waiting for the
                // next edit.
                existingTPVs[propertyName].Validate();
            }
        }
        
        #endregion
        void SetPlatformType()
        {
            // A quarters-only platform keeps its previous type. Otherwise: wellhead with no
            // compression, production or quarters is Wellhead; wellhead with compression, or
            // wellhead without production, is FixedProduction; a floater is Floater; a remaining
            // production platform is Unknown; anything else keeps its previous type.
            if (!_Adapter.QuartersOnly)
            {
                if (_Adapter.Wellhead &&
                    !_Adapter.Compression &&
                    !_Adapter.Production &&
                    !_Adapter.Quarters)
                {
                    _PlatformType = PlatformTypes.Wellhead;
                }
                else
                {
                    if (_Adapter.Wellhead && (_Adapter.Compression || !_Adapter.Production))
                        _PlatformType = PlatformTypes.FixedProduction;
                    else
                    {
                        if (IsOnFloater) 
                            _PlatformType = PlatformTypes.Floater;
                        else
                        {
                            if (_Adapter.Production) 
                                _PlatformType = PlatformTypes.Unknown;
                        }
                    }
                }
            }
        }

        double DefaultCoolingMediumCapacity_MW
        {
            get
            {
                double crudeCooling = _Adapter.CrudeDutyCooling_MW;
                
                double afterCooler = _Adapter.AfterCoolerDuty_MW;

                double gasProcessingWaterCooler = _Adapter.GasProcessingWaterCoolerDuty_MW;

                double powerAdjustment = TechnicalGlobalDatabase.GetItem(DataItem.Power_Adjustment);
                double compressionPowerAdjusted = _Adapter.GasCompressionPower_MW*powerAdjustment;

                double designPowerAdjustmentFactor = TechnicalGlobalDatabase.GetItem(DataItem.Design_Adjustment);
                double designPowerCooling = _Adapter.DesignPower_MW * designPowerAdjustmentFactor;

               double waterInjNonElectricDutyFactor = TechnicalGlobalDatabase.GetItem(DataItem.NonElec_FactForW_Duty_UNonElecD);
               // The water injection and oil export non-electric duties share one adjustment
               // factor.
               double waterInjNonElectricDutyAdjusted_MW = (_Adapter.WaterInjectionNonElectricDuty_MW + 
                                                            _Adapter.OilExportNonElectricDuty_MW) * waterInjNonElectricDutyFactor;

               double amineTeToHeatFactor = TechnicalGlobalDatabase.GetItem(DataItem.MJW_tempT_Duty_Factor_AmineTe_MJ_U);
               // Amine and molecular sieve duties are estimated from package weight times a
               // per-tonne factor.
               double aminePackageDutyHeat_MJ = _Adapter.GasProcAmineWeightTe*amineTeToHeatFactor;

               double molecularSieveTeToHeatFactor = TechnicalGlobalDatabase.GetItem(DataItem.MJW_tempT_Duty_Factor_MoleTe_MJ_U);
               double molSievePackageDutyHeatRemovalCalc_MJ = _Adapter.GasProcMoleWeightTe * molecularSieveTeToHeatFactor;

               double customEquipmentDuty_MW = _Adapter.CustomEquipmentCoolingMediumDuty_MW;

               //PowerSupply                
               double coolingMediumVfdPowerSupply = _Adapter.VfdAdditionalCoolingMedium_MW;

                double spareFactor =
                   TechnicalGlobalDatabase.GetItem(DataItem.UtilCool_MethDesign_UCooling_UCS);
                // The process cooling duties, the scaled compression and design power, the scaled
                // non-electric duties, the amine and sieve duties, a database item and the custom
                // equipment duty are summed, then multiplied by another database factor. The VFD
                // cooling is added after scaling. Example: a sum of 40 with a factor of 1.2 plus 2
                // MW of VFD gives 50 MW.
                double reqdCoolingCapacity = (
                     crudeCooling +
                     afterCooler +
                     gasProcessingWaterCooler +
                     compressionPowerAdjusted +
                     designPowerCooling +
                     waterInjNonElectricDutyAdjusted_MW +
                     aminePackageDutyHeat_MJ +
                     molSievePackageDutyHeatRemovalCalc_MJ +
                     spareFactor +
                     customEquipmentDuty_MW);

                double reqdCoolingPwr_MW = reqdCoolingCapacity * 
                                                   TechnicalGlobalDatabase.GetItem(DataItem.UtilCool_SparF_UCooling_UCS);
                
                return reqdCoolingPwr_MW + coolingMediumVfdPowerSupply;
            }
        }
        #region Weights
        /// <summary>
        /// Calculates the overall weight of the module excluding the utilities capacity weights (e.g. produced water).
        /// This takes into account the unit weights entered for the major process components.
        /// </summary>
        /// <returns></returns>
        double GetOverallSystemWeight_te()
        {
            //It includes the major systems identified by the user
            double systemWeight = 0;
            // No utility weights are included, so the utility calculations that use this total do
            // not depend on one another. Subsea facilities weight is also left out, and callers
            // add it separately where they need it.
            systemWeight += _Adapter.WellheadItemsWeight_te;
            systemWeight += _Adapter.OilProcessingWeight_te;
            systemWeight += _Adapter.GasProcessingWeight_te;
            systemWeight += GetGasFlashWeight_te();
            systemWeight += GetGasExportWeight_te();
            systemWeight += GetGasInjectionWeight_te();
            systemWeight += _Adapter.WaterInjectionWeight_te;
            systemWeight += GetPowerGenerationWeight_te();

            systemWeight += _Adapter.CommsControlWeight_te;
            systemWeight += _Adapter.DrillingFacilitiesWeight_te;
            systemWeight += _Adapter.QuartersWeight_te;

            return systemWeight;
        }
        
        /// <summary>
        /// An estimate rather than an adapter value: 15 t for quarters, 35 t for drilling with
        /// non-zero drilling power, plus 1 t per 130 MW of export pump, injection and drilling
        /// power. Example: quarters, drilling at 10 MW, 5 MW of export and 11 MW of injection give
        /// 15 + 35 + 26/130 = 50.2 t.
        /// </summary>
        double GetPowerGenerationWeight_te()
        {
            double powerGenWeight = 0;
            if ( _Adapter.Quarters )
            {
                powerGenWeight += 15;
            }
            if ( _Adapter.Drilling && _Adapter.DrillingPower_MW !=0 )
            {
                powerGenWeight += 35;
            }
            double mwPower = _Adapter.OilCondensateExportPump_MW +
                 _Adapter.WaterInjectionPower_MW +
                 _Adapter.DrillingPower_MW;

            powerGenWeight += mwPower / 130;

            return powerGenWeight;
        }

        /// <summary>
        /// These pass adapter weights through unchanged and are used by the weighted sums and by
        /// the overall system weight.
        /// </summary>
        double GetGasExportWeight_te()
        {
            return _Adapter.GasExportWeight_te;
        }

        double GetGasInjectionWeight_te()
        {
            return _Adapter.GasInjectWeight_te;
        }

        double GetGasFlashWeight_te()
        {
            return _Adapter.GasFlashWeight_te;
        }
        #endregion

        void SetUsed(QValue used)
        {
            bool quarters = _Adapter.Quarters;
            bool wellhead = _Adapter.Wellhead;
            bool compression = _Adapter.Compression;
            bool production = _Adapter.Production;
            bool drilling = _Adapter.Drilling;

            bool defaultValueToUse;
            // Each call overwrites the flag with a default derived from the platform flags, so
            // after any weight calculation the stored Used values follow the adapter. Lifeboats,
            // firefighting, diesel storage, mechanical handling and open drains are always on, and
            // Other is always off.
            switch (used.Name)
            {
                case PropertyName.FlareAndVentUsed:
                    defaultValueToUse = production || compression || wellhead || drilling;
                    break;
                case PropertyName.SeawaterLiftUsed:
                case PropertyName.ProducedWaterUsed:
                case PropertyName.CoolingMediumUsed:
                    defaultValueToUse = production || compression;
                    break;
                case PropertyName.HeatingMediumUsed:
                    defaultValueToUse = production;
                    break;
                case PropertyName.FuelGasUsed:
                    defaultValueToUse = _Adapter.FuelGasRequired;
                    break;
                case PropertyName.LifeBoatsUsed:
                    defaultValueToUse = true;
                    break;
                case PropertyName.FastRescueCraftUsed:
                    defaultValueToUse = quarters;
                    break;
                case PropertyName.HVACUsed:
                    defaultValueToUse = production || compression || quarters;
                    break;
                case PropertyName.FirefightingUsed:
                case PropertyName.DieselStorageUsed:
                case PropertyName.MechanicalHandlingUsed:
                    defaultValueToUse = true;
                    break;
                case PropertyName.AviationFuelUsed:
                    defaultValueToUse = quarters;
                    break;
                case PropertyName.ChemInjAndStorageUsed:
                    defaultValueToUse = production || wellhead;
                    break;
                case PropertyName.InstrumentAndPlantAirUsed:
                case PropertyName.InertGasUsed:
                    defaultValueToUse = production || compression;
                    break;
                case PropertyName.PotableWaterUsed:
                case PropertyName.SewageTreatmentUsed:
                    defaultValueToUse = production || compression || quarters;
                    break;
                case PropertyName.OtherUsed:
                    defaultValueToUse = false;
                    break;
                case PropertyName.ClosedDrainsUsed:
                    defaultValueToUse = production || compression || wellhead || drilling;
                    break;
                case PropertyName.OpenDrainsUsed:
                    defaultValueToUse = true;
                    break;
                default:
                    // Only the flag names listed above are valid. Passing a weight or capacity
                    // name throws.
                    throw new ArgumentOutOfRangeException("used.Name", used.Name, "Topsides utilities SetUsed passed incorrect parameter.");
            }
            used.Parse(defaultValueToUse);
        }

        /// <summary>
        /// Returns used, weight and skids in that order. For an unused item, both the weight and
        /// the skid count are cleared.
        /// </summary>
        QValueList SetWeight(QValue used, QValue weight, QValue skids)
        {
            if (!used.ToBoolean())
            {
                weight.ResetToNull();
                skids.ResetToNull();
            }
            else
            {
                //Ensure that the weight is greater than or equal to the minimum weights
                WeightQValueTrim(weight);
            }
            return new QValueList(used, weight, skids);
        }

        QValueList SetWeight(QValue used, QValue weight)
        {
            if (!used.ToBoolean())
            {
                weight.ResetToNull();
            }
            else
            {
                WeightQValueTrim(weight);
            }

            return new QValueList(used, weight);
        }

        /// <summary>
        /// The capacity is cleared for an unused item and left unchanged otherwise. No minimum is
        /// applied to capacities.
        /// </summary>
        QValueList SetCapacity(QValue used, QValue capacity)
        {
            if (!used.ToBoolean())
            {
                capacity.ResetToNull();
            }
            return new QValueList(used, capacity);
        }
        #region Cost sheet calculations
        /// <summary>
        /// Fills the cost tree from the weights already stored, then re-sums total weight. It does
        /// not rerun the technical calculation, so IQTechnicalEngine.Calculate has to run first for
        /// the costs to use fresh weights.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            UpdateCostSheet();
            CalculateTotalWeight();
        }

        /// <summary>
        /// Replacing the root swaps the tree that UpdateCostSheet and GetCostWeights_te walk.
        /// ResetQCostValues builds the initial tree during construction.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        /// <summary>
        /// The total weight of the utilities in te, as per the final cost sheet.
        /// </summary>
        /// <returns></returns> 
        public double GetCostWeights_te()
        {
            // Walks the whole tree from the root, converting each MassLarge node's quantity to
            // tonnes and adding them up.
            return GetSubCostWeights_te(_qcvalRoot);
        }

        private double GetSubCostWeights_te(QCostValue LineItem)
        {

            double weightTe = 0;
            // Group nodes were also created as MassLarge, so a group's own quantity is added as
            // well as its children's.
            if (LineItem.QuantityUnitCategoryID.Equals(QUnitCategoryID.MassLarge))
            {
                double quantity = LineItem.Quantity;
                // Each quantity is converted from its node's own unit, so nodes held in different
                // mass units add up correctly in tonnes.
                double quantityweightTe = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, LineItem.QuantityUnit.ID, QUnitID.Mass_Tonnes, quantity);
                weightTe += quantityweightTe;
            }
            foreach (QCostValue qcostv in LineItem.LineItems.Values)
                weightTe += GetSubCostWeights_te(qcostv);
            return weightTe;
        }

        /// <summary>
        /// Returns the weight of the line item given in te.
        /// </summary>
        /// <param name="item">The utility line item to get the weight of.</param>
        /// <returns>The weight of the line item in te.</returns>
        /// <example>Uses TULineItems to perform a strongly typed request.
        /// This produces the same result as GetWeightFromCostSheet("ProducedWater").
        /// <code>GetWeightFromCostSheet(TULineItems.ProducedWater);</code>
        /// </example>
        public double GetWeightFromCostSheet(TULineItems item)
        {
            // Leaf members map to their CostItems name. Group and total members hit no case and
            // return 0.
            double weight = 0;
            switch (item)
            {
                case TULineItems.ProducedWater:
                    weight = GetWeightFromCostSheet(CostItems.ProducedWater);
                    break;
                case TULineItems.HeatingMedium:
                    weight = GetWeightFromCostSheet(CostItems.HeatingMedium);
                    break;
                case TULineItems.CoolingMedium:
                    weight = GetWeightFromCostSheet(CostItems.CoolingMedium);
                    break;
                case TULineItems.FlareAndVent:
                    weight = GetWeightFromCostSheet(CostItems.FlareAndVent);
                    break;
                case TULineItems.SeawaterLift:
                    weight = GetWeightFromCostSheet(CostItems.SeawaterLift);
                    break;
                case TULineItems.FuelGas:
                    weight = GetWeightFromCostSheet(CostItems.FuelGas);
                    break;
                case TULineItems.ChemicalInjectionAndStorage:
                    weight = GetWeightFromCostSheet(CostItems.ChemicalInjectionAndStorage);
                    break;
                case TULineItems.ClosedDrains:
                    weight = GetWeightFromCostSheet(CostItems.ClosedDrains);
                    break;
                case TULineItems.OpenDrains:
                    weight = GetWeightFromCostSheet(CostItems.OpenDrains);
                    break;
                case TULineItems.DieselStorage:
                    weight = GetWeightFromCostSheet(CostItems.DieselStorage);
                    break;
                case TULineItems.AviationFuel:
                    weight = GetWeightFromCostSheet(CostItems.AviationFuel);
                    break;
                case TULineItems.InstrumentAndPlantAir:
                    weight = GetWeightFromCostSheet(CostItems.InstrumentAndPlantAir);
                    break;
                case TULineItems.InertGas:
                    weight = GetWeightFromCostSheet(CostItems.InertGas);
                    break;
                case TULineItems.PotableWater:
                    weight = GetWeightFromCostSheet(CostItems.PotableWater);
                    break;
                case TULineItems.SewageTreatment:
                    weight = GetWeightFromCostSheet(CostItems.SewageTreatment);
                    break;
                case TULineItems.Firefighting:
                    weight = GetWeightFromCostSheet(CostItems.Firefighting);
                    break;
                case TULineItems.Other:
                    weight = GetWeightFromCostSheet(CostItems.Other);
                    break;
                case TULineItems.MechanicalHandling:
                    weight = GetWeightFromCostSheet(CostItems.MechanicalHandling);
                    break;
                case TULineItems.Hvac:
                    weight = GetWeightFromCostSheet(CostItems.Hvac);
                    break;
                case TULineItems.LifeBoats:
                    weight = GetWeightFromCostSheet(CostItems.LifeBoats);
                    break;
                case TULineItems.FastRescueCraft:
                    weight = GetWeightFromCostSheet(CostItems.FastRescueCraft);
                    break;
            }
            return weight;
        }

        internal double GetWeightFromCostSheet(string costValue)
        {
            // Looks up the line item by its CostItems name and returns its quantity in tonnes.
            return GetCostValueQuantity(costValue, QUnitID.Mass_Tonnes);
        }

        void UpdateCostSheet()
        {
            // Only the root's direct children are visited here. CostLineItem recurses into the
            // groups below them.
            foreach (QCostValue cvLineItem in _qcvalRoot.LineItems.Values)
            {
                CostLineItem(cvLineItem, ref _qcvalRoot);
            }
        }

        void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            string name = qcvalChild.Name;
            QValue Qty;
            switch (qcvalChild.Type)
            {
                case QCostValueType.GroupTotal:
                    //for the children run the code again
                    foreach (QCostValue qcv in qcvalChild.LineItems.Values)
                        CostLineItem(qcv, ref qcvalChild);
                    break;
                case QCostValueType.UnitRateQuantity:
                    // Example: a weight of 12.34 t with a database rate of 45,678 becomes quantity
                    // 12.3 and rate 45,700 (rounded by GetUnitRate). That costs 562,110, which is
                    // stored as 562,000 after rounding to thousands.
                    Qty = GetQuantity(name);
                    // The quantity is converted into the line item's own quantity unit before it
                    // is rounded to QuantityDP.
                    qcvalChild.Quantity = Maths.Round(Qty.ToDouble(qcvalChild.QuantityUnit.ID), QuantityDP);
                    qcvalChild.UnitRate = Maths.Round(GetUnitRate(name), 0);
                    qcvalChild.QuantityUnitOfMeasureCategory = Qty.QUnitCategory.ToString();
                    qcvalChild.QuantityUnitCategory = Qty.QUnitCategory;
                    qcvalChild.CostValue = (object)Maths.Round(qcvalChild.Quantity * qcvalChild.UnitRate, -3);
                    break;
            }
            return;
        }
        /// <summary>
        /// Gets the quantity for the specified line item.
        /// </summary>
        /// <param name="name">Name of the line item.</param>
        /// <returns></returns>
        private QValue GetQuantity(string name)
        {
            // A name outside the list gets a temporary zero-tonne value, so its quantity and cost
            // come out as 0.
            QValue defaultValue;
            switch (name)
            {
                case CostItems.ProducedWater:
                    defaultValue = _qPropTE[PropertyName.ProducedWaterWeight];
                    break;
                case CostItems.HeatingMedium:
                    defaultValue = _qPropTE[PropertyName.HeatingMediumWeight];
                    break;
                case CostItems.CoolingMedium:
                    defaultValue = _qPropTE[PropertyName.CoolingMediumWeight];
                    break;
                case CostItems.FlareAndVent:
                    defaultValue = _qPropTE[PropertyName.FlareAndVentWeight];
                    break;
                case CostItems.SeawaterLift:
                    defaultValue = _qPropTE[PropertyName.SeawaterLiftWeight];
                    break;
                case CostItems.FuelGas:
                    defaultValue = _qPropTE[PropertyName.FuelGasWeight];
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    defaultValue = _qPropTE[PropertyName.ChemInjAndStorageWeight];
                    break;
                case CostItems.ClosedDrains:
                    defaultValue = _qPropTE[PropertyName.ClosedDrainsWeight];
                    break;
                case CostItems.OpenDrains:
                    defaultValue = _qPropTE[PropertyName.OpenDrainsWeight];
                    break;
                case CostItems.DieselStorage:
                    defaultValue = _qPropTE[PropertyName.DieselStorageWeight];
                    break;
                case CostItems.AviationFuel:
                    defaultValue = _qPropTE[PropertyName.AviationFuelWeight];
                    break;
                case CostItems.InstrumentAndPlantAir:
                    defaultValue = _qPropTE[PropertyName.InstrumentAndPlantAirWeight];
                    break;
                case CostItems.InertGas:
                    defaultValue = _qPropTE[PropertyName.InertGasWeight];
                    break;
                case CostItems.PotableWater:
                    defaultValue = _qPropTE[PropertyName.PotableWaterWeight];
                    break;
                case CostItems.SewageTreatment:
                    defaultValue = _qPropTE[PropertyName.SewageTreatmentWeight];
                    break;
                case CostItems.Other:
                    defaultValue = _qPropTE[PropertyName.OtherWeight];
                    break;
                case CostItems.MechanicalHandling:
                    defaultValue = _qPropTE[PropertyName.MechanicalHandlingWeight];
                    break;
                case CostItems.Hvac:
                    defaultValue = _qPropTE[PropertyName.HVACWeight];
                    break;
                case CostItems.LifeBoats:
                    defaultValue = _qPropTE[PropertyName.LifeBoatsWeight];
                    break;
                case CostItems.FastRescueCraft:
                    defaultValue = _qPropTE[PropertyName.FastRescueCraftWeight];
                    break;
                case CostItems.Firefighting:
                    defaultValue = _qPropTE[PropertyName.FirefightingWeight];
                    break;
                default:
                    var qTempProperties = new QProperties();
                    var qTemp = qTempProperties.CreateProperty("test", QValueType.Real,
                                                               QUnitCategoryID.MassLarge);
                    qTemp.Parse(0, QUnitID.Mass_Tonnes);
                    defaultValue = qTemp;
                    break;
            }
            return defaultValue;
        }

        /// <summary>
        /// Gets the unit rate for the line item from the cost database.
        /// </summary>
        /// <param name="name">Name of the cost line item to retrieve the unit rate for.</param>
        /// <returns>The unit rate for the line item.</returns>
        private double GetUnitRate(string name)
        {
            // This throwaway property exists only to supply a MassLarge unit for the rate lookup.
            // A name with no matching case leaves the rate at 0.
            var qTempProperties = new QProperties();
            var qTemp = qTempProperties.CreateProperty("DummyRate", QValueType.Real,
                                                       QUnitCategoryID.MassLarge);
            double defaultValue = 0;
            switch (name)
            {
                case CostItems.ProducedWater:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UProducedWater);
                    break;
                case CostItems.HeatingMedium:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UHeatingMedium);
                    break;
                case CostItems.CoolingMedium:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UCoolingMedium);
                    break;
                case CostItems.FlareAndVent:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.Flare_Factor_UFlare);
                    break;
                case CostItems.SeawaterLift:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_USeawaterLift);
                    break;
                case CostItems.FuelGas:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UFuelGas);
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UCheI);
                    break;
                case CostItems.ClosedDrains:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UCloseD);
                    break;
                case CostItems.OpenDrains:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UOpenD);
                    break;
                case CostItems.DieselStorage:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UDieselS);
                    break;
                case CostItems.AviationFuel:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UAvFuel);
                    break;
                case CostItems.InstrumentAndPlantAir:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UInstruP);
                    break;
                case CostItems.InertGas:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UInertGas);
                    break;
                case CostItems.PotableWater:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UPotabW);
                    break;
                case CostItems.SewageTreatment:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_USevT);
                    break;
                case CostItems.Other:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UOthU);
                    break;
                case CostItems.MechanicalHandling:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UMechH);
                    break;
                case CostItems.Hvac:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UHvac);
                    break;
                case CostItems.LifeBoats:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_ULifeB);
                    break;
                case CostItems.FastRescueCraft:
                    //Making up a DataItem is wrong but is preferred to changing the database
                    defaultValue = GetLineItemUnitRate(qTemp, (DataItem)9695);
                    break;
                case CostItems.Firefighting:
                    defaultValue = GetLineItemUnitRate(qTemp, DataItem.TopCost_Factor_UFirefi);
                    break;
            }
            // Rates below 10,000 keep three significant figures, and larger ones are rounded to
            // the nearest hundred: 1,234.5 becomes 1,230 and 45,678 becomes 45,700.
            if (defaultValue < 10000)
            {
                defaultValue = Maths.RoundSigFig(defaultValue, 3);
            }
            else
            {
                defaultValue = Maths.Round(defaultValue, -2);
            }
            return defaultValue;
        }

        /// <summary>
        /// Gets the unit rate from the Cost database for the supplied DataItem using the unit definition of the QValue
        /// </summary>
        /// <param name="qVal"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        private double GetLineItemUnitRate(QValue qVal, DataItem dataItem)
        {
            // The rate is fetched in the unit of the value supplied, so it matches the MassLarge
            // quantity that CostLineItem multiplies it by.
            return CostDatabase.GetItem(dataItem, qVal.QUnit.ID);
        }
        #endregion
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary {
            get { return CapexCostSummary; }
        }
    }
}
