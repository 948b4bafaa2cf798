/*
 * Models a floating storage tanker: it sizes the hull from production and storage days, works out
 * the mooring, and costs hull steel, upgrades, turret and mooring. All inputs and mooring settings
 * live in one property set. A FloaterMooringAdapter over that set is shared by the mooring
 * calculation, the UI lists and the mooring cost line. IQTechnicalEngine.Calculate fills defaults,
 * copies adapter inputs, picks the hull size and runs the mooring, in that order. The cost lambdas
 * registered in Init read those results when IQCostEngine.Calculate runs, and lease figures come
 * from the cost tree and from a decommissioning engine created on first use.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using Environment = RalnoTo.Questor.Offshore.Environment;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Floating storage and offloading tanker (new build or conversion). It sizes the hull from
    /// the storage its linked topsides needs, adds the turret and mooring, and costs the steel,
    /// fabrication and mooring from those weights.
    /// </summary>
    public class Tanker : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, ILease, IQDecommDefaultCostEngine, IComponentSubstructure
    {
        #region Enumerations and names

        /// <summary>Hull sizes, smallest first (hull heights 20.65, 21, 23.2 and 29 m).</summary>
        public enum TankerSize { Option1 = 1, Option2, Option3, Option4 }

        /// <summary>
        /// The option is stored as its display text from MooringOptionStringEn, not as this number;
        /// InternalTurret is the default and is handled by the default branch in CalculateMooring.
        /// </summary>
        public enum MooringOption { InternalTurret = 1, ExternalTurret, BuoyantTurret, RiserTurret, Spread }

        /// <summary>
        /// Stored as an integer in TurretFacilities and cast back when the turret weight is worked
        /// out.
        /// </summary>
        public enum TurretFacilityOption { Minimal = 1, Moderate, Significant }

        /// <summary>
        /// The values are the ages in years themselves, not positions.
        /// </summary>
        public enum TankerAge { Years5 = 5, Years10 = 10, Years15 = 15 }

        public enum TankerCondition { Good = 1, Fair }

        /// <summary>
        /// Used for both removal and disposal responsibility, stored as integers; Lessor is the
        /// default for each.
        /// </summary>
        public enum LeaseResponsibility { Lessor = 1, Operator, Shared }

        /// <summary>
        /// The tanker type is stored as one of these strings; only an exact match with
        /// TypeConversion makes IsConversion true, so both new build types buy the same hull steel.
        /// </summary>
        public const string TypeConversion = "Conversion";
        public const string TypeNewBuildCustom = "New build - Custom design";
        public const string TypeNewBuildShipShape = "New build - Ship shape";

        /// <summary>Storage capacity of each hull size in barrels, index = size - 1.</summary>
        private static readonly double[] StorageCapacity_bbl = { 500000, 750000, 1000000, 2000000 };

        /// <summary>Hull steel weight of each hull size in tonnes, index = size - 1.</summary>
        private static readonly double[] HullSteel_te = { 12000, 17000, 22000, 40000 };

        /// <summary>
        /// Property names with the attributes from which InitCapexPropertiesFromAttributes creates
        /// each property; the mooring inputs come from MooringPropertyName instead.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(TankerType), "Tanker type", QValueType.Text)]
            public const string TankerType = "TankerType";
            [QValueDefinition(nameof(TankerSize), "Tanker size", QValueType.Integer)]
            public const string TankerSize = "TankerSize";
            [QValueDefinition(nameof(TankerAge), "Tanker age", typeof(TankerAge))]
            public const string TankerAge = "TankerAge";
            [QValueDefinition(nameof(TankerCondition), "Tanker condition", typeof(TankerCondition))]
            public const string TankerCondition = "TankerCondition";
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(nameof(ProductionRate), "Production rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ProductionRate = "ProductionRate";
            [QValueDefinition(nameof(GasInjectionRate), "Gas injection rate", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasInjectionRate = "GasInjectionRate";
            [QValueDefinition(nameof(WaterInjectionRate), "Water injection rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string WaterInjectionRate = "WaterInjectionRate";
            [QValueDefinition(nameof(DaysStorage), "Days storage", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string DaysStorage = "DaysStorage";
            [QValueDefinition(nameof(OffloadingHoseRate), "Offloading hose rate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string OffloadingHoseRate = "OffloadingHoseRate";
            [QValueDefinition(nameof(NumberOfRisers), "Number of risers", QValueType.Integer)]
            public const string NumberOfRisers = "NumberOfRisers";
            [QValueDefinition(nameof(GeneralUpg), "General upgrade", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string GeneralUpg = "GeneralUpg";
            [QValueDefinition(nameof(MaringUpgOffloading), "Marine upgrade and offloading", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string MaringUpgOffloading = "MaringUpgOffloading";
            [QValueDefinition(nameof(TankerStrengthening), "Tanker strengthening", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TankerStrengthening = "TankerStrengthening";
            [QValueDefinition(nameof(LengthSeaTrials), "Length of sea trials", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string LengthSeaTrials = "LengthSeaTrials";
            [QValueDefinition(nameof(MooringOption), "Mooring option", QValueType.Text)]
            public const string MooringOption = "MooringOption";
            [QValueDefinition(nameof(TopsideWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsideWeight = "TopsideWeight";
            [QValueDefinition(nameof(TurretFacilities), "Turret facilities", typeof(TurretFacilityOption))]
            public const string TurretFacilities = "TurretFacilities";
            [QValueDefinition(nameof(ElevatedDeck), "Elevated deck", QValueType.Boolean)]
            public const string ElevatedDeck = "ElevatedDeck";
            [QValueDefinition(nameof(GasLift), "Gas lift", QValueType.Boolean)]
            public const string GasLift = "GasLift";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
            [QValueDefinition(nameof(LeaseSelected), "Leased", QValueType.Boolean)]
            public const string LeaseSelected = "LeaseSelected";
            [QValueDefinition(nameof(LeaseMoorings), "Lease moorings", QValueType.Boolean)]
            public const string LeaseMoorings = "LeaseMoorings";
            [QValueDefinition(nameof(LeaseCompanyIncursOpex), "Lease company incurs OPEX", QValueType.Boolean)]
            public const string LeaseCompanyIncursOpex = "LeaseCompanyIncursOpex";
            [QValueDefinition(nameof(LeaseRemovalResponsibility), "Removal responsibility", typeof(LeaseResponsibility))]
            public const string LeaseRemovalResponsibility = "LeaseRemovalResponsibility";
            [QValueDefinition(nameof(LeaseRemovalOperatorShare), "Operator removal share", QValueType.Real)]
            public const string LeaseRemovalOperatorShare = "LeaseRemovalOperatorShare";
            [QValueDefinition(nameof(LeaseDisposalResponsibility), "Disposal responsibility", typeof(LeaseResponsibility))]
            public const string LeaseDisposalResponsibility = "LeaseDisposalResponsibility";
        }

        /// <summary>
        /// Line item names shared by CreateCostValues and the lambdas in Init; both sides must
        /// change together.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatUpgrade = "MatUpgrade";
            internal const string MatTurret = "MatTurret";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
            internal const string FabTurret = "FabTurret";
        }
        #endregion

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Built over the component's property set with the names of its water depth and topsides
        /// weight properties; CalculateMooring changes its vessel type to suit the mooring option.
        /// </summary>
        private FloaterMooringAdapter _mooringAdapter;
        /// <summary>
        /// Created on the first IQDecommDefaultCostEngine.Calculate and reused after that; until
        /// then the lease decommissioning figures are 0.
        /// </summary>
        private Decommission _defaultDecommEngine;

        public Tanker(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public Tanker(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The mooring properties join the same set, so MooringPropertyName values are read
            // through _qPropTE alongside the tanker's own.
            _qPropTE.CreatePropertiesFromAttributes(typeof(MooringPropertyName));
            // TankerInternal is the starting vessel type, matching the InternalTurret default.
            _mooringAdapter = new FloaterMooringAdapter(_qPropTE, MooringCalc.MooringVesselTypes.TankerInternal,
                PropertyName.WaterDepth, PropertyName.TopsideWeight);

            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // For a conversion this line's tonnage is 0, because HullSteelTe buys no steel for a
            // reused hull.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatUpgrade, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, UpgradeWeightTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatTurret, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, TurretWeightTe()));
            // The mooring tonnage comes from the mooring adapter at the time the line is costed.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            // Hull fabrication covers hull steel plus upgrades: a size 2 new build with 3000 te of
            // upgrades gives 17000 + 3000 = 20000 te, while a conversion gives just the 3000 te.
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, HullSteelTe() + UpgradeWeightTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabTurret, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, TurretWeightTe()));
            foreach (var name in new[] { CostValue.MatHull, CostValue.MatUpgrade, CostValue.MatTurret, CostValue.MatMooring })
            {
                // All four materials use the same structural material rate, in the unit the line
                // asks for.
                _costValueHandler.AddCostUnitRateCalculations(name, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            }
            foreach (var name in new[] { CostValue.FabHull, CostValue.FabTurret })
            {
                // Both fabrication lines use the structure fabrication rate.
                _costValueHandler.AddCostUnitRateCalculations(name, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            }
            // The contingency percentage comes from ProjectContingency evaluated against the cost
            // database's contingency item.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatHull, "Hull steel", QUnitCategoryID.MassLarge),
                (CostValue.MatUpgrade, "Upgrades and strengthening", QUnitCategoryID.MassLarge),
                (CostValue.MatTurret, "Turret", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Mooring", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabHull, "Hull and upgrades", QUnitCategoryID.MassLarge),
                (CostValue.FabTurret, "Turret", QUnitCategoryID.MassLarge));
        }

        public ITankerAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <summary>
        /// Exposes the shared adapter, so outside code sees the same mooring values the cost line
        /// uses.
        /// </summary>
        public IMooringAdapter MoorAdapter => _mooringAdapter;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        #region Weights

        /// <summary>
        /// Casts the stored integer. The hull arrays are indexed by Size - 1, so they need a size
        /// from 1 to 4, which is the range CalculateTankerSize writes.
        /// </summary>
        private TankerSize Size => (TankerSize)_qPropTE[PropertyName.TankerSize].ToInt();

        /// <summary>
        /// Exact, case-sensitive comparison of the stored text with TypeConversion.
        /// </summary>
        private bool IsConversion => _qPropTE[PropertyName.TankerType].ToString() == TypeConversion;

        /// <summary>A conversion reuses the hull, so only a new build buys hull steel.</summary>
        private double HullSteelTe() => IsConversion ? 0.0 : HullSteel_te[(int)Size - 1];

        /// <summary>
        /// Sum of the three upgrade inputs in tonnes, each defaulting to 0; for example 1500 + 500
        /// + 1000 = 3000 te.
        /// </summary>
        private double UpgradeWeightTe() =>
            _qPropTE[PropertyName.GeneralUpg].ToDouble(QUnitID.Mass_Tonnes)
            + _qPropTE[PropertyName.MaringUpgOffloading].ToDouble(QUnitID.Mass_Tonnes)
            + _qPropTE[PropertyName.TankerStrengthening].ToDouble(QUnitID.Mass_Tonnes);

        /// <summary>
        /// Passes turret facilities, hull size, depth, riser count, mooring option, topsides
        /// weight, environment and mooring line count to TurretRiserMass. The option and
        /// environment are parsed from their stored text, and an unknown option text makes
        /// MooringOptionID throw.
        /// </summary>
        private double TurretWeightTe() =>
            TurretRiserMass.CalculateTonnes(
                (TurretFacilityOption)_qPropTE[PropertyName.TurretFacilities].ToInt(), Size,
                _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres),
                _qPropTE[PropertyName.NumberOfRisers].ToInt(),
                MooringOptionID(_qPropTE[PropertyName.MooringOption].ToString()),
                _qPropTE[PropertyName.TopsideWeight].ToDouble(QUnitID.Mass_Tonnes),
                Environment.ConditionsType(_qPropTE[MooringPropertyName.EnvCond].ToString()),
                _qPropTE[MooringPropertyName.NoMoorLines].ToInt());

        /// <summary>Steel left to scrap: the hull, its upgrades and the turret.</summary>
        public double ScrapSteelWeightTe() => HullSteel_te[(int)Size - 1] + UpgradeWeightTe() + TurretWeightTe();

        #endregion

        #region User interface lists

        /// <summary>
        /// These texts are both the UI labels and the stored form of MooringOption; MooringOptionID
        /// matches against them, so values stored with an old text would no longer match if a text
        /// changed.
        /// </summary>
        public static string MooringOptionStringEn(MooringOption option)
        {
            switch (option)
            {
                case MooringOption.InternalTurret: return "Internal turret";
                case MooringOption.ExternalTurret: return "External turret";
                case MooringOption.BuoyantTurret: return "Buoyant turret";
                case MooringOption.RiserTurret: return "Riser turret";
                case MooringOption.Spread: return "Spread";
                default: throw new ArgumentOutOfRangeException(nameof(option), option, "Unknown tanker mooring option.");
            }
        }

        /// <summary>
        /// Inverse of MooringOptionStringEn, found by trying every enum value; the match is exact
        /// and case-sensitive, and text that matches none throws ArgumentOutOfRangeException.
        /// </summary>
        public MooringOption MooringOptionID(string optionEn)
        {
            foreach (MooringOption option in Enum.GetValues(typeof(MooringOption)))
            {
                if (MooringOptionStringEn(option) == optionEn)
                {
                    return option;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(optionEn), optionEn, "Unknown tanker mooring option.");
        }

        /// <summary>
        /// Keys 1 to 3 are list positions only; the TankerType property stores the text.
        /// </summary>
        public ListDictionary UITankerTypes() =>
            new ListDictionary { { 1, TypeNewBuildShipShape }, { 2, TypeNewBuildCustom }, { 3, TypeConversion } };

        public ListDictionary UITankerSizes()
        {
            var sizes = new ListDictionary();
            foreach (TankerSize size in Enum.GetValues(typeof(TankerSize)))
            {
                // The label shows capacity in millions of barrels: size 1 gives 500000 / 1e6 =
                // "0.5 MMbbl storage", and size 4 gives "2 MMbbl storage".
                sizes.Add((int)size, $"{StorageCapacity_bbl[(int)size - 1] / 1e6:0.##} MMbbl storage");
            }
            return sizes;
        }

        public ListDictionary UIMooringOptions()
        {
            var options = new ListDictionary();
            foreach (MooringOption option in Enum.GetValues(typeof(MooringOption)))
            {
                // Keys are the enum numbers and values are the texts that MooringOptionID expects
                // back.
                options.Add((int)option, MooringOptionStringEn(option));
            }
            return options;
        }

        /// <summary>
        /// A fresh MooringCalc over the shared adapter builds the list on each call.
        /// </summary>
        public ListDictionary UIMooringLineTypes() => new MooringCalc(Name, _mooringAdapter).UIMoorLines();

        /// <summary>
        /// Passes the current unit of the chain size property, so the sizes are listed in that
        /// unit.
        /// </summary>
        public ListDictionary UIMooringChainSizes() =>
            new MooringCalc(Name, _mooringAdapter).UIChainSizes(_qPropTE[MooringPropertyName.SizeOfChain].QUnit.ID);

        #endregion

        #region IComponentSubstructure Members

        /// <summary>
        /// A tanker is a floater with storage; water depth is read in metres.
        /// </summary>
        bool IComponentSubstructure.HasStorage() => true;
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => false;
        bool IComponentSubstructure.IsFloater() => true;
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // A default adapter is put in place when none is set, so CalculateFromAdapter can
            // always read one.
            if (Adapter == null)
            {
                Adapter = new DefaultTankerAdapter();
            }
            // Defaults come before CalculateFromAdapter because its steps read them: sizing needs
            // DaysStorage, and CalculateMooring needs a MooringOption text that MooringOptionID
            // recognises, plus the environment text.
            _qPropTE.Default(PropertyName.TankerType, q => q.Parse(TypeNewBuildShipShape));
            _qPropTE.Default(PropertyName.TankerAge, q => q.Parse((int)TankerAge.Years10));
            _qPropTE.Default(PropertyName.TankerCondition, q => q.Parse((int)TankerCondition.Good));
            // Seven days of storage is the default the hull is sized against.
            _qPropTE.Default(PropertyName.DaysStorage, q => q.Parse(7.0, QUnitID.Time_Days));
            _qPropTE.Default(PropertyName.GeneralUpg, q => q.Parse(0.0, QUnitID.Mass_Tonnes));
            _qPropTE.Default(PropertyName.MaringUpgOffloading, q => q.Parse(0.0, QUnitID.Mass_Tonnes));
            _qPropTE.Default(PropertyName.TankerStrengthening, q => q.Parse(0.0, QUnitID.Mass_Tonnes));
            _qPropTE.Default(PropertyName.LengthSeaTrials, q => q.Parse(14.0, QUnitID.Time_Days));
            _qPropTE.Default(PropertyName.MooringOption, q => q.Parse(MooringOptionStringEn(MooringOption.InternalTurret)));
            _qPropTE.Default(PropertyName.TurretFacilities, q => q.Parse((int)TurretFacilityOption.Moderate));
            _qPropTE.Default(PropertyName.ElevatedDeck, q => q.Parse(false));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.SelfPropelled));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(PropertyName.LeaseSelected, q => q.Parse(false));
            _qPropTE.Default(PropertyName.LeaseMoorings, q => q.Parse(false));
            _qPropTE.Default(PropertyName.LeaseCompanyIncursOpex, q => q.Parse(false));
            _qPropTE.Default(PropertyName.LeaseRemovalResponsibility, q => q.Parse((int)LeaseResponsibility.Lessor));
            _qPropTE.Default(PropertyName.LeaseRemovalOperatorShare, q => q.Parse(0.0));
            _qPropTE.Default(PropertyName.LeaseDisposalResponsibility, q => q.Parse((int)LeaseResponsibility.Lessor));
            _qPropTE.Default(MooringPropertyName.EnvCond, q => q.Parse(Environment.ConditionsTypeStringEn(Environment.Conditions.Moderate)));
            CalculateFromAdapter();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>
        /// Copies the adapter's inputs, then sizes the hull and runs the mooring, collecting every
        /// returned value into one list; the inputs must be set first because both later steps read
        /// them.
        /// </summary>
        private QValueList CalculateFromAdapter()
        {
            var list = new QValueList();
            // Water depth and topsides weight set here are the properties the mooring adapter was
            // built to read.
            list.Append(_qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres)));
            list.Append(_qPropTE.Set(PropertyName.ProductionRate, q => q.Parse(Adapter.OilProductionRate_bpd, QUnitID.Liquid_volume_flow_Barrels_per_day)));
            list.Append(_qPropTE.Set(PropertyName.GasInjectionRate, q => q.Parse(Adapter.GasInjectionRate_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day)));
            list.Append(_qPropTE.Set(PropertyName.WaterInjectionRate, q => q.Parse(Adapter.WaterInjectionRate_bpd, QUnitID.Liquid_volume_flow_Barrels_per_day)));
            // The adapter gives thousands of barrels per day, so 30 becomes 30000 bbl/d.
            list.Append(_qPropTE.Set(PropertyName.OffloadingHoseRate, q => q.Parse(Adapter.OffloadingHoseRate_Mbbld * 1000.0, QUnitID.Liquid_volume_flow_Barrels_per_day)));
            list.Append(_qPropTE.Set(PropertyName.NumberOfRisers, q => q.Parse(Adapter.NumberOfRisers)));
            list.Append(_qPropTE.Set(PropertyName.TopsideWeight, q => q.Parse(Adapter.TopsidesOperatingWeightTe, QUnitID.Mass_Tonnes)));
            // Gas lift is on whenever the adapter's gas lift rate is above zero.
            list.Append(_qPropTE.Set(PropertyName.GasLift, q => q.Parse(Adapter.GasLiftRate_MMscfd > 0.0)));
            list.Append(CalculateTankerSize());
            list.Append(CalculateMooring());
            return list;
        }

        /// <summary>
        /// The smallest hull whose storage holds the production for the days of storage asked
        /// for; the largest when none does.
        /// </summary>
        private QValueList CalculateTankerSize()
        {
            var list = new QValueList();
            // Storage needed is production in bbl/d times storage days: 100000 bbl/d × 7 days =
            // 700000 bbl.
            double required_bbl = _qPropTE[PropertyName.ProductionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day)
                                  * _qPropTE[PropertyName.DaysStorage].ToDouble(QUnitID.Time_Days);
            // Starts at the largest size, which is the answer when nothing fits.
            int size = StorageCapacity_bbl.Length;
            // Walking from largest to smallest and overwriting on each fit leaves the smallest
            // size that fits. 700000 bbl fits sizes 2 to 4 and ends at size 2 (750000 bbl);
            // 2800000 bbl fits none and stays at 4; zero production gives size 1.
            for (int i = StorageCapacity_bbl.Length - 1; i >= 0; i--)
            {
                if (StorageCapacity_bbl[i] >= required_bbl)
                {
                    size = i + 1;
                }
            }
            list.Append(_qPropTE.Set(PropertyName.TankerSize, q => q.Parse(size)));
            return list;
        }

        private QValueList CalculateMooring()
        {
            // The mooring option picks the vessel type; InternalTurret takes the default branch.
            switch (MooringOptionID(_qPropTE[PropertyName.MooringOption].ToString()))
            {
                case MooringOption.ExternalTurret: _mooringAdapter.VesselType = MooringCalc.MooringVesselTypes.TankerExternal; break;
                case MooringOption.BuoyantTurret: _mooringAdapter.VesselType = MooringCalc.MooringVesselTypes.TankerBuoyant; break;
                case MooringOption.RiserTurret: _mooringAdapter.VesselType = MooringCalc.MooringVesselTypes.TankerRiserTurret; break;
                case MooringOption.Spread: _mooringAdapter.VesselType = MooringCalc.MooringVesselTypes.TankerSpread; break;
                default: _mooringAdapter.VesselType = MooringCalc.MooringVesselTypes.TankerInternal; break;
            }
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            // Returns the line count, chain size, chain length and anchor type from the adapter as
            // the changed values.
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Storage days and production change the hull size; the mooring inputs and the mooring
        /// option change the mooring. Other inputs only feed the costs.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Water depth and topsides weight only rerun the mooring, not the hull size; hull,
            // upgrade and turret tonnages are worked out when the costs run.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.ProductionRate:
                case PropertyName.DaysStorage:
                    return CalculateTankerSize();
                case PropertyName.WaterDepth:
                case PropertyName.TopsideWeight:
                case PropertyName.MooringOption:
                case MooringPropertyName.EnvCond:
                case MooringPropertyName.SoilCond:
                case MooringPropertyName.WaveHeight:
                case MooringPropertyName.WindSpeed:
                case MooringPropertyName.TidalCurrent:
                case MooringPropertyName.MooringType:
                    return CalculateMooring();
            }
            // Any other input returns null rather than an empty list, so callers must allow for
            // null.
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Costs the sheet with the lambdas from Init, which read size, upgrades, turret inputs and
        /// mooring weight at this moment.
        /// </summary>
        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        #region ILease Members

        bool ILease.IsLeaseOptionAvailable => true;
        bool ILease.IsLeased => _qPropTE[PropertyName.LeaseSelected].ToBoolean();
        bool ILease.LeaseCompanyIncursOpex => _qPropTE[PropertyName.LeaseCompanyIncursOpex].ToBoolean();
        /// <summary>
        /// A leased tanker reports its whole capex total, floored at 0; otherwise the result is 0.
        /// </summary>
        double ILease.TotalCapexCost => ((ILease)this).IsLeased ? Math.Max(0, Convert.ToDouble(_qcvalRoot.CostValue)) : 0;

        double ILease.TotalDecomCost
        {
            get
            {
                // Zero when the tanker is not leased or before the decommissioning engine exists.
                if (!((ILease)this).IsLeased || _defaultDecommEngine == null) return 0;
                QCostValue cost = _defaultDecommEngine.DecommCosts;
                // Scrap is taken out of the decommissioning total: a total of 50 with a scrap line
                // of -8 gives 50 - (-8) = 58, floored at 0.
                return Math.Max(0, Convert.ToDouble(cost.CostValue) - ScrapLine(cost));
            }
        }

        double ILease.ScrapCost
        {
            get
            {
                if (!((ILease)this).IsLeased || _defaultDecommEngine == null) return 0;
                // Negates the scrap line, so a scrap value of -8 gives a scrap cost of 8, and a
                // positive scrap value gives 0.
                return Math.Max(0, -ScrapLine(_defaultDecommEngine.DecommCosts));
            }
        }

        /// <summary>
        /// A tree with no "Scrap" line counts as 0.
        /// </summary>
        private static double ScrapLine(QCostValue cost) => Convert.ToDouble(cost.ReturnQCostValue("Scrap")?.CostValue ?? 0.0);

        #endregion

        #region IQDecommDefaultCostEngine Members

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            // Null until Calculate has created the engine; the setter needs that engine to exist.
            get => _defaultDecommEngine?.DecommCosts;
            set => _defaultDecommEngine.DecommCosts = value;
        }

        void IQDecommDefaultCostEngine.Calculate()
        {
            // A default decommissioning adapter stands in when none is set.
            if (DecommAdapter == null)
            {
                DecommAdapter = new DecommissionDefaultAdapter();
            }
            if (_defaultDecommEngine == null)
            {
                // Created once with fixed flags and reused, so later runs only swap the adapter
                // and recalculate.
                _defaultDecommEngine = new Decommission(Name, true, true, false, true, true, false, true);
            }
            // The adapter is assigned on every run, so a DecommAdapter set after the first run is
            // still picked up.
            _defaultDecommEngine.Adapter = DecommAdapter;
            _defaultDecommEngine.CostEngineCalculate();
        }

        #endregion
    }
}
