/*
 * Models one well's trajectory and rig time. Calculate restores the Original* enumerated inputs,
 * derives kick-off, tranche and target horizontal displacement, and bisects on the inclination
 * angle to meet that displacement. It then reruns the chosen profile's geometry and publishes
 * measured depths plus drilling and completion days. Inputs and outputs live in the _qPropTE
 * property bag, while the geometry methods share intermediate results through the private section
 * fields. The geometry methods take their angle from the InclinationAngle property rather than a
 * parameter, so the goal seek drives them by writing that property. Each step in Calculate reads
 * fields set by an earlier one, so their order has to be kept.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    [XmlDefault(Ignore = true)]
    public class DrillingPerWell : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Depths in metres, loaded by Calculate. When TVD is locked, its value replaces
        /// _reservoirDepth_m, so every geometry method measures to TVD rather than ReservoirDepth.
        /// </summary>
        private double _waterDepth_m;
        private double _reservoirDepth_m;
        /// <summary>
        /// Read from WellNo on each Calculate; it drives both the tranche count and the
        /// learning-curve factor.
        /// </summary>
        private int _wellNo;
        /// <summary>
        /// Tranches is an integer property but is held as a double here, so reqWells / _tranches
        /// divides in floating point.
        /// </summary>
        private double _tranches;
        /// <summary>
        /// Set only by SetDefaultEnumeratedValues, which therefore has to run before any method
        /// that branches on PilotMulti or Exploration.
        /// </summary>
        private DrillingWellType _wellType;
        /// <summary>
        /// Non-zero only for HorizontalAtTVD. It is left out of _totalLength_m and added separately
        /// when MeasuredDepth is published.
        /// </summary>
        private double _horizontalSection_m;
        /// <summary>
        /// Sum of water depth, kick-off and the measured length of each arc and straight section;
        /// Vertical profiles set it directly to the reservoir depth.
        /// </summary>
        private double _totalLength_m;

        // Displacement in horizontal direction
        private double _horizontalDisplacement_m;

        /// <summary>
        /// Recomputed by every geometry method from the adapter's build length and build rate.
        /// Example: 30 m at 3 degrees per 30 m gives 180 * 30 / (3 * pi), about 572.96 m.
        /// </summary>
        private double _radiusOfCurvature;
        /// <summary>
        /// Degrees, stored by Calculate from CalcMaxDeviation. CalcHTVD uses this field, not the
        /// current inclination, for its build and return arc lengths.
        /// </summary>
        private double _maximumDeviation;

        #region HTVD variables

        // Variables for HTVD
        private double _buildSectionVerticalDepth_m;

        /// <summary>
        /// Written by the geometry methods. GoalSeekMaximumDeviation sums the horizontal parts, and
        /// CheckHoldSectionVerticalDepthIsNotNegative reads the hold vertical depth.
        /// </summary>
        private double _buildSectionHorizDisplacement_m;
        private double _buildSectionMeasuredLength_m;
        private double _holdSectionVerticalDepth_m;
        private double _holdSectionHorizDisplacement_m;
        private double _holdSectionMeasuredLength_m;
        private double _returnSectionInclinationAngle;
        private double _returnSectionVerticalDepth_m;
        private double _returnSectionHorizDisplacement_m;
        private double _returnSectionMeasuredLength_m;

        /// <summary>
        /// Supplies build length and rate, curve factors, the ESP flag and the fallback report
        /// label. The same object is also passed to the base constructor.
        /// </summary>
        private IDrillingPerWellAdapter Adapter { get; }

        #endregion

        /// <summary>
        /// Only a starting value; Calculate reloads it from the WellProfile property before any
        /// geometry runs.
        /// </summary>
        private DrillingProfileType _wellProfile = DrillingProfileType.Vertical;

        internal DrillingPerWell(string name, IDrillingPerWellAdapter adapter)
            : base(name, adapter)
        {
            Adapter = adapter;

            // Must run before ResetQValues, which indexes _qPropTE and so needs the bag set up
            // from the PropertyName type.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));

            ResetQValues();
        }

        private void ResetQValues()
        {
            // Seeds MultilateralsLength with the global DefaultMaxDist in metres. Calculate later
            // publishes this value as MeasuredDepth for PilotMulti wells.
            var multiLatLength = TechnicalGlobalDatabase.GetItem(DataItem.DefaultMaxDist, QUnitID.Length_Metres);

            _qPropTE[PropertyName.MultilateralsLength].Parse(multiLatLength, QUnitID.Length_Metres);
        }

        private string WellTypeReportString()
        {
            var xlWellTypeReportString = "";

            // Reads the live WellType property rather than _wellType, so the label matches the
            // input even before Calculate has run.
            var wellType = (DrillingWellType)_qPropTE[PropertyName.WellType].ToInt();

            if (wellType == DrillingWellType.Production)
            {
                xlWellTypeReportString = "Prod.";
            }
            else if (wellType == DrillingWellType.PilotHole)
            {
                xlWellTypeReportString = "P. host";
            }
            else if (wellType == DrillingWellType.PilotMulti)
            {
                xlWellTypeReportString = "P. multi.";
            }
            else if (wellType == DrillingWellType.WaterInjection)
            {
                xlWellTypeReportString = "W-inj.";
            }
            else if (wellType == DrillingWellType.GasInjection)
            {
                xlWellTypeReportString = "G-inj.";
            }
            else
            {
                // Exploration and any value not matched above take their label from the adapter.
                xlWellTypeReportString = Adapter.ExplorationAppraisalReportString;
            }

            return xlWellTypeReportString;
        }

        private double CalcMaxDeviation()
        {
            // PilotMulti wells skip the goal seek and report zero deviation, so InclinationAngle
            // keeps whatever value it already held.
            if (_wellType == DrillingWellType.PilotMulti)
                return 0;

            switch (_wellProfile)
            {
                // HTVD runs the seek for its side effects, which leave InclinationAngle and the
                // section fields at the solved angle, but it reports 90 as the maximum deviation.
                case DrillingProfileType.HorizontalAtTVD:
                    GoalSeekMaximumDeviation();
                    return 90;
                case DrillingProfileType.Vertical:
                    return 0;
                // Both tilted profiles report the solved inclination itself, in degrees between 0
                // and 89.
                case DrillingProfileType.BuildAndDrop:
                    return GoalSeekMaximumDeviation();
                case DrillingProfileType.BuildAndHold:
                    return GoalSeekMaximumDeviation();
                default:
                    return 0;
            }
        }

        private int GetTrancheAndCalcHorizDisplacement()
        {
            // Trace for 20 wells: |9 - 240| = 231, whose square root is about 15.20; minus 3 gives
            // 12.20, and divided by 6 gives about 2.03 before Maths.RoundUp to zero decimals. The
            // absolute value keeps the square root real for WellNo 0.
            double reqWells = Math.Abs(9 - 12 * _wellNo);
            reqWells = -3.0 + Math.Pow(reqWells, 0.5);
            reqWells /= 6.0;
            reqWells = Maths.RoundUp(reqWells, 0);

            // Displacement scales the longest stepout by reqWells per tranche. Example: a stepout
            // of 2000 m, 2 tranches and reqWells 3 give 2000 * 1.5 = 3000 m.
            _tranches = _qPropTE[PropertyName.Tranches].ToInt();
            _horizontalDisplacement_m = _qPropTE[PropertyName.LongestStepout].ToDouble(QUnitID.Length_Metres);
            var trancheWells = reqWells / _tranches;

            _horizontalDisplacement_m *= trancheWells;

            // Vertical wells get no stepout, whatever the scaling above produced.
            if (_wellProfile == DrillingProfileType.Vertical)
                _horizontalDisplacement_m = 0;

            // The rounded well count, not the displacement, is returned; Calculate stores it in
            // the Tranche property.
            return Convert.ToInt32(reqWells);
        }

        /// <summary>
        /// Bisects the inclination angle over 0 to 89 degrees until the profile's computed
        /// horizontal reach matches the target, assuming reach grows with angle. Each trial is
        /// passed by parsing it into InclinationAngle and rerunning the geometry, so on return the
        /// property and all section fields hold the last trial. The loop ends on an exact match or
        /// after 101 iterations. A target beyond the reach at 89 degrees converges to 89; one below
        /// the reach at 0 converges to 0.
        /// </summary>
        private double GoalSeekMaximumDeviation()
        {
            double a;
            double b;
            double mid;
            double target;
            var found = false;
            var iter = 0;

            if (_wellProfile == DrillingProfileType.HorizontalAtTVD)
            {
                // CalcHTVD runs first so that _horizontalSection_m holds its value before being
                // added to the target.
                CalcHTVD();
                target = _horizontalDisplacement_m + _horizontalSection_m;
            }
            else
            {
                // Captured before the geometry calls, because CalcBuildAndHold and
                // CalcBuildAndDrop overwrite _horizontalDisplacement_m with their computed reach.
                target = _horizontalDisplacement_m;
            }

            a = 0;
            b = 89;
            // The geometry methods read their angle from this property, so writing it is how a
            // trial angle reaches them.
            _qPropTE[PropertyName.InclinationAngle].Parse(b, QUnitID.Dimensionless_Dimensionless);

            switch (_wellProfile)
            {
                case DrillingProfileType.HorizontalAtTVD:
                    CalcHTVD();
                    break;
                case DrillingProfileType.BuildAndHold:
                    CalcBuildAndHold();
                    break;
                case DrillingProfileType.BuildAndDrop:
                    CalcBuildAndDrop();
                    break;
            }

            _qPropTE[PropertyName.InclinationAngle].Parse(a, QUnitID.Dimensionless_Dimensionless);

            switch (_wellProfile)
            {
                case DrillingProfileType.HorizontalAtTVD:
                    CalcHTVD();
                    break;
                case DrillingProfileType.BuildAndHold:
                    CalcBuildAndHold();
                    break;
                case DrillingProfileType.BuildAndDrop:
                    CalcBuildAndDrop();
                    break;
            }

            do
            {
                iter++;
                // Example with a 1000 m target: the first trial is 44.5 degrees. If its reach
                // exceeds 1000 m, the upper bound drops to 44.5 and the next trial is 22.25.
                mid = (a + b) / 2;
                _qPropTE[PropertyName.InclinationAngle].Parse(mid, QUnitID.Dimensionless_Dimensionless);

                switch (_wellProfile)
                {
                    case DrillingProfileType.HorizontalAtTVD:
                        CalcHTVD();
                        break;
                    case DrillingProfileType.BuildAndHold:
                        CalcBuildAndHold();
                        break;
                    case DrillingProfileType.BuildAndDrop:
                        CalcBuildAndDrop();
                        break;
                }

                // For HTVD, the build and return horizontal parts always sum to the radius, so the
                // reach is radius + hold horizontal + horizontal section. Other profiles use the
                // reach just computed, with _horizontalSection_m already zeroed by Calculate.
                double calcSolution;
                //target - calculated = 0

                if (_wellProfile == DrillingProfileType.HorizontalAtTVD)
                    calcSolution = _buildSectionHorizDisplacement_m + _holdSectionHorizDisplacement_m +
                                   _returnSectionHorizDisplacement_m + _horizontalSection_m;
                else
                    calcSolution = _horizontalDisplacement_m - _horizontalSection_m;

                // Exact equality of doubles is rare, so most runs end on the iteration limit
                // rather than the break; by then the interval has shrunk below double precision.
                if (calcSolution > target)
                {
                    b = mid;
                }
                else if (calcSolution < target)
                {
                    a = mid;
                }
                else
                {
                    found = true;
                    break;
                }
            } while (!found && iter <= 100);

            // mid is always assigned, because the do loop body runs at least once.
            return mid;
        }

        /// <summary>
        /// Horizontal-at-TVD geometry: a build arc from kick-off, a straight hold, and a return arc
        /// that brings the inclination to 90 degrees. Build and return vertical depths always sum
        /// to the radius, so the hold vertical depth reduces to reservoir - water - kick-off -
        /// radius, whatever the angle.
        /// </summary>
        private void CalcHTVD()
        {
            var theta = _qPropTE[PropertyName.InclinationAngle].ToDouble() * (Math.PI / 180.0);
            _radiusOfCurvature = 180.0 * (Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI));

            // Build section of HTVD
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(theta);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(theta));
            // Arc length is radius times the angle in radians, using _maximumDeviation here.
            // Example: 572.96 m and 30 degrees give about 300 m.
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * _maximumDeviation / 360 * Math.PI;

            // Return section of HTVD

            _returnSectionVerticalDepth_m = _radiusOfCurvature - _buildSectionVerticalDepth_m;
            // The return arc turns through the remaining 90 - _maximumDeviation degrees.
            _returnSectionInclinationAngle = 90 - _maximumDeviation;
            _returnSectionHorizDisplacement_m = _radiusOfCurvature - _buildSectionHorizDisplacement_m;
            _returnSectionMeasuredLength_m = _radiusOfCurvature * 2 * (_returnSectionInclinationAngle / 360) * Math.PI;

            // Hold Section
            var kickOffDepth = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            // Example: reservoir 3000 m, water 100 m, kick-off 300 m and radius 572.96 m leave
            // about 2027 m of hold vertical depth. A negative value later raises the warning in
            // CheckHoldSectionVerticalDepthIsNotNegative.
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kickOffDepth - _buildSectionVerticalDepth_m -
                                          _returnSectionVerticalDepth_m;
            // The hold is a straight line at theta, so its horizontal part is vertical *
            // tan(theta) and its length is the hypotenuse.
            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(theta);
            _holdSectionMeasuredLength_m = Math.Pow(
                Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2),
                0.5);

            // Multilaterals
            if (_wellType == DrillingWellType.PilotMulti)
            {
                // PilotMulti wells stop here with no horizontal section and zero total length.
                // Calculate later takes their MeasuredDepth from MultilateralsLength instead.
                _horizontalSection_m = 0;
                _totalLength_m = 0;
                return;
            }

            // A zero horizontal section is replaced by 300 m; Calculate normally has already set
            // 300 for this profile.
            if (_qPropTE[PropertyName.HorizontalSection].ToDouble(QUnitID.Length_Metres) == 0)
                _qPropTE[PropertyName.HorizontalSection].Parse(300, QUnitID.Length_Metres);

            _horizontalSection_m = _qPropTE[PropertyName.HorizontalSection].ToDouble(QUnitID.Length_Metres);

            // The horizontal section is left out here; Calculate adds it when publishing
            // MeasuredDepth.
            _totalLength_m = _waterDepth_m + kickOffDepth + _buildSectionMeasuredLength_m +
                             _holdSectionMeasuredLength_m + _returnSectionMeasuredLength_m;
        }

        /// <summary>
        /// Build-and-drop geometry. The drop is modelled as a mirror of the build arc, so its
        /// vertical and horizontal parts reuse the build values, plus a fixed allowance of 10
        /// percent of the depth below water. Unlike CalcHTVD, this method writes the computed reach
        /// into _horizontalDisplacement_m.
        /// </summary>
        private void CalcBuildAndDrop()
        {
            var angle = _qPropTE[PropertyName.InclinationAngle].ToDouble();
            var theta = (angle * Math.PI) / 180.0;

            _radiusOfCurvature = 180.0 * Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI);

            // Build section of build and drop
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(theta);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(theta));
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * angle / 360 * Math.PI;

            // Drop Section of build and drop, hard coded 10%
            var optA = _buildSectionHorizDisplacement_m;
            var optB = _buildSectionVerticalDepth_m;

            var doglegPercent = 10.0;
            // Example: reservoir 3000 m and water 100 m give 0.10 * 2900 = 290 m. This amount is
            // added to the drop's measured length and taken off the hold's vertical depth.
            doglegPercent = doglegPercent / 100 * (_reservoirDepth_m - _waterDepth_m);

            // The drop's measured length is the build arc length plus the allowance.
            var optC = _buildSectionMeasuredLength_m + doglegPercent;

            // Hold Section of build and drop
            var kickOffDepth = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            // The vertical budget loses the build arc twice (once for its drop mirror), plus the
            // allowance.
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kickOffDepth -
                                          _buildSectionVerticalDepth_m - optB - doglegPercent;
            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(theta);
            _holdSectionMeasuredLength_m = Math.Pow(
                Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2),
                0.5);
            // Reach counts the build horizontal part twice, once for the mirrored drop.
            _horizontalDisplacement_m = _buildSectionHorizDisplacement_m + optA + _holdSectionHorizDisplacement_m;

            _totalLength_m = _waterDepth_m + kickOffDepth + _buildSectionMeasuredLength_m + optC +
                             _holdSectionMeasuredLength_m;
        }

        /// <summary>
        /// Build-and-hold geometry: an arc from kick-off up to the inclination, then a straight
        /// hold to reservoir depth. Trace with radius 572.96 m, 30 degrees, reservoir 3000 m, water
        /// 100 m and kick-off 300 m. Build: vertical 286.5 m, horizontal 76.8 m, arc 300 m. Hold:
        /// vertical 2313.5 m, horizontal 1335.7 m, length 2671.4 m. Result: reach 1412.5 m, total
        /// length 3371.4 m.
        /// </summary>
        private void CalcBuildAndHold()
        {
            var angle = _qPropTE[PropertyName.InclinationAngle].ToDouble();
            var theta = (angle * Math.PI) / 180.0;

            _radiusOfCurvature = 180.0 * Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI);

            // Build section of build and hold
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(theta);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(theta));
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * angle / 360 * Math.PI;

            // Hold Section of build and hold
            var kickOffDepth = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kickOffDepth - _buildSectionVerticalDepth_m;
            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(theta);
            _holdSectionMeasuredLength_m = Math.Pow(
                Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2),
                0.5);

            _horizontalDisplacement_m = _buildSectionHorizDisplacement_m + _holdSectionHorizDisplacement_m;

            _totalLength_m = _waterDepth_m + kickOffDepth + _buildSectionMeasuredLength_m +
                             _holdSectionMeasuredLength_m;
        }

        /// <summary>
        /// Overwrites KickOff on every run: 0 m for a Vertical WellProfile, otherwise 300 m, so an
        /// entered kick-off does not survive Calculate.
        /// </summary>
        private QValueList CalculateKickOff()
        {
            var kick = _qPropTE[PropertyName.KickOff];

            double kickOffVal = _qPropTE[PropertyName.WellProfile].ToInt() == (int)DrillingProfileType.Vertical ? 0 : 300;

            kick.Parse(kickOffVal, QUnitID.Length_Metres);

            return new QValueList(kick);
        }

        /// <summary>
        /// Exposes the whole property bag to the engine. Setting it replaces the bag every method
        /// here reads, including the MultilateralsLength value seeded by the constructor.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Copies each non-null Original* property over its live counterpart, so the saved
        /// originals win at the start of every Calculate. WellType is restored first so the
        /// Exploration check sees the restored type. Exploration then forces a Vertical profile and
        /// ignores OriginalWellProfile.
        /// </summary>
        private void SetDefaultEnumeratedValues()
        {
            var originalWellType = _qPropTE[PropertyName.OriginalWellType];
            var originalWellProfile = _qPropTE[PropertyName.OriginalWellProfile];
            var originalDrillingRig = _qPropTE[PropertyName.OriginalDrillingRig];
            var originalCompletionRig = _qPropTE[PropertyName.OriginalCompletionRig];
            var originalCompletionType = _qPropTE[PropertyName.OriginalCompletionType];

            if (originalWellType != null && !originalWellType.IsNull)
                _qPropTE[PropertyName.WellType].Assign(originalWellType);

            _wellType = (DrillingWellType)_qPropTE[PropertyName.WellType].ToInt();

            if (_wellType == DrillingWellType.Exploration)
                _qPropTE[PropertyName.WellProfile].Parse((int)DrillingProfileType.Vertical);
            else if (originalWellProfile != null && !originalWellProfile.IsNull)
                _qPropTE[PropertyName.WellProfile].Assign(originalWellProfile);

	    if (originalDrillingRig != null && !originalDrillingRig.IsNull)
                _qPropTE[PropertyName.DrillingRig].Assign(originalDrillingRig);

            if (originalCompletionRig != null && !originalCompletionRig.IsNull)
                _qPropTE[PropertyName.CompletionRig].Assign(originalCompletionRig);

            if (originalCompletionType != null && !originalCompletionType.IsNull)
                _qPropTE[PropertyName.CompletionType].Assign(originalCompletionType);
        }

        /// <summary>
        /// Order matters: first enumerated values and _wellType; then kick-off and depths; then the
        /// target displacement and TVD that the goal seek reads; then the final geometry; then the
        /// measured depths that DrillingAndCompletion reads from the bag; and finally the
        /// hold-section warning check.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            SetDefaultEnumeratedValues();

            _wellNo = _qPropTE[PropertyName.WellNo].ToInt();
            _wellProfile = (DrillingProfileType)_qPropTE[PropertyName.WellProfile].ToInt();

            // Must come before any geometry, which reads KickOff from the bag.
            CalculateKickOff();

            _waterDepth_m = _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
            _reservoirDepth_m = _qPropTE[PropertyName.ReservoirDepth].ToDouble(QUnitID.Length_Metres);

            // HorizontalSection is reset on every run, to 300 m for HorizontalAtTVD and 0
            // otherwise, replacing any entered value.
            var defaultHorizSection = 300.0;

            if (_wellProfile != DrillingProfileType.HorizontalAtTVD)
                defaultHorizSection = 0;

            _qPropTE[PropertyName.HorizontalSection].Parse(defaultHorizSection, QUnitID.Length_Metres);

            var tranche = GetTrancheAndCalcHorizDisplacement();

            _qPropTE[PropertyName.Tranche].Parse(tranche, QUnitID.Dimensionless_Dimensionless);

            // An unlocked HorizontalDisplacement shows the computed value. A locked one becomes
            // the goal-seek target in place of the computed value.
            if (!_qPropTE[PropertyName.HorizontalDisplacement].IsLocked)
            {
                // Equality means reqWells equals the tranche count, so the stepout property is
                // assigned unchanged. Otherwise the unrounded value stays in the field as the
                // target, and only the published copy is rounded at -1 digits.
                if (_horizontalDisplacement_m == _qPropTE[PropertyName.LongestStepout].ToDouble(QUnitID.Length_Metres))
                {
                    _qPropTE[PropertyName.HorizontalDisplacement].Assign(_qPropTE[PropertyName.LongestStepout]);
                }
                else
                {
                    _qPropTE[PropertyName.HorizontalDisplacement].Parse(
                        Maths.Round(_horizontalDisplacement_m, -1),
                        QUnitID.Length_Metres);
                }
            }
            else
            {
                _horizontalDisplacement_m =
                    _qPropTE[PropertyName.HorizontalDisplacement].ToDouble(QUnitID.Length_Metres);
            }

            // Zeroed before the seek, because the non-HTVD solution subtracts _horizontalSection_m
            // from the computed reach.
            if (_wellProfile != DrillingProfileType.HorizontalAtTVD)
                _horizontalSection_m = 0;

            // An unlocked TVD mirrors ReservoirDepth. A locked TVD replaces the reservoir depth
            // used by all later geometry, so this step must precede CalcMaxDeviation.
            if (!_qPropTE[PropertyName.TVD].IsLocked)
            {
                _qPropTE[PropertyName.TVD].Assign(_qPropTE[PropertyName.ReservoirDepth]);
            }
            else
            {
                _reservoirDepth_m = _qPropTE[PropertyName.TVD].ToDouble(QUnitID.Length_Metres);
            }

            _maximumDeviation = CalcMaxDeviation();

            // Published rounded to whole degrees; HTVD always shows 90.
            _qPropTE[PropertyName.MaximumDeviation].Parse(Maths.Round(_maximumDeviation, 0));

            // Final geometry at the angle the seek left in InclinationAngle. For PilotMulti no
            // seek runs, so the angle already in the bag is used. Vertical skips geometry and sets
            // the total length to the reservoir depth or the locked TVD.
            switch (_wellProfile)
            {
                case DrillingProfileType.Vertical:
                    _horizontalSection_m = 0;
                    _totalLength_m = _reservoirDepth_m;
                    break;
                case DrillingProfileType.BuildAndHold:
                    _horizontalSection_m = 0;
                    CalcBuildAndHold();
                    break;
                case DrillingProfileType.BuildAndDrop:
                    _horizontalSection_m = 0;
                    CalcBuildAndDrop();
                    break;
                case DrillingProfileType.HorizontalAtTVD:
                    CalcHTVD();
                    break;
            }

            _qPropTE[PropertyName.HorizontalSection].Parse(
                Maths.Round(_horizontalSection_m, -1),
                QUnitID.Length_Metres);

            _qPropTE[PropertyName.TotalMeasuredDepth].Parse(Maths.Round(_totalLength_m, -1), QUnitID.Length_Metres);
            // MeasuredDepth adds the horizontal section to the total. Example: 3400 m plus 300 m
            // gives 3700 m.
            _qPropTE[PropertyName.MeasuredDepth].Parse(
                Maths.Round(_totalLength_m + _horizontalSection_m, -1),
                QUnitID.Length_Metres);

            // PilotMulti overrides MeasuredDepth with MultilateralsLength, without rounding.
            if (_wellType == DrillingWellType.PilotMulti)
                _qPropTE[PropertyName.MeasuredDepth].Parse(
                    _qPropTE[PropertyName.MultilateralsLength].ToDouble(QUnitID.Length_Metres),
                    QUnitID.Length_Metres);

            // DrillingAndCompletion reads MeasuredDepth from the bag, so it must follow the
            // publishing above.
            DrillingAndCompletion();
            CheckHoldSectionVerticalDepthIsNotNegative();
        }

        //Print validation error when holdSectionVerticalDepth is negative
        private void CheckHoldSectionVerticalDepthIsNotNegative()
        {
            // Only a warning message is raised; the depths and days already written stay in the
            // bag.
            if (_holdSectionVerticalDepth_m < 0)
            {
                var e = new QMessageEventArgs(
                    QMessageType.Warning,
                    "The calculated measured depth algorithm could not find a solution. The well bottom hole location could be in the 'not accessible' area based on the well geometry and build angle.");

                RaiseMessage(e);
            }
        }

        /// <summary>
        /// Computes drilling and completion days for the selected rigs. Inputs are depth-based
        /// curve factors, a learning-curve factor by well number, added times built from water
        /// depth and trip speed, and database items for completion type and pumps. All six day
        /// properties are zeroed first, so afterwards only the chosen drilling and completion rigs'
        /// slots carry values.
        /// </summary>
        private void DrillingAndCompletion()
        {
            _qPropTE[PropertyName.JackUpDrillingDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.JackUpCompletionDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.PlatformDrillingDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.PlatformCompletionDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.SemiSubDrillingDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.SemiSubCompletionDays].Parse(0, QUnitID.Time_Days);

            var xlMeasuredDepth = _qPropTE[PropertyName.MeasuredDepth].ToDouble(QUnitID.Length_Metres);
            var xlWaterDepth = _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);
            var xlHostsDepth = 0.0;
            var xlMultilateralSurfaceMill = TechnicalDatabase.GetItem(DataItem.PilotMultilateralSurfaceMill, QUnitID.Time_Days);

            // Curve lookups use depth below water. PilotMulti keeps its full multilateral length
            // for drilling and uses hosts depth below water for completion.
            if (_wellType != DrillingWellType.PilotMulti)
            {
                xlMeasuredDepth -= xlWaterDepth;
            }
            else
            {
                xlHostsDepth = _qPropTE[PropertyName.HostsDepth].ToDouble(QUnitID.Length_Metres);
                xlHostsDepth -= xlWaterDepth;
            }

            var xlRigTypeDrilling = (DrillingRigType)_qPropTE[PropertyName.DrillingRig].ToInt();
            var xlRigTypeCompletion = (DrillingRigType)_qPropTE[PropertyName.CompletionRig].ToInt();
            var xlDrillingCompletionType = (ProductionProfile.DrillingCompletionType)_qPropTE[PropertyName.CompletionType].ToInt();
            var xlTripSpeed = _qPropTE[PropertyName.TripSpeed].ToDouble(QUnitID.Speed_Metres_per_second);

            // Trip speed is floored at 1.0, which also prevents division by zero below. Example:
            // 0.5 becomes 1.0, giving xlTripOut = 15 / 1 / 3.281 * 60, about 274.3.
            if (xlTripSpeed < 1.0)
                xlTripSpeed = 1.0;

            // DefaultARA is read in hours and then divided by 60.
            var xlAraTime =
                TechnicalGlobalDatabase.GetItem(DataItem.DefaultARA, QUnitID.Time_Hours) /
                60.0;
            var xlTripOut = 15.0 / xlTripSpeed / 3.281 * 60.0;

            // These added-time terms scale with water depth, not with measured depth.
            var drillAheadTime = _waterDepth_m * xlAraTime / 13166.717464187748;

            var tripInTime = xlAraTime + 90.0 / xlTripSpeed / 3.281 * 60.0;
            // Interpolated from a table keyed by depth below water, with flat extrapolation below
            // the table's lowest entry.
            var xlTAPPA =
                TechnicalGlobalDatabase.GetItemFromTable(
                    DataItem.DefaultTAPPAccess,
                    xlMeasuredDepth,
                    TabDRDWAdd.InterpolateValue,
                    QUnitID.Length_Metres,
                    TabDRDWAdd.LowerBoundaryFlatExtrapolation,
                    QUnitID.Dimensionless_Dimensionless);
            var connectionTime = xlTAPPA * 2 * _waterDepth_m * tripInTime / 39500.152392563235;

            var driftAndMWDTime = 5.0 * _waterDepth_m * xlTripOut / 6583.358732093874;

            var totalAraDays = drillAheadTime + connectionTime + driftAndMWDTime;

            // Same expression as connectionTime. It is added to the exploration extra time and to
            // the completion time.
            var temperatureLogging = xlTAPPA * 2 * _waterDepth_m * tripInTime / 39500.152392563235;

            double curveFactor;

            // Platform drilling rigs use the platform learning curve; every other rig type uses
            // the shared semi-sub and jack-up curve.
            if (xlRigTypeDrilling == DrillingRigType.Platform)
                curveFactor = Adapter.GetLearningCurveFactor(_wellNo, DrillingCurveType.PlatformLearning);
            else
                curveFactor = Adapter.GetLearningCurveFactor(_wellNo, DrillingCurveType.SemiSubJackUpLearning);

            var xlDrillingCurveType = DrillingCurveType.PlatformVerticalDrilling;
            var xlAdditionalTime = 0.0;

            // Exploration wells get extra time from the Exploration curve at the drilled depth
            // plus temperature logging, rounded to whole days. The rig switch below then replaces
            // the curve type for the main drilling term.
            if (_wellType == DrillingWellType.Exploration)
            {
                if (_wellType == DrillingWellType.Exploration)
                    xlDrillingCurveType = DrillingCurveType.Exploration;

                xlAdditionalTime = Maths.Round(
                    Adapter.GetDrillingCurveFactor(xlMeasuredDepth, xlDrillingCurveType) + temperatureLogging,
                    0);
            }

            string drillingDaysPropertyName = null;

            // Each listed rig picks the vertical or deviated curve by profile, together with its
            // matching days property.
            switch (xlRigTypeDrilling)
            {
                case DrillingRigType.Platform:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.PlatformVerticalDrilling;
                    else
                        xlDrillingCurveType = DrillingCurveType.PlatformDeviatedDrilling;

                    drillingDaysPropertyName = PropertyName.PlatformDrillingDays;

                    break;
                case DrillingRigType.JackUp:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.JackUpVerticalDrilling;
                    else
                        xlDrillingCurveType = DrillingCurveType.JackUpDeviatedDrilling;

                    drillingDaysPropertyName = PropertyName.JackUpDrillingDays;

                    break;
                case DrillingRigType.SemiSub:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.SemiSubVerticalDrilling;
                    else
                        xlDrillingCurveType = DrillingCurveType.SemiSubDeviatedDrilling;

                    drillingDaysPropertyName = PropertyName.SemiSubDrillingDays;

                    break;
            }

            // Example: curve factor 40 days, learning factor 0.9, no extra time and 2 ARA days
            // give 40 * 0.9 + 0 + 2 = 38 days.
            var xlDrillingDays = Adapter.GetDrillingCurveFactor(xlMeasuredDepth, xlDrillingCurveType) * curveFactor + xlAdditionalTime + totalAraDays;

            if (_wellType == DrillingWellType.PilotMulti)
            {
                // PilotMulti adds the surface mill time from the technical database.
                xlDrillingDays += xlMultilateralSurfaceMill;
            }

            _qPropTE[drillingDaysPropertyName].Parse(xlDrillingDays, QUnitID.Time_Days);

            // Defaults to the drilling rig's slot, which is used if the completion rig matches
            // none of the cases.
            var completionDaysPropertyName = drillingDaysPropertyName;

            switch (xlRigTypeCompletion)
            {
                case DrillingRigType.Platform:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.PlatformVerticalCompletion;
                    else
                        xlDrillingCurveType = DrillingCurveType.PlatformDeviatedCompletion;

                    completionDaysPropertyName = PropertyName.PlatformCompletionDays;

                    break;
                case DrillingRigType.JackUp:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.JackUpVerticalCompletion;
                    else
                        xlDrillingCurveType = DrillingCurveType.JackUpDeviatedCompletion;

                    completionDaysPropertyName = PropertyName.JackUpCompletionDays;

                    break;
                case DrillingRigType.SemiSub:
                    if (_wellProfile == DrillingProfileType.Vertical)
                        xlDrillingCurveType = DrillingCurveType.SemiSubVerticalCompletion;
                    else
                        xlDrillingCurveType = DrillingCurveType.SemiSubDeviatedCompletion;

                    completionDaysPropertyName = PropertyName.SemiSubCompletionDays;

                    break;
            }

            // Exploration overrides the completion curve type whichever rig was chosen.
            if (_wellType == DrillingWellType.Exploration)
                xlDrillingCurveType = DrillingCurveType.Exploration;

            if (_wellType == DrillingWellType.PilotMulti)
                xlMeasuredDepth = xlHostsDepth;

            var xlCompTime = Adapter.GetDrillingCurveFactor(xlMeasuredDepth, xlDrillingCurveType) + temperatureLogging;

            // Exploration wells get no completion: rig and type are cleared, the time is zero, and
            // the three completion-day properties are unlocked. The completion rig was read before
            // the clear, so the zero lands in that rig's slot.
            if (_wellType == DrillingWellType.Exploration)
            {
                _qPropTE[PropertyName.CompletionRig].ResetToNull();
                _qPropTE[PropertyName.CompletionType].ResetToNull();

                xlCompTime = 0.0;
                _qPropTE[PropertyName.PlatformCompletionDays].IsLocked = false;
                _qPropTE[PropertyName.SemiSubCompletionDays].IsLocked = false;
                _qPropTE[PropertyName.JackUpCompletionDays].IsLocked = false;
            }
            else
            {
                // Single is the fallback item for completion types not listed below.
                DataItem xlCompletionCostItem = DataItem.DefaultCompTimeSingleScrSwitchToAlt;

                switch (xlDrillingCompletionType)
                {
                    case ProductionProfile.DrillingCompletionType.MonoboreDual:
                        xlCompletionCostItem = DataItem.DefaultCompTimeMonoboreDualAlt;
                        break;
                    case ProductionProfile.DrillingCompletionType.DualCells:
                        xlCompletionCostItem = DataItem.DefaultCompTimeDualCellsAlt;
                        break;
                    case ProductionProfile.DrillingCompletionType.DualParallel:
                        xlCompletionCostItem = DataItem.DefaultCompTimeDualParallelString;
                        break;
                    case ProductionProfile.DrillingCompletionType.Single:
                        xlCompletionCostItem = DataItem.DefaultCompTimeSingleScrSwitchToAlt;
                        break;
                    case ProductionProfile.DrillingCompletionType.Tieback:
                        xlCompletionCostItem = DataItem.DefaultCompTimeTieback;
                        break;
                }

                xlCompTime += TechnicalDatabase.GetItem(xlCompletionCostItem, QUnitID.Time_Days);

                // Pump installation time is added only for production, pilot hole and pilot multi
                // wells, never for injection wells.
                if (Adapter.IsUseElectricSubmersiblePumpsSelected)
                {
                    switch ((DrillingWellType)_qPropTE[PropertyName.WellType].ToInt())
                    {
                        case DrillingWellType.Production:
                        case DrillingWellType.PilotHole:
                        case DrillingWellType.PilotMulti:
                            {
                                xlCompTime += TechnicalDatabase.GetItem(DataItem.ElectricSubmersiblePumpsInstallationTime,
                                    QUnitID.Time_Days);
                            }
                            break;
                    }
                }
            }

            _qPropTE[completionDaysPropertyName].Parse(xlCompTime, QUnitID.Time_Days);
        }

        /// <summary>
        /// Drilled depth below water, in the caller's unit. Example: 3370 m total with 100 m of
        /// water gives 3270 m. Returns 0 when TotalMeasuredDepth is absent from the bag.
        /// </summary>
        internal double TotalDrilledDepth(QUnitID Unit)
        {
            if (_qPropTE[PropertyName.TotalMeasuredDepth] != null)
                return _qPropTE[PropertyName.TotalMeasuredDepth].ToDouble(Unit) -
                       _qPropTE[PropertyName.WaterDepth].ToDouble(Unit);

            return 0;
        }

        /// <summary>
        /// True when WellProfile is Vertical or absent from the bag; false for any other profile.
        /// </summary>
        internal bool HasVerticalProfile
        {
            get
            {
                if (_qPropTE[PropertyName.WellProfile] != null)
                {
                    if (_qPropTE[PropertyName.WellProfile].ToInt() ==
                        (int)DrillingProfileType.Vertical)
                        return true;

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// These accessors read the bag directly, so they report the last Calculate results or the
        /// raw inputs.
        /// </summary>
        internal DrillingRigType RigTypeDrilling
        {
            get { return (DrillingRigType)_qPropTE[PropertyName.DrillingRig].ToInt(); }
        }

        internal DrillingRigType RigTypeCompletion
        {
            get { return (DrillingRigType)_qPropTE[PropertyName.CompletionRig].ToInt(); }
        }

        public double TVD
        {
            get { return _qPropTE[PropertyName.TVD].ToDouble(QUnitID.Length_Metres); }
        }

        public double MeasuredDepth_m
        {
            get { return _qPropTE[PropertyName.MeasuredDepth].ToDouble(QUnitID.Length_Metres); }
        }

        internal DrillingWellType DrillWellType
        {
            get { return (DrillingWellType)_qPropTE[PropertyName.WellType].ToInt(); }
        }

        /// <summary>
        /// Same short label that WellTypeReportString builds from the live WellType.
        /// </summary>
        public string WellTypeForInputReport
        {
            get { return WellTypeReportString(); }
        }

        #region PropertyName

        /// <summary>
        /// Property keys. Each constant carries a QValueDefinition giving the key, display label,
        /// and value type or unit category; the constructor passes this type to
        /// InitCapexPropertiesFromAttributes.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("AllWells", "All wells", QValueType.Integer)]
            public const string AllWells = "AllWells";

            [QValueDefinition("CompletionRig", "Completion rig", typeof (DrillingRigType))]
            public const string CompletionRig = "CompletionRig";

            [QValueDefinition("CompletionType", "Completion type", typeof (ProductionProfile.DrillingCompletionType))]
            public const string CompletionType = "CompletionType";

            [QValueDefinition("DrillingRig", "Drilling rig", typeof (DrillingRigType))]
            public const string DrillingRig = "DrillingRig";

            [QValueDefinition(
                "HorizontalDisplacement",
                "Horizontal displacement",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string HorizontalDisplacement = "HorizontalDisplacement";

            [QValueDefinition(
                "HorizontalSection",
                "Horizontal section",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string HorizontalSection = "HorizontalSection";

            [QValueDefinition(
                "HostsDepth",
                "Hosts depth",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string HostsDepth = "HostsDepth";

            [QValueDefinition(
                "InclinationAngle",
                "Inclination angle",
                QValueType.Real,
                QUnitCategoryID.Dimensionless)]
            public const string InclinationAngle = "InclinationAngle";

            [QValueDefinition(
                "JackUpCompletionDays",
                "Jackup completion days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string JackUpCompletionDays = "JackUpCompletionDays";

            [QValueDefinition(
                "JackUpDrillingDays",
                "Jackup drilling days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string JackUpDrillingDays = "JackUpDrillingDays";

            [QValueDefinition(
                "KickOff",
                "Kick off",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string KickOff = "KickOff";

            [QValueDefinition(
                "LongestStepout",
                "Longest stepout",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string LongestStepout = "LongestStepout";


            [QValueDefinition(
                "MaximumDeviation",
                "Maximum deviation",
                QValueType.Real,
                QUnitCategoryID.Dimensionless)]
            public const string MaximumDeviation = "MaximumDeviation";

            [QValueDefinition(
                "MeasuredDepth",
                "Measured depth",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string MeasuredDepth = "MeasuredDepth";

            /// <summary>
            /// The key string is MultiLateral, which differs from the constant's name.
            /// </summary>
            [QValueDefinition("MultiLateral", "Multilateral", QValueType.Integer)]
            public const string Multilaterals = "MultiLateral";

            [QValueDefinition(
                "MultiLateralLength",
                "Multilateral length",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string MultilateralsLength = "MultiLateralLength";

            [QValueDefinition("OriginalCompletionRig", "Original completion rig", typeof (DrillingRigType))]
            public const string OriginalCompletionRig = "OriginalCompletionRig";

            [QValueDefinition("OriginalCompletionType", "Original completion type", typeof (ProductionProfile.DrillingCompletionType))]
            public const string OriginalCompletionType = "OriginalCompletionType";

            [QValueDefinition("OriginalDrillingRig", "Original drilling rig", typeof (DrillingRigType))]
            public const string OriginalDrillingRig = "OriginalDrillingRig";

            [QValueDefinition("OriginalWellProfile", "Original well profile", typeof (DrillingProfileType))]
            public const string OriginalWellProfile = "OriginalWellProfile";

            /// <summary>
            /// Lists the same six allowed well types as WellType, so SetDefaultEnumeratedValues
            /// copies between values of one range.
            /// </summary>
            [QValueDefinition(
                "OriginalWellType",
                "Original well type",
                typeof (DrillingWellType),
                new[]
                    {
                        (int)DrillingWellType.Production, (int)DrillingWellType.WaterInjection, (int)DrillingWellType.GasInjection,
                        (int)DrillingWellType.Exploration, (int)DrillingWellType.PilotHole,
                        (int)DrillingWellType.PilotMulti
                    })]
            public const string OriginalWellType = "OriginalWellType";

            [QValueDefinition(
                "PlatformCompletionDays",
                "Platform completion days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string PlatformCompletionDays = "PlatformCompletionDays";

            [QValueDefinition(
                "PlatformDrillingDays",
                "Platform drilling days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string PlatformDrillingDays = "PlatformDrillingDays";

            [QValueDefinition(
                "ReservoirDepth",
                "Reservoir depth",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string ReservoirDepth = "ReservoirDepth";

            [QValueDefinition(
                "SemiSubCompletionDays",
                "Floater completion days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string SemiSubCompletionDays = "SemiSubCompletionDays";

            [QValueDefinition(
                "SemiSubDrillingDays",
                "Floater drilling days",
                QValueType.Real,
                QUnitCategoryID.DurationDays)]
            public const string SemiSubDrillingDays = "SemiSubDrillingDays";

            [QValueDefinition(
                "TotalMeasuredDepth",
                "Total measured depth",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string TotalMeasuredDepth = "TotalMeasuredDepth";

            /// <summary>
            /// Tranche holds the count computed by GetTrancheAndCalcHorizDisplacement; Tranches is
            /// the input divisor.
            /// </summary>
            [QValueDefinition("Tranche", "Tranche", QValueType.Integer)]
            public const string Tranche = "Tranche";

            [QValueDefinition("Tranches", "Tranches", QValueType.Integer)]
            public const string Tranches = "Tranches";

            [QValueDefinition(
                "TripSpeed",
                "Trip speed",
                QValueType.Real,
                QUnitCategoryID.SpeedFluid)]
            public const string TripSpeed = "TripSpeed";

            [QValueDefinition("TVD", "TVD", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string TVD = "TVD";

            [QValueDefinition(
                "WaterDepth",
                "Water depth",
                QValueType.Real,
                QUnitCategoryID.LengthMedium)]
            public const string WaterDepth = "WaterDepth";

            [QValueDefinition("WellNo", "Well number", QValueType.Integer)]
            public const string WellNo = "WellNo";

            [QValueDefinition("WellProfile", "Well geometry", typeof(DrillingProfileType))]
            public const string WellProfile = "WellProfile";

            [QValueDefinition(
                "WellType",
                "Well type",
                typeof(DrillingWellType),
                new[]
                {
                    (int) DrillingWellType.Production, (int) DrillingWellType.WaterInjection,
                    (int) DrillingWellType.GasInjection,(int) DrillingWellType.Exploration,
                    (int) DrillingWellType.PilotHole, (int) DrillingWellType.PilotMulti
                })]
            public const string WellType = "WellType";
        }

        #endregion
    }
}
