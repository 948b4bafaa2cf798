/*
 * Works out one onshore well's path geometry and its drilling and completion durations, reading
 * inputs from and writing results to the shared _qPropTE property set. Calculate drives
 * everything: it copies the Original* inputs into working properties, sets kick-off, tranche and
 * horizontal displacement, and resolves TVD. It then bisects the inclination angle until the
 * profile geometry reaches the target displacement, reruns that geometry to get measured depth,
 * and looks up durations from adapter curves and database items. The Calc* geometry methods talk
 * to each other only through private fields and the InclinationAngle and KickOff properties, so
 * the order of steps in Calculate matters.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using Math = System.Math;

    /// <summary>
    /// Onshore subcomponent for calculating a single well
    /// </summary>
    public class DrillingPerWellOnshore : QFieldDevSubComponent, IQTechnicalEngine
    {
        #region PropertyName

        /// <summary>
        /// PropertyName containing all properties used in this subcomponent class.
        /// </summary>
        public static class PropertyName
        {
            /// <summary/>
            [QValueDefinition(Name = AllWells, HR = "All wells", TypeID = QValueType.Integer)]
            public const string AllWells = "AllWells";

            /// <summary/>
            [QValueDefinition(Name = CompletionRig, HR = "Completion rig", TypeRef = typeof(DrillingOnshoreRigClass))]
            public const string CompletionRig = "CompletionRig";

            /// <summary/>
            [QValueDefinition(
                Name = CompletionDays,
                HR = "Completion days",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.DurationDays)]
            public const string CompletionDays = "CompletionDays";

            /// <summary/>
            [QValueDefinition(Name = CompletionType, HR = "Completion type", TypeRef = typeof(ProductionProfile.DrillingCompletionType))]
            public const string CompletionType = "CompletionType";

            /// <summary/>
            [QValueDefinition(
                Name = DrillingDays,
                HR = "Drilling days",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.DurationDays)]
            public const string DrillingDays = "DrillingDays";

            /// <summary/>
            [QValueDefinition(Name = DrillingRig, HR = "Drilling rig", TypeRef = typeof(DrillingOnshoreRigClass))]
            public const string DrillingRig = "DrillingRig";

            /// <summary/>
            [QValueDefinition(
                Name = HorizontalDisplacement,
                HR = "Horizontal displacement",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string HorizontalDisplacement = "HorizontalDisplacement";

            /// <summary/>
            [QValueDefinition(
                Name = HorizontalSection,
                HR = "Horizontal section",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string HorizontalSection = "HorizontalSection";

            /// <summary/>
            [QValueDefinition(
                Name = HostsDepth,
                HR = "Hosts depth",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string HostsDepth = "HostsDepth";

            /// <summary/>
            [QValueDefinition(
                Name = InclinationAngle,
                HR = "Inclination angle",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.Dimensionless)]
            public const string InclinationAngle = "InclinationAngle";

            /// <summary/>
            [QValueDefinition(
                Name = KickOff,
                HR = "Kick off",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string KickOff = "KickOff";

            /// <summary/>
            [QValueDefinition(
                Name = LongestStepout,
                HR = "Longest stepout",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string LongestStepout = "LongestStepout";

            /// <summary/>
            [QValueDefinition(
                Name = MaximumDeviation,
                HR = "Maximum deviation",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.Dimensionless)]
            public const string MaximumDeviation = "MaximumDeviation";

            /// <summary/>
            [QValueDefinition(
                Name = MeasuredDepth,
                HR = "Measured depth",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string MeasuredDepth = "MeasuredDepth";

            /// <summary/>
            [QValueDefinition(Name = Multilaterals, HR = "Multilateral", TypeID = QValueType.Integer)]
            public const string Multilaterals = "MultiLateral";

            /// <summary/>
            [QValueDefinition(
                Name = MultiLateralLength,
                HR = "Multilateral length",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string MultiLateralLength = "MultiLateralLength";

            /// <summary/>
            [QValueDefinition(
                Name = OriginalCompletionRig,
                HR = "Original completion rig",
                TypeRef = typeof(DrillingOnshoreRigClass))]
            public const string OriginalCompletionRig = "OriginalCompletionRig";

            /// <summary/>
            [QValueDefinition(
                Name = OriginalCompletionType,
                HR = "Original completion type",
                TypeRef = typeof(ProductionProfile.DrillingCompletionType))]
            public const string OriginalCompletionType = "OriginalCompletionType";

            /// <summary/>
            [QValueDefinition(
                Name = OriginalDrillingRig,
                HR = "Original drilling rig",
                TypeRef = typeof(DrillingOnshoreRigClass))]
            public const string OriginalDrillingRig = "OriginalDrillingRig";

            /// <summary/>
            [QValueDefinition(
                Name = OriginalWellProfile,
                HR = "Original well profile",
                TypeRef = typeof(DrillingProfileType))]
            public const string OriginalWellProfile = "OriginalWellProfile";

            /// <summary/>
            [QValueDefinition(Name = OriginalWellType, HR = "Original well type", TypeRef = typeof(DrillingWellType))]
            public const string OriginalWellType = "OriginalWellType";

            /// <summary/>
            [QValueDefinition(
                Name = ReservoirDepth,
                HR = "Reservoir depth",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string ReservoirDepth = "ReservoirDepth";

            /// <summary/>
            [QValueDefinition(
                Name = TotalMeasuredDepth,
                HR = "Total measured depth",
                TypeID = QValueType.Real,
                Category = QUnitCategoryID.LengthLong)]
            public const string TotalMeasuredDepth = "TotalMeasuredDepth";

            /// <summary/>
            [QValueDefinition(Name = Tranche, HR = "Tranche", TypeID = QValueType.Integer)]
            public const string Tranche = "Tranche";

            /// <summary/>
            [QValueDefinition(Name = Tranches, HR = "Tranches", TypeID = QValueType.Integer)]
            public const string Tranches = "Tranches";

            /// <summary/>
            [QValueDefinition(Name = TVD, HR = "TVD", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string TVD = "TVD";

            /// <summary/>
            [QValueDefinition(Name = WellNo, HR = "Well number", TypeID = QValueType.Integer)]
            public const string WellNo = "WellNo";

            /// <summary/>
            [QValueDefinition(Name = WellProfile, HR = "Well geometry", TypeRef = typeof(DrillingProfileType))]
            public const string WellProfile = "WellProfile";

            /// <summary/>
            [QValueDefinition(Name = WellType, HR = "Well type", TypeRef = typeof(DrillingWellType))]
            public const string WellType = "WellType";
        }

        #endregion

        #region fields

        /// <summary>
        /// The geometry fields below are scratch state. Each Calc* method overwrites them, and
        /// later steps of Calculate read whatever the last call left behind.
        /// </summary>
        private double _waterDepth_m;
        /// <summary>
        /// Disposal wells always get this TVD in metres. Calculate applies it even when the TVD
        /// property is locked.
        /// </summary>
        private double _disposalWellTVD_m = 150;
        private double _reservoirDepth_m;
        private int _wellNo;
        /// <summary>
        /// Number of tranches read from the Tranches property. It is the divisor that scales the
        /// longest stepout per tranche.
        /// </summary>
        private double _tranches;
        private DrillingProfileType _wellProfile = DrillingProfileType.Vertical;
        private DrillingWellType _wellType;
        private double _allWells;
        private double _horizontalSection_m;
        private double _totalDepth_m;
        private double _horizontalDisplacement_m;
        /// <summary>
        /// Arc radius shared by all profiles: 180 * BuildLength_m / (BuildRate_deg_per_30m * π).
        /// For example, 30 m and 3 degrees give about 572.96 m.
        /// </summary>
        private double _radiusOfCurvature;
        /// <summary>
        /// Set by Calculate from CalcMaxDeviation. CalcHTVD reads it for the build and return arc
        /// lengths, so during the goal seek it still holds the value from before the current
        /// deviation is known.
        /// </summary>
        private double _maximumDeviation;
        private double _buildSectionVerticalDepth_m;
        private double _buildSectionHorizDisplacement_m;
        private double _buildSectionMeasuredLength_m;
        private double _holdSectionVerticalDepth_m;
        private double _holdSectionHorizDisplacement_m;
        private double _holdSectionMeasuredLength_m;
        /// <summary>
        /// Angle left to turn after the hold section, which is 90 minus _maximumDeviation. It sets
        /// the length of the return arc in the horizontal profile.
        /// </summary>
        private double _returnSectionInclinationAngle;
        private double _returnSectionVerticalDepth_m;
        private double _returnSectionHorizDisplacement_m;
        private double _returnSectionMeasuredLength_m;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DrillingPerWellOnshore"/> class.
        /// </summary>
        /// <param name="name">Name of the subcomponent.</param>
        /// <param name="adapter">The adapter instance of this subcomponent class.</param>
        internal DrillingPerWellOnshore(string name, IDrillingPerWellOnshoreAdapter adapter) : base(name, adapter)
        {
            // The adapter supplies build length, build rate, the drilling and learning curves and
            // the exploration report label used throughout.
            Adapter = adapter;
            // This has to run before ResetQValues, which indexes _qPropTE by a PropertyName
            // constant and needs that entry to exist already.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
        }

        private IDrillingPerWellOnshoreAdapter Adapter { get; }

        private void ResetQValues()
        {
            // Sets the default multilateral length from the database's maximum offset threshold.
            // Calculate later uses this value as the measured depth of a multilateral well.
            _qPropTE[PropertyName.MultiLateralLength].Parse(
                TechnicalGlobalDatabase.GetItem(DataItem.TDMaximumOffsetThreshold, QUnitID.Length_Kilometres),
                QUnitID.Length_Kilometres);
        }

        /// <summary>
        /// Turns the current WellType property into a report label. Exploration and any value
        /// without its own case fall to the adapter's exploration/appraisal label.
        /// </summary>
        private string WellTypeReportString()
        {
            string returnValue;
            switch (DrillWellType)
            {
                case DrillingWellType.Production:
                { returnValue = "Production"; break; }

                case DrillingWellType.ProductionHost:
                { returnValue = "Production host"; break; }

                case DrillingWellType.ProductionMultilateral:
                { returnValue = "Production multilateral"; break; }

                case DrillingWellType.WaterInjection:
                { returnValue = "Water injection"; break; }

                case DrillingWellType.GasInjection:
                { returnValue = "Gas injection"; break; }

                case DrillingWellType.Disposal:
                { returnValue = "Disposal"; break; }

                default:
                { returnValue = Adapter.ExplorationAppraisalReportString; break; }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the deviation angle to report. It runs the goal seek only for profiles that
        /// deviate, and the goal seek leaves the solved angle in the InclinationAngle property for
        /// the next geometry call.
        /// </summary>
        private double CalcMaxDeviation()
        {
            // A multilateral is checked before the profile, so it reports 0 whatever its profile
            // is.
            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                return 0;
            }

            switch (_wellProfile)
            {
                // The horizontal profile runs the goal seek only for its side effects on the
                // fields and on InclinationAngle. It always reports 90 degrees because the well
                // ends level.
                case DrillingProfileType.HorizontalAtTVD:
                    { GoalSeekMaximumDeviation(); return 90; }

                case DrillingProfileType.Vertical:
                    { return 0; }

                case DrillingProfileType.BuildAndDrop:
                    { return GoalSeekMaximumDeviation(); }

                case DrillingProfileType.BuildAndHold:
                    { return GoalSeekMaximumDeviation(); }

                default:
                    { return 0; }
            }
        }

        /// <summary>
        /// Derives the well's tranche from its well number and scales the longest stepout by
        /// tranche / Tranches to get this well's horizontal displacement.
        /// </summary>
        private int GetTrancheAndCalcHorizDisplacement()
        {
            double tranchevariable = 0;

            // The tranche is (sqrt(|9 - 12 * wellNo|) - 3) / 6, rounded up. For wellNo 5: sqrt(51)
            // = 7.14, minus 3 gives 4.14, divided by 6 gives 0.69, which rounds up to 1. For
            // wellNo 8: sqrt(87) = 9.33, giving 1.05, which becomes 2. Wells 2 to 7 land in
            // tranche 1 and wells 8 to 19 in tranche 2.
            tranchevariable = Math.Abs(9 - (12 * _wellNo));
            tranchevariable = -3 + Math.Pow(tranchevariable, 0.5);
            tranchevariable = tranchevariable / 6;
            tranchevariable = Maths.RoundUp(tranchevariable, 0);
            _tranches = _qPropTE[PropertyName.Tranches].ToInt();
            // The longest stepout is read in metres, so the displacement field is in metres
            // whatever unit the property was entered in.
            _horizontalDisplacement_m = _qPropTE[PropertyName.LongestStepout].ToDouble(QUnitID.Length_Metres);
            double tranchefactor = tranchevariable;

            // For example, a 3000 m stepout with tranche 2 of 3 gives 2000 m. Because this is
            // double division, Tranches = 0 yields infinity or NaN rather than an exception.
            tranchefactor = tranchevariable / _tranches;
            _horizontalDisplacement_m *= tranchefactor;

            // A vertical profile always has zero displacement, whatever its tranche.
            if (_wellProfile == DrillingProfileType.Vertical)
            {
                _horizontalDisplacement_m = 0;
            }

            // Convert.ToInt32 rounds the already rounded-up double to the integer tranche that
            // Calculate stores.
            return System.Convert.ToInt32(tranchevariable);
        }

        /// <summary>
        /// Bisects the inclination angle between 0 and 89 degrees until the profile's computed
        /// horizontal displacement matches the target. It assumes displacement grows with angle
        /// over that range.
        /// </summary>
        private double GoalSeekMaximumDeviation()
        {
            double looBoundAngle, hiBoundAngle;
            bool targetFound = false;
            int numberOfIterations = 0;
            double inclinationAngle;
            double horizontalDisplacement;

            // The target is captured in a local before any geometry runs. CalcBuildAndHold and
            // CalcBuildAndDrop overwrite _horizontalDisplacement_m, so reading the field later
            // would compare the geometry against itself.
            if (_wellProfile == DrillingProfileType.HorizontalAtTVD)
            {
                CalcHTVD();
                // The horizontal profile's target adds the horizontal section, which CalcHTVD has
                // just refreshed (300 m when the property is 0). Its result is matched against the
                // sum of the build, hold and return displacements plus that section.
                horizontalDisplacement = _horizontalDisplacement_m + _horizontalSection_m;
            }
            else
            {
                horizontalDisplacement = _horizontalDisplacement_m;
            }

            looBoundAngle = 0;
            hiBoundAngle = 89;
            _qPropTE[PropertyName.InclinationAngle].Parse(hiBoundAngle, QUnitID.Dimensionless_Dimensionless);

            switch (_wellProfile)
            {
                case DrillingProfileType.HorizontalAtTVD:
                    { CalcHTVD(); break; }

                case DrillingProfileType.BuildAndHold:
                    { CalcBuildAndHold(); break; }

                case DrillingProfileType.BuildAndDrop:
                    { CalcBuildAndDrop(); break; }
            }

            _qPropTE[PropertyName.InclinationAngle].Parse(looBoundAngle, QUnitID.Dimensionless_Dimensionless);

            switch (_wellProfile)
            {
                case DrillingProfileType.HorizontalAtTVD:
                    { CalcHTVD(); break; }

                case DrillingProfileType.BuildAndHold:
                    { CalcBuildAndHold(); break; }

                case DrillingProfileType.BuildAndDrop:
                    { CalcBuildAndDrop(); break; }
            }

            // Each pass halves the bracket. Since the count is tested after the increment, the
            // loop runs at most 101 times, leaving a bracket width of 89 / 2^101 degrees.
            do
            {
                numberOfIterations += 1;
                inclinationAngle = (looBoundAngle + hiBoundAngle) / 2;
                double temp = inclinationAngle;
                // The midpoint goes into the property because every Calc* method reads the angle
                // from InclinationAngle, not from a parameter.
                _qPropTE[PropertyName.InclinationAngle].Parse(temp, QUnitID.Dimensionless_Dimensionless);
                switch (_wellProfile)
                {
                    case DrillingProfileType.HorizontalAtTVD:
                        { CalcHTVD(); break; }

                    case DrillingProfileType.BuildAndHold:
                        { CalcBuildAndHold(); break; }

                    case DrillingProfileType.BuildAndDrop:
                        { CalcBuildAndDrop(); break; }
                }

                double currentDisplacement;
                if (_wellProfile == DrillingProfileType.HorizontalAtTVD)
                {
                    currentDisplacement = _buildSectionHorizDisplacement_m + _holdSectionHorizDisplacement_m + _returnSectionHorizDisplacement_m + _horizontalSection_m;
                }
                else
                {
                    // For the other profiles, Calculate has already zeroed _horizontalSection_m,
                    // so this is simply the displacement the geometry just computed.
                    double tempA = _horizontalDisplacement_m;
                    double tempB = _horizontalSection_m;
                    currentDisplacement = tempA - tempB;
                }

                // If the well reaches too far, the angle must shrink, so the upper bound moves
                // down. If it falls short, the lower bound moves up.
                if (currentDisplacement > horizontalDisplacement)
                {
                    hiBoundAngle = inclinationAngle;
                }
                else if (currentDisplacement < horizontalDisplacement)
                {
                    looBoundAngle = inclinationAngle;
                }
                else
                {
                    // An exact floating-point match is rare, so the usual exit is the iteration
                    // limit, returning the last midpoint.
                    targetFound = true;
                    return inclinationAngle;
                }
            }
            while (!targetFound && numberOfIterations <= 100);

            return inclinationAngle;
        }

        /// <summary>
        /// Geometry for a well that builds to the inclination angle, holds it, then turns back to
        /// horizontal at TVD. It writes the section fields, _horizontalSection_m and _totalDepth_m.
        /// </summary>
        private void CalcHTVD()
        {
            // The angle is read in degrees and converted to radians for Math.Sin, Math.Cos and
            // Math.Tan.
            double angleInRadians = (_qPropTE[PropertyName.InclinationAngle].ToDouble() * (Math.PI / 180));

            _radiusOfCurvature = 180 * (Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI));
            // Build arc: vertical drop is R * sin(a) and sideways reach is R * (1 - cos(a)). With
            // R = 572.96 and a = 30 degrees, that is 286.5 m down and 76.8 m across.
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(angleInRadians);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(angleInRadians));
            // The arc length uses _maximumDeviation, not the inclination angle. With the 90 that
            // Calculate stores, this is R * π / 2, or 900 m for R = 572.96.
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * _maximumDeviation / 360 * Math.PI;

            // The build and return vertical depths always add up to R. The hold vertical depth
            // below therefore works out to reservoir depth minus water depth, kick-off and R.
            _returnSectionVerticalDepth_m = _radiusOfCurvature - _buildSectionVerticalDepth_m;
            _returnSectionInclinationAngle = 90 - _maximumDeviation;
            _returnSectionHorizDisplacement_m = _radiusOfCurvature - _buildSectionHorizDisplacement_m;
            // When _maximumDeviation is 90, the return angle is 0 and so is the return arc length.
            _returnSectionMeasuredLength_m = _radiusOfCurvature * 2 * (_returnSectionInclinationAngle / 360) * Math.PI;

            double kickOff_m = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            // This goes negative when the arcs plus kick-off need more depth than the reservoir
            // gives. Calculate reports that case after all results are written.
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kickOff_m - _buildSectionVerticalDepth_m - _returnSectionVerticalDepth_m;

            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(angleInRadians);
            // The hold length is the hypotenuse of the hold section's vertical depth and
            // displacement, so it stays positive even when the vertical depth is negative.
            _holdSectionMeasuredLength_m = Math.Pow(Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2), 0.5);
            // A multilateral gets neither a horizontal section nor a total depth from this
            // geometry. Its measured depth comes from MultiLateralLength instead.
            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                _horizontalSection_m = 0;
                _totalDepth_m = 0;
            }
            else
            {
                // A zero horizontal section is replaced with a 300 m default and written back to
                // the property, so later reads see 300 too.
                if (_qPropTE[PropertyName.HorizontalSection].ToDouble(QUnitID.Length_Metres) == 0)
                {
                    _qPropTE[PropertyName.HorizontalSection].Parse(300, QUnitID.Length_Metres);
                }

                _horizontalSection_m = _qPropTE[PropertyName.HorizontalSection].ToDouble(QUnitID.Length_Metres);
                // The horizontal section is left out here. Calculate adds it only when it builds
                // MeasuredDepth.
                _totalDepth_m = _waterDepth_m + kickOff_m + _buildSectionMeasuredLength_m + _holdSectionMeasuredLength_m + _returnSectionMeasuredLength_m;
            }
        }

        /// <summary>
        /// Geometry for a well that builds, holds, then drops back by a mirror of the build arc. A
        /// further 10% of the depth below the water is set aside for the drop.
        /// </summary>
        private void CalcBuildAndDrop()
        {
            double inclinationAngleSetting = _qPropTE[PropertyName.InclinationAngle].ToDouble();
            double angleInRadians = inclinationAngleSetting * Math.PI / 180;

            _radiusOfCurvature = 180 * Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI);
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(angleInRadians);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(angleInRadians));
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * inclinationAngleSetting / 360 * Math.PI;

            // These copies of the build arc stand in for the drop arc, so its reach and depth are
            // counted a second time.
            double buildHDisp = _buildSectionHorizDisplacement_m;
            double buildVDisp = _buildSectionVerticalDepth_m;
            double totalDepth_pct = 10;

            // With a 2000 m reservoir and 0 m water depth, this allowance is 200 m. It is taken
            // from the hold depth and added to the drop arc's measured length.
            totalDepth_pct = totalDepth_pct / 100 * (_reservoirDepth_m - _waterDepth_m);
            double buildAndDropSectionMeasuredLength_m = _buildSectionMeasuredLength_m + totalDepth_pct;
            double kOff = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            // The hold vertical depth is reservoir depth minus water depth, kick-off, the build
            // depth twice and the 10% allowance.
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kOff - _buildSectionVerticalDepth_m - buildVDisp - totalDepth_pct;

            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(angleInRadians);
            _holdSectionMeasuredLength_m = Math.Pow(Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2), 0.5);
            // Total reach is twice the build arc's reach plus the hold displacement. This field is
            // what the goal seek compares with its target.
            _horizontalDisplacement_m = _buildSectionHorizDisplacement_m + buildHDisp + _holdSectionHorizDisplacement_m;
            // The measured depth sums water depth, kick-off, the build arc, the drop arc with its
            // allowance, and the hold length.
            _totalDepth_m = _waterDepth_m + kOff + _buildSectionMeasuredLength_m + buildAndDropSectionMeasuredLength_m + _holdSectionMeasuredLength_m;
        }

        /// <summary>
        /// Geometry for a well that builds to the inclination angle and holds it down to the
        /// reservoir.
        /// </summary>
        private void CalcBuildAndHold()
        {
            double inclinationAngleSetting = _qPropTE[PropertyName.InclinationAngle].ToDouble();
            double angleInRadians = inclinationAngleSetting * Math.PI / 180;

            _radiusOfCurvature = 180 * Adapter.BuildLength_m / (Adapter.BuildRate_deg_per_30m * Math.PI);
            _buildSectionVerticalDepth_m = _radiusOfCurvature * Math.Sin(angleInRadians);
            _buildSectionHorizDisplacement_m = _radiusOfCurvature * (1 - Math.Cos(angleInRadians));
            // The build arc length is R * angle in radians. For R = 572.96 and 30 degrees, that is
            // 300 m.
            _buildSectionMeasuredLength_m = _radiusOfCurvature * 2 * inclinationAngleSetting / 360 * Math.PI;

            double kOff = _qPropTE[PropertyName.KickOff].ToDouble(QUnitID.Length_Metres);
            // With a 2000 m reservoir, 0 m water depth, 300 m kick-off and a 286.5 m build drop,
            // the hold vertical depth is 1413.5 m. At tan 30 degrees that gives an 816.1 m reach
            // and a 1632.2 m hold length.
            _holdSectionVerticalDepth_m = _reservoirDepth_m - _waterDepth_m - kOff - _buildSectionVerticalDepth_m;

            _holdSectionHorizDisplacement_m = _holdSectionVerticalDepth_m * Math.Tan(angleInRadians);
            _holdSectionMeasuredLength_m = Math.Pow(Math.Pow(_holdSectionVerticalDepth_m, 2) + Math.Pow(_holdSectionHorizDisplacement_m, 2), 0.5);
            // In the same example, the total reach is 76.8 + 816.1 = 892.9 m and the total depth
            // is 300 + 300 + 1632.2 = 2232.2 m.
            _horizontalDisplacement_m = _buildSectionHorizDisplacement_m + _holdSectionHorizDisplacement_m;
            _totalDepth_m = _waterDepth_m + kOff + _buildSectionMeasuredLength_m + _holdSectionMeasuredLength_m;
        }

        /// <summary>
        /// Sets KickOff to 0 for a vertical profile and to 300 m for any other. It reads the
        /// WellProfile property, so it must run after Calculate has written that property.
        /// </summary>
        private QValueList CalculateKickOff()
        {
            QValue kickOff = _qPropTE[PropertyName.KickOff];
            double well = (_qPropTE[PropertyName.WellProfile].ToInt() == (int)DrillingProfileType.Vertical ? 0 : 300);
            kickOff.Parse(well, QUnitID.Length_Metres);

            return new QValueList(kickOff);
        }

        #region IQTechnicalEngine

        /// <summary>
        /// Exposes the shared property set to the engine. A setter replaces the dictionary that
        /// every method here reads and writes.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Runs the full per-well calculation. The geometry must be settled before
        /// DrillingAndCompletion reads MeasuredDepth, and the hold-depth check comes last.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            _wellNo = _qPropTE[PropertyName.WellNo].ToInt();
            _allWells = _qPropTE[PropertyName.AllWells].ToInt();

            // The working well type is refreshed from its original on every run, so values changed
            // by an earlier run do not carry over.
            _qPropTE[PropertyName.WellType].Parse(_qPropTE[PropertyName.OriginalWellType].ToInt());
            _wellType = DrillWellType;

            // Exploration and disposal wells are forced to profile value 3. Other wells take their
            // original profile.
            if (_wellType == DrillingWellType.Exploration || _wellType == DrillingWellType.Disposal)
            {
                _qPropTE[PropertyName.WellProfile].Parse(3);
            }
            else
            {
                _qPropTE[PropertyName.WellProfile].Parse(_qPropTE[PropertyName.OriginalWellProfile].ToInt());
            }

            // The rig and completion settings are also restored from their originals. An earlier
            // exploration or disposal run may have reset them to null.
            _qPropTE[PropertyName.DrillingRig].Parse(_qPropTE[PropertyName.OriginalDrillingRig].ToInt());
            _qPropTE[PropertyName.CompletionRig].Parse(_qPropTE[PropertyName.OriginalCompletionRig].ToInt());
            _qPropTE[PropertyName.CompletionType].Parse(_qPropTE[PropertyName.OriginalCompletionType].ToInt());

            _wellProfile = (DrillingProfileType)_qPropTE[PropertyName.WellProfile].ToInt();

            // Kick-off has to be set before any geometry method reads it, and after the
            // WellProfile property is final for this pass.
            CalculateKickOff();

            _reservoirDepth_m = _qPropTE[PropertyName.ReservoirDepth].ToDouble(QUnitID.Length_Metres);

            // A horizontal profile starts with a 300 m horizontal section. All other profiles get
            // 0.
            double horSection = 300;

            if (_wellProfile != DrillingProfileType.HorizontalAtTVD)
            {
                horSection = 0;
            }

            _qPropTE[PropertyName.HorizontalSection].Parse(horSection, QUnitID.Length_Metres);

            // This needs _wellProfile, because a vertical profile gets zero displacement.
            int tranche = GetTrancheAndCalcHorizDisplacement();
            _qPropTE[PropertyName.Tranche].Parse(tranche, QUnitID.Dimensionless_Dimensionless);

            // A locked displacement wins: the user's value replaces the tranche-based one and
            // becomes the goal seek's target.
            if (_qPropTE[PropertyName.HorizontalDisplacement].IsLocked == false)
            {
                if (DrillWellType == DrillingWellType.Disposal && _qPropTE[PropertyName.WellProfile].ToInt() == (int)DrillingProfileType.Vertical)
                {
                    _qPropTE[PropertyName.HorizontalDisplacement].Parse(0, QUnitID.Length_Metres);
                }
                else if (_horizontalDisplacement_m == _qPropTE[PropertyName.LongestStepout].ToDouble(QUnitID.Length_Metres))
                {
                    _qPropTE[PropertyName.HorizontalDisplacement].Assign(_qPropTE[PropertyName.LongestStepout]);
                }
                else
                {
                    // Any other computed displacement is rounded at -1 digits, that is to tens of
                    // metres, before it is stored.
                    _qPropTE[PropertyName.HorizontalDisplacement].Parse(Maths.Round(_horizontalDisplacement_m, -1), QUnitID.Length_Metres);
                }
            }
            else
            {
                _horizontalDisplacement_m = _qPropTE[PropertyName.HorizontalDisplacement].ToDouble(QUnitID.Length_Metres);
            }

            // The section is cleared so that the goal seek's non-horizontal branch compares the
            // displacement alone.
            if (_wellProfile != DrillingProfileType.HorizontalAtTVD)
            {
                _horizontalSection_m = 0;
            }

            // TVD follows the reservoir depth unless the user has locked it.
            if (_qPropTE[PropertyName.TVD].IsLocked == false)
            {
                _qPropTE[PropertyName.TVD].Assign(_qPropTE[PropertyName.ReservoirDepth]);
            }

            // A disposal well always gets the fixed TVD and profile 3, even when TVD is locked.
            if (_wellType == DrillingWellType.Disposal)
            {
                _qPropTE[PropertyName.TVD].Parse(_disposalWellTVD_m, QUnitID.Length_Metres);
                _reservoirDepth_m = _qPropTE[PropertyName.TVD].ToDouble(QUnitID.Length_Metres);
                _qPropTE[PropertyName.WellProfile].Parse(3, QUnitID.Dimensionless_Dimensionless);
                _wellProfile = (DrillingProfileType)_qPropTE[PropertyName.WellProfile].ToInt();
            }

            // From here on, all geometry uses TVD as its reservoir depth.
            _reservoirDepth_m = _qPropTE[PropertyName.TVD].ToDouble(QUnitID.Length_Metres);

            // The goal seek inside this call leaves InclinationAngle at its solved value, which
            // the switch below depends on.
            _maximumDeviation = CalcMaxDeviation();
            _qPropTE[PropertyName.MaximumDeviation].Parse(Maths.Round(_maximumDeviation, 0));

            // This reruns the geometry once at the solved angle so the fields reflect the final
            // well. A vertical well's total depth is just its TVD.
            switch (_wellProfile)
            {
                case DrillingProfileType.Vertical:
                    { _horizontalSection_m = 0; _totalDepth_m = _reservoirDepth_m; break; }

                case DrillingProfileType.BuildAndHold:
                    { _horizontalSection_m = 0; CalcBuildAndHold(); break; }

                case DrillingProfileType.BuildAndDrop:
                    { _horizontalSection_m = 0; CalcBuildAndDrop(); break; }

                case DrillingProfileType.HorizontalAtTVD:
                    { CalcHTVD(); break; }
            }

            _qPropTE[PropertyName.HorizontalSection].Parse(Maths.Round(_horizontalSection_m, -1), QUnitID.Length_Metres);
            _qPropTE[PropertyName.TotalMeasuredDepth].Parse(Maths.Round(_totalDepth_m, -1), QUnitID.Length_Metres);
            // Measured depth is the total depth plus the horizontal section. For a vertical well
            // with TVD 2000 m, that is 2000 m.
            _qPropTE[PropertyName.MeasuredDepth].Parse(Maths.Round((_totalDepth_m + _horizontalSection_m), -1), QUnitID.Length_Metres);

            // A multilateral's measured depth is replaced by the multilateral length from
            // ResetQValues or from user input.
            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                _qPropTE[PropertyName.MeasuredDepth].Parse(_qPropTE[PropertyName.MultiLateralLength].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            }

            DrillingAndCompletion();

            // The error is raised after all results are written, so the caller still receives
            // values even when the geometry has no solution.
            CheckHoldSectionVerticalDepthIsNotNegative();
        }

        /// <summary>
        /// Raises an error message when the hold section's vertical depth is negative, meaning the
        /// arcs and kick-off do not fit above the reservoir.
        /// </summary>
        private void CheckHoldSectionVerticalDepthIsNotNegative()
        {
            if (_holdSectionVerticalDepth_m < 0)
            {
                QMessageEventArgs args = new QMessageEventArgs(
                    QMessageType.Error,
                    "The calculated measured depth algorithm could not find a solution. " +
                    "The well bottom hole location could be in the 'not accessible' area based on the well geometry and build angle.");

                RaiseMessage(args);
            }
        }

        /// <summary>
        /// Looks up drilling days and completion days from curves keyed by rig class, profile and
        /// measured depth. It writes them to DrillingDays and CompletionDays.
        /// </summary>
        private void DrillingAndCompletion()
        {
            // Both outputs are zeroed first, so a path that writes neither still leaves no stale
            // value from an earlier run.
            _qPropTE[PropertyName.DrillingDays].Parse(0, QUnitID.Time_Days);
            _qPropTE[PropertyName.CompletionDays].Parse(0, QUnitID.Time_Days);

            double measuredDepth = _qPropTE[PropertyName.MeasuredDepth].ToDouble(QUnitID.Length_Metres);
            double hostsDepth = 0;
            // A fixed number of days added to the drilling time of a multilateral well only.
            double curveFactor = TechnicalOnshoreDatabase.GetItem(DataItem.TDDrillingLateralWellFixedCost, QUnitID.Time_Days);

            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                hostsDepth = _qPropTE[PropertyName.HostsDepth].ToDouble(QUnitID.Length_Metres);
            }

            DrillingOnshoreRigClass drillRigClass = (DrillingOnshoreRigClass)_qPropTE[PropertyName.DrillingRig].ToInt();
            DrillingOnshoreRigClass compRigClass = (DrillingOnshoreRigClass)_qPropTE[PropertyName.CompletionRig].ToInt();
            ProductionProfile.DrillingCompletionType completionProfile = (ProductionProfile.DrillingCompletionType)_qPropTE[PropertyName.CompletionType].ToInt();

            // This starting value stays in use when the drilling rig class matches none of the
            // cases below.
            DrillingOnshoreCurveType curveType = DrillingOnshoreCurveType.ClassAVerticalDrilling;

            double explorationDays = 0;
            // An exploration well gets extra days from its rig class's exploration curve at the
            // same measured depth. These are added to drilling days below.
            if (_wellType == DrillingWellType.Exploration)
            {
                switch (drillRigClass)
                {
                    case DrillingOnshoreRigClass.ClassA:
                        { curveType = DrillingOnshoreCurveType.ClassAExploration; break; }

                    case DrillingOnshoreRigClass.ClassB:
                        { curveType = DrillingOnshoreCurveType.ClassBExploration; break; }

                    case DrillingOnshoreRigClass.ClassC:
                        { curveType = DrillingOnshoreCurveType.ClassCExploration; break; }

                    case DrillingOnshoreRigClass.ClassD:
                        { curveType = DrillingOnshoreCurveType.ClassDExploration; break; }

                    case DrillingOnshoreRigClass.ClassE:
                        { curveType = DrillingOnshoreCurveType.ClassEExploration; break; }
                }

                explorationDays = Adapter.GetDrillingCurveFactor(measuredDepth, curveType);
            }

            string propertyName = PropertyName.DrillingDays;

            // The drilling curve depends on the rig class and the profile: horizontal, vertical,
            // or deviated for any other profile. A class outside A to E keeps the previous curve
            // type.
            switch (drillRigClass)
            {
                case DrillingOnshoreRigClass.ClassA:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassAHorizontalDrilling; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassAVerticalDrilling; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassADeviatedDrilling; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassB:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassBHorizontalDrilling; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassBVerticalDrilling; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassBDeviatedDrilling; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassC:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassCHorizontalDrilling; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassCVerticalDrilling; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassCDeviatedDrilling; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassD:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassDHorizontalDrilling; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassDVerticalDrilling; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassDDeviatedDrilling; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassE:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassEHorizontalDrilling; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassEVerticalDrilling; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassEDeviatedDrilling; break; }
                    }

                    break;
                }
            }

            // For example, 20 curve days times a learning factor of 0.9, with no exploration days,
            // gives 18 drilling days. The learning factor depends only on the well number.
            double drillingDays = Adapter.GetDrillingCurveFactor(measuredDepth, curveType);
            double learningCurveDays = Adapter.GetLearningCurveFactor(_wellNo, DrillingOnshoreCurveType.OnshoreLearning);
            double result = (drillingDays * learningCurveDays) + explorationDays;

            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                result += curveFactor;
            }

            _qPropTE[propertyName].Parse(result, QUnitID.Time_Days);

            propertyName = PropertyName.CompletionDays;

            // The completion curve is chosen the same way, from the completion rig class and the
            // profile.
            switch (compRigClass)
            {
                case DrillingOnshoreRigClass.ClassA:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassAHorizontalCompletion; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassAVerticalCompletion; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassADeviatedCompletion; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassB:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassBHorizontalCompletion; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassBVerticalCompletion; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassBDeviatedCompletion; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassC:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassCHorizontalCompletion; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassCVerticalCompletion; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassCDeviatedCompletion; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassD:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassDHorizontalCompletion; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassDVerticalCompletion; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassDDeviatedCompletion; break; }
                    }

                    break;
                }

                case DrillingOnshoreRigClass.ClassE:
                {
                    switch (_wellProfile)
                    {
                        case DrillingProfileType.HorizontalAtTVD:
                            { curveType = DrillingOnshoreCurveType.ClassEHorizontalCompletion; break; }

                        case DrillingProfileType.Vertical:
                            { curveType = DrillingOnshoreCurveType.ClassEVerticalCompletion; break; }

                        default:
                            { curveType = DrillingOnshoreCurveType.ClassEDeviatedCompletion; break; }
                    }

                    break;
                }
            }

            // For exploration wells, this overrides the completion curve with the completion rig's
            // exploration curve. The result is zeroed below anyway.
            if (_wellType == DrillingWellType.Exploration)
            {
                switch (compRigClass)
                {
                    case DrillingOnshoreRigClass.ClassA:
                        { curveType = DrillingOnshoreCurveType.ClassAExploration; break; }

                    case DrillingOnshoreRigClass.ClassB:
                        { curveType = DrillingOnshoreCurveType.ClassBExploration; break; }

                    case DrillingOnshoreRigClass.ClassC:
                        { curveType = DrillingOnshoreCurveType.ClassCExploration; break; }

                    case DrillingOnshoreRigClass.ClassD:
                        { curveType = DrillingOnshoreCurveType.ClassDExploration; break; }

                    case DrillingOnshoreRigClass.ClassE:
                        { curveType = DrillingOnshoreCurveType.ClassEExploration; break; }
                }
            }

            // A multilateral's completion is looked up at its host's depth rather than its own
            // measured depth.
            if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                measuredDepth = hostsDepth;
            }

            result = Adapter.GetDrillingCurveFactor(measuredDepth, curveType);

            if (_wellType == DrillingWellType.Exploration)
            {
                _qPropTE[PropertyName.CompletionRig].ResetToNull();
                _qPropTE[PropertyName.CompletionType].ResetToNull();
                _qPropTE[PropertyName.CompletionDays].IsLocked = false;
                result = 0;
            }
            else if (_wellType == DrillingWellType.Disposal)
            {
                _qPropTE[PropertyName.CompletionRig].ResetToNull();
                _qPropTE[PropertyName.CompletionType].ResetToNull();
                _qPropTE[PropertyName.CompletionDays].IsLocked = false;
                result = 0;
            }
            else if (_wellType == DrillingWellType.ProductionMultilateral)
            {
                _qPropTE[PropertyName.KickOff].ResetToNull();
                _qPropTE[PropertyName.HorizontalDisplacement].ResetToNull();
                _qPropTE[PropertyName.WellProfile].ResetToNull();
                _qPropTE[PropertyName.HorizontalSection].ResetToNull();
                _qPropTE[PropertyName.MaximumDeviation].ResetToNull();
            }
            else
            {
                // All other wells add a completion rate chosen by completion type. Any type
                // without its own case uses the multilateral satellite rate.
                DataItem curveItem = DataItem.CDSWellCompletionRateAutoMultiLateralSatellite;

                switch (completionProfile)
                {
                    case ProductionProfile.DrillingCompletionType.WaterInjection:
                    {
                        curveItem = DataItem.CDSWellCompletionRateWaterInjector;
                        break;
                    }

                    case ProductionProfile.DrillingCompletionType.Vertical:
                    {
                        curveItem = DataItem.CDSWellCompletionRateVertical;
                        break;
                    }

                    case ProductionProfile.DrillingCompletionType.CasedHole:
                    {
                        curveItem = DataItem.CDSWellCompletionRateCaseHole;
                        break;
                    }

                    case ProductionProfile.DrillingCompletionType.MultiLateralSatellite:
                    {
                        curveItem = DataItem.CDSWellCompletionRateAutoMultiLateralSatellite;
                        break;
                    }

                    case ProductionProfile.DrillingCompletionType.OpenHole:
                    {
                        curveItem = DataItem.CDSWellCompletionRateOpenHole;
                        break;
                    }
                }

                result += TechnicalOnshoreDatabase.GetItem(curveItem, QUnitID.Time_Days);
            }

            // Completion days are set to null rather than 0 for wells without a completion.
            if (_wellType == DrillingWellType.Exploration || _wellType == DrillingWellType.Disposal)
            {
                _qPropTE[propertyName].ResetToNull();
            }
            else
            {
                _qPropTE[propertyName].Parse(result, QUnitID.Time_Days);
            }
        }

        /// <summary>
        /// Well type for input report.
        /// </summary>
        public string WellTypeForInputReport
        {
            // This reads the WellType property, so the label is only current after Calculate has
            // run.
            get { return WellTypeReportString(); }
        }

        /// <summary>
        /// Total measured depth in the requested unit.
        /// </summary>
        /// <param name="Unit">QUnitID.Length_Kilometres => km, QUnitID.Length_Metres => m, etc.</param>
        /// <returns>Measured depth.</returns>
        internal double TotalMeasuredDepth(QUnitID Unit)
        {
            // If the property set has no TotalMeasuredDepth entry, the result is 0.
            if (_qPropTE[PropertyName.TotalMeasuredDepth] != null)
            {
                return _qPropTE[PropertyName.TotalMeasuredDepth].ToDouble(Unit);
            }

            return 0;
        }

        /// <summary>
        /// Has verticle profile
        /// </summary>
        internal bool HasVerticalProfile
        {
            // If the property set has no WellProfile entry, this counts as vertical.
            get
            {
                if (_qPropTE[PropertyName.WellProfile] != null)
                {
                    if (_qPropTE[PropertyName.WellProfile].ToInt() == (int)DrillingProfileType.Vertical)
                    {
                        return true;
                    }

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Calculate sets the WellType property from OriginalWellType, so before the first run this
        /// reflects whatever the property already held.
        /// </summary>
        internal DrillingWellType DrillWellType
        {
            get { return (DrillingWellType)_qPropTE[PropertyName.WellType].ToInt(); }
        }

        /// <summary>
        /// Drilling rig class variable
        /// </summary>
        public DrillingOnshoreRigClass DrillingRig
        {
            get
            {
                // The rig class is read from the working property, which Calculate restores from
                // OriginalDrillingRig on every run.
                return (DrillingOnshoreRigClass)_qPropTE[PropertyName.DrillingRig].ToInt();
            }
        }

        /// <summary>
        /// Drilling duration in days.
        /// </summary>
        public double DrillingDuration_days
        {
            get
            {
                // Returns the days from the last DrillingAndCompletion call, in days.
                return _qPropTE[PropertyName.DrillingDays].ToDouble(QUnitID.Time_Days);
            }
        }

        /// <summary>
        /// Completion rig class
        /// </summary>
        public DrillingOnshoreRigClass CompletionRig
        {
            get
            {
                // For exploration and disposal wells this reads a property that
                // DrillingAndCompletion has reset to null.
                return (DrillingOnshoreRigClass)_qPropTE[PropertyName.CompletionRig].ToInt();
            }
        }

        /// <summary>
        /// Completion days.
        /// </summary>
        public double CompletionDuration_days
        {
            get
            {
                // For exploration and disposal wells this reads the CompletionDays property that
                // was reset to null.
                return _qPropTE[PropertyName.CompletionDays].ToDouble(QUnitID.Time_Days);
            }
        }

        #endregion
    }
}
