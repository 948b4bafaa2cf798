/*
 * Works out the manifolding package of a field development: it builds one sub-component per
 * ManifoldingSubType inside a private sub-project, runs that sub-project's calculation, and stores
 * the well bay count, the summed manifold and accessory weights and the summed area as its own
 * properties. Most other members read a manifold's value through ManifoldProperty, which finds the
 * sub-component by its display name and creates it first if it is missing. Values named in older
 * saved files are handed out by ProvideMissingQValue and queued, then written into the
 * sub-components on the next Calculate. The nested EquipmentList turns the selected items into an
 * equipment list. Static helpers at the end count upstream subsea wells and size subsea manifold
 * piping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Manifolding Engine
    /// Calculates weight and area for all types of manifolds and its accessories
    /// </summary>
    public class Manifolding : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IManifolding,
        IVersionCompatibilityMissingQValue
    {
        /// <summary>
        /// Property definitions shared by every Manifolding instance, loaded once by the static
        /// constructor.
        /// </summary>
        private static readonly QProperties _PropertyListForType;
        static Manifolding()
        {
            // The definitions come from an embedded XML resource, and the PropertyName type is
            // passed with it. The keys used on _qPropTE further down ("WellBayCount",
            // "ManifoldsWeight", "AccessoriesWeight", "Area") have to exist in that resource, or
            // those lookups fail at calculation time.
            _PropertyListForType = GetPropertiesFromResource(
                "RalnoTo.Questor.QuestorShared.SubComponents.Manifolding.QProperties.xml",
                    typeof(PropertyName));
        }

        //=====================================================================

        private IManifoldingAdapter _Adapter;

        /// <summary>
        /// Queue of values handed out by ProvideMissingQValue while an older file is read. It stays
        /// null until the first value is recorded. Calculate drains it and sets it back to null, so
        /// each batch is transferred into the sub-components only once.
        /// </summary>
        private List<ExternalProperties> _VersionCompatibilityManifolding;

        /// <summary> Initialize QProperties instance for this type of QFieldDevComponent </summary>
        private void InitPropertiesInstance()
        {
            // The unit categories are refreshed on the shared static list. The second argument is
            // passed as null.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        //=====================================================================

        /// <summary> Constructor </summary>
        /// <param name="Name">The name of the QFieldDevComponent component.</param>
        public Manifolding(string Name, IManifoldingAdapter manifoldsAdapter)
            : base(Name)
        {
            // _Adapter is stored before CreateConfiguration runs because CreateSubComponent hands
            // _Adapter to most of the sub-component adapters it builds.
            _Adapter = manifoldsAdapter;
            InitPropertiesInstance();
            // Building the configuration in the constructor means that every subtype already
            // exists as a sub-component once construction ends.
            CreateConfiguration();
        }

        /// <summary>
        /// The engine's property set is the inherited _qPropTE, so the totals written in Calculate
        /// are what callers see through this interface.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { get { return _qPropTE; } set { _qPropTE = value; } }

        /// <summary>
        /// Generate Manifolding layout base in relative information 
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // A missing adapter is replaced by the default one here, before any step below reads
            // Offshore or MaxSlotsPerWellBayCount through it.
            if (_Adapter == null)
                _Adapter = new DefaultManifoldingAdapter();

            // Old-file values are pushed into the sub-components before anything is calculated, so
            // the calculation starts from the restored inputs. Setting the field to null
            // afterwards stops the same values from being applied again on a later Calculate.
            if (_VersionCompatibilityManifolding != null)
            {
                TransferOldVersionQValues();
                _VersionCompatibilityManifolding = null;
            }

            // The well bay count only reads inlet counts from the sub-components, so it runs
            // before the sub-project is calculated.
            CalculateWellBayCount();

            // The HIPPS sub-component is added here if it is absent, so that it takes part in the
            // sub-project calculation that follows.
            AddManifoldHipps();

            // The three totals below sum values from the sub-components, so they run after
            // CalculateAll and read the values that call leaves.
            subProject.CalculateAll();

            CalculateTotalManifoldsWeight();

            CalculateTotalAccessoriesWeight();

            CalculateArea();
        }

        /// <summary>
        /// Sets WellBayCount to 1 or 2. Only an offshore adapter can give 2. The count is 2 when
        /// production, water injection and gas injection inlets plus the well kill inlets exceed
        /// the adapter's slots per well bay.
        /// </summary>
        private void CalculateWellBayCount()
        {
            if (_Adapter.Offshore)
            {
                var NProd = ManifoldProperty(ManifoldingSubType.Production, "NumberOfInlets").ToInt();
                var NWI = ManifoldProperty(ManifoldingSubType.WaterInjection, "NumberOfInlets").ToInt();
                var NGI = ManifoldProperty(ManifoldingSubType.GasInjection, "NumberOfInlets").ToInt();
                // Well kill inlets depend only on the production inlets: fewer than 5 gives 0, 5
                // to 10 gives 1, and 11 or more gives 2. For example, 6 production, 3 water and 2
                // gas injection inlets give 6+3+2+1 = 12 inputs.
                var WK = (NProd >= 5 && NProd < 11) ? 1 : (NProd >= 11) ? 2 : 0;
                var NTotalInpus = NProd + NWI + NGI + WK;
                var nWellBays = 1;
                // A single comparison adds at most one bay. With 12 inputs and 10 slots per bay
                // the count becomes 2. It also stays 2 for 40 inputs.
                if (NTotalInpus > _Adapter.MaxSlotsPerWellBayCount)
                    nWellBays++;

                _qPropTE["WellBayCount"].Parse(nWellBays);
            }
            else
            {
                // A site that is not offshore always gets one well bay, and no inlet count is
                // read.
                _qPropTE["WellBayCount"].Parse(1);
            }
        }

        /// <summary>
        /// Calculate Total Manifolds Weight
        /// </summary>
        private void CalculateTotalManifoldsWeight()
        {
            // Only sub-components that implement IManifold are summed, and each one's WeightTe is
            // taken as tonnes. With none present the sum is 0.
            double totManifoldsWeight = SubProject.SubComponents.OfType<IManifold>().Sum(m => m.WeightTe);
            _qPropTE[PropertyName.ManifoldsWeight].Parse(totManifoldsWeight, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Calculate Total Accessories Weight
        /// </summary>
        private void CalculateTotalAccessoriesWeight()
        {
            // The accessories are the sub-components that implement IManifoldingAccessory. A
            // sub-component that implements both this and IManifold is counted in both totals.
            double totAccessoriesWeightTe = SubProject.SubComponents.OfType<IManifoldingAccessory>().Sum(a => a.WeightTe);
            _qPropTE[PropertyName.AccessoriesWeight].Parse(totAccessoriesWeightTe, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Calculate Area
        /// </summary>
        private void CalculateArea()
        {
            // The area is summed over every sub-component that implements IManifoldingEquipment,
            // and each AreaM2 is read as square metres.
            double totAreaM2 = SubProject.SubComponents.OfType<IManifoldingEquipment>().Sum(me => me.AreaM2);
            _qPropTE[PropertyName.Area].Parse(totAreaM2, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Create the configuration for the manifolds
        /// </summary>
        public void CreateConfiguration()
        {
            // The sub-project is created only when absent. Its name joins this component's Name
            // and ID so that each instance gets its own sub-project name.
            if (subProject == null)
                subProject = new QFieldDevSubProject(Name + ID + "SubProject");

            // Enum.GetValues on the enum's own type yields all ten ManifoldingSubType values in
            // declaration order. One sub-component is added for each, without first checking
            // whether one of that name already exists.
            var subTypes = Enum.GetValues(ManifoldingSubType.Production.GetType());
            for (int i = 0; i < subTypes.Length; i++)
            {
                var componentType = (ManifoldingSubType)subTypes.GetValue(i);
                AddSubComponent(componentType);
            }
        }

        /// <summary>
        /// Create a subcomponent
        /// </summary>
        /// <remarks>Needed for RestoreProxiesAnsSubComponents</remarks>
        /// <param name="subComponentType">Type of component</param>
        /// <param name="name">Component name</param>
        /// <returns>new QfieldDevSubComponent</returns>
        public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
        {
            // Factory that maps an integer subtype to the matching sub-component with its adapter.
            // Every subtype except Pigging takes its name from GetSubComponentName, so the name
            // argument only reaches Pigging and the exception message. An integer outside the enum
            // reaches the default branch and throws.
            QFieldDevSubComponent subCiComponent = null;

            ManifoldingSubType subType = (ManifoldingSubType)subComponentType;

            switch( subType )
            {
                case ManifoldingSubType.Production:
                    subCiComponent = new ProductionManifold(GetSubComponentName(subType), new ProductionManifoldAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.Test:
                    subCiComponent = new TestManifold(GetSubComponentName(subType), new TestManifoldAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.WaterInjection:
                    subCiComponent = new WaterInjectionManifold(GetSubComponentName(subType),
                        new WaterInjectionManifoldAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.GasInjection:
                    subCiComponent = new GasInjectionManifold(GetSubComponentName(subType),
                        new GasInjectionManifoldAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.GasLift:
                    subCiComponent = new GasLiftManifold(GetSubComponentName(subType), new GasLiftManifoldAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.WellKill:
                    subCiComponent = new WellKill(GetSubComponentName(subType), new WellKillAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.ControlPackage:
                    subCiComponent = new ControlPackage(GetSubComponentName(subType), new ControlPackageAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.Hydraulic:
                    subCiComponent = new HydraulicPower(GetSubComponentName(subType), new HydraulicPowerAdapter(_Adapter, this));
                    break;
                case ManifoldingSubType.Hipps:
                    // HIPPS and pigging get adapters built from this component alone. The other
                    // subtypes' adapters also receive _Adapter.
                    subCiComponent = new Hipps(GetSubComponentName(subType), new HippsAdapter(this));
                    break;
                case ManifoldingSubType.Pigging:
                    var pManifoldingPiggingAdapter = new ManifoldingPiggingAdapter(this);
                    subCiComponent = new Pigging(name, pManifoldingPiggingAdapter);
                    break;
                default:
                    throw new ArgumentOutOfRangeException( "subComponentType", subType,
                                                           "Invalid subComponentType " + name
                                                           + "requested in AddSubComponent.");
            }

            // The integer subtype is stored on the component, and this integer is what gets passed
            // back into CreateSubComponent. That ties stored data to the numeric order of
            // ManifoldingSubType.
            subCiComponent.SubComponentSubType = (int)subType;

            return subCiComponent;
        }

        /// <summary>
        /// Part of the container contract. Manifolding keeps its sub-components directly in the
        /// sub-project and holds no proxies.
        /// </summary>
        public void RemoveInvalidSubComponentProxies()
        {
            // NOOP - there are no proxies
        }

        /// <summary>
        /// The container's notification after the sub-project is calculated does nothing here.
        /// Calculate reads the sub-project totals itself once CalculateAll returns.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Add new subcomponent
        /// </summary>
        /// <param name="subComponentType">component type</param>
        private QFieldDevSubComponent AddSubComponent(ManifoldingSubType subComponentType)
        {
            // The component is named by GetSubComponentName, and that name is the key
            // GetSubComponent and AddManifoldHipps later search for.
            QFieldDevSubComponent subCiComponent = CreateSubComponent((int)subComponentType, GetSubComponentName(subComponentType));

            // The caller must have made subProject non-null already: CreateConfiguration and
            // GetSubComponent do that before calling here.
            subProject.AddComponent( subCiComponent );

            return subCiComponent;
        }

        /// <summary>
        /// Return the sub component name
        /// </summary>
        /// <param name="subComponentType">The sub component type</param>
        /// <returns>The sub component name</returns>
        /// <exception cref="ArgumentOutOfRangeException">If the sub component type is not valid.</exception>
        private string GetSubComponentName(ManifoldingSubType subComponentType)
        {

            // These display names are the lookup keys for the sub-components. Renaming one means a
            // component saved under the old name is no longer found, and a new one is added.
            switch (subComponentType)
            {
                case ManifoldingSubType.Production:
                    return "Production";
                case ManifoldingSubType.Test:
                    return "Test";
                case ManifoldingSubType.GasInjection:
                    return "Gas injection";
                case ManifoldingSubType.WaterInjection:
                    return "Water injection";
                case ManifoldingSubType.GasLift:
                    return "Gas lift";
                case ManifoldingSubType.ControlPackage:
                    return "Control";
                case ManifoldingSubType.Hydraulic:
                    return "Hydraulic";
                case ManifoldingSubType.WellKill:
                    return "Well kill";
                case ManifoldingSubType.Hipps:
                    return "HIPPS";
                case ManifoldingSubType.Pigging:
                    return "Pigging";
                default:
                    throw new ArgumentOutOfRangeException("subComponentType", subComponentType, "Invalid subComponentType requested in GetSubComponentName.");
            }
        }

        /// <summary>
        /// Add new HIPPS
        /// </summary>
        void AddManifoldHipps()
        {
            // The search is by the HIPPS display name. When it finds a component, nothing is
            // added.
            var Hips = SubProject.FindSubComponentByName(GetSubComponentName(ManifoldingSubType.Hipps));
            if (Hips != null)
                return;
            AddSubComponent(ManifoldingSubType.Hipps);
        }

        public QFieldDevSubComponent GetSubComponent(ManifoldingSubType componentSubType)
        {
            // Any lookup can trigger the whole configuration build when no sub-project exists yet.
            if (subProject == null)
            {
                CreateConfiguration();
            }
            // The lookup is by display name. A component with that name but of another type would
            // make this cast throw.
            QFieldDevSubComponent subComponent = (QFieldDevSubComponent)subProject.FindComponentByName(GetSubComponentName(componentSubType));
            if (subComponent == null)
            {
                // A subtype not found is created and added on demand. Any lookup, even from a
                // read-only getter, can therefore grow the sub-project by one component.
                subComponent = AddSubComponent(componentSubType);
            }
            return subComponent;
        }

        public QValue ManifoldProperty(ManifoldingSubType subType, string PropertyName)
        {
            // Each call resolves the sub-component afresh through GetSubComponent and reads its
            // engine property set.
            QProperties prop = ((IQTechnicalEngine)GetSubComponent(subType)).Properties;

            QValue retVal;

            // A name that does not exist raises InvalidOperationException rather than returning
            // null, so callers can use the result without a null check.
            if (prop.ItemExists(PropertyName))
            {
                // The caller gets the QValue returned by Clone for the stored property, not the
                // stored property object itself.
                retVal = (QValue)prop[PropertyName].Clone();
            }
            else
            {
                throw new InvalidOperationException("Unknown property requested: " + PropertyName + " in a " + GetSubComponentName(subType) + " type manifold in ManifoldProperty");
            }

            return retVal;
        }

        /// <summary>
        /// Returns the value stored by the last Calculate, or the value the property set started
        /// with if Calculate has not run.
        /// </summary>
        public int WellBayCount
        {
            get
            {
                // The key is written as a literal here. It matches PropertyName.WellBayCount.
                return _qPropTE["WellBayCount"].ToInt();
            }
        }


        public bool OilCase
        {
            get
            {
                return _Adapter.OilCase;
            }
        }


        /// <summary>
        /// Asks for each multi phase metering in production and test manifolding and its flow 
        /// The method is used in volume unit  with each meter capacity      
        /// </summary>
        /// <returns>List of MultiPhaseMeterData.</returns>
        public IEnumerable<MultiPhaseMeterData> GetMultiPhaseMeters()
        {
            // Each part yields at most one item, so the combined sequence holds 0, 1 or 2 meters,
            // production first.
            IEnumerable<MultiPhaseMeterData> productionMetering = GetProductionMultiPhaseMeters();
            IEnumerable<MultiPhaseMeterData> testMetering = GetTestMultiPhaseMeters();

            return productionMetering.Concat(testMetering);
        }

        public IEnumerable<MultiPhaseMeterData> GetProductionMultiPhaseMeters()
        {
            var multiPhaseMeterDataList = new List<MultiPhaseMeterData>();

            // Two flags on the production manifold decide whether there is a meter: the manifold
            // must be selected and its multiphase meter selected too.
            bool manifoldSelected = ManifoldProperty(ManifoldingSubType.Production, "Selected").ToBoolean();
            bool multiphaseMeterSelected = ManifoldProperty(ManifoldingSubType.Production, "MultiphaseMeterSelected").ToBoolean();

            // If either flag is false, the list comes back empty rather than null, so callers can
            // iterate it directly.
            if (manifoldSelected && multiphaseMeterSelected)
            {
                // The liquid flow comes from the manifold component itself. The pressures are read
                // as properties and converted to bar absolute for operating pressure and bar gauge
                // for design pressure.
                IManifoldMultiphaseMetering multiphaseMetering = GetIManifoldMultiphaseMeteringFromType(ManifoldingSubType.Production);
                var multiphaseMeterData = new MultiPhaseMeterData
                {
                    Flow_Mbblpd = multiphaseMetering.MultiphaseMeterLiquidFlow_Mbblpd,
                    OperatingPressure_bara = ManifoldProperty(ManifoldingSubType.Production, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute),
                    DesignPressure_barg = ManifoldProperty(ManifoldingSubType.Production, "DesignPressure").ToDouble(QUnitID.Design_pressure_Bar_gauge)
                };

                multiPhaseMeterDataList.Add(multiphaseMeterData);
            }

            return multiPhaseMeterDataList;
        }

        public IEnumerable<MultiPhaseMeterData> GetTestMultiPhaseMeters()
        {
            var multiPhaseMeterDataList = new List<MultiPhaseMeterData>();

            // Same rule as for production, applied to the test manifold's own flags and values.
            bool manifoldSelected = ManifoldProperty(ManifoldingSubType.Test, "Selected").ToBoolean();
            bool multiphaseMeterSelected = ManifoldProperty(ManifoldingSubType.Test, "MultiphaseMeterSelected").ToBoolean();

            if (manifoldSelected && multiphaseMeterSelected)
            {
                IManifoldMultiphaseMetering multiphaseMetering = GetIManifoldMultiphaseMeteringFromType(ManifoldingSubType.Test);
                var multiphaseMeterData = new MultiPhaseMeterData
                {
                    Flow_Mbblpd = multiphaseMetering.MultiphaseMeterLiquidFlow_Mbblpd,
                    OperatingPressure_bara = ManifoldProperty(ManifoldingSubType.Test, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute),
                    DesignPressure_barg = ManifoldProperty(ManifoldingSubType.Test, "DesignPressure").ToDouble(QUnitID.Design_pressure_Bar_gauge)
                };

                multiPhaseMeterDataList.Add(multiphaseMeterData);
            }
            return multiPhaseMeterDataList;
        }

        /// <summary>
        /// Always returns exactly two entries, production then test, whether or not either manifold
        /// is selected. The selection goes into each entry.
        /// </summary>
        internal List<ManifoldHippsCalculationData> GetManifoldHippsCalculationData()
        {
            var productionManifold = CreateManifoldHippsCalculationData(ManifoldingSubType.Production);
            var testManifold = CreateManifoldHippsCalculationData(ManifoldingSubType.Test);
            return new List<ManifoldHippsCalculationData>() { productionManifold, testManifold };
        }

        private ManifoldHippsCalculationData CreateManifoldHippsCalculationData(ManifoldingSubType manifoldType)
        {
            // The manifold's selection, manifold count, nominal diameter and design pressure are
            // passed to the new data object in that order.
            Manifold manifold = GetManifoldComponentFromType(manifoldType);
            return new ManifoldHippsCalculationData(manifold.IsSelected, manifold.NumberOfManifolds, manifold.NominalDiameterIn, manifold.DesignPressureBarg);
        }

        private Manifold GetManifoldComponentFromType(ManifoldingSubType manifoldingSubType)
        {
            Manifold manifold;
            // Hydraulic and Hipps are rejected up front. Every other listed subtype is looked up
            // and cast to Manifold.
            switch (manifoldingSubType)
            {
                case ManifoldingSubType.Hydraulic:
                case ManifoldingSubType.Hipps:
                    throw new ArgumentOutOfRangeException("manifoldingSubType", manifoldingSubType, "This manifolding subcomponent is not a manifold.");

                case ManifoldingSubType.Production:
                case ManifoldingSubType.Test:
                case ManifoldingSubType.WaterInjection:
                case ManifoldingSubType.GasInjection:
                case ManifoldingSubType.GasLift:
                case ManifoldingSubType.WellKill:
                case ManifoldingSubType.ControlPackage:
                case ManifoldingSubType.Pigging:

                    // The as cast yields null when the sub-component does not derive from
                    // Manifold, and that null is returned as it is.
                    manifold = GetSubComponent(manifoldingSubType) as Manifold;
                    return manifold;

                default:
                    throw new ArgumentOutOfRangeException("manifoldingSubType", manifoldingSubType, "Unknown manifolding subtype.");
            }
        }

        private IManifoldMultiphaseMetering GetIManifoldMultiphaseMeteringFromType(ManifoldingSubType manifoldingSubType)
        {
            // A subtype whose component does not implement IManifoldMultiphaseMetering throws
            // InvalidOperationException. Hydraulic and Hipps still throw
            // ArgumentOutOfRangeException earlier, inside GetManifoldComponentFromType.
            IManifoldMultiphaseMetering manifoldMultiphaseMeteringInterface = GetManifoldComponentFromType(manifoldingSubType) as IManifoldMultiphaseMetering;
            if (manifoldMultiphaseMeteringInterface != null)
            {
                return manifoldMultiphaseMeteringInterface;
            }
            throw new InvalidOperationException("manifoldingSubType is not that of a component with interface IManifoldMultiphaseMetering");
        }

        /// <summary>
        /// Both getters go through GetSubComponent, so reading them adds the component if it is
        /// missing. They yield null only when the named component is of another type.
        /// </summary>
        private Hipps HippsSubComponent => GetSubComponent(ManifoldingSubType.Hipps) as Hipps;
        private Pigging PiggingSubComponent => GetSubComponent(ManifoldingSubType.Pigging) as Pigging;

        internal bool IsRemotePiggingSelected => _Adapter.IsRemotePiggingSelected;

        internal IEnumerable<double> SubseaProductionPiggedRisersUniqueDiametersInch => _Adapter.SubseaProductionPiggedRisersUniqueDiametersInch;

        /// <summary>
        /// Pairs a QValue handed out by ProvideMissingQValue with the manifold subtype it belongs
        /// to, so the value can be written back to the right sub-component later.
        /// </summary>
        private struct ExternalProperties
        {
            public ManifoldingSubType Manifold;
            public QValue Qvalue;
        }

        private void TransferOldVersionQValues()
        {
            // Runs once for each queued value. The inner list always holds just the one subtype of
            // that entry.
            foreach (var externalProperty in _VersionCompatibilityManifolding)
            {
                var manifolds = new List<ManifoldingSubType>();
                manifolds.Add(externalProperty.Manifold);

                foreach (var manifoldingSubType in manifolds)
                {
                    // The target property is looked up by the Name of the recorded QValue, on the
                    // sub-component of the recorded subtype.
                    var qval = ((IQTechnicalEngine)GetSubComponent(manifoldingSubType)).Properties[externalProperty.Qvalue.Name];

                    // Restores properly SaveVersion and overwrittes QValue without causing unnecesary Questor save  change detection
                    qval.IsLocked = false;
                    // The lock is lifted so that Assign can overwrite the value, and then the lock
                    // state read from the old file is applied.
                    qval.Assign(externalProperty.Qvalue);
                    qval.IsLocked = externalProperty.Qvalue.IsLocked;
                }
            }
        }

        /// <summary>
        /// List of manifolding components that are beign selected
        /// </summary>
        public enum ManifoldingSubType
        {
            /// <summary>
            /// The integer value of each member is stored in SubComponentSubType and cast back in
            /// CreateSubComponent. Reordering or inserting members changes what the stored integers
            /// mean. CreateConfiguration and GenerateSystem walk the members in this order.
            /// </summary>
            Production,
            Test,
            WaterInjection,
            GasInjection,
            GasLift,
            WellKill,
            ControlPackage,
            Hydraulic,
            Hipps,
            Pigging
        };

        /// <summary>
        /// Keys of this component's own result properties in _qPropTE.
        /// </summary>
        public static class PropertyName
        {
            public const string WellBayCount = "WellBayCount";
            public const string ManifoldsWeight = "ManifoldsWeight";
            public const string AccessoriesWeight = "AccessoriesWeight";
            public const string Area = "Area";
        }

        /// <summary>
        /// Questor property values of older versions 
        /// and their mapping to manifold types 
        /// </summary>
        public class MissingQValues
        {
            /// <summary>
            /// Names found in older files and resolved by ProvideMissingQValue. Some pairs lead to
            /// the same target, for example ControlSelected and ControlPackageSelected, or
            /// ProdSelected and ProductionSelected.
            /// </summary>
            public const string ControlSelected = "ControlSelected";
            public const string GInjSelected = "GInjSelected";
            public const string HydraulicSelected = "HydraulicSelected";
            public const string ProdSelected = "ProdSelected";
            public const string WellBays = "WellBays";
            public const string WInjSelected = "WInjSelected";
            public const string GasLiftSelected = "GasLiftSelected";
            public const string TestSelected = "TestSelected";
            public const string WellKillSelected = "WellKillSelected";

            /// <summary>
            /// Each of these names maps to one manifold subtype and one property. The Flowlines
            /// names map to PlatformWellCount, and WellBays maps to this component's own
            /// WellBayCount.
            /// </summary>
            public const string ControlPackageSelected = "ControlPackageSelected";
            public const string ControlPackageWeight = "ControlPackageWeight";
            public const string GasInjectionDesignPressure = "GasInjectionDesignPressure";
            public const string GasInjectionFlow = "GasInjectionFlow";
            public const string GasInjectionFlowlines = "GasInjectionFlowlines";
            public const string GasInjectionOperatingPressure = "GasInjectionOperatingPressure";
            public const string GasInjectionSelected = "GasInjectionSelected";
            public const string GasInjectionWeight = "GasInjectionWeight";
            public const string GasLiftDesignPressure = "GasLiftDesignPressure";
            public const string GasLiftFlow = "GasLiftFlow";
            public const string GasLiftFlowlines = "GasLiftFlowlines";
            public const string GasLiftOperatingPressure = "GasLiftOperatingPressure";
            public const string GasLiftWeight = "GasLiftWeight";
            public const string HydraulicPowerSelected = "HydraulicPowerSelected";
            public const string HydraulicPowerWeight = "HydraulicPowerWeight";
            public const string ProductionDesignPressure = "ProductionDesignPressure";
            public const string ProductionFlowlines = "ProductionFlowlines";
            public const string ProductionGasFlow = "ProductionGasFlow";
            public const string ProductionLiquidFlow = "ProductionLiquidFlow";
            public const string ProductionOperatingPressure = "ProductionOperatingPressure";
            public const string ProductionSelected = "ProductionSelected";
            public const string ProductionWeight = "ProductionWeight";
            public const string TestDesignPressure = "TestDesignPressure";
            public const string TestFlowlines = "TestFlowlines";
            public const string ProductionTestGasFlow = "ProductionTestGasFlow";
            public const string ProductionTestLiquidFlow = "ProductionTestLiquidFlow";
            public const string TestOperatingPressure = "TestOperatingPressure";
            public const string TestWeight = "TestWeight";
            public const string WaterInjectionDesignPressure = "WaterInjectionDesignPressure";
            public const string WaterInjectionFlow = "WaterInjectionFlow";
            public const string WaterInjectionFlowlines = "WaterInjectionFlowlines";
            public const string WaterInjectionOperatingPressure = "WaterInjectionOperatingPressure";
            public const string WaterInjectionSelected = "WaterInjectionSelected";
            public const string WaterInjectionWeight = "WaterInjectionWeight";
            public const string WellKillDesignPressure = "WellKillDesignPressure";
            public const string WellKillOperatingPressure = "WellKillOperatingPressure";
            public const string WellKillWeight = "WellKillWeight";
            
        }

        /// <summary>
        /// Builds the manifolding equipment list. The input is read through the Manifolding
        /// instance's public members, so reads can add missing sub-components.
        /// </summary>
        static class EquipmentList
        {
            /// <summary>
            /// Subsystems are added in a fixed order: platform trees and spools, then manifolds and
            /// accessories, then multiphase metering, then pigging. Metering and pigging are only
            /// considered when a meter helper is given.
            /// </summary>
            public static EquipmentSystem GenerateSystem(Manifolding manifolding, MultiPhaseMeterHelper multiphaseMeterHelper, double platformXmasTreesAndSpoolsWeightTe)
            {
                var system = new EquipmentSystem(("Manifolding"));

                // Platform struff
                if (platformXmasTreesAndSpoolsWeightTe > 0)
                {
                    // Platform trees and spools appear only for a positive weight. The
                    // one-argument GetEquipment passes 0, which leaves this subsystem out.
                    var subSystem = new EquipmentSubSystem("Platform xmas trees and spools");
                    var equipmentItem = new EquipmentItem();
                    equipmentItem.AddData(EquipmentListColumn.Description, "Platform xmas trees and spools");
                    equipmentItem.AddData(EquipmentListColumn.DryWeight, QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, platformXmasTreesAndSpoolsWeightTe);
                    subSystem.AddEquipmentItem(equipmentItem);
                    system.AddEquipmentSubSystem(subSystem);
                }

                // Manifolding
                var manifoldsSubSystem = new EquipmentSubSystem("Manifolds and accessories");
                // Every ManifoldingSubType is offered to AddManifoldEquipment, and that method
                // leaves out those not selected. The manifolds subsystem is added even when it
                // stays empty.
                var myList = Enum.GetValues(typeof(ManifoldingSubType));
                foreach (ManifoldingSubType manifoldType in myList)
                {
                    AddManifoldEquipment(manifolding, manifoldsSubSystem, manifoldType);
                }
                system.AddEquipmentSubSystem(manifoldsSubSystem);

                // Multiphase metering
                if (multiphaseMeterHelper != null)
                {
                    var multiphaseMeteringSubsystem = new EquipmentSubSystem("Multiphase metering");

                    // Each meter becomes one item with a count of 1 and a duty of 100. Its
                    // description combines "Production meter" with the helper's range text for the
                    // meter's flow.
                    var productionMultiphaseMeteringData = manifolding.GetProductionMultiPhaseMeters();
                    foreach (var productionMeterData in productionMultiphaseMeteringData)
                    {
                        var equipmentItem = new EquipmentItem();
                        equipmentItem.AddData(EquipmentListColumn.Description, "Production meter " + multiphaseMeterHelper.GetMultiPhaseMeterRangeText(productionMeterData.Flow_Mbblpd));
                        equipmentItem.AddData(EquipmentListColumn.ItemCount, 1);
                        equipmentItem.AddData(EquipmentListColumn.Duty, 100);
                        equipmentItem.AddData(EquipmentListColumn.PressureDesign, QUnitCategoryID.DesignPressure, QUnitID.Design_pressure_Bar_gauge, productionMeterData.DesignPressure_barg);
                        equipmentItem.AddData(EquipmentListColumn.PressureOperating, QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, productionMeterData.OperatingPressure_bara);
                        multiphaseMeteringSubsystem.AddEquipmentItem(equipmentItem);
                    }

                    var testMultiphaseMeteringData = manifolding.GetTestMultiPhaseMeters();
                    foreach (var testMeterData in testMultiphaseMeteringData)
                    {
                        var equipmentItem = new EquipmentItem();
                        equipmentItem.AddData(EquipmentListColumn.Description, "Test meter " + multiphaseMeterHelper.GetMultiPhaseMeterRangeText(testMeterData.Flow_Mbblpd));
                        equipmentItem.AddData(EquipmentListColumn.ItemCount, 1);
                        equipmentItem.AddData(EquipmentListColumn.Duty, 100);
                        equipmentItem.AddData(EquipmentListColumn.PressureDesign, QUnitCategoryID.DesignPressure, QUnitID.Design_pressure_Bar_gauge, testMeterData.DesignPressure_barg);
                        equipmentItem.AddData(EquipmentListColumn.PressureOperating, QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, testMeterData.OperatingPressure_bara);
                        multiphaseMeteringSubsystem.AddEquipmentItem(equipmentItem);
                    }
                    // The metering subsystem is added only when at least one production or test
                    // meter went into it.
                    if (multiphaseMeteringSubsystem.EquipmentItems.Length != 0)
                        system.AddEquipmentSubSystem(multiphaseMeteringSubsystem);

                    // Pigging is added only inside this branch, so without a meter helper the list
                    // carries no pigging subsystem.
                    AddPiggingToEquipmentList(manifolding, system);
                }

                if (system.SubSystems.Length == 0)
                    return null;

                return system;
            }


            static void AddManifoldEquipment(Manifolding manifolding, EquipmentSubSystem subSystem, ManifoldingSubType type)
            {
                // The component is skipped when it does not implement IManifoldingEquipment, when
                // it is not selected, or when it returns no equipment item.
                var manifold = manifolding.GetSubComponent(type) as IManifoldingEquipment;
                if (manifold != null && manifold.Selected)
                {
                    var item = manifold.GetEquipmentItem();
                    if (item != null)
                        subSystem.AddEquipmentItem(item);
                }
            }

            private static void AddPiggingToEquipmentList(Manifolding manifolding, EquipmentSystem system)
            {
                // The type pattern fails for a component that does not implement
                // IEquipmentSubSystem, and then nothing is added. Otherwise the subsystem it
                // returns is added as it comes.
                if (manifolding.GetSubComponent(ManifoldingSubType.Pigging) is IEquipmentSubSystem pigging)
                {
                    var subSystem = pigging.GetEquipment();
                    system.AddEquipmentSubSystem(subSystem);
                }
            }
        }


        public EquipmentSystem GetEquipment(MultiPhaseMeterHelper multiphaseMeterHelper)
        {
            // Passes 0 for the platform trees and spools weight, so that subsystem is omitted.
            return GetEquipment(multiphaseMeterHelper, 0);
        }

        public EquipmentSystem GetEquipment(MultiPhaseMeterHelper multiphaseMeterHelper, double platformXmasTreesAndSpoolsWeightTe)
        {
            return EquipmentList.GenerateSystem(this, multiphaseMeterHelper, platformXmasTreesAndSpoolsWeightTe);
        }

        /// <summary>
        /// Each Has… property resolves the sub-component and reads its property anew on every
        /// access. No value is cached.
        /// </summary>
        public bool HasProduction => ManifoldProperty(ManifoldingSubType.Production, "Selected").ToBoolean();

        public double ProductionOperatingPressure_bara
        {
            get
            {
                var productionOpPressure = 0.0;
                // A selected production manifold supplies its own operating pressure in bar
                // absolute. Otherwise the adapter's production pressure is used.
                if (HasProduction)
                {
                    productionOpPressure = ManifoldProperty(ManifoldingSubType.Production, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    productionOpPressure = _Adapter.ProductionOpPressure_bara;
                }

                return productionOpPressure;
            }
        }

        public bool HasTest => ManifoldProperty(ManifoldingSubType.Test, "Selected").ToBoolean();

        public bool HasTestMultiphaseMetering => ManifoldProperty(ManifoldingSubType.Test, "MultiphaseMeterSelected").ToBoolean();

        public bool HasWaterInjection => ManifoldProperty(ManifoldingSubType.WaterInjection, "Selected").ToBoolean();

        public double WaterInjectionOperatingPressure_bara => ManifoldProperty(ManifoldingSubType.WaterInjection, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute);

        public bool HasGasInjection => ManifoldProperty(ManifoldingSubType.GasInjection, "Selected").ToBoolean();

        public double GasInjectionOperatingPressure_bara => ManifoldProperty(ManifoldingSubType.GasInjection, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute);

        public bool HasGasLift => ManifoldProperty(ManifoldingSubType.GasLift, "Selected").ToBoolean();

        /// <summary>
        /// The subtype chooses the manifold. The location chooses which well count property is read
        /// from it.
        /// </summary>
        public int WellNumber(ManifoldingSubType manifoldType, WellLocation wellLocation)
        {
            string propertyName;
            switch (wellLocation)
            {
                // OnSite wells are counted with platform wells.
                case WellLocation.Platform:
                case WellLocation.OnSite:
                    propertyName = "PlatformWellCount";
                    break;
                case WellLocation.Remote:
                    propertyName = "RemoteWellCount";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(wellLocation), wellLocation, "Invalid wellLocation requested in Manifolding.WellNumber.");
            }

            return ManifoldProperty(manifoldType, propertyName).ToInt();
        }

        public enum WellLocation
        {
            Platform,
            Remote,
            OnSite,
        }

        /// <summary>
        /// Returns the manifold's RemoteRiserCount, or 0 when the subtype's component is not a
        /// Manifold.
        /// </summary>
        public int RiserNumber(ManifoldingSubType manifoldType)
        {
            int riserNumber = 0;

            // Hydraulic and Hipps make this call throw, so they never reach the 0 result.
            Manifold manifoldingComponent = GetManifoldComponentFromType(manifoldType);
            if (manifoldingComponent != null)
            {
                riserNumber = ManifoldProperty(manifoldType, "RemoteRiserCount").ToInt();
            }

            return riserNumber;
        }

        /// <summary>
        /// These return QValues rather than doubles, so the caller chooses the unit.
        /// </summary>
        public QValue GasInjectionPressure => ManifoldProperty(ManifoldingSubType.GasInjection, "OperatingPressure");

        public QValue GasLiftPressure => ManifoldProperty(ManifoldingSubType.GasLift, "OperatingPressure");

        /// <summary>
        /// Both weights read the totals stored by the last Calculate, converted to tonnes. They are
        /// not recomputed from the sub-components.
        /// </summary>
        public double ManifoldsWeightTe => _qPropTE[PropertyName.ManifoldsWeight].ToDouble(QUnitID.Mass_Tonnes);

        public double AccessoriesWeightTe => _qPropTE[PropertyName.AccessoriesWeight].ToDouble(QUnitID.Mass_Tonnes);

        public double ProductionPlusTestWeight_te
        {
            get
            {
                double totManfldsWeightTe = 0.0;

                // Both weights are added whether or not either manifold is selected, so any weight
                // on an unselected manifold still counts here.
                totManfldsWeightTe += ManifoldProperty(ManifoldingSubType.Production, "Weight").ToDouble(QUnitID.Mass_Tonnes);
                totManfldsWeightTe += ManifoldProperty(ManifoldingSubType.Test, "Weight").ToDouble(QUnitID.Mass_Tonnes);

                return totManfldsWeightTe;
            }
        }

        /// <summary>
        /// The ?? gives 0 when the HIPPS sub-component is not a Hipps. The same fallback gives
        /// false in IsManifoldHippsProtected.
        /// </summary>
        public double HippsWeight_te => ((IManifoldingAccessory)HippsSubComponent)?.WeightTe ?? 0;

        /// <summary>
        /// The pigging weight is converted to tonnes. A sub-component that is not a Pigging yields
        /// 0.
        /// </summary>
        public double PiggingWeight_te => PiggingSubComponent?.PiggingWeight.ToDouble(QUnitID.Mass_Tonnes) ?? 0;

        public double TotalArea_m2 => _qPropTE[PropertyName.Area].ToDouble(QUnitID.Area_Square_metre);

        public bool IsManifoldHippsProtected => ((IManifoldingAccessory)HippsSubComponent)?.Selected ?? false;

        public double ProductionManifoldDesignPressure_barg => ManifoldProperty(ManifoldingSubType.Production, "DesignPressure").ToDouble(QUnitID.Design_pressure_Bar_gauge);

        /// <summary>
        /// Supplies a QValue for a property name from an older file. A name in MissingQValues is
        /// resolved to a manifold subtype and property. The value returned by Clone is queued with
        /// its subtype so that the next Calculate writes it into that sub-component. WellBays
        /// returns this component's own WellBayCount without queuing. An unknown name returns null.
        /// </summary>
        QValue IVersionCompatibilityMissingQValue.ProvideMissingQValue(string QValueName)
        {
            QValue qval = null;

            // Production is only a starting value. It is never used unless a case below also sets
            // propName.
            var subType = ManifoldingSubType.Production;
            string propName = string.Empty;
            switch (QValueName)
            {
                case MissingQValues.ControlSelected:
                    subType = ManifoldingSubType.ControlPackage;
                    propName = "Selected";
                    break;
                case MissingQValues.GInjSelected:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "Selected";
                    break;
                case MissingQValues.HydraulicSelected:
                    subType = ManifoldingSubType.Hydraulic;
                    propName = "Selected";
                    break;
                case MissingQValues.ProdSelected:
                    subType = ManifoldingSubType.Production;
                    propName = "Selected";
                    break;
                // WellBays stays with this component, so propName remains empty and the value is
                // neither cloned nor queued.
                case MissingQValues.WellBays:
                    qval = _qPropTE["WellBayCount"];
                    break;
                case MissingQValues.WInjSelected:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "Selected";
                    break;
                case MissingQValues.GasLiftSelected:
                    subType = ManifoldingSubType.GasLift;
                    propName = "Selected";
                    break;
                case MissingQValues.TestSelected:
                    subType = ManifoldingSubType.Test;
                    propName = "Selected";
                    break;
                case MissingQValues.WellKillSelected:
                    subType = ManifoldingSubType.WellKill;
                    propName = "Selected";
                    break;
                case MissingQValues.ControlPackageSelected:
                    subType = ManifoldingSubType.ControlPackage;
                    propName = "Selected";
                    break;
                case MissingQValues.ControlPackageWeight:
                    subType = ManifoldingSubType.ControlPackage;
                    propName = "Weight";
                    break;
                case MissingQValues.GasInjectionDesignPressure:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.GasInjectionFlow:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "GasFlow";
                    break;
                // The legacy flowline count of each service is carried over into that manifold's
                // PlatformWellCount.
                case MissingQValues.GasInjectionFlowlines:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "PlatformWellCount";
                    break;
                case MissingQValues.GasInjectionOperatingPressure:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.GasInjectionSelected:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "Selected";
                    break;
                case MissingQValues.GasInjectionWeight:
                    subType = ManifoldingSubType.GasInjection;
                    propName = "Weight";
                    break;
                case MissingQValues.GasLiftDesignPressure:
                    subType = ManifoldingSubType.GasLift;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.GasLiftFlow:
                    subType = ManifoldingSubType.GasLift;
                    propName = "GasFlow";
                    break;
                case MissingQValues.GasLiftFlowlines:
                    subType = ManifoldingSubType.GasLift;
                    propName = "PlatformWellCount";
                    break;
                case MissingQValues.GasLiftOperatingPressure:
                    subType = ManifoldingSubType.GasLift;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.GasLiftWeight:
                    subType = ManifoldingSubType.GasLift;
                    propName = "Weight";
                    break;
                case MissingQValues.HydraulicPowerSelected:
                    subType = ManifoldingSubType.Hydraulic;
                    propName = "Selected";
                    break;
                case MissingQValues.HydraulicPowerWeight:
                    subType = ManifoldingSubType.Hydraulic;
                    propName = "Weight";
                    break;
                case MissingQValues.ProductionDesignPressure:
                    subType = ManifoldingSubType.Production;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.ProductionFlowlines:
                    subType = ManifoldingSubType.Production;
                    propName = "PlatformWellCount";
                    break;
                case MissingQValues.ProductionGasFlow:
                    subType = ManifoldingSubType.Production;
                    propName = "GasFlow";
                    break;
                case MissingQValues.ProductionLiquidFlow:
                    subType = ManifoldingSubType.Production;
                    propName = "HCLiquidFlow";
                    break;
                case MissingQValues.ProductionOperatingPressure:
                    subType = ManifoldingSubType.Production;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.ProductionSelected:
                    subType = ManifoldingSubType.Production;
                    propName = "Selected";
                    break;
                case MissingQValues.ProductionWeight:
                    subType = ManifoldingSubType.Production;
                    propName = "Weight";
                    break;
                case MissingQValues.TestDesignPressure:
                    subType = ManifoldingSubType.Test;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.TestFlowlines:
                    subType = ManifoldingSubType.Test;
                    propName = "PlatformWellCount";
                    break;
                case MissingQValues.ProductionTestGasFlow:
                    subType = ManifoldingSubType.Test;
                    propName = "GasFlow";
                    break;
                case MissingQValues.ProductionTestLiquidFlow:
                    subType = ManifoldingSubType.Test;
                    propName = "HCLiquidFlow";
                    break;
                case MissingQValues.TestOperatingPressure:
                    subType = ManifoldingSubType.Test;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.TestWeight:
                    subType = ManifoldingSubType.Test;
                    propName = "Weight";
                    break;
                case MissingQValues.WaterInjectionDesignPressure:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.WaterInjectionFlow:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "WaterFlow";
                    break;
                case MissingQValues.WaterInjectionFlowlines:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "PlatformWellCount";
                    break;
                case MissingQValues.WaterInjectionOperatingPressure:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.WaterInjectionSelected:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "Selected";
                    break;
                case MissingQValues.WaterInjectionWeight:
                    subType = ManifoldingSubType.WaterInjection;
                    propName = "Weight";
                    break;
                case MissingQValues.WellKillDesignPressure:
                    subType = ManifoldingSubType.WellKill;
                    propName = "DesignPressure";
                    break;
                case MissingQValues.WellKillOperatingPressure:
                    subType = ManifoldingSubType.WellKill;
                    propName = "OperatingPressure";
                    break;
                case MissingQValues.WellKillWeight:
                    subType = ManifoldingSubType.WellKill;
                    propName = "Weight";
                    break;
            }

            // An empty propName, which comes from WellBays or an unknown name, skips the lookup
            // and the queuing.
            if (propName != string.Empty)
            {
                // Reading the sub-component can create it through GetSubComponent. The value
                // returned by Clone for its property is what the caller gets and what is queued.
                qval = (QValue)((IQTechnicalEngine)GetSubComponent(subType)).Properties[propName].Clone();
                if (_VersionCompatibilityManifolding == null)
                    _VersionCompatibilityManifolding = new List<ExternalProperties>();

                ExternalProperties externalProperty = new ExternalProperties
                {
                    Manifold = subType,
                    Qvalue = qval
                };
                // The queued object is the one returned to the caller. Whatever the caller writes
                // into it is what TransferOldVersionQValues later assigns to the sub-component.
                _VersionCompatibilityManifolding.Add(externalProperty);
            }

            return qval;
        }

        /// <summary>
        /// True for a subsea manifold that stands at the foot of a riser (tie-back to a platform):
        /// such a manifold takes the riser specific type.
        /// </summary>
        public static bool IsRiserBase(QFieldDevComponent component)
        {
            // The check is on SpecificType alone, so any component with the subsea riser type
            // qualifies, not only manifolds.
            return component.SpecificType == SpecificType.SubseaRiser;
        }

        /// <summary>
        /// True for a subsea manifold placed in the layout to commingle the flow of the items
        /// upstream of it (as opposed to the tie-back manifold at the root of the layout).
        /// </summary>
        public static bool IsComminglingManifold(QFieldDevComponent component)
        {
            // Anything that is not a SubseaManifold gives false.
            return component is SubseaManifold manifold && manifold.Type == SubseaConfigItemType.ComminglingManifold;
        }

        /// <summary>
        /// Wells feeding a fluid type into an item or manifold: the node's own wells (an item)
        /// plus those of every node upstream through the links. Water and gas injection count
        /// the injection wells, every other fluid the production wells.
        /// </summary>
        public static int CalculateNumberOfWellsOfRequiredTypeUpstreamFromItemOrManifold(QFieldDevComponent itemOrManifold, FlowlineFluidType fluidType)
        {
            // Water injection reads WIWells, gas injection reads GIWells, and every other fluid
            // type, gas lift included, reads ProductionWells.
            string wellsProperty = fluidType == FlowlineFluidType.WaterInjection ? SubseaItem.PropertyName.WIWells
                : fluidType == FlowlineFluidType.GasInjection ? SubseaItem.PropertyName.GIWells
                : SubseaItem.PropertyName.ProductionWells;

            // A node that is not a SubseaItem, such as a manifold, adds no wells of its own and
            // only passes on what lies upstream.
            int wells = itemOrManifold is SubseaItem item ? item.Properties[wellsProperty].ToInt() : 0;
            // Upstream nodes are reached in two steps: the node's inbound links, then each link's
            // own inbound nodes. For example, a manifold fed by items with 4 and 3 production
            // wells gives 7.
            foreach (QFieldDevComponent link in itemOrManifold.InboundLinks)
            {
                foreach (QFieldDevComponent upstreamNode in link.InboundLinks)
                {
                    // Each path is followed separately, so a node reached by two paths is counted
                    // once per path.
                    wells += CalculateNumberOfWellsOfRequiredTypeUpstreamFromItemOrManifold(upstreamNode, fluidType);
                }
            }
            return wells;
        }

        /// <summary>
        /// Weight in tonnes of the piping and valves of one service of a subsea manifold: a
        /// header carrying the flow of all its connections, sized on the velocity limits at the
        /// design pressure (gas taken as ideal at standard temperature), plus one branch line
        /// with its valves per connection (spares included). No connection gives 0. The flows are
        /// per connection; an oil field with no gas flow given takes its gas from the gas-oil ratio.
        /// </summary>
        public static double CalculateManifoldPipingAndValveWeightTe(SubseaConfigItemType itemType, FlowlineFluidType fluidType,
                                                                     int spareConnections, int numberOfConnections, bool isMainProductOil,
                                                                     double liquidFlowPerConnection_Mbbl_d, double gasFlowPerConnection_MMscf_d,
                                                                     double gasOilRatio_scf_bbl, double designPressure_psig)
        {
            // Spares count toward the pipework but not toward the flow. With 3 connections and 1
            // spare, 4 branches are sized, but the flow is 3 times the per-connection value.
            int connections = numberOfConnections + spareConnections;
            // No connections at all returns 0 before the fluid type is mapped. A fluid type
            // without subsea piping therefore gives 0 here instead of throwing.
            if (connections <= 0)
            {
                return 0;
            }

            var data = new ManifoldData();
            double designPressure_bara = Core.Technical.Pressure.ConvertDesignToAbsolute(designPressure_psig, QUnitID.Design_pressure_Pounds_per_square_inch_gauge, QUnitID.Pressure_Bars_absolute);

            // The per-connection flows are multiplied by the used connections only. For example,
            // 2.5 Mbbl/d on 4 connections gives 10 Mbbl/d.
            double liquid_Mbbl_d = liquidFlowPerConnection_Mbbl_d * numberOfConnections;
            double gas_MMscf_d = gasFlowPerConnection_MMscf_d * numberOfConnections;
            // Gas is derived only when no gas flow is given and the main product is oil. A gas
            // field with zero gas keeps zero.
            if (gas_MMscf_d == 0 && isMainProductOil)
            {
                // Mbbl/d times scf/bbl over 1000 gives MMscf/d. For example, 10 Mbbl/d at 800
                // scf/bbl gives 8 MMscf/d.
                gas_MMscf_d = liquid_Mbbl_d * gasOilRatio_scf_bbl / 1000;
            }

            // Actual volume flows in cubic feet per second: 5.614583 ft3 per barrel, 14.696 psia
            // standard pressure.
            double liquid_ft3_s = liquid_Mbbl_d * 1000 * 5.614583 / 86400;
            // The standard gas volume is scaled to the design pressure in psia, that is bara times
            // 14.5038. For example, 8 MMscf/d at 100 bara gives 8e6·14.696/1450.38/86400, about
            // 0.94 ft3/s. Likewise, 10 Mbbl/d of liquid gives about 0.65 ft3/s.
            double gas_ft3_s = gas_MMscf_d * 1e6 * 14.696 / (designPressure_bara * 14.5038) / 86400;
            double liquidVelocity_ft_s = fluidType == FlowlineFluidType.WaterInjection ? data.MaxVelocityWater : data.MaxVelocityLiquid;
            // Each phase needs area equal to its volume flow divided by its own velocity limit,
            // and the two areas are added. Water injection uses the water limit, and every other
            // liquid uses the general liquid limit.
            double flowArea_ft2 = liquid_ft3_s / liquidVelocity_ft_s + gas_ft3_s / data.MaxVelocityGas;
            // This is the diameter of a circle with that area, with feet converted to inches. For
            // example, 0.785 ft2 gives 1 ft, which is 12 in.
            double headerBore_in = Math.Sqrt(4 * flowArea_ft2 / Math.PI) * 12;
            // Dividing by the square root of the used connections gives the branches together the
            // header's area. For example, a 12 in header with 4 connections gives 6 in branches.
            // With no used connections the divisor is 1, and the bore comes out 0 anyway because
            // the flow is 0.
            double branchBore_in = headerBore_in / Math.Sqrt(numberOfConnections > 0 ? numberOfConnections : 1);
            // The header is two-phase only when both the liquid and the gas flows are positive.
            // Pure liquid or pure gas takes the single-phase sizing.
            bool twoPhase = liquid_ft3_s > 0 && gas_ft3_s > 0;

            ManifoldingSubType subType = ManifoldingSubTypeOf(fluidType);
            double corrosionAllowance_in = data.CorrosionAllowance(subType, false);
            double outerDiameter_in, wallThickness_in, nominalSize_in;
            if (twoPhase)
            {
                Flowline.GetDimensions2ph(designPressure_bara, headerBore_in, corrosionAllowance_in, out outerDiameter_in, out wallThickness_in, out nominalSize_in);
            }
            else
            {
                Flowline.GetDimensions(designPressure_bara, headerBore_in, corrosionAllowance_in, out outerDiameter_in, out wallThickness_in, out nominalSize_in);
            }

            double length_m;
            // The flowline count comes from all connections, spares included, and is used for both
            // the header and the branch weights.
            int flowlineCount = data.GetFlowlineCount(connections);
            double header_kg = data.WeightManifold(flowlineCount, connections, 1, outerDiameter_in, wallThickness_in, nominalSize_in, designPressure_bara, out length_m);

            // The header weight is already computed, so the same out variables can now take the
            // branch dimensions. Branches are always sized as single-phase.
            Flowline.GetDimensions(designPressure_bara, branchBore_in, corrosionAllowance_in, out outerDiameter_in, out wallThickness_in, out nominalSize_in);
            // Branches of a riser base are weighed as riser flowlines. Branches of any other item
            // type are weighed as well flowlines.
            ManifoldData.FlowlineType branchType = itemType == SubseaConfigItemType.RiserBase ? ManifoldData.FlowlineType.RiserFlowlines : ManifoldData.FlowlineType.WellFlowlines;
            double branches_kg = data.WeightFlowlineAccessories(outerDiameter_in, wallThickness_in, nominalSize_in, flowlineCount, connections, subType, branchType, designPressure_bara, out length_m);

            // The header and branch weights come back in kilograms, and dividing by 1000 gives
            // tonnes.
            return (header_kg + branches_kg) / 1000;
        }

        /// <summary>
        /// Maps a flowline fluid to the manifold subtype used for the corrosion allowance and
        /// branch weights. Any fluid not listed throws, which the caller only reaches when it has
        /// at least one connection.
        /// </summary>
        private static ManifoldingSubType ManifoldingSubTypeOf(FlowlineFluidType fluidType)
        {
            switch (fluidType)
            {
                case FlowlineFluidType.Production: return ManifoldingSubType.Production;
                case FlowlineFluidType.TestService: return ManifoldingSubType.Test;
                case FlowlineFluidType.WaterInjection: return ManifoldingSubType.WaterInjection;
                case FlowlineFluidType.GasInjection: return ManifoldingSubType.GasInjection;
                case FlowlineFluidType.GasLift: return ManifoldingSubType.GasLift;
                default: throw new ArgumentOutOfRangeException(nameof(fluidType), fluidType, "No subsea manifold piping for this service");
            }
        }
    }
}
