/*
 * Sizes a steel jacket from its water depth, the topsides weight, its leg count and a steel
 * factor, then turns the tonnages into a cost sheet and a schedule. The technical calculation
 * fills default inputs and copies depth, topsides weight and counts from the adapter. The cost
 * calculation then runs the quantity and rate lambdas that Init registers against the cost tree
 * that CreateCostValues builds. The schedule reads the group costs back out of that tree, so its
 * costs reflect the last cost calculation. Decommissioning goes either to a lazily created
 * JacketDecommEngine or to a simple Decommission engine fed by DecommAdapter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Steel jacket substructure. The jacket steel is sized from the water depth, the topsides it
    /// carries and its leg count; piles, conductors, anodes and installation aids follow from it.
    /// Detailed decommissioning is worked out by <see cref="JacketDecommEngine"/> from this cost sheet.
    /// </summary>
    public class Jacket : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommDefaultCostEngine, IComponentSubstructure, IScheduleComponent
    {
        #region Enumerations and names

        /// <summary>
        /// Values start at 1, so a stored 0 matches no member.
        /// </summary>
        public enum JacketDecommRemoval { CutAndLift = 1, Float, Leaveinplace, Fullremoval }

        public enum JacketDecommDisposal { Scrap = 1, Dump, Leaveatsite }

        public enum InstallType { Lifted = 1, Launched }

        /// <summary>The jacket type used when none is chosen.</summary>
        public const SpecificType REED_36 = SpecificType.FourLeggedJacket;

        /// <summary>Name of the jacket's water depth property.</summary>
        public const string QWaterDepth = "WaterDepth";

        /// <summary>
        /// Each attribute gives the value's display text, type and unit category; Init passes this
        /// class to InitCapexPropertiesFromAttributes to create the technical properties.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(Type), "Jacket type", QValueType.Integer)]
            public const string Type = "Type";
            /// <summary>
            /// WaterDepth and FieldWaterDepth are both set from the adapter's field depth in
            /// CalculateFromAdapter, so the jacket's depth follows the field.
            /// </summary>
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = QWaterDepth;
            [QValueDefinition(nameof(FieldWaterDepth), "Field water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string FieldWaterDepth = "FieldWaterDepth";
            [QValueDefinition(nameof(TopsideOperatingWeight), "Topsides operating weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string TopsideOperatingWeight = "TopsideOperatingWeight";
            [QValueDefinition(nameof(InstallType), "Installation method", typeof(InstallType))]
            public const string InstallType = "InstallType";
            [QValueDefinition(nameof(Conductors), "Conductors", QValueType.Integer)]
            public const string Conductors = "Conductors";
            [QValueDefinition(nameof(Risers), "Risers", QValueType.Integer)]
            public const string Risers = "Risers";
            [QValueDefinition(nameof(Tubes), "J-tubes", QValueType.Integer)]
            public const string Tubes = "Tubes";
            [QValueDefinition(nameof(SteelFactor), "Steel factor", QValueType.Real)]
            public const string SteelFactor = "SteelFactor";
            [QValueDefinition(nameof(EnvCond), "Environmental conditions", QValueType.Text)]
            public const string EnvCond = "EnvCond";
            [QValueDefinition(nameof(SoilCond), "Soil conditions", QValueType.Text)]
            public const string SoilCond = "SoilCond";
            [QValueDefinition(nameof(WaveHeight), "Wave height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string WaveHeight = "WaveHeight";
            [QValueDefinition(nameof(WindSpeed), "Wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string WindSpeed = "WindSpeed";
            [QValueDefinition(nameof(TidalCurrent), "Tidal current", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string TidalCurrent = "TidalCurrent";
            [QValueDefinition(nameof(DistanceToDisposal), "Distance to disposal", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistanceToDisposal = "DistanceToDisposal";
            [QValueDefinition(nameof(MarineTransportMethod), "Marine transport method", typeof(SubstructureTransportMethod))]
            public const string MarineTransportMethod = "MarineTransportMethod";
            [QValueDefinition(nameof(MarineTransportDistance), "Marine transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string MarineTransportDistance = "MarineTransportDistance";
        }

        /// <summary>The decommissioning values <see cref="JacketDecommEngine"/> and the decommissioning sheets use.</summary>
        public static class DecommPropertyName
        {
            [QValueDefinition(nameof(RemovalOption), "Removal option", typeof(JacketDecommRemoval))]
            public const string RemovalOption = "RemovalOption";
            [QValueDefinition(nameof(DisposalOption), "Disposal option", typeof(JacketDecommDisposal))]
            public const string DisposalOption = "DisposalOption";
            [QValueDefinition(nameof(JacketType), "Jacket type", QValueType.Integer)]
            public const string JacketType = "JacketType";
            [QValueDefinition(nameof(JacketSteelWeight), "Jacket steel weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string JacketSteelWeight = "JacketSteelWeight";
            /// <summary>
            /// Piles, Conductors, Anodes, InstallAids and MarineGrowth hold masses, not counts; the
            /// counts are the Number values below.
            /// </summary>
            [QValueDefinition(nameof(Piles), "Piles", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Piles = "Piles";
            [QValueDefinition(nameof(Conductors), "Conductors", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Conductors = "Conductors";
            [QValueDefinition(nameof(Anodes), "Anodes", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Anodes = "Anodes";
            [QValueDefinition(nameof(InstallAids), "Installation aids", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string InstallAids = "InstallAids";
            [QValueDefinition(nameof(MarineGrowth), "Marine growth", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string MarineGrowth = "MarineGrowth";
            [QValueDefinition(nameof(JacketHeight), "Jacket height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string JacketHeight = "JacketHeight";
            [QValueDefinition(nameof(NumberFrames), "Number of frames", QValueType.Integer)]
            public const string NumberFrames = "NumberFrames";
            [QValueDefinition(nameof(NumberConductors), "Number of conductors", QValueType.Integer)]
            public const string NumberConductors = "NumberConductors";
            [QValueDefinition(nameof(NumberRisers), "Number of risers", QValueType.Integer)]
            public const string NumberRisers = "NumberRisers";
            [QValueDefinition(nameof(NumberTubes), "Number of J-tubes", QValueType.Integer)]
            public const string NumberTubes = "NumberTubes";
            [QValueDefinition(nameof(LiftRange), "Lift range", QValueType.Integer)]
            public const string LiftRange = "LiftRange";
            [QValueDefinition(nameof(LiftMaximum), "Maximum lift", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string LiftMaximum = "LiftMaximum";
            [QValueDefinition(nameof(NumberLifts), "Number of lifts", QValueType.Integer)]
            public const string NumberLifts = "NumberLifts";
            [QValueDefinition(nameof(DisposalDistance), "Disposal distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DisposalDistance = "DisposalDistance";
        }

        /// <summary>
        /// The same names key the rows CreateCostValues builds and the calculations Init registers.
        /// Materials, Fabrication and Installation also key the schedule's cost groups, so renaming
        /// one means changing every use.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string JacketMat = "JacketMat";
            internal const string PilesMat = "PilesMat";
            internal const string ConductorsMat = "ConductorsMat";
            internal const string AnodesMat = "AnodesMat";
            internal const string InstallAidMat = "InstallAidMat";
            internal const string Fabrication = "Fabrication";
            internal const string JacketFab = "JacketFab";
            internal const string Installation = "Installation";
            internal const string InstallationSpread = "InstallationSpread";
        }

        /// <summary>Conductor steel per metre of a 30 inch by 1 inch conductor, in tonnes.</summary>
        private const double ConductorTePerMetre = 0.47;
        /// <summary>Height of the jacket top above the sea, in metres.</summary>
        private const double AirGapM = 25.0;
        #endregion

        /// <summary>
        /// Holds the cost tree's quantity, rate and percentage calculations; Init resets and fills
        /// it once per instance.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Created on first use by Decomm and kept for the life of the jacket.
        /// </summary>
        private JacketDecommEngine _decommEngine;

        public Jacket(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public Jacket(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            // The properties have to exist before the type is set, because the SpecificJacketType
            // setter parses into the Type property.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitDecomPropertiesFromAttributes(typeof(DecommPropertyName));
            // Sets both the Type property and the base SpecificType to the four-legged default.
            SpecificJacketType = REED_36;

            // Builds the cost tree first, so that the calculations below attach to existing rows.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Quantities are worked out in tonnes or days and converted into whatever unit the row
            // requires.
            _costValueHandler.AddCostQuantityCalculations(CostValue.JacketMat, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, JacketSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.PilesMat, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, PileSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.ConductorsMat, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ConductorSteelTe()));
            // Anodes are 3 % and installation aids 5 % of the jacket steel. For example, 3786 te
            // of jacket gives about 114 te of anodes and 189 te of aids.
            _costValueHandler.AddCostQuantityCalculations(CostValue.AnodesMat, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, 0.03 * JacketSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstallAidMat, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, 0.05 * JacketSteelTe()));
            // Fabrication covers the jacket plus its installation aids, 1.05 × the jacket steel;
            // 3786 te gives about 3975 te. Piles, conductors and anodes are not fabricated here.
            _costValueHandler.AddCostQuantityCalculations(CostValue.JacketFab, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, JacketSteelTe() + 0.05 * JacketSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstallationSpread, a => CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, a.RequiredUnit, InstallationDays()));
            foreach (var name in new[] { CostValue.JacketMat, CostValue.PilesMat, CostValue.ConductorsMat, CostValue.AnodesMat, CostValue.InstallAidMat })
            {
                // All five material rows share one structural steel material rate.
                _costValueHandler.AddCostUnitRateCalculations(name, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            }
            _costValueHandler.AddCostUnitRateCalculations(CostValue.JacketFab, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // The spread is priced at the adapter's topsides installation day rate, or 0 while no
            // adapter is set.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstallationSpread, a => Adapter?.TopsidesInstallationUnitRatePerDay ?? 0.0);
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // The three groups hang under a subtotal that the contingency percentage below applies
            // to.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.JacketMat, "Jacket", QUnitCategoryID.MassLarge),
                (CostValue.PilesMat, "Piles", QUnitCategoryID.MassLarge),
                (CostValue.ConductorsMat, "Conductors", QUnitCategoryID.MassLarge),
                (CostValue.AnodesMat, "Anodes", QUnitCategoryID.MassLarge),
                (CostValue.InstallAidMat, "Installation aids", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.JacketFab, "Jacket and installation aids", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Installation, "Installation",
                (CostValue.InstallationSpread, "Installation spread", QUnitCategoryID.DurationDays));
        }

        public IJacketAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public SpecificType SpecificJacketType
        {
            // The Type property stores the enum as an int; the getter casts it back.
            get => (SpecificType)_qPropTE[PropertyName.Type].ToInt();
            set
            {
                _qPropTE[PropertyName.Type].Parse((int)value);
                // Keeps the base SpecificType in step with the Type property.
                SpecificType = value;
            }
        }

        public QCostValue RootCostValue => _qcvalRoot;

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        #region Weights

        private int Legs
        {
            get
            {
                // Four-legged, light-weight and any other type all count as four legs, giving a
                // leg factor of 1.
                switch (SpecificJacketType)
                {
                    case SpecificType.ThreeLeggedJacket: return 3;
                    case SpecificType.SixLeggedJacket: return 6;
                    case SpecificType.EightLeggedJacket: return 8;
                    default: return 4;
                }
            }
        }

        /// <summary>
        /// Jacket steel in tonnes: 0.6 · depth^1.1 · topsides^0.4 · (legs / 4)^0.5, times the steel
        /// factor, a light-weight jacket taking 70 % of it. Example: 100 m, 10000 te, 4 legs gives
        /// about 3780 te.
        /// </summary>
        private double JacketSteelTe()
        {
            // Read in metres whatever unit the value is stored in, because the formula's constants
            // assume metres and tonnes.
            double depth = _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
            // Topsides lighter than 500 te count as 500. For example, 200 te gives the same steel
            // as 500 te.
            double topsides = Math.Max(_qPropTE[PropertyName.TopsideOperatingWeight].ToDouble(QUnitID.Mass_Tonnes), 500.0);
            // Legs scale the steel by the square root of legs / 4: 3 legs give × 0.87, 6 legs ×
            // 1.22, 8 legs × 1.41.
            double steel = 0.6 * Math.Pow(depth, 1.1) * Math.Pow(topsides, 0.4) * Math.Sqrt(Legs / 4.0);
            // An empty steel factor counts as 1.0, leaving the formula unchanged.
            double factor = _qPropTE[PropertyName.SteelFactor].IsNull ? 1.0 : _qPropTE[PropertyName.SteelFactor].ToDouble();
            // The light-weight reduction applies on top of the four-leg factor, since Legs gives 4
            // for that type.
            return (SpecificJacketType == SpecificType.LightWeightJacket ? 0.7 : 1.0) * steel * factor;
        }

        /// <summary>
        /// Piles are always half the jacket steel: 3786 te of jacket gives 1893 te of piles.
        /// </summary>
        private double PileSteelTe() => 0.5 * JacketSteelTe();

        /// <summary>
        /// Each conductor runs from the seabed to the jacket top, water depth + 25 m, at 0.47 te/m.
        /// For example, 12 conductors in 100 m of water give 12 × 125 × 0.47 = 705 te.
        /// </summary>
        private double ConductorSteelTe() =>
            _qPropTE[PropertyName.Conductors].ToInt() * (_qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres) + AirGapM) * ConductorTePerMetre;

        /// <summary>Lifted jackets take a day per 1000 te of jacket and piles, launched ones half as long; at least two days.</summary>
        private double InstallationDays()
        {
            // For example, 3786 + 1893 = 5679 te gives 5.68 days lifted and 2.84 days launched.
            // Small jackets get 2 days either way.
            double days = Math.Max(2.0, (JacketSteelTe() + PileSteelTe()) / 1000.0);
            return _qPropTE[PropertyName.InstallType].ToInt() == (int)InstallType.Launched ? Math.Max(2.0, days / 2.0) : days;
        }

        /// <summary>
        /// Scrap counts the jacket, piles and conductors but not the anodes or installation aids.
        /// </summary>
        public double ScrapSteelWeightTe() => JacketSteelTe() + PileSteelTe() + ConductorSteelTe();

        #endregion

        #region User interface lists

        /// <summary>
        /// Builds a new dictionary on every call, keyed by SpecificType as int. TypeID depends on
        /// these display texts.
        /// </summary>
        public static ListDictionary UITypes() => new ListDictionary
        {
            { (int)SpecificType.ThreeLeggedJacket, "3 legged jacket" },
            { (int)SpecificType.FourLeggedJacket, "4 legged jacket" },
            { (int)SpecificType.SixLeggedJacket, "6 legged jacket" },
            { (int)SpecificType.EightLeggedJacket, "8 legged jacket" },
            { (int)SpecificType.LightWeightJacket, "Light weight jacket" },
        };

        public static SpecificType TypeID(string typeEn)
        {
            // Matches the display text exactly and case-sensitively; text not in UITypes throws.
            foreach (System.Collections.DictionaryEntry entry in UITypes())
            {
                if ((string)entry.Value == typeEn)
                {
                    return (SpecificType)(int)entry.Key;
                }
            }
            throw new ArgumentOutOfRangeException(nameof(typeEn), typeEn, "Unknown jacket type.");
        }

        public static ListDictionary UIInstallTypes() => new ListDictionary
        {
            { (int)InstallType.Lifted, "Lifted" },
            { (int)InstallType.Launched, "Launched" },
        };

        public static ListDictionary UIDecommRemovalTypes() => new ListDictionary
        {
            { (int)JacketDecommRemoval.CutAndLift, "Cut and lift" },
            { (int)JacketDecommRemoval.Float, "Float" },
            { (int)JacketDecommRemoval.Leaveinplace, "Leave in place" },
            { (int)JacketDecommRemoval.Fullremoval, "Full removal" },
        };

        public static ListDictionary UIDecommDisposalTypes() => new ListDictionary
        {
            { (int)JacketDecommDisposal.Scrap, "Scrap" },
            { (int)JacketDecommDisposal.Dump, "Dump" },
            { (int)JacketDecommDisposal.Leaveatsite, "Leave at site" },
        };

        /// <summary>Crane lift sizes (te) for a jacket no deeper than the field: heavy lift, or floated.</summary>
        public static ListDictionary ShallowLiftCapacities() => new ListDictionary { { 375, "375 te" }, { 1500, "1500 te" } };

        /// <summary>Crane lift sizes (te) for a jacket deeper than the field.</summary>
        public static ListDictionary DeepLiftCapacities() => new ListDictionary { { 265, "265 te" }, { 1000, "1000 te" } };

        #endregion

        #region IComponentSubstructure Members

        bool IComponentSubstructure.HasStorage() => false;
        /// <summary>
        /// Reported in metres, as JacketSteelTe uses it.
        /// </summary>
        double IComponentSubstructure.WaterDepthM() => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
        bool IComponentSubstructure.IsFixed() => true;
        bool IComponentSubstructure.IsFloater() => false;
        QFieldDevComponent IComponentSubstructure.Topside() => GetSuperStructure();

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // Without an adapter, the defaults come from DefaultJacketAdapter.
            if (Adapter == null)
            {
                Adapter = new DefaultJacketAdapter();
            }
            // These inputs get starting values through Default, while the adapter-derived ones in
            // CalculateFromAdapter go through Set.
            _qPropTE.Default(PropertyName.InstallType, q => q.Parse((int)InstallType.Lifted));
            _qPropTE.Default(PropertyName.SteelFactor, q => q.Parse(1.0));
            // EnvCond is a text value, so the moderate condition is stored as its English string
            // rather than as an enum.
            _qPropTE.Default(PropertyName.EnvCond, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            _qPropTE.Default(PropertyName.MarineTransportMethod, q => q.Parse((int)SubstructureTransportMethod.CargoBargeTow));
            // Transport starts at 0 km and disposal at 120 km; both are stored in kilometres.
            _qPropTE.Default(PropertyName.MarineTransportDistance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            _qPropTE.Default(PropertyName.DistanceToDisposal, q => q.Parse(120.0, QUnitID.Length_Kilometres));
            CalculateFromAdapter();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        private QValueList CalculateFromAdapter()
        {
            var list = new QValueList();
            list.Append(_qPropTE.Set(PropertyName.FieldWaterDepth, q => q.Parse(Adapter.FieldWaterDepth_m, QUnitID.Length_Metres)));
            // The jacket's own depth is copied from the field depth as well, so it matches
            // FieldWaterDepth after each calculation.
            list.Append(_qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.FieldWaterDepth_m, QUnitID.Length_Metres)));
            list.Append(_qPropTE.Set(PropertyName.TopsideOperatingWeight, q => q.Parse(Adapter.LinkedTopsidesOperatingWeightTe, QUnitID.Mass_Tonnes)));
            list.Append(_qPropTE.Set(PropertyName.Conductors, q => q.Parse(Adapter.NumberOfConductors)));
            list.Append(_qPropTE.Set(PropertyName.Risers, q => q.Parse(Adapter.NumberOfRisers)));
            // Tubes (J-tubes) are taken from the adapter's number of power cables.
            list.Append(_qPropTE.Set(PropertyName.Tubes, q => q.Parse(Adapter.NumberOfPowerCables)));
            // Collects the values that were set; Calculate does not use the list.
            return list;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Every input only feeds the cost sheet, so nothing else changes with it.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate) => new QValueList(ValueToRecalculate);

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Runs the registered lambdas against the current technical properties, so the costs
        /// reflect whatever the last technical calculation left.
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
        /// Project management at day 0 anchors the jacket in the schedule; its materials,
        /// fabrication and construction (the installation, by which the schedule links a fixed
        /// substructure to its topsides) follow one another, each carrying its cost group. Only the
        /// construction has a duration of its own: the installation spread's days.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities() =>
            ScheduleActivitiesDictionary.InSequence(this, ScheduledCostGroups.Keys, code => code == SchedulingActivityCode.Construction ? InstallationDays() : 0.0);

        /// <summary>The activities and the cost groups whose costs they carry.</summary>
        private static readonly Dictionary<SchedulingActivityCode, string> ScheduledCostGroups = new Dictionary<SchedulingActivityCode, string>
        {
            { SchedulingActivityCode.Materials, CostValue.Materials },
            { SchedulingActivityCode.Fabrication, CostValue.Fabrication },
            { SchedulingActivityCode.Construction, CostValue.Installation },
        };

        ComponentType IScheduleComponent.ComponentType() => ComponentType;
        string IScheduleComponent.ComponentName() => Alias;
        PhaseTypes IScheduleComponent.SchedulePhaseType() => PhaseTypes.Main;
        /// <summary>
        /// Activities outside the three mapped ones, such as project management, carry no cost.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode) =>
            ScheduledCostGroups.ContainsKey(activityCode) ? _qcvalRoot.ExtractCost(ScheduledCostGroups[activityCode]) : 0.0;
        /// <summary>
        /// What the total holds beyond the three groups. For example, a total of 120 with groups of
        /// 40, 50 and 10 leaves 20 unassociated.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts() =>
            ((IScheduleComponent)this).ComponentCost() - ScheduledCostGroups.Keys.Sum(((IScheduleComponent)this).ActivityBareCost);
        /// <summary>
        /// Gives 0 while the root has no cost value.
        /// </summary>
        double IScheduleComponent.ComponentCost() => _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);
        string IScheduleComponent.ID() => ID;

        #endregion

        #region Decommissioning

        private QCostValue _decommRoot;

        /// <summary>
        /// Builds the detailed engine from this jacket on first use and reuses it afterwards.
        /// </summary>
        private JacketDecommEngine Decomm => _decommEngine ?? (_decommEngine = new JacketDecommEngine(this));

        void IQDecommTechnicalEngine.Calculate()
        {
            // Detailed or simple decommissioning, as Options > Offshore decommissioning sets it for jackets.
            UseDetailedDecommissioning = DecommAdapter.ComponentTypeDetailedDecommissioning;
            // Runs the detailed engine's technical step whichever way the flag was set.
            Decomm.TechnicalEngineCalculate();
        }

        QProperties IQDecommTechnicalEngine.Properties
        {
            get => _decommQPropTE;
            set => _decommQPropTE = value;
        }

        void IQDecommCostEngine.Calculate() => Decomm.CostEngineCalculate();

        QCostValue IQDecommCostEngine.RootCostValue
        {
            get => _decommRoot;
            set => _decommRoot = value;
        }

        /// <summary>
        /// Created on the first simple decommissioning cost calculation and reused after that.
        /// </summary>
        private Decommission _defaultDecommEngine;

        /// <summary>The simple decommissioning: the options' percentages of the jacket's cost groups, and its steel if scrapped.</summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            if (_defaultDecommEngine == null)
            {
                _defaultDecommEngine = new Decommission(Name, false, true, false, true, true, false, false);
            }
            // The adapter is reassigned on every call, so the engine always works from the current
            // DecommAdapter.
            _defaultDecommEngine.Adapter = DecommAdapter;
            _defaultDecommEngine.CostEngineCalculate();
        }

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            // Null until the simple decommissioning has been calculated once.
            get => _defaultDecommEngine?.DecommCosts;
            set => _defaultDecommEngine.DecommCosts = value;
        }

        #endregion
    }
}
