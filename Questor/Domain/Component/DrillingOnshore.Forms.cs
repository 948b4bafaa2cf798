/*
 * Supplies what the onshore drilling forms call: the factor and non-productive-time inputs for
 * each curve, the rig class chosen from well depth, the rescaling of curve arrays, the check of
 * well types against the scenario, and the building of single wells for the profiles form. When a
 * factor, NPT value or array changes, Recalculate rescales every curve it touches. The last scale
 * applied to each curve is kept in _appliedCurveScale so that repeated changes replace earlier
 * ones instead of multiplying them. The host displacement and depth pass from the eight-argument
 * BuildDrillPerWellCollection to the six-argument one through two instance fields.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The members the onshore drilling input sheet, curves form and well profiles form call:
    /// production well types, rig class, curve factors, well building and tranches.
    /// </summary>
    public partial class DrillingOnshore
    {
        public static partial class PropertyName
        {
            // The user's factor on each curve; 1 (or blank) leaves the curve as it is.
            [QValueDefinition("ClassAVerticalDrillingFactor", "Class A vertical drilling curve factor", QValueType.Real)] public const string ClassAVerticalDrillingFactor = "ClassAVerticalDrillingFactor";
            [QValueDefinition("ClassAVerticalCompletionFactor", "Class A vertical completion curve factor", QValueType.Real)] public const string ClassAVerticalCompletionFactor = "ClassAVerticalCompletionFactor";
            [QValueDefinition("ClassADeviatedDrillingFactor", "Class A deviated drilling curve factor", QValueType.Real)] public const string ClassADeviatedDrillingFactor = "ClassADeviatedDrillingFactor";
            [QValueDefinition("ClassADeviatedCompletionFactor", "Class A deviated completion curve factor", QValueType.Real)] public const string ClassADeviatedCompletionFactor = "ClassADeviatedCompletionFactor";
            [QValueDefinition("ClassAHorizontalDrillingFactor", "Class A horizontal drilling curve factor", QValueType.Real)] public const string ClassAHorizontalDrillingFactor = "ClassAHorizontalDrillingFactor";
            [QValueDefinition("ClassAHorizontalCompletionFactor", "Class A horizontal completion curve factor", QValueType.Real)] public const string ClassAHorizontalCompletionFactor = "ClassAHorizontalCompletionFactor";
            [QValueDefinition("ClassBVerticalDrillingFactor", "Class B vertical drilling curve factor", QValueType.Real)] public const string ClassBVerticalDrillingFactor = "ClassBVerticalDrillingFactor";
            [QValueDefinition("ClassBVerticalCompletionFactor", "Class B vertical completion curve factor", QValueType.Real)] public const string ClassBVerticalCompletionFactor = "ClassBVerticalCompletionFactor";
            [QValueDefinition("ClassBDeviatedDrillingFactor", "Class B deviated drilling curve factor", QValueType.Real)] public const string ClassBDeviatedDrillingFactor = "ClassBDeviatedDrillingFactor";
            [QValueDefinition("ClassBDeviatedCompletionFactor", "Class B deviated completion curve factor", QValueType.Real)] public const string ClassBDeviatedCompletionFactor = "ClassBDeviatedCompletionFactor";
            [QValueDefinition("ClassBHorizontalDrillingFactor", "Class B horizontal drilling curve factor", QValueType.Real)] public const string ClassBHorizontalDrillingFactor = "ClassBHorizontalDrillingFactor";
            [QValueDefinition("ClassBHorizontalCompletionFactor", "Class B horizontal completion curve factor", QValueType.Real)] public const string ClassBHorizontalCompletionFactor = "ClassBHorizontalCompletionFactor";
            [QValueDefinition("ClassCVerticalDrillingFactor", "Class C vertical drilling curve factor", QValueType.Real)] public const string ClassCVerticalDrillingFactor = "ClassCVerticalDrillingFactor";
            [QValueDefinition("ClassCVerticalCompletionFactor", "Class C vertical completion curve factor", QValueType.Real)] public const string ClassCVerticalCompletionFactor = "ClassCVerticalCompletionFactor";
            [QValueDefinition("ClassCDeviatedDrillingFactor", "Class C deviated drilling curve factor", QValueType.Real)] public const string ClassCDeviatedDrillingFactor = "ClassCDeviatedDrillingFactor";
            [QValueDefinition("ClassCDeviatedCompletionFactor", "Class C deviated completion curve factor", QValueType.Real)] public const string ClassCDeviatedCompletionFactor = "ClassCDeviatedCompletionFactor";
            [QValueDefinition("ClassCHorizontalDrillingFactor", "Class C horizontal drilling curve factor", QValueType.Real)] public const string ClassCHorizontalDrillingFactor = "ClassCHorizontalDrillingFactor";
            [QValueDefinition("ClassCHorizontalCompletionFactor", "Class C horizontal completion curve factor", QValueType.Real)] public const string ClassCHorizontalCompletionFactor = "ClassCHorizontalCompletionFactor";
            [QValueDefinition("ClassDVerticalDrillingFactor", "Class D vertical drilling curve factor", QValueType.Real)] public const string ClassDVerticalDrillingFactor = "ClassDVerticalDrillingFactor";
            [QValueDefinition("ClassDVerticalCompletionFactor", "Class D vertical completion curve factor", QValueType.Real)] public const string ClassDVerticalCompletionFactor = "ClassDVerticalCompletionFactor";
            [QValueDefinition("ClassDDeviatedDrillingFactor", "Class D deviated drilling curve factor", QValueType.Real)] public const string ClassDDeviatedDrillingFactor = "ClassDDeviatedDrillingFactor";
            [QValueDefinition("ClassDDeviatedCompletionFactor", "Class D deviated completion curve factor", QValueType.Real)] public const string ClassDDeviatedCompletionFactor = "ClassDDeviatedCompletionFactor";
            [QValueDefinition("ClassDHorizontalDrillingFactor", "Class D horizontal drilling curve factor", QValueType.Real)] public const string ClassDHorizontalDrillingFactor = "ClassDHorizontalDrillingFactor";
            [QValueDefinition("ClassDHorizontalCompletionFactor", "Class D horizontal completion curve factor", QValueType.Real)] public const string ClassDHorizontalCompletionFactor = "ClassDHorizontalCompletionFactor";
            [QValueDefinition("ClassEVerticalDrillingFactor", "Class E vertical drilling curve factor", QValueType.Real)] public const string ClassEVerticalDrillingFactor = "ClassEVerticalDrillingFactor";
            [QValueDefinition("ClassEVerticalCompletionFactor", "Class E vertical completion curve factor", QValueType.Real)] public const string ClassEVerticalCompletionFactor = "ClassEVerticalCompletionFactor";
            [QValueDefinition("ClassEDeviatedDrillingFactor", "Class E deviated drilling curve factor", QValueType.Real)] public const string ClassEDeviatedDrillingFactor = "ClassEDeviatedDrillingFactor";
            [QValueDefinition("ClassEDeviatedCompletionFactor", "Class E deviated completion curve factor", QValueType.Real)] public const string ClassEDeviatedCompletionFactor = "ClassEDeviatedCompletionFactor";
            [QValueDefinition("ClassEHorizontalDrillingFactor", "Class E horizontal drilling curve factor", QValueType.Real)] public const string ClassEHorizontalDrillingFactor = "ClassEHorizontalDrillingFactor";
            [QValueDefinition("ClassEHorizontalCompletionFactor", "Class E horizontal completion curve factor", QValueType.Real)] public const string ClassEHorizontalCompletionFactor = "ClassEHorizontalCompletionFactor";
            [QValueDefinition("ClassAExplorationFactor", "Class A exploration curve factor", QValueType.Real)] public const string ClassAExplorationFactor = "ClassAExplorationFactor";
            [QValueDefinition("ClassBExplorationFactor", "Class B exploration curve factor", QValueType.Real)] public const string ClassBExplorationFactor = "ClassBExplorationFactor";
            [QValueDefinition("ClassCExplorationFactor", "Class C exploration curve factor", QValueType.Real)] public const string ClassCExplorationFactor = "ClassCExplorationFactor";
            [QValueDefinition("ClassDExplorationFactor", "Class D exploration curve factor", QValueType.Real)] public const string ClassDExplorationFactor = "ClassDExplorationFactor";
            [QValueDefinition("ClassEExplorationFactor", "Class E exploration curve factor", QValueType.Real)] public const string ClassEExplorationFactor = "ClassEExplorationFactor";
            /// <summary>
            /// The learning curve has no NPT input, so CurveScale scales it by this factor alone.
            /// </summary>
            [QValueDefinition("OnshoreLearningFactor", "Learning curve factor", QValueType.Real)] public const string OnshoreLearningFactor = "OnshoreLearningFactor";
            /// <summary>
            /// The NPT values are percentages, shared by every curve of their kind: CurveScale
            /// turns 10 into a multiplier of 1.1. Changing one value rescales all the matching
            /// unlocked curves of every rig class.
            /// </summary>
            [QValueDefinition("NptFactorDrilling", "Drilling non-productive time (%)", QValueType.Real)] public const string NptFactorDrilling = "NptFactorDrilling";
            [QValueDefinition("NptFactorCompletion", "Completion non-productive time (%)", QValueType.Real)] public const string NptFactorCompletion = "NptFactorCompletion";
            [QValueDefinition("NptFactorExploration", "Exploration non-productive time (%)", QValueType.Real)] public const string NptFactorExploration = "NptFactorExploration";
        }

        /// <summary>
        /// These two fields are written only by the eight-argument BuildDrillPerWellCollection and
        /// read only for multilateral wells. They stay set between calls, so a multilateral built
        /// through the six-argument overload alone gets whatever host values were stored last.
        /// </summary>
        private double _hostHorizDisp_m;
        private double _hostsDepth_m;

        /// <summary>The production well types for the input sheet combo, keyed by enum value.</summary>
        public ListDictionary UIProductionWellTypes()
        {
            // The key is the enum's integer value and the value is the text of its
            // EnumOptionTextAttribute. Every DrillingOnshoreProductionType member must carry that
            // attribute, or the .Text access fails on the null that GetCustomAttribute returns.
            var d = new ListDictionary();
            foreach (DrillingOnshoreProductionType type in Enum.GetValues(typeof(DrillingOnshoreProductionType)))
            {
                d.Add((int)type, typeof(DrillingOnshoreProductionType).GetField(type.ToString()).GetCustomAttribute<EnumOptionTextAttribute>().Text);
            }
            return d;
        }

        /// <summary>
        /// Unless the user locked it, the rig class follows the measured depth the well profile
        /// gives: reservoir depth, plus the longest stepout for a non-vertical profile. Class A
        /// drills to 1500 m, B to 2500 m, C to 3500 m, D to 4500 m, E deeper.
        /// </summary>
        public void SetRigClass()
        {
            // A locked rig class is the user's choice and is never overwritten. Without a
            // reservoir depth there is nothing to size the rig from, so the current class stays.
            var rigClass = _qPropTE[PropertyName.RigClassType];
            if (rigClass.IsLocked || _qPropTE[PropertyName.ReservoirDepth].IsNull)
            {
                return;
            }
            double depth_m = _qPropTE[PropertyName.ReservoirDepth].ToDouble(QUnitID.Length_Metres);
            // The stepout is added only for deviated or horizontal profiles, to approximate
            // measured depth. For example, 2000 m of reservoir depth with an 800 m stepout and a
            // build-and-hold profile gives 2800 m and Class C. The same well drilled vertically
            // gives 2000 m and Class B.
            if (ProfileType() != DrillingProfileType.Vertical && !_qPropTE[PropertyName.LongestStepout].IsNull)
            {
                depth_m += _qPropTE[PropertyName.LongestStepout].ToDouble(QUnitID.Length_Metres);
            }
            // Each limit is inclusive: exactly 1500 m is still Class A, and 1500.1 m is Class B.
            var rig = depth_m <= 1500 ? DrillingOnshoreRigClass.ClassA
                : depth_m <= 2500 ? DrillingOnshoreRigClass.ClassB
                : depth_m <= 3500 ? DrillingOnshoreRigClass.ClassC
                : depth_m <= 4500 ? DrillingOnshoreRigClass.ClassD
                : DrillingOnshoreRigClass.ClassE;
            rigClass.Parse((int)rig);
        }

        #region Curve factors

        /// <summary>
        /// The property name is the enum member's name plus "Factor", for example
        /// ClassBDeviatedCompletion becomes "ClassBDeviatedCompletionFactor". Every
        /// DrillingOnshoreCurveType member therefore needs a matching constant in PropertyName.
        /// </summary>
        public QValue CurveFactorQValue(DrillingOnshoreCurveType curveType) => _qPropTE[curveType + "Factor"];

        /// <summary>
        /// The non-productive time on a curve: drilling, completion or exploration time. The
        /// learning curve has none.
        /// </summary>
        public QValue CurveNptFactorQValue(DrillingOnshoreCurveType curveType)
        {
            // The curve's kind comes from the suffix of its enum name. Any name that ends in
            // neither "Exploration" nor "Completion" falls to the drilling NPT. Callers must
            // expect null for the learning curve; CurveScale and Recalculate handle it.
            var name = curveType.ToString();
            if (curveType == DrillingOnshoreCurveType.OnshoreLearning)
            {
                return null;
            }
            return name.EndsWith("Exploration") ? _qPropTE[PropertyName.NptFactorExploration]
                : name.EndsWith("Completion") ? _qPropTE[PropertyName.NptFactorCompletion]
                : _qPropTE[PropertyName.NptFactorDrilling];
        }

        /// <summary>
        /// A changed factor rescales the unlocked curves it applies to by the new over the last
        /// applied scale; an unlocked curve array goes back to its default.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The result starts with the changed value, and each curve array that the change
            // touches is appended so the form can refresh it.
            var result = new QValueList(ValueToRecalculate);
            foreach (DrillingOnshoreCurveType curve in Enum.GetValues(typeof(DrillingOnshoreCurveType)))
            {
                var array = CurveArrayQValue(curve);
                // A user edit that clears an unlocked array puts the default curve back.
                // DefaultCurves refills every null array, and forgetting the applied scale makes
                // the default count as scale 1, so the block below then applies the current factor
                // and NPT to it.
                if (array == ValueToRecalculate && !array.IsLocked)
                {
                    array.ResetToNull();
                    DefaultCurves();
                    _appliedCurveScale.Remove(curve);
                }
                // One change can touch many curves. A shared NPT value matches every curve of its
                // kind, so changing drilling NPT visits all fifteen drilling curves.
                if (array == ValueToRecalculate || CurveFactorQValue(curve) == ValueToRecalculate || CurveNptFactorQValue(curve) == ValueToRecalculate)
                {
                    var scale = CurveScale(curve);
                    double applied;
                    // With no record, the array is taken to be at scale 1, as a default or entered
                    // curve is.
                    if (!_appliedCurveScale.TryGetValue(curve, out applied))
                    {
                        applied = 1.0;
                    }
                    // Dividing by the applied scale undoes the previous scaling before the new one
                    // is applied. For example, a 10-day point shown at factor 1.2 reads 12;
                    // changing the factor to 1.5 gives 12 × 1.5 / 1.2 = 15, not 18. The applied >
                    // 0 test avoids dividing by zero after a factor of 0.
                    if (!array.IsNull && !array.IsLocked && applied > 0 && scale != applied)
                    {
                        // The array is read as double[], so curve arrays must hold real values.
                        array.Parse(((double[])array.ToArray()).Select(v => v * scale / applied).ToArray());
                    }
                    // The new scale is recorded even when the array was null or locked and was not
                    // rescaled, so the next change is measured from this scale.
                    _appliedCurveScale[curve] = scale;
                    result.Append(array);
                }
            }
            return result;
        }

        /// <summary>
        /// The per-curve scale last applied by Recalculate. It is held on the instance rather than
        /// among the properties.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<DrillingOnshoreCurveType, double> _appliedCurveScale = new System.Collections.Generic.Dictionary<DrillingOnshoreCurveType, double>();

        /// <summary>Curve factor times (1 + NPT / 100).</summary>
        private double CurveScale(DrillingOnshoreCurveType curve)
        {
            // A blank factor counts as 1, and a blank or missing NPT counts as 0. For example,
            // factor 1.1 with 20 % NPT gives 1.1 × 1.2 = 1.32; the learning curve has no NPT
            // value, so it gets the factor alone.
            var factor = CurveFactorQValue(curve).IsNull ? 1.0 : CurveFactorQValue(curve).ToDouble();
            var npt = CurveNptFactorQValue(curve);
            return factor * (1.0 + (npt == null || npt.IsNull ? 0.0 : npt.ToDouble() / 100.0));
        }

        #endregion

        #region Wells of the profiles form

        /// <summary>True for an exploration or appraisal scenario.</summary>
        public bool Exploration => IsExplorationType;

        /// <summary>
        /// True when the well types disagree with the scenario: wells of mixed exploration and
        /// other types, or an exploration scenario without exploration wells, or the other way
        /// round. No wells at all gives false.
        /// </summary>
        public bool ExplorationScenarioPre9_5
        {
            get
            {
                // Whatever their names, the first flag is true when some well is an exploration
                // well and the second when some well is not. The result is true for a mix of both,
                // for only non-exploration wells in an exploration scenario, and for only
                // exploration wells in a development scenario.
                bool any = AllWells.Any(well => well.DrillWellType == DrillingWellType.Exploration);
                bool all = AllWells.Any(well => well.DrillWellType != DrillingWellType.Exploration);
                return (any && all) || (!any && all && Exploration) || (any && !all && !Exploration);
            }
        }

        /// <summary>The multilateral wells that follow the given host well in the well order.</summary>
        public int CountHostsMultilaterals(DrillingPerWellOnshore host)
        {
            // Relies on BuildWells placing each host's multilaterals directly after it. The count
            // stops at the first well of another type. A host not found in AllWells gives 0.
            return AllWells.SkipWhile(well => well != host).Skip(1).TakeWhile(well => well.DrillWellType == DrillingWellType.ProductionMultilateral).Count();
        }

        /// <summary>Tranche count: ceil((sqrt(|9 - 12n|) - 3) / 6) for n wells, 1 for n of 1 or less.</summary>
        public void SetTranches(int allWells, QValue propTranches)
        {
            // For n of 1 or more, 9 − 12n is negative, so the absolute value is 12n − 9. For 7
            // wells: √75 ≈ 8.66, (8.66 − 3) / 6 ≈ 0.94, which rounds up to 1. For 8 wells: √87 ≈
            // 9.33, giving ≈ 1.05, which rounds up to 2. The formula matches the one in
            // BuildWells, so both give the same tranche count.
            double tranches = allWells > 1 ? Maths.RoundUp((-3 + Math.Sqrt(Math.Abs(9 - 12 * allWells))) / 6, 0) : 1;
            propTranches.Parse((int)tranches);
        }

        /// <summary>Overload for multilaterals: keeps the host's displacement and depth for the new well.</summary>
        public void BuildDrillPerWellCollection(DrillingOnshore dr, DrillingWellType dwt, string name, int wellNo, int allWells, bool firstWell, double hostHorizDisp_m, double hostsDepth_m)
        {
            // The host values are stored first because the six-argument overload reads them from
            // the fields, not from its parameters.
            _hostHorizDisp_m = hostHorizDisp_m;
            _hostsDepth_m = hostsDepth_m;
            BuildDrillPerWellCollection(dr, dwt, name, wellNo, allWells, firstWell);
        }

        /// <summary>
        /// Adds one well to dr's subproject, seeded from this component's values as the wells
        /// Calculate builds: the first well and exploration wells are vertical.
        /// </summary>
        public void BuildDrillPerWellCollection(DrillingOnshore dr, DrillingWellType dwt, string name, int wellNo, int allWells, bool firstWell)
        {
            // Each call creates its own adapter for the well, whereas BuildWells shares one
            // adapter across all its wells.
            var well = new DrillingPerWellOnshore(name, new DrillingPerWellOnshoreAdapter(this));
            var p = well.Properties;
            // The original and current type start equal, so the new well begins as built.
            p[DrillingPerWellOnshore.PropertyName.WellNo].Parse(wellNo);
            p[DrillingPerWellOnshore.PropertyName.OriginalWellType].Parse((int)dwt);
            p[DrillingPerWellOnshore.PropertyName.WellType].Parse((int)dwt);
            if (dwt == DrillingWellType.ProductionMultilateral)
            {
                p[DrillingPerWellOnshore.PropertyName.HorizontalDisplacement].Parse(_hostHorizDisp_m, QUnitID.Length_Metres);
                p[DrillingPerWellOnshore.PropertyName.HostsDepth].Parse(_hostsDepth_m, QUnitID.Length_Metres);
            }
            p[DrillingPerWellOnshore.PropertyName.AllWells].Parse(allWells);
            // The tranche count is read from this component's stored value, not worked out from
            // allWells. SetTranches must run first with the same count for the well to agree with
            // it.
            p[DrillingPerWellOnshore.PropertyName.Tranches].Parse(_qPropTE[PropertyName.Tranches].ToInt());
            // The reservoir depth and stepout are taken from this component through Assign, so the
            // well starts with the campaign's depth inputs.
            p[DrillingPerWellOnshore.PropertyName.ReservoirDepth].Assign(_qPropTE[PropertyName.ReservoirDepth]);
            p[DrillingPerWellOnshore.PropertyName.LongestStepout].Assign(_qPropTE[PropertyName.LongestStepout]);
            // The first well and exploration wells are vertical; every other well takes the
            // component's chosen geometry.
            var profile = firstWell || dwt == DrillingWellType.Exploration
                ? (int)DrillingProfileType.Vertical
                : _qPropTE[PropertyName.WellProfile].ToInt();
            p[DrillingPerWellOnshore.PropertyName.OriginalWellProfile].Parse(profile);
            p[DrillingPerWellOnshore.PropertyName.WellProfile].Parse(profile);
            // Both rigs start at the component's current rig class, so a change made by
            // SetRigClass before this call reaches the new well.
            var rig = _qPropTE[PropertyName.RigClassType].ToInt();
            p[DrillingPerWellOnshore.PropertyName.OriginalDrillingRig].Parse(rig);
            p[DrillingPerWellOnshore.PropertyName.OriginalCompletionRig].Parse(rig);
            // The well is added to dr's subproject, which need not be this component's own.
            p[DrillingPerWellOnshore.PropertyName.OriginalCompletionType].Parse((int)ProductionProfile.DrillingCompletionType.CasedHole);
            ((QProject)dr.SubProject).AddComponent(well);
        }

        #endregion
    }
}
