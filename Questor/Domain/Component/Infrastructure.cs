/*
 * Builds and calculates a fixed set of ten onshore infrastructure sub-components inside a private
 * sub-project. Each technical calculation first makes sure an owner adapter exists, using a
 * default one if none was set. It then copies terrain and elevation from that adapter into the
 * component's own inputs, creates any missing sub-component, chains all of them in a fixed order
 * and calculates the sub-project. Every sub-component gets its own SubComponentAdapter, which
 * reads the infrastructure's inputs, the owner adapter and the head counts and selections of the
 * camps already calculated. The cost side keeps only a total root and computes nothing.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The onshore infrastructure of a field: camps, housing, medical care, power transmission, rail,
    /// roads, offices, welfare and airstrips. Its own inputs (terrain, access, distances to the population) and the project's
    /// facilities (read through <see cref="IInfrastructureAdapter"/>) size the sub-components,
    /// which read this component through their adapters.
    /// </summary>
    public class Infrastructure : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IRecalculable, IOnshoreComponent, IQDecommDefaultCostEngine
    {
        #region Enums and names

        /// <summary>The sub-components of an infrastructure.</summary>
        public enum InfrastructureSubComponent
        {
            /// <summary>
            /// The integer value of each member is stored as SubComponentSubType and passed back
            /// through CreateSubComponent, so reordering the members changes those stored numbers.
            /// The declared order here is not the calculation order.
            /// </summary>
            AdministrationOffices,
            AirStrip,
            ConstructionCamp,
            Housing,
            Medical,
            OperationsCamp,
            PowerTransmission,
            Rail,
            Road,
            Welfare
        }

        /// <summary>The infrastructure's own inputs.</summary>
        public static class PropertyName
        {
            /// <summary/>
            [QValueDefinition(Name = Terrain, HR = "Terrain", TypeRef = typeof(TerrainType))]
            public const string Terrain = "Terrain";

            /// <summary/>
            [QValueDefinition(Name = Elevation, HR = "Elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string Elevation = "Elevation";

            /// <summary/>
            [QValueDefinition(Name = ExistingProductionArea, HR = "Existing production area", TypeID = QValueType.Boolean)]
            public const string ExistingProductionArea = "ExistingProductionArea";

            /// <summary/>
            [QValueDefinition(Name = PFAccessGood, HR = "Good access to production facility", TypeID = QValueType.Boolean)]
            public const string PFAccessGood = "PFAccessGood";

            /// <summary/>
            [QValueDefinition(Name = TFAccessGood, HR = "Good access to terminal facility", TypeID = QValueType.Boolean)]
            public const string TFAccessGood = "TFAccessGood";

            /// <summary/>
            [QValueDefinition(Name = DistancePopulationPF, HR = "Production facility to population", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string DistancePopulationPF = "DistancePopulationPF";

            /// <summary/>
            [QValueDefinition(Name = DistancePopulationTF, HR = "Terminal facility to population", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string DistancePopulationTF = "DistancePopulationTF";
        }

        /// <summary>The sub-components that have a class, in calculation order: each reads those before it.</summary>
        private static readonly Dictionary<InfrastructureSubComponent, Type> _SubComponentTypes = new Dictionary<InfrastructureSubComponent, Type>
        {
            { InfrastructureSubComponent.ConstructionCamp, typeof(InfrastructureConstructionCamp) },
            { InfrastructureSubComponent.OperationsCamp, typeof(InfrastructureOperationsCamp) },
            { InfrastructureSubComponent.Housing, typeof(InfrastructureHousing) },
            { InfrastructureSubComponent.Medical, typeof(InfrastructureMedical) },
            { InfrastructureSubComponent.PowerTransmission, typeof(InfrastructurePowerTransmission) },
            { InfrastructureSubComponent.Rail, typeof(InfrastructureRail) },
            { InfrastructureSubComponent.Road, typeof(InfrastructureRoad) },
            { InfrastructureSubComponent.AdministrationOffices, typeof(InfrastructureAdmin) },
            { InfrastructureSubComponent.Welfare, typeof(InfrastructureWelfare) },
            { InfrastructureSubComponent.AirStrip, typeof(InfrastructureAirstrip) }
        };

        /// <summary>
        /// These are the display names given to sub-components created by CreateConfiguration.
        /// Every key of _SubComponentTypes needs an entry here, or the lookup there throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<InfrastructureSubComponent, string> _SubComponentNames = new Dictionary<InfrastructureSubComponent, string>
        {
            { InfrastructureSubComponent.ConstructionCamp, "Construction camp" },
            { InfrastructureSubComponent.OperationsCamp, "Operations camp" },
            { InfrastructureSubComponent.Housing, "Permanent housing" },
            { InfrastructureSubComponent.Medical, "Medical" },
            { InfrastructureSubComponent.PowerTransmission, "Power transmission" },
            { InfrastructureSubComponent.Rail, "Rail" },
            { InfrastructureSubComponent.Road, "Road" },
            { InfrastructureSubComponent.AdministrationOffices, "Administration offices" },
            { InfrastructureSubComponent.Welfare, "Welfare" },
            { InfrastructureSubComponent.AirStrip, "Airstrip" }
        };

        #endregion

        /// <summary>
        /// Null until set through Adapter. EnsureAdapterReady fills it with a
        /// DefaultInfrastructureAdapter on first use, and SubComponentAdapter.Owner goes through
        /// the same call.
        /// </summary>
        private IInfrastructureAdapter _Adapter;

        #region Constructors

        /// <summary>Creates an infrastructure with a new ID.</summary>
        public Infrastructure(string DisplayName)
            : base(DisplayName)
        {
            // Init reads ID when naming the sub-project, so it runs only after the base
            // constructor.
            Init(DisplayName);
        }

        /// <summary>Creates an infrastructure with a stored ID.</summary>
        public Infrastructure(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init(DisplayName);
        }

        private void Init(string DisplayName)
        {
            // ResetQValues, next, indexes _qPropTE by every name declared in PropertyName, so this
            // call comes first.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
            // The sub-project holds the sub-components. Its name joins the display name, the ID
            // and a fixed suffix: for example "Infra" with ID "7" gives "Infra7SubProject".
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            // The handler is empty, so the sub-project finishing its calculation changes nothing
            // on this component.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
            // The cost sheet shows the total; no cost lines of the sub-components came with the sources.
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
        }

        private void ResetQValues()
        {
            // The defaults are grassland, 0 m elevation, no existing production area, good access
            // to both facilities and 0 km to the population. With good access, the road adapter
            // gives 0 km to each facility whatever the distances are.
            _qPropTE[PropertyName.Terrain].Parse((int)TerrainType.Grassland);
            _qPropTE[PropertyName.Elevation].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.ExistingProductionArea].Parse(false);
            _qPropTE[PropertyName.PFAccessGood].Parse(true);
            _qPropTE[PropertyName.TFAccessGood].Parse(true);
            _qPropTE[PropertyName.DistancePopulationPF].Parse(0d, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.DistancePopulationTF].Parse(0d, QUnitID.Length_Kilometres);
        }

        #endregion

        #region Properties

        /// <summary>The project's facilities; a null adapter is replaced by the default one at the next calculation.</summary>
        public IInfrastructureAdapter Adapter
        {
            get { return _Adapter; }
            set { _Adapter = value; }
        }

        /// <summary>Decommissioning values, set by the factory.</summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <inheritdoc />
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>
        /// Stored as an int in the Terrain input and cast back. CalculateComponentTechnical
        /// overwrites it from the owner adapter on each calculation.
        /// </summary>
        public TerrainType Terrain => (TerrainType)_qPropTE[PropertyName.Terrain].ToInt();

        /// <summary>
        /// Each of these accessors returns null until CreateConfiguration has added that
        /// sub-component to the sub-project.
        /// </summary>
        public QFieldDevSubComponent Road => GetSubComponent(InfrastructureSubComponent.Road);

        public QFieldDevSubComponent Rail => GetSubComponent(InfrastructureSubComponent.Rail);

        public QFieldDevSubComponent ConstructionCamp => GetSubComponent(InfrastructureSubComponent.ConstructionCamp);

        public QFieldDevSubComponent OperationsCamp => GetSubComponent(InfrastructureSubComponent.OperationsCamp);

        public QFieldDevSubComponent Admin => GetSubComponent(InfrastructureSubComponent.AdministrationOffices);

        public QFieldDevSubComponent Housing => GetSubComponent(InfrastructureSubComponent.Housing);

        public QFieldDevSubComponent Medical => GetSubComponent(InfrastructureSubComponent.Medical);

        public QFieldDevSubComponent Welfare => GetSubComponent(InfrastructureSubComponent.Welfare);

        public QFieldDevSubComponent PowerTransmission => GetSubComponent(InfrastructureSubComponent.PowerTransmission);

        public QFieldDevSubComponent Airstrip => GetSubComponent(InfrastructureSubComponent.AirStrip);

        /// <summary>The sub-component of the given kind, or null where the infrastructure has none.</summary>
        public QFieldDevSubComponent GetSubComponent(InfrastructureSubComponent subComponent)
        {
            Type type;
            // Every enum member has a type in the map, so null comes only from FindComponentByType
            // finding no component of that type, or finding one that is not a
            // QFieldDevSubComponent.
            return _SubComponentTypes.TryGetValue(subComponent, out type) ? subProject.FindComponentByType(type) as QFieldDevSubComponent : null;
        }

        /// <summary>
        /// No steel structure of the infrastructure's sub-components is sized (camps, housing, lines
        /// and rail are costed by length and head count), so nothing is scrapped.
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            return 0.0;
        }

        /// <summary>A value of a sub-component's technical engine; null where the sub-component is missing.</summary>
        private QValue SubValue(InfrastructureSubComponent subComponent, string name)
        {
            // Null when the sub-component is missing or is not an IQTechnicalEngine. SubCount and
            // SubSelected turn that null into 0 or false.
            IQTechnicalEngine engine = GetSubComponent(subComponent) as IQTechnicalEngine;
            return engine == null ? null : engine.Properties[name];
        }

        private int SubCount(InfrastructureSubComponent subComponent, string name)
        {
            QValue value = SubValue(subComponent, name);
            // A missing sub-component or a null value gives 0. For example, before the
            // construction camp exists, MenPF reads 0.
            return value == null || value.IsNull ? 0 : value.ToInt();
        }

        private bool SubSelected(InfrastructureSubComponent subComponent, string name)
        {
            QValue value = SubValue(subComponent, name);
            // Only a present, non-null, true value counts as selected; everything else gives
            // false.
            return value != null && !value.IsNull && value.ToBoolean();
        }

        #endregion

        #region Calculation

        private void EnsureAdapterReady()
        {
            // This is called before every read of _Adapter, both here and in
            // SubComponentAdapter.Owner. A component whose Adapter was never set therefore still
            // calculates, against a DefaultInfrastructureAdapter.
            if (_Adapter == null)
            {
                _Adapter = new DefaultInfrastructureAdapter();
            }
        }

        private void CalculateComponentTechnical()
        {
            EnsureAdapterReady();

            // A project that holds no terrain gives 0, which is no terrain: grassland then, as the adapters fall back to.
            TerrainType terrain = _Adapter.Terrain;
            _qPropTE[PropertyName.Terrain].Parse((int)(terrain == 0 ? TerrainType.Grassland : terrain));
            // Elevation is converted to metres whatever unit the owner uses. Both terrain and
            // elevation are overwritten on every calculation, so values entered on this component
            // are replaced before the sub-components read them.
            _qPropTE[PropertyName.Elevation].Parse(_Adapter.Elevation.ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);

            ((IContainerComponent)this).CreateConfiguration();
            // Configuration runs first, so the sub-components are all present and the links
            // CalculateAll sees are the ones just rebuilt in chain order.
            subProject.CalculateAll();
        }

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// There is nothing to cost at this level; RootCostValue stays the bare total root from
        /// Init.
        /// </summary>
        void IQCostEngine.Calculate()
        {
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
        /// Uses whatever DecommAdapter the factory set; nothing in this class assigns it.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate() => CalculateDefaultDecommissioning(DecommAdapter);

        QCostValue IQDecommDefaultCostEngine.RootCostValue { get => DefaultDecommCosts; set => DefaultDecommCosts = value; }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// The inputs are plain values: the sub-components pick them up at the next calculation.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Each input returns an empty list, so no other value is updated straight away. Any
            // other name, including one belonging to a sub-component, throws
            // ArgumentOutOfRangeException.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Terrain:
                case PropertyName.Elevation:
                case PropertyName.ExistingProductionArea:
                case PropertyName.PFAccessGood:
                case PropertyName.TFAccessGood:
                case PropertyName.DistancePopulationPF:
                case PropertyName.DistancePopulationTF:
                    return new QValueList();

                default:
                    throw new ArgumentOutOfRangeException("ValueToRecalculate", ValueToRecalculate.Name, "Unknown value for recalculation.");
            }
        }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// Left empty: sub-component results are read on demand through SubComponentAdapter rather
        /// than copied back here.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Creates the sub-components that do not exist yet and links them in calculation order.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            QFieldDevSubComponent previous = null;
            // Links are broken first so that repeated calls rebuild a single chain instead of
            // adding duplicate links. The sub-components themselves are kept.
            subProject.BreakLinks();

            foreach (InfrastructureSubComponent type in _SubComponentTypes.Keys)
            {
                // An existing sub-component is reused with its values; only missing ones are
                // created and added to the sub-project.
                QFieldDevSubComponent current = GetSubComponent(type);
                if (current == null)
                {
                    current = ((IContainerComponent)this).CreateSubComponent((int)type, _SubComponentNames[type]);
                    (subProject as QProject).AddComponent(current);
                }

                // Each sub-component is linked to the one before it, for example construction camp
                // to operations camp, giving nine links for ten sub-components.
                if (previous != null)
                {
                    (subProject as QProject).CreateLink(previous, current);
                }
                previous = current;
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent;
            // The int is the enum value, as CreateConfiguration passes it. An int that names no
            // member returns null and sets no sub-type.
            switch ((InfrastructureSubComponent)subComponentType)
            {
                case InfrastructureSubComponent.ConstructionCamp:
                    // Each sub-component gets its own adapter instance, so the QValues an adapter
                    // keeps in _Values are never shared between sub-components.
                    subComponent = new InfrastructureConstructionCamp(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.OperationsCamp:
                    subComponent = new InfrastructureOperationsCamp(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.Housing:
                    subComponent = new InfrastructureHousing(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.Medical:
                    subComponent = new InfrastructureMedical(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.PowerTransmission:
                    subComponent = new InfrastructurePowerTransmission(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.Rail:
                    subComponent = new InfrastructureRail(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.Road:
                    subComponent = new InfrastructureRoad(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.AdministrationOffices:
                    subComponent = new InfrastructureAdmin(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.Welfare:
                    subComponent = new InfrastructureWelfare(name, new SubComponentAdapter(this));
                    break;
                case InfrastructureSubComponent.AirStrip:
                    subComponent = new InfrastructureAirstrip(name, new SubComponentAdapter(this));
                    break;
                default:
                    return null;
            }

            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The infrastructure always shows its whole configuration: no proxies to remove.
        }

        #endregion

        #region IOnshoreComponent Members

        double IOnshoreComponent.Prefab_Manhours => 0;

        double IOnshoreComponent.Construction_Manhours => 0;

        TerrainType IOnshoreComponent.Terrain => Terrain;

        /// <summary>
        /// Read back in metres from the input that each calculation copies from the owner.
        /// </summary>
        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        #endregion

        #region Sub-component adapter

        /// <summary>
        /// What the sub-components read from their infrastructure: its inputs, the project's
        /// facilities and the head counts of the camps calculated before them.
        /// </summary>
        private class SubComponentAdapter : IInfrastructureConstructionCampAdapter, IInfrastructureOperationsCampAdapter,
            IInfrastructureHousingAdapter, IInfrastructureMedicalAdapter, IInfrastructurePowerTransmissionAdapter, IInfrastructureRailAdapter,
            IInfrastructureRoadAdapter, IInfrastructureAdminAdapter, IInfrastructureWelfareAdapter, IInfrastructureAirstripAdapter
        {
            private readonly Infrastructure _Infrastructure;
            /// <summary>
            /// Holds the derived values this adapter hands out, one per name. Value reuses the
            /// stored property of a name and parses the new number into it on every read.
            /// </summary>
            private readonly QProperties _Values = new QProperties();

            public SubComponentAdapter(Infrastructure infrastructure)
            {
                _Infrastructure = infrastructure;
            }

            private IInfrastructureAdapter Owner
            {
                get
                {
                    // Ensures an owner adapter exists before reading, so a sub-component
                    // calculated outside CalculateComponentTechnical still gets a
                    // DefaultInfrastructureAdapter instead of null.
                    _Infrastructure.EnsureAdapterReady();
                    return _Infrastructure._Adapter;
                }
            }

            /// <summary>
            /// Reads the infrastructure's own inputs directly, not through the owner adapter.
            /// </summary>
            private QValue Own(string name) => _Infrastructure._qPropTE[name];

            /// <summary>A value held by this adapter, in the given unit.</summary>
            private QValue Value(string name, QUnitCategoryID category, double value, QUnitID unit)
            {
                QValue q = _Values.ItemExists(name) ? _Values[name] : _Values.CreateProperty(name, QValueType.Real, category);
                q.Parse(value, unit);
                return q;
            }

            /// <summary>
            /// A null or empty value counts as 0 km, so a missing distance makes each product below
            /// 0.
            /// </summary>
            private double Km(QValue value) => value == null || value.IsNull ? 0 : value.ToDouble(QUnitID.Length_Kilometres);

            // Construction camp
            public QValue ExistingProductionArea => Own(PropertyName.ExistingProductionArea);
            public QValue PopulationToPFDistance => Own(PropertyName.DistancePopulationPF);
            public QValue PopulationToTFDistance => Own(PropertyName.DistancePopulationTF);
            /// <summary>
            /// The production-to-terminal distance. Further down it also serves as the length of
            /// the terminal power line and of each regas spur.
            /// </summary>
            public QValue DistancePFToTF => Owner.DistancePFToTF;
            public QValue WellManhours => Owner.WellManhours;
            public QValue PFManhours => Owner.ProductionFacilityManhours;
            public QValue TFManhours => Owner.TerminalFacilityManhours;
            public QValue RTFManhours => Owner.RegasificationFacilityManhours;

            // Operations camp: the crews the construction camp counts at each facility
            public bool ConstructionCampPresent =>
                _Infrastructure.SubSelected(InfrastructureSubComponent.ConstructionCamp, InfrastructureConstructionCamp.PropertyName.ConstructionCampSelected);
            /// <summary>
            /// Head counts from the construction camp, which comes earlier in the chain. Each count
            /// is 0 while that camp is missing or its value is null.
            /// </summary>
            public int MenPF => _Infrastructure.SubCount(InfrastructureSubComponent.ConstructionCamp, InfrastructureConstructionCamp.PropertyName.MenPF);
            public int MenTF => _Infrastructure.SubCount(InfrastructureSubComponent.ConstructionCamp, InfrastructureConstructionCamp.PropertyName.MenTF);
            public int MenRTF => _Infrastructure.SubCount(InfrastructureSubComponent.ConstructionCamp, InfrastructureConstructionCamp.PropertyName.MenRTF);

            // Housing and medical care
            public QValue ConstructionCampPersonnel =>
                Value("ConstructionCampPersonnel", QUnitCategoryID.Dimensionless,
                    _Infrastructure.SubCount(InfrastructureSubComponent.ConstructionCamp, InfrastructureConstructionCamp.PropertyName.MenTotal), QUnitID.Dimensionless_Dimensionless);
            /// <summary>
            /// The total head counts of both camps, handed over as dimensionless QValues. For
            /// example, 120 men in the construction camp give a value of 120.
            /// </summary>
            public QValue OperationsCampPersonnel =>
                Value("OperationsCampPersonnel", QUnitCategoryID.Dimensionless,
                    _Infrastructure.SubCount(InfrastructureSubComponent.OperationsCamp, InfrastructureOperationsCamp.PropertyName.MenTotal), QUnitID.Dimensionless_Dimensionless);
            /// <summary>Medical care is provided where the staff live in an operations camp.</summary>
            public bool MedicalRequired =>
                _Infrastructure.SubSelected(InfrastructureSubComponent.OperationsCamp, InfrastructureOperationsCamp.PropertyName.OperationsCampSelected);

            // Power transmission: grid power to the production facility, a line on to the terminal
            // and one to each regas facility that only distributes power.
            public bool PowerRequired => Owner.PowerFromGridRequired.ToBoolean();
            /// <summary>
            /// PowerRequired, above, turns the owner's grid power QValue into a bool. LinesPF
            /// passes the owner's value through unchanged.
            /// </summary>
            public QValue LinesPF => Owner.LinesPF;
            /// <summary>
            /// The terminal line is as long as the production-to-terminal distance.
            /// </summary>
            public QValue LinesTF => Owner.DistancePFToTF;
            /// <summary>
            /// Example: 2 distribution-only regas facilities and 15 km from production to terminal
            /// give 30 km of line. With no such facilities the length is 0.
            /// </summary>
            public QValue PowerLinesRTF =>
                Value("PowerLinesRTF", QUnitCategoryID.LengthMedium,
                    Owner.DistributionOnlyRegasificationFacilities * Km(Owner.DistancePFToTF), QUnitID.Length_Kilometres);

            // Rail: a spur from the terminal route to each regas facility
            public bool RailExportRequired => Owner.RailExportRequired;
            /// <summary>
            /// Same rule as the regas power lines, but counting every regas facility: 3 facilities
            /// at 10 km give 30 km of spur.
            /// </summary>
            public QValue RailDistanceToRTF =>
                Value("RailDistanceToRTF", QUnitCategoryID.LengthMedium,
                    Owner.NumberOfRegasificationFacilities * Km(Owner.DistancePFToTF), QUnitID.Length_Kilometres);
            /// <summary>
            /// The infrastructure's terrain as last copied from the owner, not read afresh from the
            /// owner.
            /// </summary>
            public TerrainType InfrastructureTerrain => _Infrastructure.Terrain;

            // Road: a road from the population to each facility without good access, the roads
            // between the facilities and to the well groups, and a spur to each regas facility.
            public QValue DistanceToPF =>
                Value("RoadDistanceToPF", QUnitCategoryID.LengthMedium,
                    PFAccessGood ? 0 : Km(Own(PropertyName.DistancePopulationPF)), QUnitID.Length_Kilometres);
            /// <summary>
            /// The road to a facility is 0 km when its access is good, else the distance to the
            /// population. For example, 25 km with PFAccessGood false gives 25 km, and with it true
            /// gives 0 km.
            /// </summary>
            public QValue DistanceToTF =>
                Value("RoadDistanceToTF", QUnitCategoryID.LengthMedium,
                    TFAccessGood ? 0 : Km(Own(PropertyName.DistancePopulationTF)), QUnitID.Length_Kilometres);
            /// <summary>
            /// Passed through from the owner with no unit change.
            /// </summary>
            public QValue DistanceToWellGroups => Owner.DistancePFToWG;
            /// <summary>
            /// Counts all regas facilities times the production-to-terminal distance, as the rail
            /// spur does: 2 facilities at 8 km give 16 km.
            /// </summary>
            public QValue RoadDistanceToRTF =>
                Value("RoadDistanceToRTF", QUnitCategoryID.LengthMedium,
                    Owner.NumberOfRegasificationFacilities * Km(Owner.DistancePFToTF), QUnitID.Length_Kilometres);

            // Welfare: schools and community buildings where the staff live in an operations camp
            public bool WelfareRequired => MedicalRequired;

            // Airstrip: the facilities without good access
            public bool PFAccessGood => Own(PropertyName.PFAccessGood).ToBoolean();
            /// <summary>
            /// These two inputs feed both the road lengths above and the airstrip, so changing
            /// either affects both sub-components. WelfareRequired, above, simply repeats
            /// MedicalRequired, so welfare and medical care are selected together.
            /// </summary>
            public bool TFAccessGood => Own(PropertyName.TFAccessGood).ToBoolean();
        }

        #endregion
    }
}
