/*
 * Models an onshore pipeline station as a container: its boolean function inputs decide which
 * sub-components exist in its own sub-project, and its cost sheet holds mass line items filled
 * with weights read back from those sub-components. A technical calculation copies the elevation
 * from the adapter, reconciles the sub-component set, then calculates the sub-components in a
 * fixed order and writes equipment and power weights into the cost sheet between those steps. A
 * cost calculation only rewrites those quantities from whatever the sub-components last produced.
 * The adapter supplies flow, phase, neighbouring sections and elevation, and each created
 * sub-component gets its own adapter wrapping this station. Changing a function or fuel input
 * through Recalculate reruns the whole technical calculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A station of an onshore pipeline, between two sections (or at either end). Its functions
    /// (booster, reducer, metering, pig launcher and receiver, sectioning) decide which
    /// sub-components it holds: pumping or gas compression for a booster, and power, control and
    /// communications, utilities and civils for any active station. Its cost sheet holds the
    /// equipment weights the sub-components size.
    /// </summary>
    public class PipelineOnshoreStation : QFieldDevSubComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IRecalculable
    {
        #region Enums and names

        /// <summary>The fuels a station's power generation and gas compression can run on.</summary>
        public enum FuelSupplyType
        {
            Diesel = 0,
            FuelGas = 1,
            Electricity = 2
        }

        /// <summary>The station's own inputs.</summary>
        public static class PropertyName
        {
            /// <summary>
            /// The constructor passes this class to InitCapexPropertiesFromAttributes, and the same
            /// constants then index _qPropTE, so each attribute's Name must equal its constant's
            /// value or the later lookups miss.
            /// </summary>
            [QValueDefinition(Name = StationNo, HR = "Station number", TypeID = QValueType.Integer)]
            public const string StationNo = "StationNo";
            [QValueDefinition(Name = From, HR = "From", TypeID = QValueType.Text)]
            public const string From = "From";
            [QValueDefinition(Name = To, HR = "To", TypeID = QValueType.Text)]
            public const string To = "To";
            [QValueDefinition(Name = Elevation, HR = "Elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string Elevation = "Elevation";
            [QValueDefinition(Name = FunctionBooster, HR = "Booster", TypeID = QValueType.Boolean)]
            public const string FunctionBooster = "FunctionBooster";
            [QValueDefinition(Name = FunctionReducer, HR = "Reducer", TypeID = QValueType.Boolean)]
            public const string FunctionReducer = "FunctionReducer";
            [QValueDefinition(Name = FunctionMetering, HR = "Metering", TypeID = QValueType.Boolean)]
            public const string FunctionMetering = "FunctionMetering";
            [QValueDefinition(Name = FunctionPigLauncher, HR = "Pig launcher", TypeID = QValueType.Boolean)]
            public const string FunctionPigLauncher = "FunctionPigLauncher";
            [QValueDefinition(Name = FunctionPigReceiver, HR = "Pig receiver", TypeID = QValueType.Boolean)]
            public const string FunctionPigReceiver = "FunctionPigReceiver";
            [QValueDefinition(Name = FunctionSectioning, HR = "Sectioning", TypeID = QValueType.Boolean)]
            public const string FunctionSectioning = "FunctionSectioning";
            /// <summary>
            /// Fuel gas and electricity are the listed values for compression; the fuel gas default
            /// set in ResetQValues is one of them.
            /// </summary>
            [QValueDefinition(FuelSupplyGasCompression, "Gas compression fuel", typeof(FuelSupplyType), (int)FuelSupplyType.FuelGas, (int)FuelSupplyType.Electricity)]
            public const string FuelSupplyGasCompression = "FuelSupplyGasCompression";
            /// <summary>
            /// Diesel and fuel gas are listed here, the same pair UIPowerFuelSupplyTypes offers the
            /// input sheet.
            /// </summary>
            [QValueDefinition(FuelSupplyPower, "Power generation fuel", typeof(FuelSupplyType), (int)FuelSupplyType.Diesel, (int)FuelSupplyType.FuelGas)]
            public const string FuelSupplyPower = "FuelSupplyPower";
        }

        /// <summary>
        /// Also acts as the set of types CreateSubComponent accepts; a type missing here makes
        /// CreateConfiguration's indexer throw KeyNotFoundException before CreateSubComponent is
        /// reached.
        /// </summary>
        private static readonly Dictionary<PipelineOnshoreStationSubComponentType, string> _SubComponentNames = new Dictionary<PipelineOnshoreStationSubComponentType, string>
        {
            { PipelineOnshoreStationSubComponentType.GasCompression, "Gas compression" },
            { PipelineOnshoreStationSubComponentType.ProductExport, "Pumping" },
            { PipelineOnshoreStationSubComponentType.Power, "Power" },
            { PipelineOnshoreStationSubComponentType.ControlAndCommunications, "Control and communications" },
            { PipelineOnshoreStationSubComponentType.Civils, "Civils" },
            { PipelineOnshoreStationSubComponentType.Utilities, "Utilities" }
        };

        /// <summary>The function each skid line item belongs to.</summary>
        private static readonly Dictionary<string, string> _SkidFunctions = new Dictionary<string, string>
        {
            { "BEQ_ReducerSkid", PropertyName.FunctionReducer },
            { "BEQ_PigLauncherSkid", PropertyName.FunctionPigLauncher },
            { "BEQ_PigReceiverSkid", PropertyName.FunctionPigReceiver },
            { "BEQ_SectioningSkid", PropertyName.FunctionSectioning }
        };

        #endregion

        #region Fields

        /// <summary>
        /// Every situation property (flow, phase, sections, elevation, booster availability) reads
        /// through this field, so replacing it through Adapter changes them at their next read.
        /// </summary>
        private IPipelineOnshoreStationAdapter _Adapter;

        #endregion

        #region Constructors

        /// <summary>Creates a station that reads its situation from the given adapter.</summary>
        internal PipelineOnshoreStation(string name, IPipelineOnshoreStationAdapter adapter)
            : base(name, adapter)
        {
            // Kept before any calculation because all the situation properties dereference it.
            _Adapter = adapter;
            // Must run before ResetQValues, which indexes _qPropTE by the PropertyName constants.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
            ResetQCostValues();
            // The sub-project starts empty; CreateConfiguration fills it during the first
            // technical calculation.
            subProject = new QFieldDevSubProject(name + ID + "SubProject");
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }

        private void ResetQValues()
        {
            // A default only: every technical calculation overwrites it with the adapter's
            // elevation.
            _qPropTE[PropertyName.Elevation].Parse(0d, QUnitID.Length_Metres);
            // With every function false a new station is inactive, so RequiredSubComponents yields
            // nothing until a function is switched on.
            foreach (string function in Functions)
            {
                _qPropTE[function].Parse(false);
            }
            _qPropTE[PropertyName.FuelSupplyGasCompression].Parse((int)FuelSupplyType.FuelGas);
            _qPropTE[PropertyName.FuelSupplyPower].Parse((int)FuelSupplyType.FuelGas);
        }

        /// <summary>
        /// The cost sheet: the station's equipment by weight, and the utilities.
        /// </summary>
        private void ResetQCostValues()
        {
            // A fresh root discards any previous sheet, and clearing the indexed list keeps it
            // from still holding items of the old root.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            // Every line item sits in this one group, so the group total sums all the equipment.
            QCostValue equipment = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            AddCostItem(equipment, "BEQ_LiquidPumping", "Liquid pumping");
            AddCostItem(equipment, "BEQ_GCCompressorsAndDrivers", "Compressors and drivers");
            AddCostItem(equipment, "BEQ_GCScrubbers", "Scrubbers");
            AddCostItem(equipment, "BEQ_GCCoolers", "Coolers");
            AddCostItem(equipment, "BEQ_ReducerSkid", "Reducer skid");
            AddCostItem(equipment, "BEQ_MeteringSkid", "Metering skid");
            AddCostItem(equipment, "BEQ_PigLauncherSkid", "Pig launcher skid");
            AddCostItem(equipment, "BEQ_PigReceiverSkid", "Pig receiver skid");
            AddCostItem(equipment, "BEQ_SectioningSkid", "Sectioning skid");
            AddCostItem(equipment, "BEQ_Safety", "Safety");
            AddCostItem(equipment, "BEQ_PowerGeneration", "Power generation");
            AddCostItem(equipment, "BEQ_PowerDistribution", "Power distribution");
        }

        private void AddCostItem(QCostValue group, string name, string displayName)
        {
            // Each item is a unit rate times a MassLarge quantity, so its quantity is a weight
            // that SetQuantity writes after converting from tonnes.
            CostValueIndexedListAdd(group.AddLineItem(name, displayName, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
        }

        #endregion

        #region Properties

        /// <summary>
        /// A new array on each access; ResetQValues, FunctionCount and Recalculate all read the
        /// same six names from it.
        /// </summary>
        private static IEnumerable<string> Functions => new[]
        {
            PropertyName.FunctionBooster, PropertyName.FunctionReducer, PropertyName.FunctionMetering,
            PropertyName.FunctionPigLauncher, PropertyName.FunctionPigReceiver, PropertyName.FunctionSectioning
        };

        /// <summary>The station's situation in the pipeline; a null adapter fails at calculation.</summary>
        public IPipelineOnshoreStationAdapter Adapter
        {
            get { return _Adapter; }
            set { _Adapter = value; }
        }

        /// <summary>A station is a part of its onshore pipeline: its sheets read the onshore procurement strategy.</summary>
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        public bool HasFunctionBooster => HasFunction(PropertyName.FunctionBooster);
        public bool HasFunctionReducer => HasFunction(PropertyName.FunctionReducer);
        public bool HasFunctionMetering => HasFunction(PropertyName.FunctionMetering);
        public bool HasFunctionPigLauncher => HasFunction(PropertyName.FunctionPigLauncher);
        public bool HasFunctionPigReceiver => HasFunction(PropertyName.FunctionPigReceiver);
        public bool HasFunctionSectioning => HasFunction(PropertyName.FunctionSectioning);

        /// <summary>The number of functions the station performs.</summary>
        public int FunctionCount => Functions.Count(HasFunction);

        /// <summary>A station with no function is only a point on the line: it has no equipment.</summary>
        public bool IsActive => FunctionCount > 0;

        private bool HasFunction(string function)
        {
            // A null function value counts as false, so an unset input never makes the station
            // active.
            QValue value = _qPropTE[function];
            return !value.IsNull && value.ToBoolean();
        }

        public double Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        public FlowType Flow => _Adapter.Flow;

        public bool IsAllLiquid => _Adapter.IsAllLiquid;

        public bool IncreasedFoundation => _Adapter.IncreasedFoundations;

        public PipelineOnshoreSection UpstreamSection => _Adapter.UpstreamSection(this);

        public PipelineOnshoreSection DownstreamSection => _Adapter.DownstreamSection(this);

        /// <summary>
        /// A station where the line leaves at a higher pressure than it arrives boosts; one where
        /// it leaves lower reduces. The first station (no section upstream) boosts.
        /// </summary>
        public StationBoostReduceType BoostReduceType
        {
            get
            {
                // The sections are read through IQTechnicalEngine to reach their pressure
                // properties.
                IQTechnicalEngine upstream = UpstreamSection;
                IQTechnicalEngine downstream = DownstreamSection;
                // A station with no section on either side counts as a booster, because the
                // upstream check comes first; only a missing downstream section alone gives a
                // reducer.
                if (upstream == null || downstream == null)
                {
                    return upstream == null ? StationBoostReduceType.Booster : StationBoostReduceType.Reducer;
                }

                double arrival_bara = upstream.Properties[PipelineOnshoreSection.PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute);
                double departure_bara = downstream.Properties[PipelineOnshoreSection.PropertyName.PressureIn].ToDouble(QUnitID.Pressure_Bars_absolute);
                // Example: arriving at 50 bara and leaving at 40 bara gives Reducer; equal
                // pressures give Booster. The result comes from pressures alone, not from the
                // FunctionBooster input.
                return departure_bara < arrival_bara ? StationBoostReduceType.Reducer : StationBoostReduceType.Booster;
            }
        }

        /// <summary>The booster pumps of a liquid line.</summary>
        public ProductExport Pumping => GetSubComponent(PipelineOnshoreStationSubComponentType.ProductExport) as ProductExport;

        /// <summary>The booster compression of a gas line.</summary>
        public GasCompression Compression => GetSubComponent(PipelineOnshoreStationSubComponentType.GasCompression) as GasCompression;

        /// <summary>The export compression system within the booster compression.</summary>
        public GasCompGeneral CompressionSystem => Compression?.GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor);

        public PipelineOnshoreStationPower Power => GetSubComponent(PipelineOnshoreStationSubComponentType.Power) as PipelineOnshoreStationPower;

        public PipelineOnshoreStationControlAndComms ControlAndCommunications =>
            GetSubComponent(PipelineOnshoreStationSubComponentType.ControlAndCommunications) as PipelineOnshoreStationControlAndComms;

        public PipelineOnshoreStationUtilities Utilities => GetSubComponent(PipelineOnshoreStationSubComponentType.Utilities) as PipelineOnshoreStationUtilities;

        public PipelineOnshoreStationCivils Civils => GetSubComponent(PipelineOnshoreStationSubComponentType.Civils) as PipelineOnshoreStationCivils;

        private QFieldDevSubComponent GetSubComponent(PipelineOnshoreStationSubComponentType type)
        {
            // Matches on the SubComponentSubType tag set in CreateSubComponent; FirstOrDefault
            // gives null when that type is absent, so every typed accessor above is null for an
            // inactive station, and Pumping or Compression is null when the line's phase selects
            // the other.
            return subProject.SubComponents.OfType<QFieldDevSubComponent>().FirstOrDefault(c => c.SubComponentSubType == (int)type);
        }

        /// <summary>The quantity of one of the station's equipment line items.</summary>
        public double GetQuantity(string costValueName, QUnitID unit)
        {
            // The quantity comes back in the unit asked for, whatever unit the line item displays.
            return GetCostValueQuantity(costValueName, unit);
        }

        /// <summary>The fuels the power generation can run on, for the input sheet.</summary>
        public ListDictionary UIPowerFuelSupplyTypes()
        {
            // Keys are the enum's integer values, matching what the fuel input stores.
            return new ListDictionary
            {
                { (int)FuelSupplyType.Diesel, "Diesel" },
                { (int)FuelSupplyType.FuelGas, "Fuel gas" }
            };
        }

        #endregion

        #region Calculation

        /// <summary>
        /// The sub-components the functions call for: pumping or compression for a booster with a
        /// section downstream (by the phase of the line), and the support systems for any active station.
        /// </summary>
        private IEnumerable<PipelineOnshoreStationSubComponentType> RequiredSubComponents()
        {
            // Both the input and the adapter's availability are needed; the phase then picks
            // exactly one of pumping or compression, never both.
            if (HasFunctionBooster && _Adapter.IsBoosterFunctionAvailable)
            {
                yield return IsAllLiquid ? PipelineOnshoreStationSubComponentType.ProductExport : PipelineOnshoreStationSubComponentType.GasCompression;
            }

            // Any function, including a booster the adapter makes unavailable, still brings the
            // four support systems.
            if (IsActive)
            {
                yield return PipelineOnshoreStationSubComponentType.ControlAndCommunications;
                yield return PipelineOnshoreStationSubComponentType.Utilities;
                yield return PipelineOnshoreStationSubComponentType.Power;
                yield return PipelineOnshoreStationSubComponentType.Civils;
            }
        }

        /// <summary>
        /// Calculates the sub-components in the order they read each other: the booster equipment,
        /// control, utilities (they read the equipment weights), power (it reads the utilities),
        /// then civils (it reads power and utilities).
        /// </summary>
        private void CalculateComponentTechnical()
        {
            // Any value held in the elevation property is replaced by the adapter's on each
            // calculation.
            _qPropTE[PropertyName.Elevation].Parse(_Adapter.Elevation_m, QUnitID.Length_Metres);
            ((IContainerComponent)this).CreateConfiguration();

            // CreateConfiguration runs first so these getters return the current sub-component
            // set; a null getter result is simply skipped.
            Calculate(Pumping);
            Calculate(Compression);
            // Must follow pumping and compression, whose fresh weights it reads, and precede
            // utilities; moving it later would leave utilities reading the previous run's weights.
            CalculateEquipmentQuantities();
            Calculate(ControlAndCommunications);
            Calculate(Utilities);
            Calculate(Power);
            // Must follow Power, whose generation weights it copies, so civils and the cost sheet
            // see this run's values.
            CalculatePowerQuantities();
            Calculate(Civils);
        }

        /// <summary>
        /// Skips absent sub-components and any that do not implement IQTechnicalEngine.
        /// </summary>
        private static void Calculate(QFieldDevComponent component)
        {
            (component as IQTechnicalEngine)?.Calculate();
        }

        /// <summary>The weights of the booster equipment and of the skids of functions not performed.</summary>
        private void CalculateEquipmentQuantities()
        {
            IProductExport pumping = Pumping;
            // Without a pumping sub-component (a gas line, no booster, or booster unavailable) the
            // pumping weight is zero.
            SetQuantity("BEQ_LiquidPumping", pumping == null ? 0 : PumpingWeight_te(pumping));
            // Metering weight comes from the pumping sub-component by flow, so it is nonzero only
            // for a station with both pumping and the metering function. Unlike the skids below it
            // is always overwritten, never left as entered.
            SetQuantity("BEQ_MeteringSkid", pumping == null || !HasFunctionMetering ? 0 : MeteringWeight_te(pumping));

            IQTechnicalEngine compression = Compression;
            // With no compression sub-component Weight_te returns zero for each name, so all three
            // compression items become zero.
            SetQuantity("BEQ_GCCompressorsAndDrivers", Weight_te(compression, "TurbineWeight") + Weight_te(compression, "ElectricWeight"));
            SetQuantity("BEQ_GCScrubbers", Weight_te(compression, "ScrubbersWeight"));
            SetQuantity("BEQ_GCCoolers", Weight_te(compression, "CoolersWeight"));

            // Skid weights are entered on the cost sheet; a skid of a function not performed weighs nothing.
            foreach (KeyValuePair<string, string> skid in _SkidFunctions)
            {
                // Skids of performed functions keep their entered quantities. Example: reducer on
                // and pig launcher off leaves the reducer skid as entered and sets the pig
                // launcher skid to 0.
                if (!HasFunction(skid.Value))
                {
                    SetQuantity(skid.Key, 0);
                }
            }
            // An active station keeps its entered safety quantity; only an inactive one is zeroed.
            if (!IsActive)
            {
                SetQuantity("BEQ_Safety", 0);
            }
        }

        private void CalculatePowerQuantities()
        {
            // No power sub-component gives a null engine, and both power items become zero.
            IQTechnicalEngine power = Power?.GenerationAndDistribution;
            SetQuantity("BEQ_PowerGeneration", Weight_te(power, "WeightGeneratorSet"));
            SetQuantity("BEQ_PowerDistribution", Weight_te(power, "WeightDistribution"));
        }

        private double PumpingWeight_te(IProductExport pumping)
        {
            // Any flow not listed, including oil itself, uses the oil weights; all weights come
            // back in tonnes.
            switch (Flow)
            {
                case FlowType.OilAndWater: return pumping.OilAndWaterPumpingWeight(QUnitID.Mass_Tonnes);
                case FlowType.NGL: return pumping.NglPumpingWeight(QUnitID.Mass_Tonnes);
                case FlowType.LPG: return pumping.LpgPumpingWeight(QUnitID.Mass_Tonnes);
                case FlowType.Gasoline: return pumping.GasolinePumpingWeight(QUnitID.Mass_Tonnes);
                case FlowType.Water: return pumping.WaterPumpingWeight(QUnitID.Mass_Tonnes);
                default: return pumping.OilPumpingWeight(QUnitID.Mass_Tonnes);
            }
        }

        /// <summary>
        /// Follows the same flow mapping as PumpingWeight_te, so pumping and metering weights
        /// always describe the same product.
        /// </summary>
        private double MeteringWeight_te(IProductExport pumping)
        {
            switch (Flow)
            {
                case FlowType.OilAndWater: return pumping.OilAndWaterMeteringWeight(QUnitID.Mass_Tonnes);
                case FlowType.NGL: return pumping.NglMeteringWeight(QUnitID.Mass_Tonnes);
                case FlowType.LPG: return pumping.LpgMeteringWeight(QUnitID.Mass_Tonnes);
                case FlowType.Gasoline: return pumping.GasolineMeteringWeight(QUnitID.Mass_Tonnes);
                case FlowType.Water: return pumping.WaterMeteringWeight(QUnitID.Mass_Tonnes);
                default: return pumping.OilMeteringWeight(QUnitID.Mass_Tonnes);
            }
        }

        private static double Weight_te(IQTechnicalEngine engine, string name)
        {
            // A missing engine, a missing property or a null value all weigh zero, so absent
            // sub-components never throw here.
            if (engine == null || !engine.Properties.ItemExists(name))
            {
                return 0;
            }

            QValue value = engine.Properties[name];
            return value.IsNull ? 0 : value.ToDouble(QUnitID.Mass_Tonnes);
        }

        private void SetQuantity(string name, double value_te)
        {
            QCostValue item = _qcvalRoot.ReturnQCostValue(name);
            // Weights are computed in tonnes and converted into whatever MassLarge unit the line
            // item holds, so the stored quantity keeps the same weight in the item's unit.
            item.Quantity = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, item.QuantityUnit.ID, value_te);
        }

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Used both by the calculation framework and by Recalculate when a function or fuel
            // changes.
            CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            // Replacing the property set changes what HasFunction, Elevation_m and the fuel inputs
            // read from then on.
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>The equipment is costed from the quantities the technical calculation set.</summary>
        void IQCostEngine.Calculate()
        {
            // Sub-components are not recalculated here: the weights are those of their last
            // technical calculation, and before any technical calculation the station has no
            // sub-components, so all derived items are zero.
            CalculateEquipmentQuantities();
            CalculatePowerQuantities();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        /// <summary>
        /// Built afresh by OnCapexCostSummary on each read.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => OnCapexCostSummary();

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// A change of function or fuel changes the station's configuration: it is recalculated
        /// whole. Other values are read at the next calculation.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The returned list holds only the changed value itself, even when the whole station
            // is recalculated.
            var changed = new QValueList(ValueToRecalculate);
            // Name comparisons are exact; any other input, such as elevation, waits for the next
            // full calculation.
            if (Functions.Contains(ValueToRecalculate.Name)
                || ValueToRecalculate.Name == PropertyName.FuelSupplyGasCompression
                || ValueToRecalculate.Name == PropertyName.FuelSupplyPower)
            {
                CalculateComponentTechnical();
            }
            return changed;
        }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// Nothing is taken back from sub-project events; CalculateComponentTechnical reads the
        /// sub-components directly after calculating each one.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Adds the sub-components the functions call for and removes those they no longer do.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Materialised once so the iterator is not rerun for every Contains check.
            List<PipelineOnshoreStationSubComponentType> required = RequiredSubComponents().ToList();
            QProject project = subProject as QProject;

            // Copied with ToList so removing components does not alter the collection being
            // enumerated.
            foreach (QFieldDevSubComponent existing in subProject.SubComponents.OfType<QFieldDevSubComponent>().ToList())
            {
                // Removal runs before addition. Example: a line changing from gas to liquid loses
                // its GasCompression and then gains a ProductExport; a station losing all
                // functions loses every sub-component along with its results.
                if (!required.Contains((PipelineOnshoreStationSubComponentType)existing.SubComponentSubType))
                {
                    project.RemoveComponent(existing);
                }
            }

            foreach (PipelineOnshoreStationSubComponentType type in required)
            {
                // Existing sub-components are kept, so their inputs survive a reconfiguration;
                // only missing types are created.
                if (GetSubComponent(type) == null)
                {
                    project.AddComponent(((IContainerComponent)this).CreateSubComponent((int)type, _SubComponentNames[type]));
                }
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // A type outside the named set returns null instead of a sub-component.
            if (!_SubComponentNames.ContainsKey((PipelineOnshoreStationSubComponentType)subComponentType))
            {
                return null;
            }

            QFieldDevSubComponent subComponent;
            switch ((PipelineOnshoreStationSubComponentType)subComponentType)
            {
                case PipelineOnshoreStationSubComponentType.GasCompression:
                    // Each sub-component gets an adapter built on this station, through which it
                    // reads the station's situation.
                    subComponent = new GasCompression(name, new PipelineOnshoreBoosterGasCompressionAdapter(this), false, false);
                    break;
                case PipelineOnshoreStationSubComponentType.ProductExport:
                    subComponent = new ProductExport(name, new PipelineOnshoreBoosterProductExportAdapter(this));
                    break;
                case PipelineOnshoreStationSubComponentType.Power:
                    subComponent = new PipelineOnshoreStationPower(name, new PipelineOnshoreStationPowerAdapter(this));
                    break;
                case PipelineOnshoreStationSubComponentType.ControlAndCommunications:
                    subComponent = new PipelineOnshoreStationControlAndComms(name, new PipelineOnshoreStationControlAndCommsAdapter(this));
                    break;
                case PipelineOnshoreStationSubComponentType.Utilities:
                    subComponent = new PipelineOnshoreStationUtilities(name, new PipelineOnshoreStationUtilitiesAdapter(this));
                    break;
                // After the guard only Civils can reach this branch, so all six named types are
                // covered.
                default:
                    subComponent = new PipelineOnshoreStationCivils(name, new PipelineOnshoreStationCivilsAdapter(this));
                    break;
            }
            // GetSubComponent and CreateConfiguration find sub-components by this tag; without it
            // a created component would not be found by its type.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The configuration follows the functions: no proxies to remove.
        }

        #endregion
    }
}
