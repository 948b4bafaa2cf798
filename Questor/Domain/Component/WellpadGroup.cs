/*
 * Models an onshore wellpad group as a container component that keeps its wellpads and their
 * flowline bundles in a private sub-project. A technical calculation first takes each unlocked
 * input from the adapter. It then rebuilds a one-wellpad configuration unless the user has
 * protected it, and calculates the sub-project. The wellpads and bundles read the group's inputs
 * back through adapters bound to the group. The cost calculation sums the wellpads' power
 * generation costs and prices the total bundle length. Facilities downstream query flows, line
 * counts, pressures and distances, each totalled over the wellpads whose stored facility id equals
 * the facility's id.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An onshore group of wellpads. Its own inputs (terrain, well counts and flowrates per well,
    /// flowline settings) default from the field and the linked drilling components (read through
    /// <see cref="IWellpadGroupAdapter"/>); each wellpad, with its flowline bundle, reads them through
    /// <see cref="WellpadAdapter"/> and <see cref="WellpadFlowlineBundleAdapter"/>.
    /// </summary>
    public class WellpadGroup : ProcurementAndConstructionComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IRecalculable, IOnshoreComponent, IComponentWellpadGroup,
                                IQDecommDefaultCostEngine
    {
        #region Constants and names

        /// <summary>The facility id a wellpad holds when it delivers to a facility outside the project.</summary>
        public const string _THIRD_PARTY_FACILITY_ID = "{THIRD-PARTY-FACILITY}";

        /// <summary>The facility id a wellpad holds when it is connected to no facility.</summary>
        public const string WellpadLinkNone = "";

        /// <summary>The sub-component kinds of a wellpad group.</summary>
        public enum WellpadGroupSubComponent
        {
            Wellpad,
            FlowlineBundle
        }

        /// <summary>How the flowlines of the group are routed.</summary>
        public enum FlowlineRoutingType
        {
            Direct,
            Corridor
        }

        /// <summary>The group's own inputs.</summary>
        public static class PropertyName
        {
            /// <summary/>
            [QValueDefinition(Name = Terrain, HR = "Terrain", TypeRef = typeof(TerrainType))]
            public const string Terrain = "Terrain";

            /// <summary/>
            [QValueDefinition(Name = Elevation, HR = "Elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string Elevation = "Elevation";

            /// <summary/>
            [QValueDefinition(Name = WellheadTemperature, HR = "Wellhead temperature", TypeID = QValueType.Real, Category = QUnitCategoryID.Temperature)]
            public const string WellheadTemperature = "WellheadTemperature";

            /// <summary/>
            [QValueDefinition(Name = GasLiftRate, HR = "Gas lift rate", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string GasLiftRate = "GasLiftRate";

            /// <summary/>
            [QValueDefinition(Name = WellCount_ProductionNatural, HR = "Natural flow producers", TypeID = QValueType.Integer)]
            public const string WellCount_ProductionNatural = "WellCount_ProductionNatural";

            /// <summary/>
            [QValueDefinition(Name = WellCount_ProductionPumped, HR = "Pumped producers", TypeID = QValueType.Integer)]
            public const string WellCount_ProductionPumped = "WellCount_ProductionPumped";

            /// <summary/>
            [QValueDefinition(Name = WellCount_ProductionGasLift, HR = "Gas lift producers", TypeID = QValueType.Integer)]
            public const string WellCount_ProductionGasLift = "WellCount_ProductionGasLift";

            /// <summary/>
            [QValueDefinition(Name = WellCount_WaterInjection, HR = "Water injectors", TypeID = QValueType.Integer)]
            public const string WellCount_WaterInjection = "WellCount_WaterInjection";

            /// <summary/>
            [QValueDefinition(Name = WellCount_GasInjection, HR = "Gas injectors", TypeID = QValueType.Integer)]
            public const string WellCount_GasInjection = "WellCount_GasInjection";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_LiquidProductionNatural, HR = "Liquid flow of the natural flow wells", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WellFlow_LiquidProductionNatural = "WellFlow_LiquidProductionNatural";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_LiquidProductionPumped, HR = "Liquid flow of the pumped wells", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WellFlow_LiquidProductionPumped = "WellFlow_LiquidProductionPumped";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_LiquidProductionGasLift, HR = "Liquid flow of the gas lift wells", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WellFlow_LiquidProductionGasLift = "WellFlow_LiquidProductionGasLift";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_GasProductionNatural, HR = "Gas flow of the natural flow wells", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string WellFlow_GasProductionNatural = "WellFlow_GasProductionNatural";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_GasProductionPumped, HR = "Gas flow of the pumped wells", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string WellFlow_GasProductionPumped = "WellFlow_GasProductionPumped";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_GasProductionGasLift, HR = "Gas flow of the gas lift wells", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string WellFlow_GasProductionGasLift = "WellFlow_GasProductionGasLift";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_WaterInjection, HR = "Flow of the water injectors", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WellFlow_WaterInjection = "WellFlow_WaterInjection";

            /// <summary/>
            [QValueDefinition(Name = WellFlow_GasInjection, HR = "Flow of the gas injectors", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string WellFlow_GasInjection = "WellFlow_GasInjection";

            /// <summary/>
            [QValueDefinition(Name = Winterisation_Facilities, HR = "Winterise facilities", TypeID = QValueType.Boolean)]
            public const string Winterisation_Facilities = "Winterisation_Facilities";

            /// <summary/>
            [QValueDefinition(Name = Winterisation_Foundations, HR = "Winterise foundations", TypeID = QValueType.Boolean)]
            public const string Winterisation_Foundations = "Winterisation_Foundations";

            /// <summary/>
            [QValueDefinition(Name = Flowline_Construction, HR = "Flowline construction", TypeRef = typeof(TerrainConstructionType))]
            public const string Flowline_Construction = "Flowline_Construction";

            /// <summary/>
            [QValueDefinition(Name = Flowline_Routing, HR = "Flowline routing", TypeRef = typeof(FlowlineRoutingType))]
            public const string Flowline_Routing = "Flowline_Routing";

            /// <summary/>
            [QValueDefinition(Name = Flowline_MaterialProduction, HR = "Production flowline material", TypeRef = typeof(Material))]
            public const string Flowline_MaterialProduction = "Flowline_MaterialProduction";

            /// <summary/>
            [QValueDefinition(Name = Flowline_MaterialWaterInjection, HR = "Water injection flowline material", TypeRef = typeof(Material))]
            public const string Flowline_MaterialWaterInjection = "Flowline_MaterialWaterInjection";

            /// <summary/>
            [QValueDefinition(Name = Flowline_MaterialGasInjection, HR = "Gas injection flowline material", TypeRef = typeof(Material))]
            public const string Flowline_MaterialGasInjection = "Flowline_MaterialGasInjection";

            /// <summary/>
            [QValueDefinition(Name = Flowline_MaterialGasLift, HR = "Gas lift flowline material", TypeRef = typeof(Material))]
            public const string Flowline_MaterialGasLift = "Flowline_MaterialGasLift";

            /// <summary/>
            [QValueDefinition(Name = Flowline_ProductionInsulationSpecificType, HR = "Production flowline insulation", TypeRef = typeof(InsulationSpecificType))]
            public const string Flowline_ProductionInsulationSpecificType = "Flowline_ProductionInsulationSpecificType";

            /// <summary/>
            [QValueDefinition(Name = Flowline_WaterInjectionInsulationSpecificType, HR = "Water injection flowline insulation", TypeRef = typeof(InsulationSpecificType))]
            public const string Flowline_WaterInjectionInsulationSpecificType = "Flowline_WaterInjectionInsulationSpecificType";
        }

        #endregion

        /// <summary>
        /// Backing field for Adapter. It stays null until it is assigned, or until the getter or
        /// the technical calculation installs the default adapter.
        /// </summary>
        private IWellpadGroupAdapter _Adapter;

        #region Constructors

        /// <summary>Creates a wellpad group with a new ID.</summary>
        public WellpadGroup(string DisplayName)
            : base(DisplayName)
        {
            Init(DisplayName);
        }

        /// <summary>Creates a wellpad group with a stored ID.</summary>
        public WellpadGroup(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init(DisplayName);
        }

        /// <summary>
        /// Shared by both constructors. It builds the input properties from the PropertyName
        /// attributes, gives them starting values, builds the cost sheet and creates the
        /// sub-project that will hold the wellpads. The sub-project's name joins the display name
        /// with ID, so it depends on the ID the base constructor was given or created.
        /// </summary>
        private void Init(string DisplayName)
        {
            // Runs first because ResetQValues indexes _qPropTE by the PropertyName names and needs
            // those properties to be defined.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
            ResetQCostValues();
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            // The group's handler is empty, so finishing a sub-project calculation starts nothing
            // further in the group.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }

        /// <summary>
        /// Starting values, used before any calculation: grassland at zero elevation, 60 °C at the
        /// wellhead, no wells and no flows, no winterisation, and buried, directly routed carbon
        /// steel X60 flowlines without insulation. Every unlocked value among the terrain,
        /// elevation, temperature, gas lift rate, counts and flows is overwritten by the adapter at
        /// each technical calculation.
        /// </summary>
        private void ResetQValues()
        {
            _qPropTE[PropertyName.Terrain].Parse((int)TerrainType.Grassland);
            _qPropTE[PropertyName.Elevation].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.WellheadTemperature].Parse(60d, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.GasLiftRate].Parse(0d, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // Every well count starts at zero, so each per-well flowrate reads zero until counts
            // arrive from the adapter.
            foreach (string count in WellCountNames)
            {
                _qPropTE[count].Parse(0);
            }
            // Liquid flows are stored in barrels per day, the unit Bbld reads them in.
            foreach (string flow in new[] { PropertyName.WellFlow_LiquidProductionNatural, PropertyName.WellFlow_LiquidProductionPumped, PropertyName.WellFlow_LiquidProductionGasLift, PropertyName.WellFlow_WaterInjection })
            {
                _qPropTE[flow].Parse(0d, QUnitID.Liquid_volume_flow_Barrels_per_day);
            }
            // Gas flows are stored in thousand standard cubic feet per day, the unit Mscfd reads
            // them in.
            foreach (string flow in new[] { PropertyName.WellFlow_GasProductionNatural, PropertyName.WellFlow_GasProductionPumped, PropertyName.WellFlow_GasProductionGasLift, PropertyName.WellFlow_GasInjection })
            {
                _qPropTE[flow].Parse(0d, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            }
            _qPropTE[PropertyName.Winterisation_Facilities].Parse(false);
            _qPropTE[PropertyName.Winterisation_Foundations].Parse(false);
            _qPropTE[PropertyName.Flowline_Construction].Parse((int)TerrainConstructionType.Buried);
            _qPropTE[PropertyName.Flowline_Routing].Parse((int)FlowlineRoutingType.Direct);
            _qPropTE[PropertyName.Flowline_MaterialProduction].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.Flowline_MaterialWaterInjection].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.Flowline_MaterialGasInjection].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.Flowline_MaterialGasLift].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.Flowline_ProductionInsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.Flowline_WaterInjectionInsulationSpecificType].Parse((int)InsulationSpecificType.None);
        }

        /// <summary>
        /// The cost sheet (the groups the decommissioning adapter reads): the wellpads' power
        /// generation and their flowlines by length.
        /// </summary>
        private void ResetQCostValues()
        {
            // A new root replaces any earlier sheet. The indexed list is cleared so that it holds
            // only the two line items added below.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            QCostValue equipment = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            CostValueIndexedListAdd(equipment.AddLineItem("EQ_PowerGeneration", "Power generation", QCostValue.QCostValueType.CostOnly));

            QCostValue construction = _qcvalRoot.AddLineItem("Construction", "Construction", QCostValue.QCostValueType.GroupTotal);
            // This item is priced by length. IQCostEngine.Calculate sets its quantity in the
            // item's own unit and takes the unit rate for that same unit.
            CostValueIndexedListAdd(construction.AddLineItem("ConFlowlines", "Flowlines", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthLong));
        }

        /// <summary>
        /// The five well counts. ResetQValues zeroes each of them, and CreateConfiguration copies
        /// each one onto the single wellpad it keeps.
        /// </summary>
        private static readonly string[] WellCountNames =
        {
            PropertyName.WellCount_ProductionNatural, PropertyName.WellCount_ProductionPumped, PropertyName.WellCount_ProductionGasLift,
            PropertyName.WellCount_WaterInjection, PropertyName.WellCount_GasInjection
        };

        #endregion

        #region Properties

        /// <summary>The field and drilling values; a null adapter is replaced by the default one at the next calculation.</summary>
        public IWellpadGroupAdapter Adapter
        {
            // Reading the property installs the default adapter when none is set, so this getter
            // never returns null.
            get
            {
                EnsureAdapterReady();
                return _Adapter;
            }
            set { _Adapter = value; }
        }

        /// <summary>Decommissioning values, set by the factory.</summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <summary>Set once the user edits the wellpads: the configuration is then no longer rebuilt from the well counts.</summary>
        public bool ProtectedConfiguration { get; set; }

        /// <inheritdoc />
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>The group's wellpads.</summary>
        public Wellpad[] Wellpads => subProject.SubComponents.OfType<Wellpad>().ToArray();

        /// <summary>The production facilities this group delivers to, found downstream through any pipelines and other links.</summary>
        public QFieldDevComponent[] ProductionFacilitiesDownstream
        {
            // Breadth-first walk over outbound links, starting from this group. The visited set is
            // seeded with the group itself, so loops back to it, and components reached twice, are
            // skipped. A production facility ends its branch, so facilities beyond it are not
            // collected. For example, group → pipeline → facility A → facility B gives only A, and
            // A reached by two routes is listed once.
            get
            {
                List<QFieldDevComponent> result = new List<QFieldDevComponent>();
                HashSet<QFieldDevComponent> visited = new HashSet<QFieldDevComponent> { this };
                Queue<QFieldDevComponent> pending = new Queue<QFieldDevComponent>(OutboundLinks);
                while (pending.Count > 0)
                {
                    QFieldDevComponent component = pending.Dequeue();
                    // HashSet.Add returns false for a component already seen, which also covers a
                    // component queued more than once.
                    if (!visited.Add(component))
                    {
                        continue;
                    }
                    if (component.ComponentType == ComponentType.ONSHOREPRODFAC)
                    {
                        result.Add(component);
                    }
                    else
                    {
                        component.OutboundLinks.ForEach(pending.Enqueue);
                    }
                }
                return result.ToArray();
            }
        }

        /// <summary>The facilities a wellpad can be connected to (id to alias), for the wellpad editor.</summary>
        public ListDictionary ProductionFacilitiesDownstreamListUI
        {
            get
            {
                // The "<None>" entry, keyed by the empty link id, always comes first, then the
                // facilities in discovery order, then the third-party entry last. The visited set
                // keeps facility ids from repeating, so no key is added twice.
                ListDictionary list = new ListDictionary { { WellpadLinkNone, "<None>" } };
                foreach (QFieldDevComponent facility in ProductionFacilitiesDownstream)
                {
                    list.Add(facility.ID, facility.Alias);
                }
                list.Add(_THIRD_PARTY_FACILITY_ID, "<Third party facility>");
                return list;
            }
        }

        /// <summary>The flowline routings offered to the user.</summary>
        public static ListDictionary UIFlowlineRoutingTypes()
        {
            // The keys are the enum values as integers, matching how Flowline_Routing is stored by
            // ResetQValues.
            return new ListDictionary
            {
                { (int)FlowlineRoutingType.Direct, "Direct to facility" },
                { (int)FlowlineRoutingType.Corridor, "Along a common corridor" }
            };
        }

        /// <summary>Steam injection is needed when the field asks for it.</summary>
        public bool IsSteamInjectionRequired => Adapter.IsSteamInjectionRequired;

        // The group's flows (what its linked drilling delivers and injects) are each shared over the wells of their kind.
        public double FlowratePerWell_LiquidProductionNatural_bbld => PerWell(Bbld(PropertyName.WellFlow_LiquidProductionNatural), PropertyName.WellCount_ProductionNatural);
        public double FlowratePerWell_LiquidProductionPumped_bbld => PerWell(Bbld(PropertyName.WellFlow_LiquidProductionPumped), PropertyName.WellCount_ProductionPumped);
        public double FlowratePerWell_LiquidProductionGasLift_bbld => PerWell(Bbld(PropertyName.WellFlow_LiquidProductionGasLift), PropertyName.WellCount_ProductionGasLift);
        public double FlowratePerWell_WaterInjection_bbld => PerWell(Bbld(PropertyName.WellFlow_WaterInjection), PropertyName.WellCount_WaterInjection);
        /// <summary>
        /// Each gas production flow is shared over the same well count as the matching liquid
        /// production flow.
        /// </summary>
        public double FlowratePerWell_GasProductionNatural_Mscfd => PerWell(Mscfd(PropertyName.WellFlow_GasProductionNatural), PropertyName.WellCount_ProductionNatural);
        public double FlowratePerWell_GasProductionPumped_Mscfd => PerWell(Mscfd(PropertyName.WellFlow_GasProductionPumped), PropertyName.WellCount_ProductionPumped);
        public double FlowratePerWell_GasProductionGasLift_Mscfd => PerWell(Mscfd(PropertyName.WellFlow_GasProductionGasLift), PropertyName.WellCount_ProductionGasLift);
        public double FlowratePerWell_GasInjection_Mscfd => PerWell(Mscfd(PropertyName.WellFlow_GasInjection), PropertyName.WellCount_GasInjection);

        /// <summary>The group's gas lift rate shared over its gas lift wells; zero without such wells.</summary>
        public double FlowratePerWell_GasLift_Mscfd => PerWell(Mscfd(PropertyName.GasLiftRate), PropertyName.WellCount_ProductionGasLift);

        /// <summary>A flow shared over the group's wells counted by the given property; zero without such wells.</summary>
        private double PerWell(double flow, string count)
        {
            // The count is read as an integer. Zero or a negative count gives zero instead of
            // dividing. For example, 12,000 bbl/d over 8 pumped wells gives 1,500 bbl/d per well.
            int wells = _qPropTE[count].ToInt();
            return wells > 0 ? flow / wells : 0d;
        }

        /// <summary>
        /// Reads a liquid flow in barrels per day, whatever unit it holds, which is the unit the
        /// _bbld properties are named for.
        /// </summary>
        private double Bbld(string name) => _qPropTE[name].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

        /// <summary>
        /// Reads a gas flow in thousand standard cubic feet per day. This also converts
        /// GasLiftRate, which is stored in million standard cubic feet per day: 3 MMscf/d over 6
        /// gas lift wells gives 500 Mscf/d per well.
        /// </summary>
        private double Mscfd(string name) => _qPropTE[name].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);

        /// <summary>
        /// Each count is the number of wellpads whose bundle has that line. This is at most one per
        /// wellpad, however many wells the wellpad holds.
        /// </summary>
        public int CountProductionLines() => CountBundles(b => b.HasProductionLine);
        public int CountTestProductionLines() => CountBundles(b => b.HasTestProductionLine);
        public int CountWaterInjectionLines() => CountBundles(b => b.HasWaterInjectionLine);
        public int CountGasInjectionLines() => CountBundles(b => b.HasGasInjectionLine);
        public int CountGasLiftLines() => CountBundles(b => b.HasGasLiftLine);

        /// <summary>The number of wellpads whose flowline bundle carries the line.</summary>
        private int CountBundles(Func<WellpadFlowlineBundle, bool> hasLine) =>
            Wellpads.Select(w => w.AssociatedFlowlineBundle).Count(b => b != null && hasLine(b));

        /// <summary>The steel of the wellpads' manifolds, pig launchers and test facilities, in tonnes.</summary>
        public double ScrapSteelWeightTe()
        {
            // Manifold, pig launcher and test facility weights are read from each wellpad and
            // summed in tonnes. Null values are skipped, so a missing weight adds nothing. For
            // example, two wellpads each with 4 t of production manifolding and a 1.5 t pig
            // launcher give 11 t.
            string[] steel =
            {
                Wellpad.PropertyName.Manifolding_ProductionWeight, Wellpad.PropertyName.Manifolding_TestWeight, Wellpad.PropertyName.Manifolding_GasLiftWeight,
                Wellpad.PropertyName.Manifolding_WaterInjectionWeight, Wellpad.PropertyName.Manifolding_GasInjectionWeight, Wellpad.PropertyName.Manifolding_SteamInjectionWeight,
                Wellpad.PropertyName.PigLaunchWeight, Wellpad.PropertyName.TestFacilities_Weight
            };
            double total = 0d;
            foreach (Wellpad wellpad in Wellpads)
            {
                QProperties values = ((IQTechnicalEngine)wellpad).Properties;
                total += steel.Select(name => values[name]).Where(q => !q.IsNull).Sum(q => q.ToDouble(QUnitID.Mass_Tonnes));
            }
            return total;
        }

        #endregion

        #region Wellpads

        /// <summary>Adds a wellpad with its flowline bundle to the group.</summary>
        public Wellpad CreateWellpad()
        {
            // Starts one past the wellpad count and steps up until the name is free. For example,
            // if only "Wellpad 2" remains, number starts at 2, finds that name taken, and the new
            // wellpad becomes "Wellpad 3".
            int number = Wellpads.Length + 1;
            while (subProject.FindComponentByName("Wellpad " + number) != null)
            {
                number++;
            }
            // Both parts are made through the container's own factory, so each gets its adapter
            // and sub-type. The bundle is named after the wellpad.
            Wellpad wellpad = (Wellpad)((IContainerComponent)this).CreateSubComponent((int)WellpadGroupSubComponent.Wellpad, "Wellpad " + number);
            QFieldDevSubComponent bundle = ((IContainerComponent)this).CreateSubComponent((int)WellpadGroupSubComponent.FlowlineBundle, wellpad.Name + " flowline bundle");
            subProject.AddComponent(wellpad);
            subProject.AddComponent(bundle);
            // Both components are added to the sub-project before they are linked, so the link
            // joins two members of it.
            subProject.CreateLink(wellpad, bundle);
            return wellpad;
        }

        /// <summary>Removes a wellpad and its flowline bundle from the group.</summary>
        public void DeleteWellpad(Wellpad wellpad)
        {
            // The bundle is found through the wellpad and removed first. A wellpad without a
            // bundle is removed on its own.
            WellpadFlowlineBundle bundle = wellpad.AssociatedFlowlineBundle;
            if (bundle != null)
            {
                subProject.RemoveComponent(bundle);
            }
            subProject.RemoveComponent(wellpad);
        }

        #endregion

        #region Calculation

        private void EnsureAdapterReady()
        {
            // Lazily installs the default adapter. Both the Adapter getter and the technical
            // calculation go through here, so an adapter assigned later replaces it.
            if (_Adapter == null)
            {
                _Adapter = new DefaultWellpadGroupAdapter();
            }
        }

        /// <summary>Takes a value from the adapter unless the user has locked it.</summary>
        private void Default(string name, double value, QUnitID unit)
        {
            // A locked value keeps what the user entered. An unlocked one is overwritten at every
            // calculation, so editing it without locking lasts only until the next one.
            QValue q = _qPropTE[name];
            if (!q.IsLocked)
            {
                q.Parse(value, unit);
            }
        }

        private void Default(string name, int value)
        {
            QValue q = _qPropTE[name];
            if (!q.IsLocked)
            {
                q.Parse(value);
            }
        }

        /// <summary>
        /// The order matters. The inputs are defaulted first, the configuration is then rebuilt
        /// from the defaulted well counts, and only then is the sub-project calculated. The
        /// wellpads read these values through their adapters during that calculation.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            EnsureAdapterReady();

            // A project that holds no terrain gives 0, which is no terrain: grassland then, as the adapters fall back to.
            TerrainType terrain = _Adapter.Terrain;
            Default(PropertyName.Terrain, (int)(terrain == 0 ? TerrainType.Grassland : terrain));
            Default(PropertyName.Elevation, _Adapter.Elevation.ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            Default(PropertyName.WellCount_ProductionNatural, _Adapter.WellCount_ProductionNatural);
            Default(PropertyName.WellCount_ProductionPumped, _Adapter.WellCount_ProductionPumped);
            Default(PropertyName.WellCount_ProductionGasLift, _Adapter.WellCount_ProductionGasLift);
            Default(PropertyName.WellCount_WaterInjection, _Adapter.WellCount_WaterInjection);
            Default(PropertyName.WellCount_GasInjection, _Adapter.WellCount_GasInjection);
            // The gas lift rate is kept in million standard cubic feet per day. The per-well gas
            // flows below are kept in thousands, and FlowratePerWell_GasLift_Mscfd converts on
            // reading.
            Default(PropertyName.GasLiftRate, _Adapter.GasLiftFlowRate_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // The wellhead temperature defaults to the reservoir temperature given by the
            // adapter's fluid temperature info, in degrees Celsius.
            Default(PropertyName.WellheadTemperature, _Adapter.FluidTemperatureInfo.ReservoirTemperature(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade);

            // Each flow is converted from the adapter's value into the unit its per-well property
            // later reads it in.
            Default(PropertyName.WellFlow_LiquidProductionNatural, _Adapter.WellFlow_LiquidProductionNatural.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), QUnitID.Liquid_volume_flow_Barrels_per_day);
            Default(PropertyName.WellFlow_LiquidProductionPumped, _Adapter.WellFlow_LiquidProductionPumped.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), QUnitID.Liquid_volume_flow_Barrels_per_day);
            Default(PropertyName.WellFlow_LiquidProductionGasLift, _Adapter.WellFlow_LiquidProductionGasLift.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), QUnitID.Liquid_volume_flow_Barrels_per_day);
            Default(PropertyName.WellFlow_WaterInjection, _Adapter.WellFlow_WaterInjection.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day), QUnitID.Liquid_volume_flow_Barrels_per_day);
            Default(PropertyName.WellFlow_GasProductionNatural, _Adapter.WellFlow_GasProductionNatural.ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day), QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            Default(PropertyName.WellFlow_GasProductionPumped, _Adapter.WellFlow_GasProductionPumped.ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day), QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            Default(PropertyName.WellFlow_GasProductionGasLift, _Adapter.WellFlow_GasProductionGasLift.ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day), QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);
            Default(PropertyName.WellFlow_GasInjection, _Adapter.WellFlow_GasInjection.ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day), QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day);

            ((IContainerComponent)this).CreateConfiguration();
            // Calculates every wellpad and bundle after CreateConfiguration has set the well
            // counts and the facility link.
            subProject.CalculateAll();
        }

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        /// <summary>
        /// Exposes the property set that ResetQValues and Default write into. Assigning it replaces
        /// that set as a whole.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// The inputs are plain values: the wellpads read them at the next calculation.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Returns an empty list: editing one of these inputs changes no other value at once.
            return new QValueList();
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>The wellpads' power generation costs are summed and their flowline bundles (the lengths the wellpad editor gives) measured and priced per length.</summary>
        void IQCostEngine.Calculate()
        {
            _qcvalRoot.ReturnQCostValue("EQ_PowerGeneration").CostValue = Wellpads.Sum(w => ((IQTechnicalEngine)w).Properties[Wellpad.PropertyName.Power_GenerationCost].ToDouble());
            QCostValue flowlines = _qcvalRoot.ReturnQCostValue("ConFlowlines");
            // The bundle lengths are summed in kilometres and converted to the item's quantity
            // unit. The rate from the onshore cost database is then taken for that same unit, so
            // quantity and rate agree. For example, bundles of 2.5 km and 4 km give 6.5 km before
            // conversion.
            double length_km = Wellpads.Sum(w => ((IQTechnicalEngine)w.AssociatedFlowlineBundle).Properties[WellpadFlowlineBundle.PropertyName.Length].ToDouble(QUnitID.Length_Kilometres));
            flowlines.Quantity = CoreUnitDatabase.Convert(QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres, flowlines.QuantityUnit.ID, length_km);
            flowlines.UnitRate = CostOnshoreDatabase.GetItem(DataItem.WellpadGroupFlowlineUnitRate, flowlines.QuantityUnit.ID);
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => OnCapexCostSummary();

        #endregion

        #region IQDecommDefaultCostEngine Members

        /// <summary>
        /// Default decommissioning costs are worked out from DecommAdapter and written into
        /// DefaultDecommCosts.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate() => CalculateDefaultDecommissioning(DecommAdapter);

        QCostValue IQDecommDefaultCostEngine.RootCostValue { get => DefaultDecommCosts; set => DefaultDecommCosts = value; }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// Nothing runs after the sub-project calculates. The group reads its wellpads' results
        /// only when one of the IComponentWellpadGroup members is called.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Until the user edits the wellpads, the group holds one wellpad carrying all its wells.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // A protected configuration is left as the user built it, including its wellpad count,
            // the well counts on each wellpad and their facility links.
            if (ProtectedConfiguration)
            {
                return;
            }
            // Keeps the first wellpad, or creates one when there is none. The rest are deleted
            // with their bundles, so the group leaves here with exactly one wellpad.
            Wellpad[] wellpads = Wellpads;
            Wellpad wellpad = wellpads.Length > 0 ? wellpads[0] : CreateWellpad();
            foreach (Wellpad extra in wellpads.Skip(1))
            {
                DeleteWellpad(extra);
            }
            QProperties values = ((IQTechnicalEngine)wellpad).Properties;
            // Each well count is copied from the group onto the wellpad, replacing what it held,
            // so the single wellpad carries all the group's wells.
            foreach (string count in WellCountNames)
            {
                values[count].Parse(_qPropTE[count].ToInt());
            }
            // The wellpad delivers to the first facility downstream until the user picks another.
            QValue link = values[Wellpad.PropertyName.Connection_PF_Guid];
            QFieldDevComponent[] facilities = ProductionFacilitiesDownstream;
            // An existing link to a facility or to a third party is kept. Only a null or empty
            // link is replaced, and only when a facility is found downstream; otherwise it stays
            // unset.
            if ((link.IsNull || link.ToString() == WellpadLinkNone) && facilities.Length > 0)
            {
                link.Parse(facilities[0].ID);
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent;
            // The sub-type arrives as an int and is cast to the enum. Any other value returns null
            // with no sub-type set.
            switch ((WellpadGroupSubComponent)subComponentType)
            {
                case WellpadGroupSubComponent.Wellpad:
                    Wellpad wellpad = new Wellpad(name);
                    // Each sub-component gets an adapter bound to this group and to itself,
                    // through which it reads the group's inputs.
                    wellpad.Adapter = new WellpadAdapter(this, wellpad);
                    subComponent = wellpad;
                    break;
                case WellpadGroupSubComponent.FlowlineBundle:
                    WellpadFlowlineBundle bundle = new WellpadFlowlineBundle(name);
                    bundle.Adapter = new WellpadFlowlineBundleAdapter(this, bundle);
                    subComponent = bundle;
                    break;
                default:
                    return null;
            }

            // The sub-type is stored on the component, so the two kinds can be told apart later.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The wellpads are the user's configuration: no proxies to remove.
        }

        #endregion

        #region IComponentWellpadGroup Members

        /// <summary>
        /// Matches wellpads by comparing their stored facility id as a string. The empty id returns
        /// the wellpads linked to none, and the third-party id returns those delivering outside the
        /// project.
        /// </summary>
        private IEnumerable<Wellpad> ConnectedWellpads(string pf_guid) =>
            Wellpads.Where(w => ((IQTechnicalEngine)w).Properties[Wellpad.PropertyName.Connection_PF_Guid].ToString() == pf_guid);

        /// <summary>The flowlines of the given kind in use between the facility and its wellpads.</summary>
        private IEnumerable<QProperties> Lines(string pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent type) =>
            ConnectedWellpads(pf_guid).Select(w => w.AssociatedFlowlineBundle).Where(b => b != null)
                .Select(b => b.GetFlowline(type)).Where(l => l != null && l.InUse).Select(l => ((IQTechnicalEngine)l).Properties);

        /// <summary>A wellpad value summed over the wellpads connected to the facility.</summary>
        private double Sum(string pf_guid, string name, QUnitID unit) =>
            ConnectedWellpads(pf_guid).Select(w => ((IQTechnicalEngine)w).Properties[name]).Where(q => !q.IsNull).Sum(q => q.ToDouble(unit));

        /// <summary>
        /// Reads the named pressure in bar absolute from every in-use line of the kind that holds a
        /// value, and returns the highest or the lowest. It returns zero when no such line exists.
        /// For example, outlet pressures of 12, 9.5 and 11 bara give 9.5 as the minimum.
        /// </summary>
        private double Pressure(string pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent type, string name, bool maximum)
        {
            double[] values = Lines(pf_guid, type).Select(l => l[name]).Where(q => !q.IsNull).Select(q => q.ToDouble(QUnitID.Pressure_Bars_absolute)).ToArray();
            return values.Length == 0 ? 0d : (maximum ? values.Max() : values.Min());
        }

        /// <summary>
        /// True when at least one wellpad holds the facility's id, even if none of its lines is in
        /// use.
        /// </summary>
        bool IComponentWellpadGroup.WellpadConnectedToProductionFacility(string pf_guid) => ConnectedWellpads(pf_guid).Any();

        /// <summary>
        /// Counts only lines marked in use, on connected wellpads that have a bundle.
        /// </summary>
        int IComponentWellpadGroup.ProductionFlowlines(string pf_guid) => Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline).Count();
        int IComponentWellpadGroup.TestFlowlines(string pf_guid) => Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline).Count();
        int IComponentWellpadGroup.WaterInjectionFlowlines(string pf_guid) => Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline).Count();
        int IComponentWellpadGroup.GasLiftFlowlines(string pf_guid) => Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline).Count();
        int IComponentWellpadGroup.GasInjectionFlowlines(string pf_guid) => Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline).Count();

        /// <summary>Hydrocarbon liquid and water produced by the connected wellpads.</summary>
        double IComponentWellpadGroup.ProductionFlow_Mbbl_per_day(string pf_guid) =>
            (Sum(pf_guid, Wellpad.PropertyName.Flow_HCLiquid, QUnitID.Liquid_volume_flow_Barrels_per_day) + Sum(pf_guid, Wellpad.PropertyName.Flow_Water, QUnitID.Liquid_volume_flow_Barrels_per_day)) / 1000d;

        /// <summary>The liquid produced by the connected wellpads that inject steam.</summary>
        double IComponentWellpadGroup.ProductionFlowForSteamGeneration_m3day(string pf_guid) =>
            ConnectedWellpads(pf_guid).Where(w => w.SteamInjectionActive).Sum(w => ((IQTechnicalEngine)w).Properties[Wellpad.PropertyName.Flow_HCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day));

        /// <summary>
        /// Gas is summed in thousand standard cubic feet per day, skipping null values, and divided
        /// by 1000 to give millions.
        /// </summary>
        double IComponentWellpadGroup.ProductionFlow_MMscf_per_day(string pf_guid) =>
            Sum(pf_guid, Wellpad.PropertyName.Flow_Gas, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) / 1000d;

        /// <summary>
        /// Arrival temperature of the production flowlines weighted by their mass flow (liquid at
        /// its density, water at 1000 kg/m3, gas at its standard density).
        /// </summary>
        void IComponentWellpadGroup.ProductionFlowAverageOutletTemperature_K_And_MassFlowrate_kg_per_second(string pf_guid, out double averageTemp_K, out double massFlowrate_kg_per_second)
        {
            // Gas mass uses the standard density worked out from the adapter's gas molecular
            // weight. Each line's flows are per day, so its kilogram total is divided by 86,400 to
            // give kilograms per second, and the temperature is averaged by that mass. For
            // example, lines of 2 kg/s at 330 K and 3 kg/s at 320 K give 5 kg/s and (660 + 960) /
            // 5 = 324 K.
            double gasDensity_kgPerSm3 = FluidProperties.CalculateGasDensityAtStpKgPerM3(Adapter.GasMolecularWeight);
            double mass = 0d, massTemperature = 0d;
            foreach (QProperties line in Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline))
            {
                double liquid = line[WellpadFlowline.PropertyName.FlowrateHCLiquid].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * line[WellpadFlowline.PropertyName.LiquidDensity].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                double water = line[WellpadFlowline.PropertyName.FlowrateWater].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day) * 1000d;
                // The gas rate in thousand standard cubic metres per day, times 1000, gives
                // standard cubic metres. Times the standard density, that gives kilograms.
                double gas = line[WellpadFlowline.PropertyName.FlowrateGas].ToDouble(QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day) * 1000d * gasDensity_kgPerSm3;
                double lineMass = (liquid + water + gas) / 86400d;
                mass += lineMass;
                massTemperature += lineMass * line[WellpadFlowline.PropertyName.Temperature].ToDouble(QUnitID.Temperature_Kelvin);
            }
            massFlowrate_kg_per_second = mass;
            // With no mass flow, either no lines or all flows zero, the temperature is reported as
            // zero instead of dividing by zero.
            averageTemp_K = mass > 0d ? massTemperature / mass : 0d;
        }

        /// <summary>A test line carries one well at a time: the production of one well per connected wellpad.</summary>
        private double TestFlow(string pf_guid, string name, QUnitID unit) =>
            ConnectedWellpads(pf_guid).Where(w => w.ProductionWellCount > 0 && w.AssociatedFlowlineBundle != null && w.AssociatedFlowlineBundle.HasTestProductionLine)
                .Sum(w => ((IQTechnicalEngine)w).Properties[name].ToDouble(unit) / w.ProductionWellCount);

        /// <summary>
        /// For example, a connected wellpad with a test line, 4 producers, 8,000 bbl/d of liquid
        /// and 2,000 bbl/d of water adds 2,000 + 500 bbl/d, returned as 2.5 thousand barrels per
        /// day. Wellpads without producers or without a test line add nothing.
        /// </summary>
        double IComponentWellpadGroup.TestFlow_Mbbl_per_day(string pf_guid) =>
            (TestFlow(pf_guid, Wellpad.PropertyName.Flow_HCLiquid, QUnitID.Liquid_volume_flow_Barrels_per_day) + TestFlow(pf_guid, Wellpad.PropertyName.Flow_Water, QUnitID.Liquid_volume_flow_Barrels_per_day)) / 1000d;

        double IComponentWellpadGroup.TestFlow_MMscf_per_day(string pf_guid) =>
            TestFlow(pf_guid, Wellpad.PropertyName.Flow_Gas, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) / 1000d;

        /// <summary>
        /// Summed in barrels per day over the connected wellpads, skipping null values, then
        /// divided by 1000 to give thousands.
        /// </summary>
        double IComponentWellpadGroup.WaterInjectionFlow_Mbbl_per_day(string pf_guid) =>
            Sum(pf_guid, Wellpad.PropertyName.Flow_WaterInjection, QUnitID.Liquid_volume_flow_Barrels_per_day) / 1000d;

        /// <summary>
        /// Summed in thousand standard cubic feet per day and divided by 1000 to give millions. The
        /// gas injection total below works the same way.
        /// </summary>
        double IComponentWellpadGroup.GasLiftFlow_MMscf_per_day(string pf_guid) =>
            Sum(pf_guid, Wellpad.PropertyName.Flow_GasLift, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) / 1000d;

        double IComponentWellpadGroup.GasInjectionFlow_MMscf_per_day(string pf_guid) =>
            Sum(pf_guid, Wellpad.PropertyName.Flow_GasInjection, QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day) / 1000d;

        /// <summary>Steam goes in at reservoir pressure, where a connected wellpad injects steam.</summary>
        double IComponentWellpadGroup.SteamInjectionTargetPressure_bara(string pf_guid) =>
            ConnectedWellpads(pf_guid).Any(w => w.SteamInjectionActive) ? Adapter.ReservoirPressure_bara : 0d;

        /// <summary>The power of the connected wellpads supplied from the facility.</summary>
        double IComponentWellpadGroup.PowerGeneratedAtProductionFacility_megawatts(string pf_guid) =>
            ConnectedWellpads(pf_guid).Select(w => ((IQTechnicalEngine)w).Properties)
                .Where(p => p[Wellpad.PropertyName.Power_Source].ToInt() == (int)Wellpad.PowerGenerationLocation.FromProductionFacility && !p[Wellpad.PropertyName.Power_Requirement].IsNull)
                .Sum(p => p[Wellpad.PropertyName.Power_Requirement].ToDouble(QUnitID.Mechanical_power_Megawatts));

        /// <summary>
        /// The longest bundle among the connected wellpads, in kilometres. It is zero when no
        /// bundle has a length.
        /// </summary>
        double IComponentWellpadGroup.MaximumFlowlineDistanceToProductionFacility_km(string pf_guid) =>
            ConnectedWellpads(pf_guid).Select(w => w.AssociatedFlowlineBundle).Where(b => b != null)
                .Select(b => ((IQTechnicalEngine)b).Properties[WellpadFlowlineBundle.PropertyName.Length]).Where(q => !q.IsNull)
                .Select(q => q.ToDouble(QUnitID.Length_Kilometres)).DefaultIfEmpty(0d).Max();

        /// <summary>
        /// Production and test lines report their lowest outlet pressure. The injection and gas
        /// lift lines below report their highest inlet pressure.
        /// </summary>
        double IComponentWellpadGroup.MinimumProductionOutletPressure_bara(string pf_guid) =>
            Pressure(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, WellpadFlowline.PropertyName.PressureOut, false);

        double IComponentWellpadGroup.MinimumTestProductionOutletPressure_bara(string pf_guid) =>
            Pressure(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline, WellpadFlowline.PropertyName.PressureOut, false);

        double IComponentWellpadGroup.MaximumWaterInjectionInletPressure_bara(string pf_guid) =>
            Pressure(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, WellpadFlowline.PropertyName.PressureIn, true);

        double IComponentWellpadGroup.MaximumGasInjectionInletPressure_bara(string pf_guid) =>
            Pressure(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, WellpadFlowline.PropertyName.PressureIn, true);

        /// <summary>
        /// Only lines with both pressures give a loss, taken as inlet minus outlet; for example,
        /// 180 bara in and 172 bara out gives 8. The result is zero when there is no such line, and
        /// it can be negative when every outlet reads higher than its inlet.
        /// </summary>
        double IComponentWellpadGroup.GreatestGasInjectionPressureLoss_bara(string pf_guid) =>
            Lines(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline)
                .Where(l => !l[WellpadFlowline.PropertyName.PressureIn].IsNull && !l[WellpadFlowline.PropertyName.PressureOut].IsNull)
                .Select(l => l[WellpadFlowline.PropertyName.PressureIn].ToDouble(QUnitID.Pressure_Bars_absolute) - l[WellpadFlowline.PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute))
                .DefaultIfEmpty(0d).Max();

        double IComponentWellpadGroup.MaximumGasLiftInletPressure_bara(string pf_guid) =>
            Pressure(pf_guid, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, WellpadFlowline.PropertyName.PressureIn, true);

        /// <summary>
        /// Counts producers over all wellpads, whatever facility each one delivers to.
        /// </summary>
        int IComponentWellpadGroup.NumberOfProducers() => Wellpads.Sum(w => w.ProductionWellCount);

        /// <summary>The longest flowline bundle construction of the group.</summary>
        double IComponentWellpadGroup.DefaultScheduleConstructionDays() =>
            Wellpads.Select(w => w.AssociatedFlowlineBundle).Where(b => b != null)
                .Select(b => ((IQTechnicalEngine)b).Properties[WellpadFlowlineBundle.PropertyName.Crossing_ConstructionDuration]).Where(q => !q.IsNull)
                .Select(q => q.ToDouble(QUnitID.Time_Days)).DefaultIfEmpty(0d).Max();

        #endregion

        #region IOnshoreComponent Members

        /// <summary>
        /// The group reports no man-hours of its own.
        /// </summary>
        double IOnshoreComponent.Prefab_Manhours => 0;

        double IOnshoreComponent.Construction_Manhours => 0;

        /// <summary>
        /// The terrain is stored as the enum's integer value and is cast back here.
        /// </summary>
        TerrainType IOnshoreComponent.Terrain => (TerrainType)_qPropTE[PropertyName.Terrain].ToInt();

        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        #endregion
    }
}
