/*
 * Models an onshore liquids terminal as a container of six sub-components, each given an adapter
 * that reads this terminal's inputs. A technical calculation takes terrain, elevation and inlet
 * capacities from the terminal's adapter, forces the winterisation flags and export methods to
 * agree with terrain and location, then builds and links the sub-components and runs the
 * sub-project twice. A cost calculation costs the utilities sub-component first, then sets
 * equipment quantities and rates from the storage, export and power sub-components and derives
 * bulk materials from them. The technical calculation should run before the cost calculation,
 * because costing reads sub-components that only the technical pass creates and sizes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An onshore liquids terminal: it receives oil, NGL, LPG and gasoline, stores them and sends
    /// them on by road, rail, sea or pipeline. Its sub-components (product storage and export,
    /// control and communications, utilities, power generation, civils) size themselves through
    /// adapters that read this component.
    /// </summary>
    public class Terminal : ProcurementAndConstructionComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IRecalculable,
                            IOnshoreComponent, IComponentTerminal, IQDecommDefaultCostEngine
    {
        #region Enums and names

        /// <summary>
        /// The sub-components of a terminal, in the order they are linked.
        /// </summary>
        public enum TerminalSubComponent
        {
            /// <summary>
            /// The declaration order sets the link chain built in CreateConfiguration, and each
            /// member's integer value becomes the sub-component's SubComponentSubType, so
            /// reordering changes both.
            /// </summary>
            ProductStorage,
            ProductExport,
            ControlAndCommunications,
            Utilities,
            PowerGeneration,
            /// <summary>
            /// Civils is the default branch in CreateSubComponent, so a member added after it needs
            /// its own case there or it will be built as civils.
            /// </summary>
            Civils
        }

        /// <summary>
        /// The terminal's own inputs.
        /// </summary>
        public static class PropertyName
        {
            /// <summary/>
            [QValueDefinition(Name = Location, HR = "Location", TypeID = QValueType.Integer)]
            public const string Location = "Location";

            /// <summary/>
            [QValueDefinition(Name = Terrain, HR = "Terrain", TypeRef = typeof(TerrainType))]
            public const string Terrain = "Terrain";

            /// <summary/>
            [QValueDefinition(Name = Elevation, HR = "Elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string Elevation = "Elevation";

            /// <summary/>
            [QValueDefinition(Name = Liquid_CapacityOil, HR = "Oil capacity", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string Liquid_CapacityOil = "Liquid_CapacityOil";

            /// <summary/>
            [QValueDefinition(Name = Liquid_CapacityNGL, HR = "NGL capacity", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string Liquid_CapacityNGL = "Liquid_CapacityNGL";

            /// <summary/>
            [QValueDefinition(Name = Liquid_CapacityLPG, HR = "LPG capacity", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string Liquid_CapacityLPG = "Liquid_CapacityLPG";

            /// <summary/>
            [QValueDefinition(Name = Liquid_CapacityGasoline, HR = "Gasoline capacity", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string Liquid_CapacityGasoline = "Liquid_CapacityGasoline";

            /// <summary/>
            [QValueDefinition(Name = Liquid_ExportMethodOil, HR = "Oil export method", TypeRef = typeof(ProductTransportType))]
            public const string Liquid_ExportMethodOil = "Liquid_ExportMethodOil";

            /// <summary/>
            [QValueDefinition(Name = Liquid_ExportMethodNGL, HR = "NGL export method", TypeRef = typeof(ProductTransportType))]
            public const string Liquid_ExportMethodNGL = "Liquid_ExportMethodNGL";

            /// <summary/>
            [QValueDefinition(Name = Liquid_ExportMethodLPG, HR = "LPG export method", TypeRef = typeof(ProductTransportType))]
            public const string Liquid_ExportMethodLPG = "Liquid_ExportMethodLPG";

            /// <summary/>
            [QValueDefinition(Name = Liquid_ExportMethodGasoline, HR = "Gasoline export method", TypeRef = typeof(ProductTransportType))]
            public const string Liquid_ExportMethodGasoline = "Liquid_ExportMethodGasoline";

            /// <summary/>
            [QValueDefinition(Name = MarineTransport_Distance, HR = "Marine transport distance", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string MarineTransport_Distance = "MarineTransport_Distance";

            /// <summary/>
            [QValueDefinition(Name = MarineTransport_Mooring, HR = "Marine mooring", TypeRef = typeof(MarineTransportMooringType))]
            public const string MarineTransport_Mooring = "MarineTransport_Mooring";

            /// <summary/>
            [QValueDefinition(Name = Winterisation_Facilities, HR = "Winterisation of facilities", TypeID = QValueType.Boolean)]
            public const string Winterisation_Facilities = "Winterisation_Facilities";

            /// <summary/>
            [QValueDefinition(Name = Winterisation_Foundations, HR = "Winterisation of foundations", TypeID = QValueType.Boolean)]
            public const string Winterisation_Foundations = "Winterisation_Foundations";
        }

        /// <summary>Location values of the Location input (see <see cref="UITypes"/>).</summary>
        private const int LocationInland = 1;
        /// <summary>
        /// Only this value counts as coastal: the SpecificType getter, TypeID and
        /// CalculateExportMethods treat every other integer in the Location input as inland.
        /// </summary>
        private const int LocationCoastal = 2;

        /// <summary>
        /// GetSubComponent looks up sub-components by the runtime type mapped here, so each enum
        /// member needs an entry or the dictionary indexer throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<TerminalSubComponent, Type> _SubComponentTypes = new Dictionary<TerminalSubComponent, Type>
        {
            { TerminalSubComponent.ProductStorage, typeof(ProductStorage) },
            { TerminalSubComponent.ProductExport, typeof(ProductExport) },
            { TerminalSubComponent.ControlAndCommunications, typeof(TerminalControlAndCommunications) },
            { TerminalSubComponent.Utilities, typeof(TerminalUtilities) },
            { TerminalSubComponent.PowerGeneration, typeof(TerminalPowerGeneration) },
            { TerminalSubComponent.Civils, typeof(TerminalCivils) }
        };

        /// <summary>
        /// These texts name the created sub-components, and the utilities text is also the key of
        /// its cost line item, both when the line is added in ResetQCostValues and when it is read
        /// back in the cost calculation.
        /// </summary>
        private static readonly Dictionary<TerminalSubComponent, string> _SubComponentNames = new Dictionary<TerminalSubComponent, string>
        {
            { TerminalSubComponent.ProductStorage, "Product storage" },
            { TerminalSubComponent.ProductExport, "Product export" },
            { TerminalSubComponent.ControlAndCommunications, "Control and communications" },
            { TerminalSubComponent.Utilities, "Process utilities" },
            { TerminalSubComponent.PowerGeneration, "Power generation" },
            { TerminalSubComponent.Civils, "Civils" }
        };

        /// <summary>
        /// The equipment line item that holds the number of loading arms of each transport type.
        /// </summary>
        private static readonly Dictionary<ProductTransportType, string> _LoadingArmCostValueName = new Dictionary<ProductTransportType, string>
        {
            { ProductTransportType.Road, "EQ_ProductLoading_Road" },
            { ProductTransportType.Rail, "EQ_ProductLoading_Rail" },
            { ProductTransportType.Marine, "EQ_ProductLoading_Marine" }
        };

        #endregion

        #region Fields

        /// <summary>
        /// Stays null until something sets it or a calculation or recalculation calls
        /// EnsureAdapterReady.
        /// </summary>
        private ITerminalAdapter _Adapter;

        /// <summary>
        /// Built once per terminal from the onshore technical database; the cost calculation asks
        /// it for each bulk material weight.
        /// </summary>
        private TerminalBulks _Bulks;

        #endregion

        #region Constructors

        /// <summary>Creates a terminal with a new ID.</summary>
        public Terminal(string DisplayName)
            : base(DisplayName)
        {
            // Both constructors share Init, so a terminal loaded with a stored ID gets the same
            // inputs, cost sheet and sub-project as a new one.
            Init(DisplayName);
        }

        /// <summary>Creates a terminal with a stored ID.</summary>
        public Terminal(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init(DisplayName);
        }

        private void Init(string DisplayName)
        {
            // ResetQValues indexes _qPropTE by the PropertyName names, so it comes after the call
            // that is given those definitions.
            _Bulks = new TerminalBulks(TechnicalOnshoreDatabase);
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
            ResetQCostValues();
            // The ID from the base constructor is part of the sub-project name, which gives
            // terminals with the same display name distinct sub-projects.
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            // Subscribes to the sub-project's completion event; the handler this connects to does
            // nothing.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }

        private void ResetQValues()
        {
            // Defaults: inland, grassland, zero elevation and capacities, pipeline export, jetty
            // mooring, no winterisation. Terrain, elevation, capacities and winterisation are
            // overwritten at every technical calculation.
            _qPropTE[PropertyName.Location].Parse(LocationInland);
            _qPropTE[PropertyName.Terrain].Parse((int)TerrainType.Grassland);
            _qPropTE[PropertyName.Elevation].Parse(0d, QUnitID.Length_Metres);
            // Capacities are stored in thousand barrels per day, the unit TotalInletRate_Mbbld
            // reads back, so a stored 100 sums as 100.
            _qPropTE[PropertyName.Liquid_CapacityOil].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.Liquid_CapacityNGL].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.Liquid_CapacityLPG].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.Liquid_CapacityGasoline].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.Liquid_ExportMethodOil].Parse((int)ProductTransportType.Pipeline);
            _qPropTE[PropertyName.Liquid_ExportMethodNGL].Parse((int)ProductTransportType.Pipeline);
            _qPropTE[PropertyName.Liquid_ExportMethodLPG].Parse((int)ProductTransportType.Pipeline);
            _qPropTE[PropertyName.Liquid_ExportMethodGasoline].Parse((int)ProductTransportType.Pipeline);
            _qPropTE[PropertyName.MarineTransport_Distance].Parse(0d, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.MarineTransport_Mooring].Parse((int)MarineTransportMooringType.Jetty);
            _qPropTE[PropertyName.Winterisation_Facilities].Parse(false);
            _qPropTE[PropertyName.Winterisation_Foundations].Parse(false);
        }

        /// <summary>
        /// The cost sheet: the terminal's own equipment, whose quantities come from the storage
        /// and export sub-components, with the utilities sub-component's cost, and the contingency.
        /// </summary>
        private void ResetQCostValues()
        {
            // A new root plus a cleared index list means rebuilding the sheet does not leave old
            // line items registered alongside the new ones.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            QCostValue equipment = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            // Atmospheric storage is priced by volume, loading arms by count and everything else
            // by mass; SetQuantity converts each figure into the item's own quantity unit.
            AddCostItem(equipment, "EQ_Storage_Atmospheric", "Atmospheric storage", QUnitCategoryID.LiquidVolume);
            AddCostItem(equipment, "EQ_Storage_Pressurised", "Pressurised storage", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_Pumping_Oil", "Oil pumping", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_Pumping_NGL", "NGL pumping", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_Pumping_LPG", "LPG pumping", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_Pumping_Gasoline", "Gasoline pumping", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_LiquidMetering", "Liquid metering", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_ProductLoading_Road", "Road loading arms", QUnitCategoryID.Dimensionless);
            AddCostItem(equipment, "EQ_ProductLoading_Rail", "Rail loading arms", QUnitCategoryID.Dimensionless);
            AddCostItem(equipment, "EQ_ProductLoading_Marine", "Marine loading arms", QUnitCategoryID.Dimensionless);
            AddCostItem(equipment, "EQ_PowerGeneration", "Power generation", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_PowerDistribution", "Power distribution", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_PowerEmergency", "Emergency power", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_PowerUps", "UPS", QUnitCategoryID.MassLarge);
            AddCostItem(equipment, "EQ_PowerBatterySystem", "Battery system", QUnitCategoryID.MassLarge);

            // Bulk materials, weighed from the equipment above by the regional bulk factors.
            QCostValue materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // The material list is shared with ProductionFacility. Each display name drops the
            // key's first three characters, so MatSteelwork, the item ScrapSteelWeightTe reads,
            // shows as Steelwork.
            foreach (KeyValuePair<string, BulkType> bulk in ProductionFacility._MaterialBulks)
            {
                AddCostItem(materials, bulk.Key, bulk.Key.Substring(3), QUnitCategoryID.MassLarge);
            }

            // This line sits under equipment but is of the CostOnlySubComponent type. Its cost is
            // copied straight from the utilities sub-component rather than computed as quantity
            // times rate.
            QCostValue utilities = equipment.AddLineItem(_SubComponentNames[TerminalSubComponent.Utilities],
                _SubComponentNames[TerminalSubComponent.Utilities], QCostValue.QCostValueType.CostOnlySubComponent);
            // Registered in the index list like the unit-rate items added through AddCostItem.
            CostValueIndexedListAdd(utilities);
            // Contingency lines are added after every cost line; CalculateContingency fills them
            // at the end of the cost calculation.
            AddContingencyLines();
        }

        private void AddCostItem(QCostValue group, string name, string displayName, QUnitCategoryID category)
        {
            // Every equipment and material item is a unit-rate-times-quantity line in the given
            // unit category, and each is also registered in the indexed list.
            CostValueIndexedListAdd(group.AddLineItem(name, displayName, QCostValue.QCostValueType.UnitRateQuantity, category));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The situation the terminal stands in (project, inlet links). A null adapter is replaced
        /// by the default one at the next calculation.
        /// </summary>
        public ITerminalAdapter Adapter
        {
            get { return _Adapter; }
            set { _Adapter = value; }
        }

        /// <summary>
        /// Decommissioning values of the terminal, set by its factory.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <inheritdoc />
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>
        /// The stored integer is cast unchecked, so a value outside ProductTransportType passes
        /// through unchanged and matches no transport type in the loading-arm count or the rail
        /// test.
        /// </summary>
        public ProductTransportType ExportMethod_Oil => (ProductTransportType)_qPropTE[PropertyName.Liquid_ExportMethodOil].ToInt();

        public ProductTransportType ExportMethod_NGL => (ProductTransportType)_qPropTE[PropertyName.Liquid_ExportMethodNGL].ToInt();

        public ProductTransportType ExportMethod_LPG => (ProductTransportType)_qPropTE[PropertyName.Liquid_ExportMethodLPG].ToInt();

        public ProductTransportType ExportMethod_Gasoline => (ProductTransportType)_qPropTE[PropertyName.Liquid_ExportMethodGasoline].ToInt();

        /// <summary>The loading arm line item for each transport type that loads by arm.</summary>
        public IDictionary<ProductTransportType, string> LoadingArmCostValueName => _LoadingArmCostValueName;

        /// <summary>
        /// Each of these properties searches the sub-project on every read and returns null until
        /// CreateConfiguration has created that sub-component.
        /// </summary>
        public ProductStorage ProductStorage => GetSubComponent(TerminalSubComponent.ProductStorage) as ProductStorage;

        public ProductExport ProductExport => GetSubComponent(TerminalSubComponent.ProductExport) as ProductExport;

        public TerminalControlAndCommunications ControlAndCommunications =>
            GetSubComponent(TerminalSubComponent.ControlAndCommunications) as TerminalControlAndCommunications;

        public TerminalUtilities Utilities => GetSubComponent(TerminalSubComponent.Utilities) as TerminalUtilities;

        public TerminalPowerGeneration PowerGeneration => GetSubComponent(TerminalSubComponent.PowerGeneration) as TerminalPowerGeneration;

        public TerminalCivils Civils => GetSubComponent(TerminalSubComponent.Civils) as TerminalCivils;

        /// <summary>Sum of the four liquid capacities, thousand barrels per day.</summary>
        public double TotalInletRate_Mbbld =>
            Capacity(PropertyName.Liquid_CapacityOil, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) +
            Capacity(PropertyName.Liquid_CapacityNGL, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) +
            Capacity(PropertyName.Liquid_CapacityLPG, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) +
            Capacity(PropertyName.Liquid_CapacityGasoline, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

        /// <summary>Volume of the atmospheric tanks (oil and gasoline).</summary>
        public double AtmosphericStorage_m3 =>
            StorageValue(ProductStorage.PropertyName.OilStorageCapacity, QUnitID.Liquid_volume_Cubic_metre) +
            StorageValue(ProductStorage.PropertyName.GasolineStorageCapacity, QUnitID.Liquid_volume_Cubic_metre);

        /// <summary>Weight of the pressurised vessels (NGL and LPG).</summary>
        public double PressurisedStorage_te =>
            StorageValue(ProductStorage.PropertyName.NGLStorageWeight, QUnitID.Mass_Tonnes) +
            StorageValue(ProductStorage.PropertyName.LPGStorageWeight, QUnitID.Mass_Tonnes);

        /// <summary>Storage volume of all four products.</summary>
        public double TotalStorageVolume_m3 =>
            AtmosphericStorage_m3 +
            StorageValue(ProductStorage.PropertyName.NGLStorageCapacity, QUnitID.Liquid_volume_Cubic_metre) +
            StorageValue(ProductStorage.PropertyName.LPGStorageCapacity, QUnitID.Liquid_volume_Cubic_metre);

        /// <summary>
        /// Shared by the thousand-barrels and barrels-per-hour readers; the unit argument chooses
        /// the conversion.
        /// </summary>
        private double Capacity(string name, QUnitID unit)
        {
            QValue value = _qPropTE[name];
            // A null capacity counts as 0, so an oil capacity of 100 with NGL left null gives a
            // total of 100 rather than failing.
            return value.IsNull ? 0 : value.ToDouble(unit);
        }

        /// <summary>A storage value of a product the storage holds; 0 without storage.</summary>
        private double StorageValue(string name, QUnitID unit)
        {
            // Reached through IQTechnicalEngine, whose Properties holds the storage
            // sub-component's named values.
            IQTechnicalEngine storage = ProductStorage;
            if (storage == null)
            {
                return 0;
            }

            QValue value = storage.Properties[name];
            // A missing or null value reads as 0, so the storage totals stay defined before
            // storage has been calculated.
            return value == null || value.IsNull ? 0 : value.ToDouble(unit);
        }

        /// <summary>The location choices for the input sheet.</summary>
        public static ListDictionary UITypes()
        {
            // The keys are the Location input's integers, boxed; TypeID unboxes them with an int
            // cast, so they must stay ints.
            return new ListDictionary
            {
                { LocationInland, "Inland" },
                { LocationCoastal, "Coastal" }
            };
        }

        /// <summary>The specific type a terminal placed without a picked location gets (inland).</summary>
        public const SpecificType CrudeTank = SpecificType.TerminalInland;

        /// <summary>Inland or coastal, as the location input holds it; the toolbar's pick sets the location.</summary>
        public override SpecificType SpecificType
        {
            // Reads only the Location input: 2 gives TerminalCoastal and any other value gives
            // TerminalInland. The setter writes 2 for TerminalCoastal and 1 for any other type.
            get => _qPropTE[PropertyName.Location].ToInt() == LocationCoastal ? SpecificType.TerminalCoastal : SpecificType.TerminalInland;
            set => _qPropTE[PropertyName.Location].Parse(value == SpecificType.TerminalCoastal ? LocationCoastal : LocationInland);
        }

        /// <summary>The specific type of a location choice of UITypes, by its text.</summary>
        public static SpecificType TypeID(string typeEn)
        {
            // An exact, case-sensitive match on the English text: "Coastal" gives TerminalCoastal,
            // while "coastal" or an empty string reaches the throw below.
            foreach (System.Collections.DictionaryEntry entry in UITypes())
            {
                if ((string)entry.Value == typeEn)
                {
                    return (int)entry.Key == LocationCoastal ? SpecificType.TerminalCoastal : SpecificType.TerminalInland;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown terminal location.");
        }

        /// <summary>The sub-component of the given kind, or null where the terminal has none.</summary>
        public QFieldDevSubComponent GetSubComponent(TerminalSubComponent subComponent)
        {
            // The as-cast returns null both when no component of that type exists and when the one
            // found is not a QFieldDevSubComponent.
            return subProject.FindComponentByType(_SubComponentTypes[subComponent]) as QFieldDevSubComponent;
        }

        /// <summary>
        /// The steel scrapped at decommissioning: the steelwork bulk of the last cost calculation.
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            // Reads the steelwork line's quantity in tonnes, so the figure is only as current as
            // the last cost calculation.
            return GetCostValueQuantity("MatSteelwork", QUnitID.Mass_Tonnes);
        }

        #endregion

        #region Calculation

        private void EnsureAdapterReady()
        {
            if (_Adapter == null)
            {
                // Both the technical calculation and Recalculate call this, so a terminal with no
                // adapter set still calculates against the default one.
                _Adapter = new DefaultTerminalAdapter();
            }
        }

        /// <summary>
        /// Reads the situation from the adapter (terrain, elevation, inlet capacities), sets the
        /// dependent values, then builds and calculates the sub-components.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            // The adapter must exist before any of the reads below.
            EnsureAdapterReady();

            // A project that holds no terrain gives 0, which is no terrain: grassland then, as the adapters fall back to.
            TerrainType terrain = _Adapter.Terrain;
            // Terrain value 0 is stored as grassland, so an unset project terrain gives grassland,
            // which also turns winterisation off.
            _qPropTE[PropertyName.Terrain].Parse((int)(terrain == 0 ? TerrainType.Grassland : terrain));
            // Elevation is converted through metres whatever unit the adapter holds it in.
            _qPropTE[PropertyName.Elevation].Parse(_Adapter.Elevation.ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            // Each inlet capacity replaces the input of the same product, so capacities typed on
            // the terminal itself are overwritten on every calculation.
            SetCapacity(PropertyName.Liquid_CapacityOil, _Adapter.InletCapacity_Oil);
            SetCapacity(PropertyName.Liquid_CapacityNGL, _Adapter.InletCapacity_NGL);
            SetCapacity(PropertyName.Liquid_CapacityLPG, _Adapter.InletCapacity_LPG);
            SetCapacity(PropertyName.Liquid_CapacityGasoline, _Adapter.InletCapacity_Gasoline);
            // Runs after terrain is written because it decides winterisation from the stored
            // terrain.
            CalculateWinterisation();
            // Runs before the sub-components are built, so ProductExport and the loading-arm count
            // never see marine export at an inland terminal.
            CalculateExportMethods();

            ((IContainerComponent)this).CreateConfiguration();
            // Twice: the utilities, calculated before the power generation, read its type and generator set weight.
            subProject.CalculateAll();
            subProject.CalculateAll();
        }

        private void SetCapacity(string name, QValue capacity)
        {
            // A null adapter capacity is stored as 0 in thousand barrels per day instead of as
            // null.
            _qPropTE[name].Parse(capacity.IsNull ? 0 : capacity.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day),
                QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
        }

        /// <summary>Arctic terrain needs winterised facilities and foundations.</summary>
        private QValueList CalculateWinterisation()
        {
            // Only ArcticTundra turns winterisation on, and both flags are always overwritten
            // together, so a flag set by hand does not survive this call.
            bool arctic = (TerrainType)_qPropTE[PropertyName.Terrain].ToInt() == TerrainType.ArcticTundra;
            _qPropTE[PropertyName.Winterisation_Facilities].Parse(arctic);
            _qPropTE[PropertyName.Winterisation_Foundations].Parse(arctic);

            // Both flags are always returned as changed, even when their values stayed the same.
            QValueList changed = new QValueList();
            changed.Append(_qPropTE[PropertyName.Winterisation_Facilities]);
            changed.Append(_qPropTE[PropertyName.Winterisation_Foundations]);
            return changed;
        }

        /// <summary>Marine export is only open to a coastal terminal; inland it falls back to road.</summary>
        private QValueList CalculateExportMethods()
        {
            QValueList changed = new QValueList();
            // A coastal terminal keeps every export method, marine included, and reports nothing
            // changed.
            if (_qPropTE[PropertyName.Location].ToInt() == LocationCoastal)
            {
                return changed;
            }

            foreach (string name in new[] { PropertyName.Liquid_ExportMethodOil, PropertyName.Liquid_ExportMethodNGL,
                                            PropertyName.Liquid_ExportMethodLPG, PropertyName.Liquid_ExportMethodGasoline })
            {
                // For example, at an inland terminal with oil set to Marine and NGL set to
                // Pipeline, oil becomes Road and the returned list holds only the oil value.
                if ((ProductTransportType)_qPropTE[name].ToInt() == ProductTransportType.Marine)
                {
                    _qPropTE[name].Parse((int)ProductTransportType.Road);
                    changed.Append(_qPropTE[name]);
                }
            }

            return changed;
        }

        /// <summary>
        /// Sets the equipment quantities and rates from the storage and export sub-components.
        /// </summary>
        private void CalculateCostQuantities()
        {
            // Storage quantities come from the ProductStorage figures and are 0 when there is no
            // storage sub-component.
            SetQuantity("EQ_Storage_Atmospheric", AtmosphericStorage_m3, QUnitCategoryID.LiquidVolume, QUnitID.Liquid_volume_Cubic_metre);
            SetQuantity("EQ_Storage_Pressurised", PressurisedStorage_te, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);

            // Without an export sub-component this block is skipped, so the pumping and metering
            // lines are not set in that pass.
            IProductExport export = ProductExport;
            if (export != null)
            {
                // Each pumping line takes both its weight and its per-tonne rate from the export
                // sub-component.
                SetPumping("EQ_Pumping_Oil", export.OilPumpingWeight(QUnitID.Mass_Tonnes), export.OilUnitRate(QUnitID.Mass_Tonnes));
                SetPumping("EQ_Pumping_NGL", export.NglPumpingWeight(QUnitID.Mass_Tonnes), export.NglUnitRate(QUnitID.Mass_Tonnes));
                SetPumping("EQ_Pumping_LPG", export.LpgPumpingWeight(QUnitID.Mass_Tonnes), export.LpgUnitRate(QUnitID.Mass_Tonnes));
                SetPumping("EQ_Pumping_Gasoline", export.GasolinePumpingWeight(QUnitID.Mass_Tonnes), export.GasolineUnitRate(QUnitID.Mass_Tonnes));
                // Metering is one line for all four products, priced at the line's own rate.
                SetQuantity("EQ_LiquidMetering",
                    export.OilMeteringWeight(QUnitID.Mass_Tonnes) + export.NglMeteringWeight(QUnitID.Mass_Tonnes) +
                    export.LpgMeteringWeight(QUnitID.Mass_Tonnes) + export.GasolineMeteringWeight(QUnitID.Mass_Tonnes),
                    QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
            }

            // One loading arm for each product that leaves by that transport type.
            foreach (KeyValuePair<ProductTransportType, string> arm in _LoadingArmCostValueName)
            {
                // For example, oil and gasoline by road, NGL by rail and LPG by pipeline give 2
                // road arms, 1 rail arm and 0 marine arms; pipeline has no arm line, so it adds to
                // no count.
                int arms = 0;
                foreach (ProductTransportType method in new[] { ExportMethod_Oil, ExportMethod_NGL, ExportMethod_LPG, ExportMethod_Gasoline })
                {
                    if (method == arm.Key)
                    {
                        arms++;
                    }
                }
                // Every arm line is written each pass, so a transport type no longer in use goes
                // back to 0 arms.
                SetQuantity(arm.Value, arms, QUnitCategoryID.Dimensionless, QUnitID.Dimensionless_Dimensionless);
            }

            // If there is no power generation sub-component, power is null and all three power
            // weights below become 0.
            IQTechnicalEngine power = PowerGeneration?.PowerGenerationAndDistribution;
            SetQuantity("EQ_PowerGeneration", PowerWeight(power, "WeightGeneratorSet"), QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
            SetQuantity("EQ_PowerDistribution", PowerWeight(power, "WeightDistribution"), QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
            SetQuantity("EQ_PowerEmergency", PowerWeight(power, "WeightEmergency"), QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);

            // The bulks read the equipment quantities set above; each is costed at its material's rate, as on the production facility.
            foreach (KeyValuePair<string, BulkType> bulk in ProductionFacility._MaterialBulks)
            {
                // Bulks come after the equipment quantities because CalculateBulks receives this
                // terminal, and the storage, pumping, metering, arm and power quantities above are
                // set first.
                SetQuantity(bulk.Key, _Bulks.CalculateBulks(this, bulk.Value), QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
                QCostValue material = _qcvalRoot.ReturnQCostValue(bulk.Key);
                // The rate is looked up in the material's own quantity unit; a key missing from
                // ProductionFacility._MaterialRates makes the dictionary indexer throw.
                material.UnitRate = CostOnshoreDatabase.GetItem(ProductionFacility._MaterialRates[bulk.Key], material.QuantityUnit.ID);
            }
        }

        private static double PowerWeight(IQTechnicalEngine power, string name)
        {
            // Weights are read in tonnes whatever unit the power sub-component stores them in.
            return power == null ? 0 : power.Properties[name].ToDouble(QUnitID.Mass_Tonnes);
        }

        private void SetPumping(string name, double weight_te, double unitRate_per_te)
        {
            // The quantity is set first, so the line's quantity unit is known for converting the
            // rate.
            SetQuantity(name, weight_te, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
            QCostValue item = _qcvalRoot.ReturnQCostValue(name);
            // The per-tonne rate is passed to Convert from the item's unit to tonnes, which
            // applies the inverse factor a per-unit rate needs: an item in kilograms at 500 per
            // tonne gets 0.5 per kilogram.
            item.UnitRate = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, item.QuantityUnit.ID, QUnitID.Mass_Tonnes, unitRate_per_te);
        }

        private void SetQuantity(string name, double value, QUnitCategoryID category, QUnitID unit)
        {
            QCostValue item = _qcvalRoot.ReturnQCostValue(name);
            // Converts from the caller's unit into the item's quantity unit; 2 tonnes into an item
            // kept in kilograms becomes 2000.
            item.Quantity = CoreUnitDatabase.Convert(category, unit, item.QuantityUnit.ID, value);
        }

        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// The technical entry point; it also builds the sub-component configuration, which the
        /// cost calculation reads afterwards.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            // The setter replaces the whole property set, and every input reader in this class
            // reads it by name.
            set { _qPropTE = value; }
        }

        #endregion

        #region IQCostEngine Members

        void IQCostEngine.Calculate()
        {
            // The utilities are costed first: the bulks read their quantities.
            QCostValue utilitiesCost = _qcvalRoot.ReturnQCostValue(_SubComponentNames[TerminalSubComponent.Utilities]);
            // Gets the utilities sub-component's cost engine, which is calculated here before the
            // terminal's own quantities are set.
            IQCostEngine utilities = Utilities;
            if (utilities != null)
            {
                utilities.Calculate();
                // Copies the utilities total into the terminal's utilities line, which has no
                // quantity or rate.
                utilitiesCost.CostValue = utilities.RootCostValue.CostValue;
            }
            else
            {
                // With no utilities sub-component, the line is reset to 0 so an earlier total is
                // not carried forward.
                utilitiesCost.CostValue = 0.0;
            }

            // Quantities and rates are set before contingency so the contingency is worked out on
            // the priced sheet.
            CalculateCostQuantities();
            CalculateContingency(CostOnshoreDatabase);
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        /// <summary>
        /// Built on each read from the base summary.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => OnCapexCostSummary();

        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Makes sure an adapter exists before the switch, as the technical calculation does.
            EnsureAdapterReady();

            // Returns the values changed by editing the named input, so the caller can refresh
            // them.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Terrain:
                case PropertyName.Winterisation_Facilities:
                case PropertyName.Winterisation_Foundations:
                    // A terrain edit or a winterisation edit reruns the terrain rule, so setting a
                    // flag to true at a grassland terminal returns it to false.
                    return CalculateWinterisation();

                case PropertyName.Location:
                    // Changing the location can force marine export methods to road.
                    return CalculateExportMethods();

                case PropertyName.Elevation:
                case PropertyName.Liquid_CapacityOil:
                case PropertyName.Liquid_CapacityNGL:
                case PropertyName.Liquid_CapacityLPG:
                case PropertyName.Liquid_CapacityGasoline:
                case PropertyName.Liquid_ExportMethodOil:
                case PropertyName.Liquid_ExportMethodNGL:
                case PropertyName.Liquid_ExportMethodLPG:
                case PropertyName.Liquid_ExportMethodGasoline:
                case PropertyName.MarineTransport_Distance:
                case PropertyName.MarineTransport_Mooring:
                    // Plain inputs: the sub-components pick them up at the next calculation.
                    return new QValueList();

                default:
                    // A name not listed here, including any input added to PropertyName later,
                    // throws until it gets a case.
                    throw new ArgumentOutOfRangeException("ValueToRecalculate", ValueToRecalculate.Name, "Unknown value for recalculation.");
            }
        }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// Called when the sub-project finishes calculating; results are read on demand through
        /// GetSubComponent instead.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Creates the sub-components that do not exist yet and links them in enum order.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            QFieldDevSubComponent previous = null;
            // Links are broken first so that rebuilding does not add duplicate links, while
            // sub-components that already exist are kept with their inputs.
            subProject.BreakLinks();

            // Enum.GetValues gives the members in ascending value, giving the chain storage,
            // export, control and communications, utilities, power generation, civils.
            foreach (TerminalSubComponent type in Enum.GetValues(typeof(TerminalSubComponent)))
            {
                QFieldDevSubComponent current = GetSubComponent(type);
                if (current == null)
                {
                    // Only missing sub-components are created, each named from _SubComponentNames
                    // and added to the sub-project before it is linked.
                    current = ((IContainerComponent)this).CreateSubComponent((int)type, _SubComponentNames[type]);
                    (subProject as QProject).AddComponent(current);
                }

                if (previous != null)
                {
                    (subProject as QProject).CreateLink(previous, current);
                }
                previous = current;
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // Integers outside the enum give null; CreateConfiguration only ever passes defined
            // values.
            if (!Enum.IsDefined(typeof(TerminalSubComponent), subComponentType))
            {
                return null;
            }

            QFieldDevSubComponent subComponent;
            switch ((TerminalSubComponent)subComponentType)
            {
                case TerminalSubComponent.ProductStorage:
                    // Each sub-component gets an adapter wrapping this terminal, which is how it
                    // reads the terminal's inputs and the other sub-components.
                    subComponent = new ProductStorage(name, new ProductStorageAdapter(this));
                    break;
                case TerminalSubComponent.ProductExport:
                    subComponent = new ProductExport(name, new ProductExportAdapter(this));
                    break;
                case TerminalSubComponent.ControlAndCommunications:
                    subComponent = new TerminalControlAndCommunications(name, new TerminalControlAndCommunicationsAdapter(this));
                    break;
                case TerminalSubComponent.Utilities:
                    subComponent = new TerminalUtilities(name, new TerminalUtilitiesAdapter(this));
                    break;
                case TerminalSubComponent.PowerGeneration:
                    subComponent = new TerminalPowerGeneration(name, new TerminalPowerGenerationAdapter(this));
                    break;
                default:
                    subComponent = new TerminalCivils(name, new TerminalCivilsAdapter(this));
                    break;
            }

            // Stores the enum value, so the subtype number equals the member's position in
            // TerminalSubComponent.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The terminal always shows its whole configuration: no proxies to remove.
        }

        #endregion

        #region IQDecommDefaultCostEngine Members

        /// <summary>
        /// Uses the decommissioning values the factory set on DecommAdapter.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate() => CalculateDefaultDecommissioning(DecommAdapter);

        /// <summary>
        /// Reads and writes the base class's default decommissioning cost sheet.
        /// </summary>
        QCostValue IQDecommDefaultCostEngine.RootCostValue { get => DefaultDecommCosts; set => DefaultDecommCosts = value; }

        #endregion

        #region IOnshoreComponent Members

        /// <summary>
        /// The terminal reports no prefabrication or construction manhours of its own.
        /// </summary>
        double IOnshoreComponent.Prefab_Manhours => 0;

        double IOnshoreComponent.Construction_Manhours => 0;

        /// <summary>
        /// Reads the stored terrain, which after a technical calculation is never 0 because 0 is
        /// stored as grassland.
        /// </summary>
        TerrainType IOnshoreComponent.Terrain => (TerrainType)_qPropTE[PropertyName.Terrain].ToInt();

        /// <summary>
        /// Elevation is always given in metres, whatever unit it was entered in.
        /// </summary>
        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        #endregion

        #region IComponentTerminal Members

        /// <summary>True where any product leaves by rail.</summary>
        public bool RailExport =>
            ExportMethod_Oil == ProductTransportType.Rail || ExportMethod_NGL == ProductTransportType.Rail ||
            ExportMethod_LPG == ProductTransportType.Rail || ExportMethod_Gasoline == ProductTransportType.Rail;

        /// <summary>
        /// Per-hour rates divide the daily rate by 24: a stored 24 thousand barrels per day reads
        /// as 24000 barrels per day and gives 1000 barrels per hour.
        /// </summary>
        public double CapacityOilBblPerHour => Capacity(PropertyName.Liquid_CapacityOil, QUnitID.Liquid_volume_flow_Barrels_per_day) / 24.0;

        public double CapacityNGLBblPerHour => Capacity(PropertyName.Liquid_CapacityNGL, QUnitID.Liquid_volume_flow_Barrels_per_day) / 24.0;

        public double CapacityLPGBblPerHour => Capacity(PropertyName.Liquid_CapacityLPG, QUnitID.Liquid_volume_flow_Barrels_per_day) / 24.0;

        public double CapacityGasolineBblPerHour => Capacity(PropertyName.Liquid_CapacityGasoline, QUnitID.Liquid_volume_flow_Barrels_per_day) / 24.0;

        /// <summary>
        /// Each term goes through Capacity, so a null product capacity adds 0.
        /// </summary>
        public double CapacityLiquidsBblPerHour =>
            CapacityOilBblPerHour + CapacityNGLBblPerHour + CapacityLPGBblPerHour + CapacityGasolineBblPerHour;

        /// <summary>No caller reads a terminal's manning; none is counted.</summary>
        public int ManningLevelBySystemTotal => 0;

        /// <summary>No caller reads a terminal's manning; none is counted.</summary>
        public int ManningLevelForExportByShip => 0;

        PowerGenerationType IComponentPowerGenAndDist.PowerGenerationAndDistribution()
        {
            IQTechnicalEngine power = PowerGeneration;
            // Returns the enum's default value when there is no power generation sub-component;
            // otherwise it casts the sub-component's Type input.
            return power == null ? default(PowerGenerationType) : (PowerGenerationType)power.Properties[TerminalPowerGeneration.PropertyName.Type].ToInt();
        }

        #endregion
    }
}
