/*
 * Sizes and costs the onshore process and general utilities of a production facility from
 * equipment weights, duties, powers and footprint supplied by an adapter. A technical calculation
 * runs in a fixed order. It sets which utilities are present, then the heating and cooling duties,
 * then each utility's weight, then total area and power; every result is stored in the shared
 * property set _qPropTE. Steam generation and chemical injection are held as sub-components in a
 * sub-project, which are created, removed and recalculated as their presence flags change. The
 * cost engine walks a two-group cost tree built at construction and fills each line item with a
 * weight from _qPropTE and a unit rate from the onshore cost database. Recalculate reruns the
 * presence, duty and weight stages and returns only the properties affected by one changed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using log4net;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Production facility subcomponent
    /// </summary>
    public class ProductionFacilityUtilities : QFieldDevSubComponent,
        IQCostEngine,
        IQTechnicalEngine,
        IContainerComponent,
        IRecalculable
    {
        #region Constants

        /// <summary>
        /// Labels for the four chemical injection groups that GetTemplateChemicalInjection pairs
        /// with template group adapters. Each string becomes the name of one group in the template
        /// storage adapter.
        /// </summary>
        internal static class ChemicalGroup
        {
            public const string OilProcessing = "Oil processing";
            public const string WaterInjection = "Water injection";
            public const string Other = "Other";
            public const string Wellpads = "Wellpads";
        }
        
        /// <summary>
        /// Cost line item keys. GetQuantity and GetUnitRate switch on these strings, and
        /// ResetQCostValues creates line items whose literal names must equal them. An item whose
        /// name matches none of the cases falls to the default branches and gets a zero quantity
        /// and a zero rate.
        /// </summary>
        public static class CostItems
        {
            public const string Main = "Main";
            public const string ProcessSupport = "ProcessSupport";
            public const string HeatingMedium = "HeatingMedium";
            public const string CoolingMedium = "CoolingMedium";
            public const string FlareAndVent = "FlareAndVent";
            public const string SteamGeneration = "SteamGeneration";
            public const string FuelGas = "FuelGas";
            public const string ChemicalInjectionAndStorage = "ChemicalInjectionAndStorage";
            public const string Utilities = "Utilities";
            public const string ClosedDrains = "ClosedDrains";
            public const string OpenDrains = "OpenDrains";
            public const string DieselStorage = "DieselStorage";
            public const string InstrumentAndPlantAir = "InstrumentAndPlantAir";
            public const string InertGas = "InertGas";
            public const string PlantWater = "PlantWater";
            public const string PlantSteam = "PlantSteam";
            public const string Firefighting = "Firefighting";
            public const string Other = "Other";
        }

		/// <summary>
		/// Keys into the technical property set _qPropTE. The static constructor passes this type
		/// to GetPropertiesFromResource together with the embedded XML, so each constant is
		/// expected to name a property defined there. In the calculations, Present keys hold
		/// booleans, Weight keys hold tonnes, Duty keys hold megawatts, TotalArea holds square
		/// metres and TotalPower holds kilowatts.
		/// </summary>
		public static class PropertyName
        {
            public const string FuelGasPresent = "FuelGasPresent";
            public const string ReliefFlarePresent = "ReliefFlarePresent";
            public const string ClosedDrainsPresent = "ClosedDrainsPresent";
            public const string OpenDrainsPresent = "OpenDrainsPresent";
            public const string InertGasPresent = "InertGasPresent";
            public const string InstrumentPlantAirPresent = "InstrumentPlantAirPresent";
            public const string PlantWaterPresent = "PlantWaterPresent";
            public const string PlantSteamPresent = "PlantSteamPresent";
            public const string FirefightingPresent = "FirefightingPresent";
            public const string OtherPresent = "OtherPresent";
            public const string HeatingMediumPresent = "HeatingMediumPresent";
            public const string CoolingMediumPresent = "CoolingMediumPresent";
            public const string SteamGenerationPresent = "SteamGenerationPresent";
            public const string ChemicalStorageAndDistributionPresent = "ChemicalStorageAndDistributionPresent";
            public const string DieselFuelStorageAndDistributionPresent = "DieselFuelStorageAndDistributionPresent";
            /// <summary>
            /// Each weight below is written by one CalculateUtilitiesWeight helper. It is parsed in
            /// tonnes when the matching Present flag is true and reset to null when that flag is
            /// false.
            /// </summary>
            public const string FuelGasWeight = "FuelGasWeight";
            public const string ReliefFlareWeight = "ReliefFlareWeight";
            public const string ClosedDrainsWeight = "ClosedDrainsWeight";
            public const string OpenDrainsWeight = "OpenDrainsWeight";
            public const string InertGasWeight = "InertGasWeight";
            public const string InstrumentPlantAirWeight = "InstrumentPlantAirWeight";
            public const string PlantWaterWeight = "PlantWaterWeight";
            public const string OtherWeight = "OtherWeight";
            public const string PlantSteamWeight = "PlantSteamWeight";
            public const string FirefightingWeight = "FirefightingWeight";
            /// <summary>
            /// Duties are parsed in MW by CalculateHeatingMediumDuty and
            /// CalculateCoolingMediumDuty. A duty drives the skid table lookup that fills the
            /// matching Weight and Skids properties.
            /// </summary>
            public const string HeatingMediumDuty = "HeatingMediumDuty";
            public const string HeatingMediumWeight = "HeatingMediumWeight";
            public const string HeatingMediumSkids = "HeatingMediumSkids";
            public const string CoolingMediumDuty = "CoolingMediumDuty";
            public const string CoolingMediumWeight = "CoolingMediumWeight";
            public const string CoolingMediumSkids = "CoolingMediumSkids";
            public const string SteamGenerationWeight = "SteamGenerationWeight";
            public const string ChemicalStorageAndDistributionWeight = "ChemicalStorageAndDistributionWeight";
            public const string DieselFuelStorageAndDistributionWeight = "DieselFuelStorageAndDistributionWeight";
            /// <summary>
            /// Written only by CalculateUtilitiesPowerAndArea: the area in square metres and the
            /// power in kilowatts.
            /// </summary>
            public const string TotalArea = "TotalArea";
            public const string TotalPower = "TotalPower";
        }

        /// <summary>
        /// Sub-component kinds accepted by CreateSubComponent. The value is passed through that
        /// interface method as an int and stored on the new component as SubComponentSubType. Any
        /// other int makes CreateSubComponent throw.
        /// </summary>
        public enum SubComponent
        {
            ChemicalInjectionAndStorage = 1000,
            SteamGeneration = 2000,
        }

        #endregion Constants

        #region Fields

        /// <summary>
        /// Properties list for this component type.
        /// </summary>
        private static readonly QProperties _PropertyListForType;

        /// <summary>
        /// Source of every upstream equipment weight, duty, power and footprint that the
        /// calculations read. After the public constructor it stays null until LoadDefaults
        /// supplies a default adapter. Methods that dereference it therefore need
        /// IQTechnicalEngine.Calculate to have run first, or an adapter given through the internal
        /// constructor.
        /// </summary>
        private IProductionFacilityUtilitiesAdapter _Adapter;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Static constructor
        /// </summary>
        static ProductionFacilityUtilities()
        {
            // The property definitions are loaded once for the type from the embedded XML resource
            // and are shared by every instance. InitPropertiesInstance applies them to each new
            // object.
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource(
                "RalnoTo.Questor.Domain.Component.SubComponents.Utilities.QProperties.xml",
                typeof(PropertyName));
        }

        /// <summary>
        /// Populate the Properties Object from the corresponding PropertyList
        /// </summary>       
        private void InitPropertiesInstance()
        {
            // Applies the shared type-level property list to this instance through the base class,
            // before any calculation indexes the property set.
            base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DisplayName">Display name</param>
        public ProductionFacilityUtilities(string DisplayName)
            : base(DisplayName)
        {
            // This path leaves _Adapter null. LoadDefaults substitutes a default adapter on the
            // first technical calculation.
            Init(DisplayName);
        }
        
        /// <summary>
        /// Internal constructor
        /// </summary>
        /// <param name="DisplayName">Display name</param>
        internal ProductionFacilityUtilities(string DisplayName, IProductionFacilityUtilitiesAdapter Adapter)
            : base(DisplayName, Adapter)
        {
            // The adapter goes to the base constructor and is also stored here, where every
            // calculation method reads it. Because LoadDefaults only replaces a null adapter, this
            // one is kept across calculations.
            _Adapter = Adapter;
            Init(DisplayName);
        }
        
        /// <summary>
        /// Common constructor
        /// </summary>
        /// <param name="displayName">Display name</param>
        private void Init(string displayName)
        {
            // SetInitValues runs first, so the sub-project created by CreateConfiguration is named
            // from "Process utilities" plus the ID. The property set is prepared next, and the
            // cost tree is built last. The cost tree has no quantities or rates until the cost
            // engine runs.
            this.SetInitValues();
            this.InitPropertiesInstance();
             
            ((IContainerComponent)this).CreateConfiguration();
            // Builds the two-group cost hierarchy. Quantities and unit rates stay unset until
            // IQCostEngine.Calculate walks the tree.
            this.ResetQCostValues();
        }

        /// <summary>
        /// Set initial values.
        /// </summary>
        private void SetInitValues()
        {
            // Called at construction and again at the start of every technical calculation. These
            // three values are therefore restored on each run, even if something else changed
            // them.
            this.ComponentType = ComponentType.ProductionFacilityUtilities;
            this.Name = "Process utilities";
            // Cost quantities are rounded to this many decimal places in CostLineItem; for
            // example, 12.345 becomes 12.3.
            this.QuantityDP = 1;
        }
        
        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Internal read access to the same adapter field. CalculateUtilitiesPresent reads the
        /// steam generation oil capacity through it.
        /// </summary>
        internal IProductionFacilityUtilitiesAdapter Adapter
        {
            get { return _Adapter; }
        }

        public SteamGeneration SteamGeneration
        {
            // Looks the sub-component up by type in the sub-project on every access instead of
            // caching it. It therefore reflects the additions and removals made by
            // CalculateUtilitiesWeightSteamGeneration. The as cast yields null when the lookup
            // finds no steam generation component. The sub-project must exist.
            get { return this.SubProject.FindComponentByType(typeof(SteamGeneration)) as SteamGeneration; }
        }

        public double SteamGenerationWeight_te
        {
            // Reads the stored SteamGenerationWeight property in tonnes rather than the
            // sub-component, so it holds the last computed weight. The fuel gas and open drains
            // weights read it, which is why CalculateUtilitiesWeights computes steam generation
            // before them.
            get { return _qPropTE[PropertyName.SteamGenerationWeight].ToDouble(QUnitID.Mass_Tonnes); }
        }

        public double SteamGenerationArea_m2
        {
            // Zero when no steam generation sub-component exists; otherwise that component's total
            // area. CalculateUtilitiesWeights adds this to the adapter footprint when sizing
            // firefighting weight.
            get { return SteamGeneration == null ? 0 : SteamGeneration.TotalArea_m2; }
        }

        public ChemicalInjectionAndStorage ChemicalInjectionAndStorage
        {
            // Found by type in the sub-project on each access, the same way as SteamGeneration,
            // and null when absent. PowerChemicalStorageAndDistribution_kW relies on that null to
            // return zero.
            get { return this.SubProject.FindComponentByType(typeof(ChemicalInjectionAndStorage)) as ChemicalInjectionAndStorage; }
        }

        #endregion Public Properties

        #region Static Methods

        /// <summary>
        /// Builds a free-standing chemical injection component from template data instead of from
        /// this facility. Four group adapters read their chemical lists from the technical onshore
        /// database, are labelled with the ChemicalGroup names, and are wrapped in one template
        /// storage adapter. The component is not added to any sub-project.
        /// </summary>
        public static ChemicalInjectionAndStorage GetTemplateChemicalInjection()
        {
            IChemicalInjectionGroupAdapter OilGroup = new TemplateChemicalInjectionGroupAdapter(JetDBReader.TechnicalOnshore, DataItem.TabPRChemicalInjection_OilStorageChemicalGroup);
            IChemicalInjectionGroupAdapter WaterGroup = new TemplateChemicalInjectionGroupAdapter(JetDBReader.TechnicalOnshore, DataItem.TabPRChemicalInjection_WaterStorageChemicalGroup);
            IChemicalInjectionGroupAdapter OtherGroup = new TemplateChemicalInjectionGroupAdapter(JetDBReader.TechnicalOnshore, DataItem.TabPRChemicalInjection_OtherStorageChemicalGroup);
            IChemicalInjectionGroupAdapter WellpadGroup = new TemplateChemicalInjectionGroupAdapter(JetDBReader.TechnicalOnshore, DataItem.TabPRChemicalInjection_WellpadsStorageChemicalGroup);
            IChemicalInjectionAndStorageAdapter StorageAdapter = new TemplateChemicalInjectionAndStorageAdapter(new[] { 
                new ChemicalInjectionGroupInfo(ChemicalGroup.OilProcessing, OilGroup), 
                new ChemicalInjectionGroupInfo(ChemicalGroup.WaterInjection, WaterGroup), 
                new ChemicalInjectionGroupInfo(ChemicalGroup.Other, OtherGroup), 
                new ChemicalInjectionGroupInfo(ChemicalGroup.Wellpads, WellpadGroup), 
            });
            ChemicalInjectionAndStorage CI = new ChemicalInjectionAndStorage("Production facility utilities chemical injection template", StorageAdapter);
            // Runs the component's own calculation once, so the caller receives an object that
            // already carries computed results.
            CI.CalculateMeOnly();
            return CI;
        }

        #endregion Static Methods

        #region Private Methods

        /// <summary>
        /// Falls back to a default adapter only when none was supplied, then runs the whole
        /// calculation chain. Every later stage dereferences _Adapter, so this null check must stay
        /// ahead of CalculateUtilities.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultProductionFacilityUtilitiesAdapter();
            }

           this.CalculateUtilities();
        }

        #region Cost Methods

        /// <summary>
        /// Discards any existing cost tree and index and rebuilds them. The root is a group total
        /// holding a Main group of six unit-rate items and a Utilities group of nine. Every item
        /// measures quantity in the large-mass category and has RoundToDP set to 1. Only unit-rate
        /// items are added to the indexed list; the group totals are not.
        /// </summary>
        private void ResetQCostValues()
        {
            // The root is replaced and the index cleared together, so the index never refers to
            // items of an earlier tree.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();

            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            QCostValue qcvalLineItem;
            QCostValue qcval;

            // MAIN
            qcvalLineItem = _qcvalRoot.AddLineItem("Main", "Process support utilities", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge); // Unit values specific to this component

            // HEATING MEDIUM
            qcval = qcvalLineItem.AddLineItem("HeatingMedium", "Heating medium", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            // Registers the unit-rate item in the base class's indexed list as well as in the
            // tree. The group totals above are deliberately not registered.
            CostValueIndexedListAdd(qcval);

            // COOLING MEDIUM
            qcval = qcvalLineItem.AddLineItem("CoolingMedium", "Cooling medium", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // FLARE AND VENT
            qcval = qcvalLineItem.AddLineItem("FlareAndVent", "Flare and vent", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // STEAM GENERATION
            qcval = qcvalLineItem.AddLineItem("SteamGeneration", "Steam generation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // FUEL GAS
            qcval = qcvalLineItem.AddLineItem("FuelGas", "Fuel gas", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // CHEMICAL INJECTION AND STORAGE
            qcval = qcvalLineItem.AddLineItem("ChemicalInjectionAndStorage", "Chemical injection and storage", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            #region Utilities

            // UTILITIES
            qcvalLineItem = _qcvalRoot.AddLineItem("Utilities", "General utilities", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge); // Unit values specific to this component

            // CLOSED DRAINS
            qcval = qcvalLineItem.AddLineItem("ClosedDrains", "Closed drains", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            // The general utilities group follows the same pattern: each item is a large-mass
            // unit-rate line whose name is a CostItems key.
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // OPEN DRAINS
            qcval = qcvalLineItem.AddLineItem("OpenDrains", "Open drains", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // DIESEL STORAGE
            qcval = qcvalLineItem.AddLineItem("DieselStorage", "Diesel storage", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // INSTRUMENT AND PLANT AIR
            qcval = qcvalLineItem.AddLineItem("InstrumentAndPlantAir", "Instrument and plant air", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // INERT GAS
            qcval = qcvalLineItem.AddLineItem("InertGas", "Inert gas", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // PLANT WATER
            qcval = qcvalLineItem.AddLineItem("PlantWater", "Plant water", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // PLANT STEAM
            qcval = qcvalLineItem.AddLineItem("PlantSteam", "Plant steam", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // FIREFIGHTING
            qcval = qcvalLineItem.AddLineItem("Firefighting", "Firefighting", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);

            // OTHER
            qcval = qcvalLineItem.AddLineItem("Other", "Other", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            qcval.RoundToDP = 1;
            CostValueIndexedListAdd(qcval);
            #endregion
        }

        #endregion // Cost Methods

        #region Calculation Methods

        /// <summary>
        /// Runs four stages in dependency order. The presence flags decide which duties and weights
        /// are computed. The duties feed the heating and cooling skid lookups. Power and area read
        /// the finished weights. If the order changed, a later stage would read flags or weights
        /// left over from the previous run.
        /// </summary>
        private void CalculateUtilities()
        {
            CalculateUtilitiesPresent();
            // Called for the duty and medium weight values it writes into _qPropTE; the list it
            // returns is not kept here.
            CalculateDesignCapacities();
            CalculateUtilitiesWeights();
           	CalculateUtilitiesPowerAndArea();
        }

        /// <summary>
        /// For each utility whose Present flag is true, adds its power property to the total power
        /// and adds an area contribution to a running total. That running total is stored as
        /// TotalArea in square metres. Most contributions are the utility weight in tonnes times a
        /// fixed per-utility factor of 1, 2, 3 or 5. Steam generation adds its sub-component area,
        /// and firefighting adds a looked-up area. Example: with only relief flare at 4 te (times
        /// 2) and closed drains at 3 te (times 5), the total is 8 + 15 = 23 m2.
        /// </summary>
        private void CalculateUtilitiesPowerAndArea()
        {
            double totalWeight = 0;
            double totalPower = 0;
			if (_qPropTE[PropertyName.FuelGasPresent].ToBoolean())
            {
                totalPower += PowerFuelGas_kW;
                totalWeight += _qPropTE[PropertyName.FuelGasWeight].ToDouble(QUnitID.Mass_Tonnes) * 1.0;
            }
            
			if (_qPropTE[PropertyName.ReliefFlarePresent].ToBoolean())
            {
                totalPower += PowerReliefFlare_kW;
                totalWeight += _qPropTE[PropertyName.ReliefFlareWeight].ToDouble(QUnitID.Mass_Tonnes) * 2.0;
            }
            
			if (_qPropTE[PropertyName.ClosedDrainsPresent].ToBoolean())
            {
                totalPower += PowerClosedDrains_kW;
                totalWeight += _qPropTE[PropertyName.ClosedDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) * 5.0;
            }

            if (_qPropTE[PropertyName.OpenDrainsPresent].ToBoolean())
            {
                totalPower += PowerOpenDrains_kW;
                totalWeight += _qPropTE[PropertyName.OpenDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) * 5.0;
            }
            		
			if (_qPropTE[PropertyName.InertGasPresent].ToBoolean())
            {
                totalPower += PowerInertGas_kW;
                totalWeight += _qPropTE[PropertyName.InertGasWeight].ToDouble(QUnitID.Mass_Tonnes) * 2.0;
            }
            		
			if (_qPropTE[PropertyName.InstrumentPlantAirPresent].ToBoolean())
            {
                totalPower += PowerInstrumentPlantAir_kW;
                totalWeight += _qPropTE[PropertyName.InstrumentPlantAirWeight].ToDouble(QUnitID.Mass_Tonnes) * 3.0;
            }
            		
			if (_qPropTE[PropertyName.PlantWaterPresent].ToBoolean())
            {
                totalPower += PowerPlantWater_kW;
                totalWeight += _qPropTE[PropertyName.PlantWaterWeight].ToDouble(QUnitID.Mass_Tonnes) * 5.0;
            }
            		
			if (_qPropTE[PropertyName.PlantSteamPresent].ToBoolean())
            {
                totalPower += PowerPlantSteam_kW;
                totalWeight += _qPropTE[PropertyName.PlantSteamWeight].ToDouble(QUnitID.Mass_Tonnes) * 3.0;
            }
            
			if (_qPropTE[PropertyName.HeatingMediumPresent].ToBoolean())
            {
                totalPower += PowerHeatingMedium_kW;
                totalWeight += _qPropTE[PropertyName.HeatingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) * 3.0;
            }
            
			if (_qPropTE[PropertyName.CoolingMediumPresent].ToBoolean())
            {
                totalPower += PowerCoolingMedium_kW;
                totalWeight += _qPropTE[PropertyName.CoolingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) * 1.0;
            }
            
			if (_qPropTE[PropertyName.SteamGenerationPresent].ToBoolean())
            {
                totalPower += PowerSteamGeneration_kW;
                // Adds the steam generation sub-component's own area directly instead of a weight
                // multiple. It contributes zero when no such sub-component exists.
                totalWeight += SteamGeneration == null ? 0 : SteamGeneration.TotalArea_m2;
            }
            
			if (_qPropTE[PropertyName.ChemicalStorageAndDistributionPresent].ToBoolean())
            {
                totalPower += PowerChemicalStorageAndDistribution_kW;
                totalWeight += _qPropTE[PropertyName.ChemicalStorageAndDistributionWeight].ToDouble(QUnitID.Mass_Tonnes) * 3.0;
            }
            
			if (_qPropTE[PropertyName.DieselFuelStorageAndDistributionPresent].ToBoolean())
            {
                totalPower += PowerDieselFuelStorageAndDistribution_kW;
                totalWeight += _qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight].ToDouble(QUnitID.Mass_Tonnes) * 5.0;
            }
            
			if (_qPropTE[PropertyName.FirefightingPresent].ToBoolean())
            {
                // Firefighting power and area are both sized from the adapter footprint alone. The
                // firefighting weight is different: it was sized from the adapter footprint plus
                // the steam generation area.
                double footprintAreaSqM = _Adapter.FootprintAreaSqM;
                totalPower += PowerFirefighting_kW;
                totalWeight += GetFirefightingArea_m2(footprintAreaSqM);
            } 
            
			// Only this method writes the two totals. Recalculate does not call it, so after a
			// recalculation the totals still hold the values from the last full calculation.
			_qPropTE[PropertyName.TotalArea].Parse(totalWeight, QUnitID.Area_Square_metre);
			_qPropTE[PropertyName.TotalPower].Parse(totalPower, QUnitID.Mechanical_power_Kilowatts);
        }
        
		public double PowerFuelGas_kW
        {
            // Each fixed-factor power property reads the stored weight in tonnes and multiplies it
            // by a constant. For example, a 3 te fuel gas unit gives 30 kW. The properties do not
            // check the Present flag; CalculateUtilitiesPowerAndArea adds them only when the flag
            // is true.
            get { return _qPropTE[PropertyName.FuelGasWeight].ToDouble(QUnitID.Mass_Tonnes) * 10.0; }
        }

        public double PowerReliefFlare_kW
        {
            // 0.7 kW per tonne of relief flare weight; for example, 10 te gives 7 kW.
            get { return _qPropTE[PropertyName.ReliefFlareWeight].ToDouble(QUnitID.Mass_Tonnes) * 0.7; }
        }

        public double PowerClosedDrains_kW
        {
            get { return _qPropTE[PropertyName.ClosedDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) * 2.0; }
        }

        public double PowerOpenDrains_kW
        {
            get { return _qPropTE[PropertyName.OpenDrainsWeight].ToDouble(QUnitID.Mass_Tonnes) * 2.0; }
        }

        public double PowerInertGas_kW
        {
            get { return _qPropTE[PropertyName.InertGasWeight].ToDouble(QUnitID.Mass_Tonnes) * 1.0; }
        }

        public double PowerInstrumentPlantAir_kW
        {
            // 9 kW per tonne of instrument and plant air weight; for example, 2 te gives 18 kW.
            get { return _qPropTE[PropertyName.InstrumentPlantAirWeight].ToDouble(QUnitID.Mass_Tonnes) * 9.0; }
        }

        public double PowerPlantWater_kW
        {
            get { return _qPropTE[PropertyName.PlantWaterWeight].ToDouble(QUnitID.Mass_Tonnes) * 1.0; }
        }
        public double PowerPlantSteam_kW
        {
            get { return _qPropTE[PropertyName.PlantSteamWeight].ToDouble(QUnitID.Mass_Tonnes) * 1.0; }
        }

        public double PowerHeatingMedium_kW
        {
            get 
            {
                // Unlike the fixed-factor properties, this factor is read from the global
                // technical database on every access, and the product is then multiplied by 1000.
                // Example: 20 te with a factor of 0.05 gives 20 × 0.05 × 1000 = 1000 kW.
                double parm = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_HeatingMedium_kw_per_te);
                return _qPropTE[PropertyName.HeatingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) * parm * 1000; 
            }
        }

        public double PowerCoolingMedium_kW
        {
            get
            {
                // Same form as the heating medium power, using the cooling medium database factor
                // and the stored cooling medium weight.
                double parm = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_CoolingMedium_kw_per_te);
                return _qPropTE[PropertyName.CoolingMediumWeight].ToDouble(QUnitID.Mass_Tonnes) * parm * 1000; 
            }
        }

        public double PowerChemicalStorageAndDistribution_kW
        {
            get
            {
                // Delegates to the chemical injection sub-component's own power figure. It returns
                // zero when CalculateUtilitiesWeightChemicalStorage has not created the
                // sub-component or has removed it.
                if (ChemicalInjectionAndStorage == null)
                {
                    return 0;
                }
                return ChemicalInjectionAndStorage.PowerRequirement_kW;
            }
        }

        public double PowerSteamGeneration_kW
        {
            // Delegates to the steam generation sub-component, or returns zero when none exists in
            // the sub-project.
            get { return SteamGeneration == null ? 0 : SteamGeneration.PowerRequirement_kW;}
        }

        public double PowerDieselFuelStorageAndDistribution_kW
        {
            // 2 kW per tonne of diesel storage weight; for example, 4 te gives 8 kW.
            get { return _qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight].ToDouble(QUnitID.Mass_Tonnes) * 2.0; }
        }
        
        public double PowerFirefighting_kW
        {
            get 
            {
                // Uses the adapter footprint without the steam generation area.
                // GetFirefightingPower_kW then scales the looked-up pump power by the ratio of the
                // stored firefighting weight to the default firefighting weight. This needs
                // _Adapter to be set.
                double footprintAreaSqM = _Adapter.FootprintAreaSqM;
                return GetFirefightingPower_kW(footprintAreaSqM);
            }
        }
      
        #region Present methods
        
        /// <summary>
        /// Derives every Present flag from the adapter's process switches and overwrites any value
        /// already stored. A flag edited on the property set therefore does not survive a
        /// calculation. Relief flare, closed and open drains, plant steam, diesel storage and
        /// firefighting are set true. Plant water and other are set false. The remaining flags
        /// follow production, compression, manifolding and steam capacity.
        /// </summary>
        private void CalculateUtilitiesPresent()
        {
            bool compression = _Adapter.Compression;
            bool production = _Adapter.Production;
            bool manifolding = _Adapter.Manifolding;

            // Computed first because the fuel gas flag below depends on it. Any positive oil
            // capacity for steam generation turns steam generation on; zero or a negative value
            // leaves it off.
            _qPropTE[PropertyName.SteamGenerationPresent]
                .Parse(Adapter.OilCapacityForSteamGeneration_m3day > 0);

            bool steamGenerationPresent = _qPropTE[PropertyName.SteamGenerationPresent].ToBoolean(); 

            // Fuel gas is present when the adapter requires it or when steam generation is
            // present. For example, FuelGasRequired false with 200 m3/day of steam oil capacity
            // still sets the flag true.
            _qPropTE[PropertyName.FuelGasPresent]
                .Parse(_Adapter.FuelGasRequired || steamGenerationPresent);
          
            _qPropTE[PropertyName.ReliefFlarePresent].Parse(true);
            
            _qPropTE[PropertyName.ClosedDrainsPresent].Parse(true);
          
            _qPropTE[PropertyName.OpenDrainsPresent].Parse(true);

            // Inert gas, instrument and plant air, and cooling medium share one rule: each is
            // present when production or compression is on.
            _qPropTE[PropertyName.InertGasPresent].Parse(production || compression);
          
            _qPropTE[PropertyName.InstrumentPlantAirPresent].Parse(production || compression);
            
            _qPropTE[PropertyName.PlantWaterPresent].Parse(false);

            _qPropTE[PropertyName.PlantSteamPresent].Parse(true);

            _qPropTE[PropertyName.CoolingMediumPresent].Parse(production || compression);

            // Heating medium depends on production alone, so a compression-only facility has
            // cooling medium but no heating medium.
            _qPropTE[PropertyName.HeatingMediumPresent].Parse(production);
            
            // This flag later decides whether the chemical injection sub-component is created or
            // removed. It is true for production or manifolding.
            _qPropTE[PropertyName.ChemicalStorageAndDistributionPresent].Parse(production || manifolding);
           
            _qPropTE[PropertyName.DieselFuelStorageAndDistributionPresent].Parse(true);
            
            _qPropTE[PropertyName.FirefightingPresent].Parse(true);

            _qPropTE[PropertyName.OtherPresent].Parse(false);
        }
        #endregion

        /// <summary>
        /// Computes the heating duty, then the cooling duty, and gathers the properties each call
        /// touched into one list. Each duty call also runs the weight lookup for its medium. It
        /// must run after CalculateUtilitiesPresent, because both duties read their Present flags.
        /// </summary>
        private QValueList CalculateDesignCapacities()
        {
            QValueList qvList = new QValueList();

            qvList.Append(CalculateHeatingMediumDuty());
            qvList.Append(CalculateCoolingMediumDuty());

            return qvList;
        }
        #region Heating Medium Methods

        /// <summary>
        /// Writes the default heating duty in MW when heating medium is present, or resets the duty
        /// to null otherwise. It then sizes the heating medium weight and skids from that duty. The
        /// returned list holds the duty followed by the weight.
        /// </summary>
        private QValueList CalculateHeatingMediumDuty()
        {
            QValue qvHeatingMediumDuty = _qPropTE[PropertyName.HeatingMediumDuty];
            
			if (_qPropTE[PropertyName.HeatingMediumPresent].ToBoolean())
            {
                qvHeatingMediumDuty.Parse(DefaultHeatingMediumCapacity_MW, QUnitID.Heat_duty_Megawatts);
            }
            else
            {
                // A null duty goes with an absent medium. The weight step below checks the same
                // flag, so it nulls the weight as well.
                qvHeatingMediumDuty.ResetToNull();
            }
            
			QValueList qvResult = new QValueList(qvHeatingMediumDuty);
            qvResult.Append(CalculateUtilitiesWeightHeatingMedium(_qPropTE[PropertyName.HeatingMediumPresent], _qPropTE[PropertyName.HeatingMediumWeight]));

            return qvResult;
        }

        /// <summary>
        /// Calculates the default heating medium duty.
        /// </summary>
        /// <returns>Heating medium duty (MW)</returns>
        /// <seealso cref="CalculateHeatingMediumDuty"/>
        /// <remarks>
        /// VBA NAME: TabProjSite.DefHeatingMediumDuty
        /// </remarks>
        private double DefaultHeatingMediumCapacity_MW
        {
            get
            {
                // Scales the adapter's heating duty by a database factor read on every access.
                // Example: 5 MW with a factor of 1.2 gives 6 MW.
                double multiplier = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_HeatingDuty_MW_ScaleFactor);

                return _Adapter.HeatingDuty_MW * multiplier;
            }
        }
        #endregion

        #region Cooling Medium Methods

        /// <summary>
        /// Mirrors the heating medium method. It writes the default cooling duty when cooling
        /// medium is present or nulls it otherwise, then sizes the cooling medium weight and skids
        /// from the duty.
        /// </summary>
        private QValueList CalculateCoolingMediumDuty()
        {
            QValue qvCoolingMediumDuty = _qPropTE[PropertyName.CoolingMediumDuty];

			// Writes MW from DefaultCoolingMediumCapacity_MW when the flag is true.
			if (_qPropTE[PropertyName.CoolingMediumPresent].ToBoolean())
            {
                qvCoolingMediumDuty.Parse(DefaultCoolingMediumCapacity_MW, QUnitID.Heat_duty_Megawatts);
            }
            else
            {
                qvCoolingMediumDuty.ResetToNull();
            }

			QValueList qvResult = new QValueList(qvCoolingMediumDuty);
            qvResult.Append(CalculateUtilitiesWeightCoolingMedium(_qPropTE[PropertyName.CoolingMediumPresent],
                _qPropTE[PropertyName.CoolingMediumWeight]));

            return qvResult;
        }

        /// <summary>
        /// Calculates the default cooling medium duty.
        /// </summary>
        /// <returns>Cooling medium duty</returns>
        /// <seealso cref="CalculateCoolingMediumDuty"/>
        /// <remarks>
        /// VBA NAME: TabProjSite.DefCoolingMediumDuty
        /// </remarks>
        private double DefaultCoolingMediumCapacity_MW
        {
            get
            {
                // The cooling duty sums several kinds of term. Some are duties already expressed
                // in MW by the adapter. Others are equipment powers and weights, each multiplied
                // by its own database factor. A fixed step adder and the custom equipment duty are
                // added as well.
                double crudeDutyCooling = _Adapter.CrudeDutyCooling_MW;
                double AfterCoolerDuty = _Adapter.AfterCoolerDuty_MW;
                // The gas processing water cooler duty and the sulphur plant cooling duty are
                // combined into one term.
                double gasProcessingWaterCoolerDuty = _Adapter.GasProcessingWaterCoolerDuty_MW + _Adapter.GasProcessingSulphurPlantCoolingDuty_MW;                
                double weightFactorForGasCompressionPower = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorForGasCompressionPower_te_per_MW);
                // Gas compression power is multiplied by its database factor. Facility design
                // power and the pump powers below follow the same pattern, each with its own
                // factor.
                double weightForGasCompressionPower = _Adapter.GasCompressionPower_MW * weightFactorForGasCompressionPower;
                double weightFactorForFacilityDuty = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorForFacilityDuty_te_per_MW);
                double weightForFacilityDuty = _Adapter.DesignPower_MW * weightFactorForFacilityDuty;
                double weightFactorForPumpPower = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorForPumpPower_te_per_MW);
                // Water injection power and product export pump power are summed before one shared
                // factor is applied.
                double weightForPumpPower = (_Adapter.WaterInjectionPower_MW + _Adapter.ProductExportPumps_MW) * weightFactorForPumpPower;
                double gasProcessingSulphurRemovalWeightFactor = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorGasProcessingSulphur_te_per_te);
                // Each of the four gas processing equipment weights (sulphur removal, tail gas,
                // amine, molecular sieve) is multiplied by its own database factor. The four
                // products join the sum.
                double gasProcessingSulphurRemovalWeight = _Adapter.GasProcSulphurWeightTe * gasProcessingSulphurRemovalWeightFactor;
                double gasProcessingTailGasTreatmentWeightFactor = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorGasProcessingTailGas_te_per_te);
                double gasProcessingTailGasTreatmentWeight = _Adapter.GasProcTailGasWeightTe * gasProcessingTailGasTreatmentWeightFactor;
                double gasProcessingAmineTreatmentWeightFactor = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorGasProcessingAmine_te_per_te);
                double gasProcessingAmineTreatmentWeight = _Adapter.GasProcAmineWeightTe * gasProcessingAmineTreatmentWeightFactor;
                double gasProcessingMoleculeSeiveWeightFactor = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_WeightFactorGasProcessingMoleculeSeive_te_per_te);
                double gasProcessingMoleculeSeiveWeight = _Adapter.GasProcMoleWeightTe * gasProcessingMoleculeSeiveWeightFactor;
                // The custom equipment and VFD terms come straight from the adapter with no
                // factor.
                double customEquipmentWeight = _Adapter.CustomEquipmentCoolingMediumDuty_MW;
				double additionalVFDhp = _Adapter.VfdAdditionalCoolingMedium_MW;
				double allowcoolmedium = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_StepAdder_MW);

                // Everything except the VFD term is summed here. That leaves the VFD duty outside
                // the scaling step below.
                double returnValue = (crudeDutyCooling
                    + AfterCoolerDuty
                    + gasProcessingWaterCoolerDuty
                    + weightForGasCompressionPower
                    + weightForFacilityDuty
                    + weightForPumpPower
                    + gasProcessingSulphurRemovalWeight
                    + gasProcessingTailGasTreatmentWeight
                    + gasProcessingAmineTreatmentWeight
                    + gasProcessingMoleculeSeiveWeight
					+ allowcoolmedium
                    + customEquipmentWeight);
                
				// The whole sum is scaled by one database multiplier. The VFD duty is added after
				// scaling, so it is not multiplied. Example: a 10 MW sum with a 1.1 multiplier and
				// 0.5 MW of VFD gives 11 + 0.5 = 11.5 MW.
				double multiplier = base.TechnicalGlobalDatabase.GetItem(DataItem.TabPRUtilities_Fudge_MW);
				returnValue = returnValue * multiplier;
				returnValue = returnValue + additionalVFDhp;
                return returnValue;
            }
        }
        #endregion

        #region Weight Methods
        /// <summary>
        /// Computes every utility weight in an order that lets later items read earlier results.
        /// Steam generation comes before fuel gas and open drains, which read
        /// SteamGenerationWeight. Firefighting comes before diesel storage, which reads
        /// FirefightingWeight. Each helper writes its weight into _qPropTE when its flag is true
        /// and resets it to null otherwise.
        /// </summary>
        private void CalculateUtilitiesWeights()
        {
            // This is the sum of all adapter equipment weights. Open drains use it whole; four
            // general utilities use it with power generation removed. Example: 500 te in total
            // with 120 te of power generation gives 380 te for air, inert gas, plant water and
            // plant steam.
            double totalSystemWeight = CalculateAdapterWeights();
            double totalSystemWeightWOPowerGen = totalSystemWeight - _Adapter.PowerGenWeightTe;
           
            // The heating and cooling weights are sized again here from the duties written by
            // CalculateDesignCapacities, so that stage must run first.
            CalculateUtilitiesWeightHeatingMedium(_qPropTE[PropertyName.HeatingMediumPresent],
                _qPropTE[PropertyName.HeatingMediumWeight]);
            CalculateUtilitiesWeightCoolingMedium(_qPropTE[PropertyName.CoolingMediumPresent],
                _qPropTE[PropertyName.CoolingMediumWeight]);
            CalculateUtilitiesWeightReliefFlare(_qPropTE[PropertyName.ReliefFlarePresent],
                _qPropTE[PropertyName.ReliefFlareWeight]);
            // Besides the weight, this step creates or removes the steam generation sub-component.
            // SteamGeneration and SteamGenerationArea_m2 only match the current flag after this
            // call.
            CalculateUtilitiesWeightSteamGeneration(_qPropTE[PropertyName.SteamGenerationPresent],
                _qPropTE[PropertyName.SteamGenerationWeight]);
            CalculateUtilitiesWeightFuelGas(_qPropTE[PropertyName.FuelGasPresent],
                _qPropTE[PropertyName.FuelGasWeight]);
            // Likewise creates or removes the chemical injection sub-component to match
            // ChemicalStorageAndDistributionPresent.
            CalculateUtilitiesWeightChemicalStorage(_qPropTE[PropertyName.ChemicalStorageAndDistributionPresent],
                _qPropTE[PropertyName.ChemicalStorageAndDistributionWeight]);
            CalculateUtilitiesWeightClosedDrains(_qPropTE[PropertyName.ClosedDrainsPresent],
                _qPropTE[PropertyName.ClosedDrainsWeight]);
            CalculateUtilitiesWeightOpenDrains(_qPropTE[PropertyName.OpenDrainsPresent], totalSystemWeight,
                _qPropTE[PropertyName.OpenDrainsWeight]);
            // The firefighting footprint is the adapter footprint plus the steam generation area.
            // That is why this call follows the steam generation step.
            CalculateUtilitiesWeightFirefighting(_qPropTE[PropertyName.FirefightingPresent],
                _Adapter.FootprintAreaSqM + SteamGenerationArea_m2,
                _qPropTE[PropertyName.FirefightingWeight]);
            // Diesel storage reads the firefighting weight written just above, so these two calls
            // must keep this order.
            CalculateUtilitiesWeightDieselStorage(_qPropTE[PropertyName.DieselFuelStorageAndDistributionPresent],
                _qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight]);
            CalculateUtilitiesWeightPlantAir(_qPropTE[PropertyName.InstrumentPlantAirPresent],
                totalSystemWeightWOPowerGen, _qPropTE[PropertyName.InstrumentPlantAirWeight]);
            CalculateUtilitiesWeightInertGas(_qPropTE[PropertyName.InertGasPresent],
                totalSystemWeightWOPowerGen, _qPropTE[PropertyName.InertGasWeight]);
            CalculateUtilitiesWeightPlantWater(_qPropTE[PropertyName.PlantWaterPresent],
                totalSystemWeightWOPowerGen, _qPropTE[PropertyName.PlantWaterWeight]);
            CalculateUtilitiesWeightPlantSteam(_qPropTE[PropertyName.PlantSteamPresent],
                totalSystemWeightWOPowerGen, _qPropTE[PropertyName.PlantSteamWeight]);
            CalculateUtilitiesWeightOther(_qPropTE[PropertyName.OtherPresent],
            	_qPropTE[PropertyName.OtherWeight]);
        } 

        /// <summary>
        /// Ensures that a weight (if greater than 0) is >= 1.
        /// </summary>
        /// <param name="WeightQValue">The value to be checked/modified</param>
        private void WeightQValueTrim(
            QValue WeightQValue) 
        {
            UtilityWeight.EnsureAtLeastMinimumWeight(WeightQValue);
        }

        /// <summary>
        /// Calculate and return the total system weight of all adapter weights.
        /// </summary>
        /// <returns>Weight</returns>
        private double CalculateAdapterWeights()
        {
            // A plain sum of the adapter's equipment weights in tonnes. It includes power
            // generation weight, which CalculateUtilitiesWeights subtracts for the utilities that
            // exclude it.
            double sum =
                0 +
                _Adapter.CO2WeightTe +
                _Adapter.ExportPumpGasWeightTe +
                _Adapter.ExportPumpLPGWeightTe +
                _Adapter.ExportPumpNGLWeightTe +
                _Adapter.ExportPumpOilWeightTe +
                _Adapter.ExportPumpOilAndWaterWeightTe +
                _Adapter.ExportPumpWaterWeightTe +
                _Adapter.FlowlineManifoldWeightTe +
                _Adapter.GasCompressionWeightTe +
                _Adapter.GasMeteringWeightTe +
                _Adapter.GasProcAmineWeightTe +
                _Adapter.GasProcCoolWeightTe +
                _Adapter.GasProcMercuryRemovalWeightTe +
                _Adapter.GasProcDehyWeightTe +
                _Adapter.GasProcGlycolWeightTe +
                _Adapter.GasProcLPGWeightTe +
                _Adapter.GasProcLTSWeightTe +
                _Adapter.GasProcMoleWeightTe +
                _Adapter.GasProcNGLWeightTe +
                _Adapter.GasProcReFridgeWeightTe +
                _Adapter.GasProcSepWeightTe +
                _Adapter.GasProcSulphurWeightTe +
                _Adapter.GasProcTailGasWeightTe +
                _Adapter.GasProcSulphurPlantWeightTe +
                _Adapter.GasProcTurboWeightTe +
                _Adapter.GasProcZincWeightTe +
                _Adapter.LiquidExportWeightTe +
                _Adapter.N2ProdWeightTe +
                _Adapter.OilProcFFCoolWeightTe +
                _Adapter.OilProcSATCoolWeightTe +
                _Adapter.OilProcPHECoolWeightTe +
                _Adapter.OilProcDehyTankWeightTe +
                _Adapter.OilProcDehyVesselWeightTe +
                _Adapter.OilProcDesaltTankWeightTe +
                _Adapter.OilProcDesaltVesselWeightTe +
                _Adapter.OilProcSATHeatWeightTe +
                _Adapter.OilProcPHEHeatWeightTe +
                _Adapter.OilProcSepWeightTe +
                _Adapter.PowerGenWeightTe +
                _Adapter.PressureStorageWeightTe +
                _Adapter.SteamProdWeightTe +
                _Adapter.WaterDisposalWeightTe +
                _Adapter.WaterInjectionWeightTe;
            return sum;
        }

        /// <summary>
        /// Calculates the utilities fuel gas requirement. FuelGasWeight
        /// </summary>
        /// <param name="FuelGasPresent">FuelGasPresent, flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if FuelGasPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.FluidGasWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightFuelGas(QValue FuelGasPresent, QValue Weight)
        {
            // Sums each contributing weight times its database factor. Unlike the relief flare and
            // closed drain methods, it adds the contributions instead of taking the largest.
            // Example: 50 te of compression at 0.02 plus 20 te of power generation at 0.05 gives
            // 1.0 + 1.0 = 2.0 te.
            if (FuelGasPresent.ToBoolean())
            {
                JetDBReader db = JetDBReader.TechnicalGlobal;
                double multiplier = 0;
                double totalCalc = 0;

                // Gas compression
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_GasCompWeight_te_per_te);
                totalCalc += multiplier * _Adapter.GasCompressionWeightTe;

                // Gas processing amine treator 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_GasProcAmineTreatWeight_te_per_te); 
                totalCalc += multiplier * _Adapter.GasProcAmineWeightTe;

                // Gas processing glycol dehy 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_GasProcGlyDehyWeight_te_per_te);
                totalCalc += multiplier * _Adapter.GasProcGlycolWeightTe;

                // Gas processing molecular seive reg
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_GasProcMolSieveWeight_te_per_te);
				totalCalc += multiplier * _Adapter.GasProcMoleWeightTe;

                // Oil processing dehydration vessels 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_OilProcDehRegVesselWeight_te_per_te);
                totalCalc += multiplier * _Adapter.OilProcDehyVesselWeightTe;

                // Oil processing heater nodes
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_OilProcHeatNodeWeight_te_per_te);
                // Both oil processing heater node weights share one factor.
                totalCalc += multiplier * (_Adapter.OilProcSATHeatWeightTe + _Adapter.OilProcPHEHeatWeightTe);

                // Oil processing separators 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_OilProcSepWeight_te_per_te);
                totalCalc += multiplier * _Adapter.OilProcSepWeightTe;

                // Power generation 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_PowerGenWeight_te_per_te);
                totalCalc += multiplier * _Adapter.PowerGenWeightTe;

                // Steam production 
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_SteamGenerationWeight_te_per_te);
                totalCalc += multiplier * _Adapter.SteamProdWeightTe;

                // Water injection pumps, duty
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_WaterInjWeight_te_per_te);
                totalCalc += multiplier * _Adapter.WaterInjectionWeightTe;
                
				// add weight from steam generation skids
                multiplier = db.GetItem(DataItem.TabPRUtilities_FuelGas_SteamOilWeight_te_per_te);
                // Uses the stored steam generation weight. CalculateUtilitiesWeights has already
                // refreshed it earlier in the same run.
                totalCalc += SteamGenerationWeight_te * multiplier;
				
				// if MicroTurbines are used, the fuel gas unit weight can't be lower than 1
				if (_Adapter.IsMicroturbineUsed)
				{
					// For example, a computed 0.4 te becomes 1 te when microturbines are used;
					// values above 1 pass through unchanged.
					totalCalc = Math.Max(totalCalc, 1);
				}
                Weight.Parse(totalCalc, QUnitID.Mass_Tonnes);
                
				// Ensure weight is greater than 0 but not less than 1
                WeightQValueTrim(Weight);
            }
            else
            {
                // Null, not zero, is the value for an absent utility.
                Weight.ResetToNull();
            }
            return Weight;
        }

        /// <summary>
        /// Calculates the utilities relief flare weight. ReliefFlareWeight
        /// </summary>
        /// <param name="reliefFlarePresent">ReliefFlarePresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if reliefFlarePresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.FlareWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightReliefFlare(QValue reliefFlarePresent, 
            QValue weight)
        {
            // Takes the largest single weight-times-factor product across the equipment items
            // instead of their sum, so the flare is sized by its biggest contributor.
            // MaxWithCheckForNaN skips any item whose weight or factor is NaN. Example: products
            // of 3, 7 and 5 te give 7 te.
            if (reliefFlarePresent.ToBoolean())
            {
                JetDBReader db = JetDBReader.TechnicalGlobal;
                double multiplier = 0;
                double totalCalc = 0;
                double localCalc = 0;
                
				// Atmospheric Storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3);
                // Atmospheric storage is a volume in m3 scaled by a per-m3 factor. The product is
                // compared with the other products as tonnes.
                localCalc = _Adapter.AtmosphericStorageM3;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// CO2
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_CO2Weight_te_per_te);
                localCalc = _Adapter.CO2WeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Export Pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_ExportPumpGasWeight_te_per_te);
                localCalc = _Adapter.ExportPumpGasWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);

                // Gas pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasPipelinePumpsWeight_te_per_te);
                // The LPG export pump weight is paired with the gas pipeline pump factor here.
                localCalc = _Adapter.ExportPumpLPGWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// NGL pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_NGLPipelineWeight_te_per_te);
                localCalc = _Adapter.ExportPumpNGLWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
               
			    // Export pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te);
                // One oil pipeline factor is applied alike to the oil, oil-and-water and water
                // export pump weights in this block and the next two.
                localCalc = _Adapter.ExportPumpOilWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
               
				// Oil/water pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te);
                localCalc = _Adapter.ExportPumpOilAndWaterWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
            
			    // Water pipeline pumps
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te);
                localCalc = _Adapter.ExportPumpWaterWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
            
			    // Flowline manifold(s)
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_FlowlineManifoldsWeight_te_per_te);
                localCalc = _Adapter.FlowlineManifoldWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas compression
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasCompWeight_te_per_te);
                localCalc = _Adapter.GasCompressionWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas metering
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasMeteringWeight_te_per_te);
                localCalc = _Adapter.GasMeteringWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing amine treator
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcAmineTreatWeight_te_per_te);
                localCalc = _Adapter.GasProcAmineWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing cooling
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcCoolingWeight_te_per_te);
                localCalc = _Adapter.GasProcCoolWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);

                // Gas processing dehydration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcDehyWeight_te_per_te);
                localCalc = _Adapter.GasProcDehyWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing glycol dehydration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcGlyDehyWeight_te_per_te);
                localCalc = _Adapter.GasProcGlycolWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing LP separator
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcLPSepWeight_te_per_te);
                localCalc = _Adapter.GasProcLPGWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing LTS
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcLTSWeight_te_per_te);
                localCalc = _Adapter.GasProcLTSWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas processing molecular seive reg
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcMolSieveWeight_te_per_te);
                localCalc = _Adapter.GasProcMoleWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing NGL
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcNGLWeight_te_per_te);
                localCalc = _Adapter.GasProcNGLWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing refrigeration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcRefrigeWeight_te_per_te);
                localCalc = _Adapter.GasProcReFridgeWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing separation
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcSepWeight_te_per_te);
                localCalc = _Adapter.GasProcSepWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing sulphur removal
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcS_RemovalWeight_te_per_te);
                localCalc = _Adapter.GasProcSulphurWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing tail gas treat
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcTGTreaterWeight_te_per_te);
                localCalc = _Adapter.GasProcTailGasWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);

                // Gas Processing turbo expander
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_GasProcTurbExpWeight_te_per_te);
                localCalc = _Adapter.GasProcTurboWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Gas Processing Zinc
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_ZincTreatWeight_te_per_te);
                localCalc = _Adapter.GasProcZincWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Export hydrocarbon liquid pipeline pump
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_LiquidExportWeight_te_per_te);
                localCalc = _Adapter.LiquidExportWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Nitrogen production
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_N2ProdWeight_te_per_te);
                localCalc = _Adapter.N2ProdWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing cooling
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcCoolingWeight_te_per_te);
                // The three oil processing cooling weights are summed into one item before the
                // factor is applied.
                localCalc = _Adapter.OilProcFFCoolWeightTe + _Adapter.OilProcSATCoolWeightTe + _Adapter.OilProcPHECoolWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing dehydration and/or desalting process 
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcDehDesaltWeight_te_per_te);
                localCalc = _Adapter.OilProcDehyTankWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing dehydration vessels
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcDeHydRegVesselWeight_te_per_te);
                localCalc = _Adapter.OilProcDehyVesselWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing desalting tanks
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcDesaltTankWeight_te_per_te);
                localCalc = _Adapter.OilProcDesaltTankWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing desalting vessels
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcDesaltWeight_te_per_te);
                localCalc = _Adapter.OilProcDesaltVesselWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing heater nodes
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcHeatNodeWeight_te_per_te);
                // The two heater node weights are likewise combined before their factor is
                // applied.
                localCalc = _Adapter.OilProcSATHeatWeightTe + _Adapter.OilProcPHEHeatWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Oil processing separators
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_OilProcSepWeight_te_per_te);
                localCalc = _Adapter.OilProcSepWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Power Generation
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_PowerGenWeight_te_per_te);
                localCalc = _Adapter.PowerGenWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Steam Production
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_SteamProductionWeight_te_per_te);
                localCalc = _Adapter.SteamProdWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
				// Water disposal
                multiplier = db.GetItem(DataItem.TabPRUtilities_ReliefFlare_DisposalWaterDispWeight_te_per_te);
                localCalc = _Adapter.WaterDisposalWeightTe;
                totalCalc = MaxWithCheckForNaN(totalCalc, localCalc, multiplier);
                
                // Stored in tonnes, then trimmed by the minimum-weight rule.
                weight.Parse(totalCalc, QUnitID.Mass_Tonnes);     
				WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }

            return weight;
        }
         
		private double MaxWithCheckForNaN(double MaxResult_te, double Weight_te, double TonnesPerTonne)
		{
			// Returns the larger of the running maximum and weight times factor, but leaves the
			// running maximum unchanged when either input is NaN. Example: running 4, weight 10,
			// factor 0.3 gives max(4, 3) = 4; running 4 with a NaN weight returns 4. The running
			// maximum itself is not checked for NaN.
			double returnVal = MaxResult_te;
			if ((!double.IsNaN(Weight_te)) && (!double.IsNaN(TonnesPerTonne)))
			{
				returnVal = Math.Max(MaxResult_te, Weight_te * TonnesPerTonne);
			}
			return returnVal;
		}

        /// <summary>
        /// Calculates the utilities closed drains weight. ClosedDrainsWeight
        /// </summary>
        /// <param name="closedDrainsPresent">ClosedDrainsPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if closedDrainsPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: SProjSite.CloseveDrainWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightClosedDrains(QValue closedDrainsPresent, 
            QValue weight)
        {
            // Uses the same largest-product rule as the relief flare, with closed drain factors.
            // Compared with the flare, it adds mercury removal and sulphur plant weights and
            // leaves out CO2, gas metering, turbo expander and nitrogen production. The comparison
            // uses Math.Max directly rather than MaxWithCheckForNaN.
            if (closedDrainsPresent.ToBoolean())
            {
                JetDBReader db = JetDBReader.TechnicalGlobal;
                double multiplier = 0;
                double totalCalc = 0;
                double localCalc = 0;

                // Atmospheric storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3);
                // Atmospheric storage enters as a volume in m3 times a per-m3 factor.
                localCalc = _Adapter.AtmosphericStorageM3;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Export Pipelines pumps to pipeline
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpGasWeight_te_per_te);
                localCalc = _Adapter.ExportPumpGasWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Pipeline pumps to pipeline
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpLPGWeight_te_per_te);
                localCalc = _Adapter.ExportPumpLPGWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // NGL pipeline pumps to storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpsNGLWeight_te_per_te);
                localCalc = _Adapter.ExportPumpNGLWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil pipeline pumps to storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te);
                localCalc = _Adapter.ExportPumpOilWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil/water pipeline pumps to storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te);
                // The oil export pump factor is reused for the oil-and-water pumps here and for
                // the water pumps in the next block.
                localCalc = _Adapter.ExportPumpOilAndWaterWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Water pipeline pumps to storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te);
                localCalc = _Adapter.ExportPumpWaterWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Flowline manifold(s)
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_FlowlineManifoldsWeight_te_per_te);
                localCalc = _Adapter.FlowlineManifoldWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Compression
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasCompWeight_te_per_te);
                localCalc = _Adapter.GasCompressionWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing amine 
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcAmineWeight_te_per_te);
                localCalc = _Adapter.GasProcAmineWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing Cooling 
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcCoolWeight_te_per_te);
                localCalc = _Adapter.GasProcCoolWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing mercury removal trains
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcHgWeight_te_per_te);
                localCalc = _Adapter.GasProcMercuryRemovalWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing dehydration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcDehyWeight_te_per_te);
                localCalc = _Adapter.GasProcDehyWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing glycol dehydration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcGlyDehyWeight_te_per_te);
                localCalc = _Adapter.GasProcGlycolWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing LP sep
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcLPSepWeight_te_per_te);
                localCalc = _Adapter.GasProcLPGWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing LTS 
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcLTSWeight_te_per_te);
                localCalc = _Adapter.GasProcLTSWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing molecule seive
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcMoleWeight_te_per_te);
                localCalc = _Adapter.GasProcMoleWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing NGL
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcNGLWeight_te_per_te);
                localCalc = _Adapter.GasProcNGLWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing Refrigeration
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcReFridgeWeight_te_per_te);
                localCalc = _Adapter.GasProcReFridgeWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing separation
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcSepWeight_te_per_te);
                localCalc = _Adapter.GasProcSepWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing sulphur removal
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcSDrainWeight_te_per_te);
                localCalc = _Adapter.GasProcSulphurWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing tail gas treater
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcTGTreaterWeight_te_per_te);
                localCalc = _Adapter.GasProcTailGasWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing sulphur plant
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcSulphurPlantWeight_te_per_te);
                localCalc = _Adapter.GasProcSulphurPlantWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Gas Processing Zinc
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_GasProcZincWeight_te_per_te);
                localCalc = _Adapter.GasProcZincWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Export liquid pipeline pumps to storage
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_LiquidExportWeight_te_per_te);
                localCalc = _Adapter.LiquidExportWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing cooling
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcCoolingWeight_te_per_te);
                // The three oil processing cooling weights are summed before the factor is
                // applied, as in the relief flare method.
                localCalc = _Adapter.OilProcFFCoolWeightTe + _Adapter.OilProcSATCoolWeightTe + _Adapter.OilProcPHECoolWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing dehydration and/or desalting process
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcDeHDesaltWeight_te_per_te);
                localCalc = _Adapter.OilProcDehyTankWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing dehydration vessels
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcDeHRegVesselWeight_te_per_te);
                localCalc = _Adapter.OilProcDehyVesselWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing desalting tanks
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcDesaltTankWeight_te_per_te);
                localCalc = _Adapter.OilProcDesaltTankWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing desalting vessels
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcDesaltWeight_te_per_te);
                localCalc = _Adapter.OilProcDesaltVesselWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing heater nodes
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcHeatNodeWeight_te_per_te);
                localCalc = _Adapter.OilProcSATHeatWeightTe + _Adapter.OilProcPHEHeatWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Oil Processing separator
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_OilProcSepWeight_te_per_te);
                localCalc = _Adapter.OilProcSepWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Power Generation
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_PowerGenWeight_te_per_te);
                localCalc = _Adapter.PowerGenWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Steam production
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_SteamProductionWeight_te_per_te);
                localCalc = _Adapter.SteamProdWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Water disposal
                multiplier = db.GetItem(DataItem.TabPRUtilities_ClosedDrain_DisposalWaterDispWeight_te_per_te);
                localCalc = _Adapter.WaterDisposalWeightTe;
                totalCalc = Math.Max(totalCalc, localCalc * multiplier);

                // Stored in tonnes, then the minimum-weight rule applies.
                weight.Parse(totalCalc, QUnitID.Mass_Tonnes);    
				WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities open drains weight. OpenDrainsWeight
        /// </summary>
        /// <param name="openDrainsPresent">OpenDrainsPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="totalSystemWeight">Total system weight of all items (excluding steam)</param>
        /// <returns>Qvalue of weight, updated only if closedDrainsPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.OpenDrainWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightOpenDrains(QValue openDrainsPresent, 
            double totalSystemWeight, QValue weight)
        {
            // Scales the total system weight, plus half the stored steam generation weight, by one
            // database factor. Example: 400 te of system weight, 60 te of steam generation and a
            // factor of 0.01 give 0.01 × (400 + 30) = 4.3 te.
            if (openDrainsPresent.ToBoolean())
            {
                double multiplier = JetDBReader.TechnicalGlobal.GetItem(DataItem.OpenDrainsWeightFactor);
                // Only half of the steam generation weight counts toward open drains.
                double externalUtilities = (this.SteamGenerationWeight_te * 0.5);

                weight.Parse(multiplier * (totalSystemWeight + externalUtilities), QUnitID.Mass_Tonnes);       
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities plant air weight.  InstrumentPlantAirWeight
        /// </summary>
        /// <param name="plantAirPresent">InstrumentPlantAirPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="totalSystemWeightWOPowerGen">Total system weight of all items (excluding steam and power generation).</param>
        /// <returns>Qvalue of weight, updated only if plantAirPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.PAirWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightPlantAir(QValue plantAirPresent, 
            double totalSystemWeightWOPowerGen, QValue weight)
        {
            // Scales the system weight without power generation by the air factor. Example: 300 te
            // at a factor of 0.02 gives 6 te. The minimum-weight rule then applies.
            if (plantAirPresent.ToBoolean())
            {
                double multiplier = JetDBReader.TechnicalGlobal.GetItem(DataItem.TabPRUtilities_AirWeightFactor);

                weight.Parse(multiplier * totalSystemWeightWOPowerGen, QUnitID.Mass_Tonnes); 
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }
      
        /// <summary>
        /// Calculates the utilities inert gas weight.  InertGasWeight
        /// </summary>
        /// <param name="inertGasPresent">InertGasPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="totalSystemWeightWOPowerGen">Total system weight of all items (excluding power generation).</param>
        /// <returns>Qvalue of weight, updated only if inertGasPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.InertGasWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightInertGas(QValue inertGasPresent, 
            double totalSystemWeightWOPowerGen, QValue weight)
        {
            // Same form as plant air, using the inert gas factor on the system weight without
            // power generation.
            if (inertGasPresent.ToBoolean())
            {
                double multiplier = JetDBReader.TechnicalGlobal.GetItem(DataItem.TabPRUtilities_InertGasWeightFactor);
                weight.Parse(multiplier * totalSystemWeightWOPowerGen, QUnitID.Mass_Tonnes);      
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities plant water weight.  PlantWaterWeight
        /// </summary>
        /// <param name="plantWaterPresent">PlantWaterPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="totalSystemWeightWOPowerGen">Total system weight of all items (excluding power generation).</param>
        /// <returns>Qvalue of weight, updated only if plantWaterPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: SProjSite.PlantWaterWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightPlantWater(QValue plantWaterPresent, 
            double totalSystemWeightWOPowerGen, QValue weight)
        {
            // Same form, using the plant water factor.
            if (plantWaterPresent.ToBoolean())
            {
                double multiplier = JetDBReader.TechnicalGlobal.GetItem(DataItem.TabPRUtilities_PlantWaterWeightFactor);
                
                weight.Parse(multiplier * totalSystemWeightWOPowerGen, QUnitID.Mass_Tonnes);
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities plant steam weight. PlantSteamWeight
        /// </summary>
        /// <param name="plantSteamPresent">PlantSteamPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="totalSystemWeightWOPowerGen">Total system weight of all items (excluding power generation).</param>
        /// <returns>Qvalue of weight, updated only if plantSteamPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: TabProjSite.PlantSteamWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightPlantSteam(QValue plantSteamPresent, 
            double totalSystemWeightWOPowerGen, QValue weight)
        {
            // Same form, using the plant steam factor.
            if (plantSteamPresent.ToBoolean())
            {
                double multiplier = JetDBReader.TechnicalGlobal.GetItem(DataItem.TabPRUtilities_PlantSteamWeightFactor);

                weight.Parse(multiplier * totalSystemWeightWOPowerGen, QUnitID.Mass_Tonnes);
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities firefighting weight and area.  FirefightingWeight
        /// </summary>
        /// <param name="firefightingPresent">FirefightingPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="footprintAreaSqM">Facility square-metre footprint (excluding processing utilities footprint).</param>
        /// <returns>Qvalue of weight and area, updated only if firefightingPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Names: TabProjSite.FFAreaM2, .FirefightingWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightFirefighting(QValue firefightingPresent,
            double FootprintAreaSqM, QValue weight)
        {
            // The weight comes from the footprint-based skid lookup in
            // DefaultFirefightingWeight_te. The minimum-weight rule then applies.
            if (firefightingPresent.ToBoolean())
            {                              
                weight.Parse(DefaultFirefightingWeight_te(FootprintAreaSqM), QUnitID.Mass_Tonnes);
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            } 
            return weight;
        }

        private double DefaultFirefightingWeight_te(double FootprintAreaSqM)
        {
            // Scales the footprint by a database area factor. The resulting system area is looked
            // up in the safety table, which returns the high-pressure system weight in tonnes. The
            // count QValue is created only for the lookup's last argument and is then discarded.
            double calcAreaM2 = base.TechnicalOnshoreDatabase.GetItem(DataItem.TabPRUtilities_FFAreaM2);
            double newValue = FootprintAreaSqM * calcAreaM2;

            QValue qvCount = new QProperties().CreateProperty("WeightCount", QValueType.Integer);

            return WeightLookupCalculations.SkidWeightCalculation<TabPRSafety>(this.TechnicalGlobalDatabase, DataItem.TabPRUtilities_FirefightingWt, newValue,
                TabPRSafety.FirefightingSystemArea_m2, QUnitID.Area_Square_metre, TabPRSafety.HighPressure_sys_wt_te, QUnitID.Mass_Tonnes,
                qvCount);
        }

        private double GetFirefightingPower_kW(double FootprintAreaSqM)
        {
            // Runs the same footprint lookup as the default weight, but returns the fire pump
            // power column in kW instead of the weight.
            double calcAreaM2 = base.TechnicalOnshoreDatabase.GetItem(DataItem.TabPRUtilities_FFAreaM2);
            double newValue = FootprintAreaSqM * calcAreaM2;

            QValue qvCount = new QProperties().CreateProperty("AreaCount", QValueType.Integer);

            double calcValue = WeightLookupCalculations.SkidWeightCalculation<TabPRSafety>(this.TechnicalGlobalDatabase, DataItem.TabPRUtilities_FirefightingWt, newValue,
                TabPRSafety.FirefightingSystemArea_m2, QUnitID.Area_Square_metre, TabPRSafety.Fire_pump_pwr_kw, QUnitID.Mechanical_power_Kilowatts,
                qvCount);

            double defaultFirefightingWeightt_te = DefaultFirefightingWeight_te(FootprintAreaSqM);
            double assignedFirefightingWeight_te = _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);

			// normalize power to weight
            if (defaultFirefightingWeightt_te == 0)
            {
                // A zero default weight would make the ratio below divide by zero, so the power is
                // forced to zero instead.
                calcValue = 0;
            }
            else
            {
                // Scaling by the stored-to-default weight ratio makes power follow a firefighting
                // weight that differs from the default. Example: a 50 kW lookup, a 10 te default
                // and a 12 te stored weight give 60 kW.
                calcValue = calcValue * (assignedFirefightingWeight_te / defaultFirefightingWeightt_te);
            }

            return calcValue;
        }

        private double GetFirefightingArea_m2(double FootprintAreaSqM)
        {
            // Same lookup again, this time returning the modular area column in m2. The result is
            // scaled by the same stored-to-default weight ratio and feeds TotalArea.
            double calcAreaM2 = base.TechnicalOnshoreDatabase.GetItem(DataItem.TabPRUtilities_FFAreaM2);
            double newValue = FootprintAreaSqM * calcAreaM2;

            QValue qvCount = new QProperties().CreateProperty("AreaCount", QValueType.Integer);

            double calcValue = WeightLookupCalculations.SkidWeightCalculation<TabPRSafety>(this.TechnicalGlobalDatabase, DataItem.TabPRUtilities_FirefightingWt, newValue,
                TabPRSafety.FirefightingSystemArea_m2, QUnitID.Area_Square_metre, TabPRSafety.ModularArea_m2, QUnitID.Area_Square_metre,
                qvCount);

            double defaultFirefightingWeightt_te = DefaultFirefightingWeight_te(FootprintAreaSqM);
            double assignedFirefightingWeight_te = _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);

			// normalize area to weight
            if (defaultFirefightingWeightt_te == 0)
            {
                // Zero default weight gives zero area, which avoids the division below.
                calcValue = 0;
            }
            else
            {
                calcValue = calcValue * (assignedFirefightingWeight_te / defaultFirefightingWeightt_te);
            }

            return calcValue;
        }

        /// <summary>
        /// Calculate utilities 'other' weight.
        /// </summary>
        /// <param name="otherPresent">otherPresent flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if otherPresent is TRUE, NULL if FALSE.</returns>
        /// <remarks>
        /// VBA Name: SProjSite.OtherWt
        /// </remarks>
		private QValue CalculateUtilitiesWeightOther(QValue otherPresent, 
            QValue weight)
        {
            // Sets the weight to zero when the flag is on. If the weight then reads zero, it
            // clears the flag. Finally, SetWeight nulls the weight when the flag is off. Trace
            // with the flag true: the weight is set to 0, read back as 0, the flag is cleared, and
            // SetWeight resets the weight to null.
            if (otherPresent.ToBoolean())
            {
                weight.Parse(0, QUnitID.Mass_Tonnes);                
            }

            if (weight.ToDouble(QUnitID.Mass_Tonnes) == 0)
            {
                otherPresent.Parse(false);
            }
            SetWeight(otherPresent, weight);

            return weight;
        }

        /// <summary>
        /// Calculates the specified utilities weight.  SetWeight
        /// </summary>
        /// <param name="used">Utilities use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight.</param>
        /// <returns>QValueList of used and weight, weight NULL if used is FALSE.</returns>
        private QValueList SetWeight(QValue used, QValue weight)
        {
            // For a used item whose weight reads zero, it clears the flag only when the item is
            // chemical storage or steam generation; every other name keeps its flag. An unused
            // item has its weight reset to null. The flag and the weight are returned together.
            if (used.ToBoolean())
            {
                if (weight.ToDouble(QUnitID.Mass_Tonnes) == 0)
                {
                    // Matches on the property's Name string. For these two cases the name equals
                    // the corresponding PropertyName constant.
                    switch (used.Name)
                    {
                        case "ChemicalStorageAndDistributionPresent":
                        case "SteamGenerationPresent":
                            used.Parse(false);
                            break;
                    }
                }
            }
            else
            {
                weight.ResetToNull();
            }

            return new QValueList(used, weight);
        }

        /// <summary>
        /// Calculates the utilities heating medium weight and skids. SetHeatingMedium
        /// </summary>
        /// <param name="heatingMediumPresent">Utilities heating medium use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight.</param>
        /// <returns>Qvalue of weight, NULL if heatingMediumPresent is FALSE.</returns>
        private QValue CalculateUtilitiesWeightHeatingMedium(QValue heatingMediumPresent, 
            QValue weight)
        {
            // Looks the stored duty up against the heating medium skid table's maximum capacities
            // and writes both the weight in tonnes and the skid count into _qPropTE. SetWeight
            // then applies the minimum-weight rule. The lookup writes to the _qPropTE entries
            // directly. The returned weight is that same entry because both callers pass
            // HeatingMediumWeight.
            if (heatingMediumPresent.ToBoolean())
            {
                QValue qvLVal = _qPropTE[PropertyName.HeatingMediumDuty];
                QValue qvWeight = _qPropTE[PropertyName.HeatingMediumWeight];
                QValue qvSkids = _qPropTE[PropertyName.HeatingMediumSkids]; 

                WeightLookupCalculations.SkidWeightCalculation<tblUtilitiesHeatingMedium>(this.TechnicalGlobalDatabase, DataItem.tblUtilities_to_TabProjeSite_when_HeatingMedium, qvLVal,
					tblUtilitiesHeatingMedium.MaxCapacity_MW, QUnitID.Heat_duty_Megawatts, tblUtilitiesHeatingMedium.Weight_te, QUnitID.Mass_Tonnes,
                    qvWeight, qvSkids);

                SetWeight(heatingMediumPresent, qvWeight, qvSkids);
            }
            else
            {
                // Only the weight is nulled on this path; the skid count keeps its previous value.
                weight.ResetToNull();
            }

            return weight;
        }

        /// <summary>
        /// Calculates the specified utilities weight and skids.  SetWeight
        /// </summary>
        /// <param name="used">Utilities use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight.</param>
        /// <param name="skids">Skids.</param>
        /// <returns>QValueList of used, weight and skids updated only if used is TRUE, all NULL if FALSE.</returns>
        private QValueList SetWeight(QValue used, QValue weight, QValue skids)
        {
            // A used item gets the minimum-weight rule. An unused item has both its weight and its
            // skid count reset to null. All three values are returned together.
            if (used.ToBoolean())
            {
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
                skids.ResetToNull();
            }

            return new QValueList(used, weight, skids);
        }

        /// <summary>
        /// Calculates the utilities cooling medium weight and skids. SetCoolingMedium
        /// </summary>
        /// <param name="coolingMediumPresent">Utilities cooling medium use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight.</param>
        /// <returns>Qvalue of weight, NULL if coolingMediumPresent is FALSE.</returns>
        private QValue CalculateUtilitiesWeightCoolingMedium(QValue coolingMediumPresent,
            QValue weight)
        {
            // Same process as the heating medium weight, using the cooling medium duty and the
            // cooling medium skid table.
            if (coolingMediumPresent.ToBoolean())
            {
                QValue qvLVal = _qPropTE[PropertyName.CoolingMediumDuty];
                QValue qvWeight = _qPropTE[PropertyName.CoolingMediumWeight];
                QValue qvSkids = _qPropTE[PropertyName.CoolingMediumSkids];

                WeightLookupCalculations.SkidWeightCalculation<tblUtilitiesCoolingMedium>(this.TechnicalGlobalDatabase, DataItem.tblUtilities_to_TabProjSite_when_CoolingMedium, qvLVal,
					tblUtilitiesCoolingMedium.MaxCapacity_MW, QUnitID.Heat_duty_Megawatts, tblUtilitiesCoolingMedium.Weight_te, QUnitID.Mass_Tonnes,
                    qvWeight, qvSkids);

                SetWeight(coolingMediumPresent, qvWeight, qvSkids);
            }
            else
            {
                weight.ResetToNull();
            }

            return weight;
        }

        /// <summary>
        /// Calculates the utilities steam generation weight. 
        /// </summary>
        /// <param name="steamGenerationPresent">Utilities steam generation use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight. Updated only if steamGenerationPresent is TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if steamGenerationPresent is TRUE, NULL if FALSE.</returns>
        private QValue CalculateUtilitiesWeightSteamGeneration(QValue steamGenerationsPresent,
            QValue weight)
        {
            // Keeps the sub-project in step with the flag. When steam generation is present, it
            // creates and adds a sub-component if none exists, recalculates it, and copies its
            // total weight. When absent, it removes any existing sub-component and nulls the
            // weight.
            SteamGeneration subComponent = this.SteamGeneration;

            if (steamGenerationsPresent.ToBoolean())
            {
                if (subComponent == null)
                {
                    // Created through the container interface with the SteamGeneration enum value,
                    // so the new component receives an adapter constructed with this component.
                    subComponent = (SteamGeneration)((IContainerComponent)this).CreateSubComponent((int)
                        ProductionFacilityUtilities.SubComponent.SteamGeneration, "Steam generation");
                    this.SubProject.AddComponent(subComponent);
					
                }
				
				//recalculate the steam generator to correctly set weight, location and filter duty.
				subComponent.CalculateMeOnly();

                // The weight is read after the recalculation, so it reflects the current inputs.
                weight.Parse(subComponent.TotalWeight_te, QUnitID.Mass_Tonnes);   
            }
            else
            {
                if (subComponent != null)
                {
                    // After removal, SteamGeneration returns null, and the steam generation power
                    // and area fall to zero.
                    this.SubProject.RemoveComponent(subComponent);
                }

                weight.ResetToNull();
            }
            return weight;
        }

        /// <summary>
        /// Calculates the utilities chemical storage and injection weight. 
        /// </summary>
        /// <param name="chemicalStoragePresent">Utilities chemical storage use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight. Updated only if chemicalStoragePresent is TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if chemicalStoragePresent is TRUE, NULL if FALSE.</returns>
        private QValue CalculateUtilitiesWeightChemicalStorage(QValue chemicalStoragePresent,
            QValue weight)
        {
            // Same create, recalculate or remove pattern as steam generation, applied to the
            // chemical injection and storage sub-component.
            ChemicalInjectionAndStorage subComponent = this.ChemicalInjectionAndStorage;

            if (chemicalStoragePresent.ToBoolean())
            {
                if (subComponent == null)
                {
                    subComponent = (ChemicalInjectionAndStorage)((IContainerComponent)this).CreateSubComponent((int)
                        ProductionFacilityUtilities.SubComponent.ChemicalInjectionAndStorage, "Chemical injection and storage");
                    this.SubProject.AddComponent(subComponent);
                }

                // recalculate the chemical injection and storage to correctly set weight, location and filter duty.
                subComponent.CalculateMeOnly();

                // The weight is taken from the freshly recalculated sub-component.
                weight.Parse(subComponent.TotalWeight_te, QUnitID.Mass_Tonnes);  
            }
            else
            {
                if (subComponent != null)
                {
                    // After removal, PowerChemicalStorageAndDistribution_kW returns zero.
                    this.SubProject.RemoveComponent(subComponent);
                }

                weight.ResetToNull();
            }

            return weight;
        }

        /// <summary>
        /// Calculates the utilities diesel storage weight. 
        /// </summary>
        /// <param name="dieselStoragePresent">Utilities diesel storage use flag. Updated only if TRUE, NULL if FALSE.</param>
        /// <param name="weight">Weight. Updated only if dieselStoragePresent is TRUE, NULL if FALSE.</param>
        /// <returns>Qvalue of weight, updated only if dieselStoragePresent is TRUE, NULL if FALSE.</returns>
        private QValue CalculateUtilitiesWeightDieselStorage(QValue dieselStoragePresent,
            QValue weight)
        {
            // Adds power generation weight and firefighting weight, each times its own factor.
            // Example: 100 te of power generation at 0.02 and 8 te of firefighting at 0.1 give 2.0
            // + 0.8 = 2.8 te.
            if (dieselStoragePresent.ToBoolean())
            {
                JetDBReader db = JetDBReader.TechnicalGlobal;
                double multiplier = 0;
                double totalCalc = 0;

                multiplier = db.GetItem(DataItem.TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te);
                totalCalc += multiplier * _Adapter.PowerGenWeightTe;

                multiplier = db.GetItem(DataItem.TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te);
                // Reads the firefighting weight written earlier in CalculateUtilitiesWeights,
                // which is why diesel storage is computed after it.
                totalCalc += multiplier * _qPropTE[PropertyName.FirefightingWeight].ToDouble(QUnitID.Mass_Tonnes);

                weight.Parse(totalCalc, QUnitID.Mass_Tonnes);
                WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }
            return weight;
        }
        #endregion // Weight Methods

        #endregion // Calculation Methods

        #endregion // Private Methods

        #region Interface Methods

        #region IQTechnicalEngine

        /// <summary>
        /// Calculate Production Facility Utilities.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {            
            // Make sure we have a sub-project to hold the sub-components.
            if (base.SubProject == null)
            {
                ((IContainerComponent)this).CreateConfiguration();
            }

			// Restores the type, name and decimal places. LoadDefaults then supplies a default
			// adapter if needed and runs the full calculation. The sub-project check above gives
			// the steam and chemical steps somewhere to add sub-components.
			SetInitValues();
            LoadDefaults();
        }
       
        /// <summary>
        /// Properties
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return _qPropTE;
            }
            set
            {
                // Replacing the set swaps the storage that every calculation reads and writes. The
                // calculations index the new set by the PropertyName keys.
                _qPropTE = value;
            }
        }

        #endregion

        #region IContainerComponent

        /// <summary>
        /// Custom Equipment Sub-project has calculated handler.
        /// </summary>
        /// <param name="subComponents"></param>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Create Configuration
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Replaces the sub-project with a new empty one named from Name and ID. Any
            // sub-components held by the previous sub-project can no longer be reached through
            // SubProject.
            this.SubProject = new QFieldDevSubProject(base.Name + base.ID + "SubProject");
            this.SubProject.Clear();
        }

        /// <summary>
        /// Create sub-component.
        /// </summary>
        /// <param name="subComponentType"></param>
        /// <param name="name"></param>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent = null;

            // Casts the int back to the enum. Values other than the two defined members reach the
            // default branch and throw ArgumentException.
            SubComponent subComponentTypeEnum = (SubComponent)subComponentType;

            switch (subComponentTypeEnum)
            {
                case SubComponent.ChemicalInjectionAndStorage:
                    ProductionFacilityChemicalInjectionAndStorageAdapter chemicalInjectionAdapter = 
                        new ProductionFacilityChemicalInjectionAndStorageAdapter(this);
                    // Each sub-component receives an adapter constructed with this component.
                    subComponent = new ChemicalInjectionAndStorage(name, chemicalInjectionAdapter);
                    break;
                case SubComponent.SteamGeneration:
                    ProductionFacilitySteamGenerationAdapter steamGenerationAdapter = new ProductionFacilitySteamGenerationAdapter(this);
                    subComponent = new SteamGeneration(name, steamGenerationAdapter);
                    break;
                default:
                    throw new ArgumentException("Invalid custom equipment sub component", "subComponentType");
            }

            if (subComponent != null)
            {
                // Records the requested kind on the new component.
                subComponent.SubComponentSubType = subComponentType;
            }
            
            return subComponent;
        }

        /// <summary>
        /// Remove invalid sub-component proxies.
        /// </summary>
        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Nothing to do.
        }

        #endregion

        #region IRecalculable

        /// <summary>
        /// Reruns the presence, duty and weight stages, but not power and area. It then returns the
        /// properties that a change to the named value can affect. A name with no case, such as
        /// TotalArea or a Skids property, returns null. Steam generation changes also return fuel
        /// gas, open drains and firefighting values, and firefighting changes also return the
        /// diesel storage weight.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {           
            QValueList recalcResults = null;
            // CalculateUtilitiesPresent first resets every flag from the adapter, so the flags
            // returned below are the derived ones.
            CalculateUtilitiesPresent();
            CalculateDesignCapacities();
            CalculateUtilitiesWeights();
            
			switch (ValueToRecalculate.Name)
            {
                case PropertyName.FuelGasPresent:
                case PropertyName.FuelGasWeight:                    
                    recalcResults = new QValueList(_qPropTE[PropertyName.FuelGasPresent], _qPropTE[PropertyName.FuelGasWeight]);
                    break;
                case PropertyName.ReliefFlarePresent:
                case PropertyName.ReliefFlareWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.ReliefFlarePresent], _qPropTE[PropertyName.ReliefFlareWeight]);
                    break;
                case PropertyName.ClosedDrainsWeight:
                case PropertyName.ClosedDrainsPresent:
                    recalcResults = new QValueList(_qPropTE[PropertyName.ClosedDrainsPresent], _qPropTE[PropertyName.ClosedDrainsWeight]);
                    break;
                case PropertyName.OpenDrainsPresent:
                case PropertyName.OpenDrainsWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.OpenDrainsPresent], _qPropTE[PropertyName.OpenDrainsWeight]);
                    break;
                case PropertyName.InertGasWeight:
                case PropertyName.InertGasPresent:
                    recalcResults = new QValueList(_qPropTE[PropertyName.InertGasPresent], _qPropTE[PropertyName.InertGasWeight]);
                    break;
                case PropertyName.InstrumentPlantAirPresent:
                case PropertyName.InstrumentPlantAirWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.InstrumentPlantAirPresent], _qPropTE[PropertyName.InstrumentPlantAirWeight]);
                    break;
                case PropertyName.PlantWaterPresent:
                case PropertyName.PlantWaterWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.PlantWaterPresent], _qPropTE[PropertyName.PlantWaterWeight]);
                    break;
                case PropertyName.PlantSteamPresent:
                case PropertyName.PlantSteamWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.PlantSteamPresent], _qPropTE[PropertyName.PlantSteamWeight]);
                    break;
                case PropertyName.HeatingMediumDuty:
                case PropertyName.HeatingMediumWeight:
                case PropertyName.HeatingMediumPresent:
                    recalcResults = new QValueList(_qPropTE[PropertyName.HeatingMediumPresent], _qPropTE[PropertyName.HeatingMediumDuty], _qPropTE[PropertyName.HeatingMediumWeight]);
                    break;
                case PropertyName.CoolingMediumDuty:
                case PropertyName.CoolingMediumWeight:
                case PropertyName.CoolingMediumPresent:
                    recalcResults = new QValueList(_qPropTE[PropertyName.CoolingMediumPresent], _qPropTE[PropertyName.CoolingMediumDuty], _qPropTE[PropertyName.CoolingMediumWeight]);
                    break;
                case PropertyName.ChemicalStorageAndDistributionPresent:
                case PropertyName.ChemicalStorageAndDistributionWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.ChemicalStorageAndDistributionPresent], _qPropTE[PropertyName.ChemicalStorageAndDistributionWeight]);
                    break;
                case PropertyName.SteamGenerationPresent:
                case PropertyName.SteamGenerationWeight:
                    // The fuel gas weight and open drains weight read the steam generation weight,
                    // and the firefighting weight depends on the steam generation area. They are
                    // returned alongside it for that reason.
                    recalcResults = new QValueList(_qPropTE[PropertyName.SteamGenerationPresent], _qPropTE[PropertyName.SteamGenerationWeight], 
                                _qPropTE[PropertyName.FuelGasPresent], _qPropTE[PropertyName.FuelGasWeight],
                                _qPropTE[PropertyName.OpenDrainsWeight], _qPropTE[PropertyName.FirefightingWeight]);
                    break;
                case PropertyName.DieselFuelStorageAndDistributionPresent:
                case PropertyName.DieselFuelStorageAndDistributionWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.DieselFuelStorageAndDistributionPresent], _qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight]);
                    break;
                case PropertyName.FirefightingWeight:
				case PropertyName.FirefightingPresent:
                    recalcResults = new QValueList(_qPropTE[PropertyName.FirefightingPresent], _qPropTE[PropertyName.FirefightingWeight]);
                    // The diesel storage weight is scaled from the firefighting weight, so it is
                    // reported with it.
                    recalcResults.Append(_qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight]);
                    break;
				case PropertyName.OtherPresent:
				case PropertyName.OtherWeight:
                    recalcResults = new QValueList(_qPropTE[PropertyName.OtherPresent],_qPropTE[PropertyName.OtherWeight]);
                    break;
            }

            return recalcResults;
        }
        
        #endregion IRecalculable
        
        #region QFieldDevComponent

        public override ComponentLocationType ComponentLocation
        {
            // Fixed to onshore for this component.
            get { return ComponentLocationType.LocationTypeOnshore; }
        }

        #endregion

        #region IQCostEngine
  
        /// <summary>
        /// Calculate Cost Valuation
        /// </summary>
        void IQCostEngine.Calculate()
        {
            // Fills quantities and rates from the current _qPropTE values. The technical
            // calculation should therefore run first.
            UpdateCostSheet();
        }
       
        QCostValue IQCostEngine.RootCostValue
        {
            get
            {
                return this._qcvalRoot;
            }
            set
            {
                _qcvalRoot = value;
            }
        }

        public double GetCostWeights_te()
        {
            // Sums the tonnes of every node in the cost tree, starting at the root.
            return GetSubCostWeights_te(_qcvalRoot);           
        }

        private double GetSubCostWeights_te(QCostValue LineItem)
        {
            double r = 0.0;

            // Only nodes measured in the large-mass category contribute. Each such quantity is
            // converted from its own unit to tonnes before it is added, and children are visited
            // recursively.
            if (LineItem.QuantityUnitCategoryID.Equals(QUnitCategoryID.MassLarge))
            {
                double x = (double)LineItem.Quantity;
                double d = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, LineItem.QuantityUnit.ID, QUnitID.Mass_Tonnes, x);
                r = r + d;
            }

            foreach (QCostValue qv in LineItem.LineItems.Values)
            {
                r = r + GetSubCostWeights_te(qv);
            }

            return r;
        }
        
        /// <summary>
        /// Walk through the Cost Heirarchy and update cost values using the cost datasource
        /// </summary>
        private void UpdateCostSheet()
        {
            // Visits each top-level group. CostLineItem recurses through group totals down to the
            // unit-rate items.
            foreach (QCostValue qcval in _qcvalRoot.LineItems.Values)
            {
                CostLineItem(qcval, ref _qcvalRoot);
            }
        }

        /// <summary>
        /// Update QCostValue with the cost information from the cost datasource.
        /// </summary>
        /// <param name="qcvalChild">Child to be updated.</param>
        /// <param name="qcvalParent">The parent of this child (pass by ref)</param>
        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            string sName = qcvalChild.Name;

            // Group totals only recurse into their children. Unit-rate items get a quantity, a
            // rate and a cost. Any other line type is left untouched.
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue qcval in qcvalChild.LineItems.Values)
                    {
                        CostLineItem(qcval, ref qcvalChild);
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                    QValue qVal = GetQuantity(sName);
                    // The quantity is the utility weight converted into the line item's quantity
                    // unit and rounded to QuantityDP, which is one decimal place.
                    qcvalChild.Quantity = Maths.Round(qVal.ToDouble(qcvalChild.QuantityUnit.ID),
                        this.QuantityDP);
                    // The rate comes from GetUnitRate and is rounded to a whole number.
                    qcvalChild.UnitRate = Maths.Round(GetUnitRate(sName),0);
                    qcvalChild.QuantityUnitOfMeasureCategory = qVal.QUnitCategory.ToString();
                    qcvalChild.QuantityUnitCategory = qVal.QUnitCategory;

                    // The cost is quantity times rate, rounded by Maths.Round at -3 digits.
                    // Example: a quantity of 12.3 and a rate of 45600 give 560880 before that
                    // rounding.
                    qcvalChild.CostValue = Maths.Round((qcvalChild.Quantity * qcvalChild.UnitRate),-3);

                    break;
            }
        }

        private QValue GetQuantity(string name)
        {
            QValue qVal;
            // Maps each cost item name to its weight property. The names must match the literal
            // names given in ResetQCostValues.
            switch (name)
            {
                case CostItems.HeatingMedium:
                    qVal = _qPropTE[PropertyName.HeatingMediumWeight];
                    break;
                case CostItems.CoolingMedium:
                    qVal = _qPropTE[PropertyName.CoolingMediumWeight];
                    break;
                case CostItems.FlareAndVent:
                    qVal = _qPropTE[PropertyName.ReliefFlareWeight];
                    break;
                case CostItems.SteamGeneration:
                    qVal = _qPropTE[PropertyName.SteamGenerationWeight];
                    break;
                case CostItems.FuelGas:
                    qVal = _qPropTE[PropertyName.FuelGasWeight];
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    qVal = _qPropTE[PropertyName.ChemicalStorageAndDistributionWeight];
                    break;
                case CostItems.ClosedDrains:
                    qVal = _qPropTE[PropertyName.ClosedDrainsWeight];
                    break;
                case CostItems.OpenDrains:
                    qVal = _qPropTE[PropertyName.OpenDrainsWeight];
                    break;
                case CostItems.DieselStorage:
                    qVal = _qPropTE[PropertyName.DieselFuelStorageAndDistributionWeight];
                    break;
                case CostItems.InstrumentAndPlantAir:
                    qVal = _qPropTE[PropertyName.InstrumentPlantAirWeight];
                    break;
                case CostItems.InertGas:
                    qVal = _qPropTE[PropertyName.InertGasWeight];
                    break;
                case CostItems.PlantWater:
                    qVal = _qPropTE[PropertyName.PlantWaterWeight];
                    break;
                case CostItems.PlantSteam:
                    qVal = _qPropTE[PropertyName.PlantSteamWeight];
                    break;
                case CostItems.Firefighting:
                    qVal = _qPropTE[PropertyName.FirefightingWeight];
                    break;
                case CostItems.Other:
                    qVal = _qPropTE[PropertyName.OtherWeight];
                    break;
                default: // Main & ProcessSupport
                    // Return weight of zero.
                    // This is needed when set by process utilities and reset after user clicks to use the default cost
                    // sheet (so a subsequent click will not rebuild the heirarchy).
                    QValue qvDummy = new QProperties().CreateProperty("test", QValueType.Real, QUnitCategoryID.MassLarge);
                    qvDummy.Parse(0, QUnitID.Mass_Tonnes);
                    qVal = qvDummy;
                    break;
            }
            return qVal;
        }
        
        private double GetUnitRate(string name)
        {
            // The dummy large-mass property only supplies a unit ID, so each rate is fetched per
            // unit of that property's mass unit.
            QValue qVal = new QProperties().CreateProperty("DummyRate", QValueType.Real, QUnitCategoryID.MassLarge);
            double rVal = 0;

            switch (name)
            {
                case CostItems.HeatingMedium:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_HeatingMedium);
                    break;
                case CostItems.CoolingMedium:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_CoolingMedium);
                    break;
                case CostItems.FlareAndVent:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_FlareAndVent);
                    break;
                case CostItems.SteamGeneration:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_SteamGeneration);
                    break;
                case CostItems.FuelGas:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_FuelGas);
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_ChemicalInjectionAndStorage);
                    break;
                case CostItems.ClosedDrains:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_ClosedDrains);
                    break;
                case CostItems.OpenDrains:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_OpenDrains);
                    break;
                case CostItems.DieselStorage:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_DieselStorage);
                    break;
                case CostItems.InstrumentAndPlantAir:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_InstrumentAndPlantAir);
                    break;
                case CostItems.InertGas:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_InertGas);
                    break;
                case CostItems.PlantWater:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_PlantWater);
                    break;
                case CostItems.PlantSteam:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_PlantSteam);
                    break;
                case CostItems.Firefighting:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_Firefighting);
                    break;
                case CostItems.Other:
                    rVal = GetLineItemUnitRate(qVal, DataItem.JetPCOSP_ProdFacUtilitiesJob_Other);
                    break;
                default:
                    rVal = 0; //default value
                    break;
            }

            // Rates below 10000 are rounded to three significant figures, so 1234.5 becomes 1230.
            // Larger rates are rounded by Maths.Round at -2 digits. A name with no case gets a
            // rate of 0.
            if (rVal < 10000)
            {
                rVal = Maths.RoundSigFig(rVal, 3);
            }
            else
            {
                rVal = Maths.Round(rVal, -2);
            }

            return rVal;
        }

        private double GetLineItemUnitRate(QValue qVal, DataItem dataItem)
        {
            // Reads from the onshore cost database, keyed by the data item and the unit ID.
            return base.CostOnshoreDatabase.GetItem(dataItem, qVal.QUnit.ID);
        }
        #endregion

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            // Returns the base class summary unchanged.
            get { return base.CapexCostSummary; }
        }
        #endregion
    }
}
