/*
 * Models a spar floater as a property set that feeds three engines. The technical pass fills
 * defaults, copies depth, topsides weight and riser count from the attached adapter, then runs the
 * mooring calculation and the installation sub-component. The cost pass prices a fixed tree of
 * materials, fabrication and installation lines. Their quantities come from the hull weight
 * formula, the mooring weight and each vessel's total days, and their rates from the cost
 * database. The schedule reads the same group costs back by activity name, and the metrics divide
 * total cost by hull weight.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Spar buoy floater (caisson, truss or cell spar). The hull steel follows from the topsides
    /// it carries and the spar type; the mooring from the mooring calculation. Costs are the hull
    /// and mooring steel, the hull fabrication and the installation vessels at their day rates.
    /// </summary>
    public class SparBuoy : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IScheduleComponent, IComponentMetricsSectionProvider, IComponentSubstructure
    {
        /// <summary>The spar type used when none is chosen.</summary>
        public const SpecificType Dry35K = SpecificType.TrussSpar;

        /// <summary>
        /// Integer values start at 1, and UIRiserWalls maps these same values to their display
        /// text; the technical pass defaults the riser wall to Single.
        /// </summary>
        public enum RiserWall { Single = 1, Double }

        /// <summary>
        /// Keys of the technical properties; the attribute on each constant gives its label, value
        /// type and unit category, and Init passes this class to InitCapexPropertiesFromAttributes
        /// to create the properties.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(SparType), "Spar type", QValueType.Integer)]
            public const string SparType = "SparType";
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(nameof(TopsidesWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsidesWeight = "TopsidesWeight";
            [QValueDefinition(nameof(NumberOfRisers), "Number of risers", QValueType.Integer)]
            public const string NumberOfRisers = "NumberOfRisers";
            [QValueDefinition(nameof(RiserWallType), "Riser wall", typeof(RiserWall))]
            public const string RiserWallType = "RiserWallType";
            [QValueDefinition(nameof(DrillingFacilities), "Drilling facilities", QValueType.Boolean)]
            public const string DrillingFacilities = "DrillingFacilities";
            [QValueDefinition(nameof(DistInstallSite), "Distance to installation site", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistInstallSite = "DistInstallSite";
            [QValueDefinition(nameof(NumberMooringTerminations), "Number of mooring terminations", QValueType.Real)]
            public const string NumberMooringTerminations = "NumberMooringTerminations";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
        }

        /// <summary>
        /// Keys of the cost tree built by CreateCostValues. The group keys Materials, Fabrication
        /// and Installation must stay equal to the names of the matching SchedulingActivityCode
        /// members, because the schedule looks group costs up by the activity code's ToString.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatHull = "MatHull";
            internal const string MatMooring = "MatMooring";
            internal const string Fabrication = "Fabrication";
            internal const string FabHull = "FabHull";
            internal const string Installation = "Installation";
            internal const string InstBarge = "InstBarge";
            internal const string InstMediumAhts = "InstMediumAhts";
            internal const string InstLargeAhts = "InstLargeAhts";
            internal const string InstMsv = "InstMsv";
            internal const string InstHeavyLiftVessel = "InstHeavyLiftVessel";
        }

        /// <summary>
        /// Holds the quantity, unit rate and percentage calculations registered in Init, keyed by
        /// cost value.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Created once in Init and shared by the mooring calculation, the mooring cost quantity,
        /// the scrap weight and the UI lists, so all of them read the same mooring values.
        /// </summary>
        private SparBuoyMooringAdapter _mooringAdapter;
        /// <summary>
        /// Backing field of InstallationSubComponent; stays null until that property is first read.
        /// </summary>
        private SparBuoyInstallation _installation;

        public SparBuoy(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public SparBuoy(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        /// <summary>
        /// The properties, the mooring ones included, are created first so the spar type default
        /// and the mooring adapter find them. The cost tree is then reset through CreateCostValues
        /// before each cost key gets its calculations.
        /// </summary>
        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _qPropTE.CreatePropertiesFromAttributes(typeof(MooringPropertyName));
            _qPropTE[PropertyName.SparType].Parse((int)Dry35K);
            _mooringAdapter = new SparBuoyMooringAdapter(this);

            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Hull material and hull fabrication both take the hull structure weight as quantity,
            // so they scale together; the mooring material takes the mooring adapter's weight,
            // converted from tonnes.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatHull, a => GetHullStructureWeight(a.RequiredUnit));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabHull, a => GetHullStructureWeight(a.RequiredUnit));
            // Each vessel's quantity is its total working days from the installation
            // sub-component, so evaluating these creates that sub-component if it does not exist
            // yet.
            AddVesselCostQuantity(CostValue.InstBarge, SparBuoyInstallationVesselType.Barge);
            AddVesselCostQuantity(CostValue.InstMediumAhts, SparBuoyInstallationVesselType.MediumAhts);
            AddVesselCostQuantity(CostValue.InstLargeAhts, SparBuoyInstallationVesselType.LargeAhts);
            AddVesselCostQuantity(CostValue.InstMsv, SparBuoyInstallationVesselType.Msv);
            AddVesselCostQuantity(CostValue.InstHeavyLiftVessel, SparBuoyInstallationVesselType.HeavyLiftVessel);
            // Both steels use the structure material rate and the hull uses the structure
            // fabrication rate. The barge and heavy lift vessel rates depend on the hull weight;
            // the AHTS and MSV rates do not.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatHull, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatMooring, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabHull, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstBarge, a => MassDependentDayRate(InstallVesselType.Barge, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstMediumAhts, a => CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstLargeAhts, a => new OffshoreInstallation.Cost(CostDatabase).CalculateLargeAhtsRate(a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstMsv, a => new OffshoreInstallation.Cost(CostDatabase).CalculateMsvRate(a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstHeavyLiftVessel, a => MassDependentDayRate(InstallVesselType.SSCV, a.RequiredUnit));
            // Contingency is a percentage on the subtotal, taken from the project contingency
            // setting and the cost database.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        /// <summary>
        /// Each line's unit category sets the unit in which its quantity and rate calculations are
        /// asked for: mass for the steel lines and days for the vessel lines.
        /// </summary>
        private void CreateCostValues()
        {
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatHull, "Hull structure", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Mooring", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabHull, "Hull structure", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Installation, "Installation",
                (CostValue.InstBarge, "Barge", QUnitCategoryID.DurationDays),
                (CostValue.InstMediumAhts, "Medium AHTS vessel", QUnitCategoryID.DurationDays),
                (CostValue.InstLargeAhts, "Large AHTS vessel", QUnitCategoryID.DurationDays),
                (CostValue.InstMsv, "MSV", QUnitCategoryID.DurationDays),
                (CostValue.InstHeavyLiftVessel, "Heavy lift vessel", QUnitCategoryID.DurationDays));
        }

        /// <summary>
        /// Converts the vessel's total duration, held in days, into the unit the cost line asks
        /// for.
        /// </summary>
        private void AddVesselCostQuantity(string costValue, SparBuoyInstallationVesselType vesselType) =>
            _costValueHandler.AddCostQuantityCalculations(costValue, a => CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, a.RequiredUnit, InstallationSubComponent.GetVesselTotalDuration_days(vesselType)));

        /// <summary>Day rate of a barge or crane vessel sized by the hull it carries or lifts.</summary>
        private double MassDependentDayRate(InstallVesselType vesselType, QUnitID requiredUnit) =>
            CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Time, QUnitID.Time_Days, requiredUnit,
                new OffshoreInstallation.Cost(CostDatabase).CalculateMassDependent(vesselType, GetHullStructureWeight(QUnitID.Mass_Tonnes)));

        /// <summary>
        /// When null, the technical pass keeps whatever depth, topsides weight and riser count the
        /// properties already hold.
        /// </summary>
        public ISparBuoyAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public IMooringAdapter MoorAdapter => _mooringAdapter;

        /// <summary>The installation vessels and their durations, created on first use.</summary>
        public SparBuoyInstallation InstallationSubComponent =>
            _installation ?? (_installation = new SparBuoyInstallation(Name + " installation", new SparBuoyInstallationAdapter(this)));

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Parses the anchor type from the display text stored in the anchor type property.
        /// </summary>
        public MooringCalc.AnchorType AnchorType => MooringCalc.AnchorTypeID(_qPropTE[MooringPropertyName.AnchorType].ToString());

        /// <summary>
        /// Builds a fresh mooring calculation on every read, so the value follows the current
        /// mooring inputs.
        /// </summary>
        public double MooringInstallationDuration_days => new MooringCalc(Name, _mooringAdapter).GetInstallationDuration_days;

        #region Weights and lengths

        /// <summary>
        /// Hull steel: 6000 te plus 1.1 te per tonne of topsides, a truss spar taking 85 % and a
        /// cell spar 90 % of a caisson spar's steel.
        /// </summary>
        public double GetHullStructureWeight(QUnitID requiredUnit)
        {
            // Any spar type other than truss or cell, the caisson spar among them, takes the full
            // factor. With 10000 te topsides, 6000 + 11000 = 17000 te for a caisson, 0.85 × 17000
            // = 14450 te for a truss and 0.9 × 17000 = 15300 te for a cell spar.
            double factor;
            switch ((SpecificType)_qPropTE[PropertyName.SparType].ToInt())
            {
                case SpecificType.TrussSpar: factor = 0.85; break;
                case SpecificType.CellSpar: factor = 0.9; break;
                default: factor = 1.0; break;
            }
            // The topsides weight is read in tonnes whatever its display unit, and the result is
            // converted to the required unit only at the end.
            double hull_te = factor * (6000.0 + 1.1 * _qPropTE[PropertyName.TopsidesWeight].ToDouble(QUnitID.Mass_Tonnes));
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, requiredUnit, hull_te);
        }

        /// <summary>Chain, wire and rope of one line, times the number of lines.</summary>
        public double GetTotalMooringLengths(QUnitID requiredUnit)
        {
            // Unset lengths and an unset line count both count as zero. For example, chain 1000 m,
            // wire 500 m, no rope and 8 lines give 12000 m.
            double perLine = 0.0;
            foreach (var qv in new[] { _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.MooringLine_WireLength, _mooringAdapter.MooringLine_RopeLength })
            {
                perLine += qv.IsNull ? 0.0 : qv.ToDouble(requiredUnit);
            }
            return perLine * (_mooringAdapter.NumberOfLines.IsNull ? 0 : _mooringAdapter.NumberOfLines.ToInt());
        }

        /// <summary>
        /// Scrap steel is the hull weight plus the mooring weight, both in tonnes.
        /// </summary>
        public double ScrapSteelWeightTe() => GetHullStructureWeight(QUnitID.Mass_Tonnes) + _mooringAdapter.MooringWeight_tonnes;

        #endregion

        #region User interface lists

        /// <summary>
        /// TypeID searches this same list, so changing a label changes which text it accepts.
        /// </summary>
        public static ListDictionary UISparBuoyTypes() => new ListDictionary
        {
            { (int)SpecificType.CaissonSpar, "Caisson spar" },
            { (int)SpecificType.TrussSpar, "Truss spar" },
            { (int)SpecificType.CellSpar, "Cell spar" },
        };

        /// <summary>
        /// Needs an exact, case-sensitive match on the display text; any other text throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static SpecificType TypeID(string typeEn)
        {
            foreach (System.Collections.DictionaryEntry entry in UISparBuoyTypes())
            {
                if ((string)entry.Value == typeEn)
                {
                    return (SpecificType)(int)entry.Key;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown spar buoy type.");
        }

        public ListDictionary UIRiserWalls() => new ListDictionary
        {
            { (int)RiserWall.Single, "Single wall" },
            { (int)RiserWall.Double, "Double wall" },
        };

        public ListDictionary UIMooringLineTypes() => new MooringCalc(Name, _mooringAdapter).UIMoorLines();

        /// <summary>
        /// Lists chain sizes in the unit currently set on the chain size property.
        /// </summary>
        public ListDictionary UIMooringChainSizes() =>
            new MooringCalc(Name, _mooringAdapter).UIChainSizes(_qPropTE[MooringPropertyName.SizeOfChain].QUnit.ID);

        #endregion

        #region IComponentSubstructure Members

        /// <summary>
        /// A spar is reported as a floater without storage, with its water depth in metres and its
        /// topsides taken from the superstructure.
        /// </summary>
        bool IComponentSubstructure.HasStorage() => false;
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => false;
        bool IComponentSubstructure.IsFloater() => true;
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Defaults are a single riser wall, no drilling, zero distances, wet tow and moderate
            // environmental conditions, the last given by its English text.
            _qPropTE.Default(PropertyName.RiserWallType, q => q.Parse((int)RiserWall.Single));
            _qPropTE.Default(PropertyName.DrillingFacilities, q => q.Parse(false));
            _qPropTE.Default(PropertyName.DistInstallSite, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(PropertyName.NumberMooringTerminations, q => q.Parse(0.0));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.WetTow));
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(MooringPropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            // With an adapter attached, depth, topsides weight and riser count are set from it on
            // every pass rather than left at their entered values.
            if (Adapter != null)
            {
                _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                _qPropTE.Set(PropertyName.TopsidesWeight, q => q.Parse(Adapter.TopsidesOperatingWeightTe, QUnitID.Mass_Tonnes));
                _qPropTE.Set(PropertyName.NumberOfRisers, q => q.Parse(Adapter.NumberOfRisers));
            }
            // The mooring runs before the installation sub-component, which is created here if it
            // does not exist yet.
            CalculateMooring();
            ((IQTechnicalEngine)InstallationSubComponent).Calculate();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>
        /// Runs a fresh mooring calculation on the shared adapter and returns the line count, chain
        /// size, chain length and anchor type as the value list that Recalculate hands back.
        /// </summary>
        private QValueList CalculateMooring()
        {
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
            return new QValueList(new[] { _mooringAdapter.NumberOfLines, _mooringAdapter.SizeOfChain, _mooringAdapter.MooringLine_ChainLength, _mooringAdapter.AnchorType });
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Depth, topsides weight and the environment change the mooring; other inputs feed the costs only.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Inputs that move the mooring rerun it; for any other name the method returns null
            // and recalculates nothing.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.WaterDepth:
                case PropertyName.TopsidesWeight:
                case MooringPropertyName.EnvCond:
                case MooringPropertyName.SoilCond:
                case MooringPropertyName.WaveHeight:
                case MooringPropertyName.WindSpeed:
                case MooringPropertyName.TidalCurrent:
                case MooringPropertyName.MooringType:
                    return CalculateMooring();
            }
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Hands the cost pass to the cost value handler, which holds the calculations registered
        /// in Init.
        /// </summary>
        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        #region IScheduleComponent Members

        /// <summary>
        /// Project management at day 0 anchors the spar in the schedule; its materials, hull
        /// fabrication and installation follow one another, each carrying its cost group. Only the
        /// installation has a duration of its own: the days of its longest-working vessel.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities() =>
            ScheduleActivitiesDictionary.InSequence(this, ScheduledCostGroups, code => code == SchedulingActivityCode.Installation
                ? Enum.GetValues(typeof(SparBuoyInstallationVesselType)).Cast<SparBuoyInstallationVesselType>().Max(InstallationSubComponent.GetVesselTotalDuration_days)
                : 0.0);

        /// <summary>The activities named after the cost groups whose costs they carry.</summary>
        private static readonly SchedulingActivityCode[] ScheduledCostGroups =
            { SchedulingActivityCode.Materials, SchedulingActivityCode.Fabrication, SchedulingActivityCode.Installation };

        ComponentType IScheduleComponent.ComponentType() => ComponentType;
        string IScheduleComponent.ComponentName() => Name;
        PhaseTypes IScheduleComponent.SchedulePhaseType() => PhaseTypes.Main;
        /// <summary>
        /// Only the three scheduled groups have a bare cost, read from the cost tree under the
        /// activity code's name; the Installation code, for example, reads the Installation group.
        /// Any other code gives zero.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode) =>
            ScheduledCostGroups.Contains(activityCode) ? _qcvalRoot.ExtractCost(activityCode.ToString()) : 0.0;
        /// <summary>
        /// Gives whatever the three groups do not carry, such as contingency: a total of 120 over
        /// 100 of group costs leaves 20.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts() =>
            ((IScheduleComponent)this).ComponentCost() - ScheduledCostGroups.Sum(((IScheduleComponent)this).ActivityBareCost);
        /// <summary>
        /// A cost tree that has no cost value yet counts as zero cost.
        /// </summary>
        double IScheduleComponent.ComponentCost() => _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);
        string IScheduleComponent.ID() => ID;

        #endregion

        #region Metrics

        public IComponentMetricsSection GetMetricsSectionProvider() => new SparBuoyMetrics();

        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection(Alias);
            // The default unit of the large mass category is used for both the hull weight and the
            // ratio's label, so the two always agree.
            QUnit weightUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit;
            double weight = GetHullStructureWeight(weightUnit.ID);
            double cost = ((IScheduleComponent)this).ComponentCost();
            // A zero hull weight gives a ratio of zero instead of a division by zero. For example,
            // 300 million over 14450 te gives about 20761 per tonne.
            section.AddMetricsItem(new MetricsItem("CostPerHullStructureWeight", "Cost/" + weightUnit.Name,
                weight > 0 ? cost / weight : 0.0, string.Format("{0}/{1}", args.CurrencySymbol, weightUnit.Abbr),
                "Total cost / hull structure weight"));
            return section;
        }

        #endregion
    }
}
