/*
 * Models one of the subsea additional work vessels; every duration override switches on the role
 * passed in. Mobilisation days and the shore approach table columns come from a per-role lookup,
 * where any role not named falls through to the medium AHTS entry. Only the trenching vessel gets
 * trenching days and only the survey vessel gets survey days. Both also get transit and loadout
 * days when they have work, and every other role gets zero for all three.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An additional work vessel of the subsea installation: the trench vessel buries the buried
    /// link flowlines, the survey vessel surveys the line routes, and all of them (with the
    /// dredger, rock installation vessel, barge and medium AHTS) take their share of the shore
    /// approaches from their own column of the shore approach tables.
    /// </summary>
    internal class SubseaAdditionalWorkVessel : ShoreApproachVesselBase
    {
        /// <summary>
        /// Selects the branch taken in every override below; it is set once at construction.
        /// </summary>
        private readonly SubseaInstallationSubComponent _role;

        internal SubseaAdditionalWorkVessel(string name, ISubseaInstallationVesselAdapter adapter, SubseaInstallationSubComponent role)
            : base(name, adapter)
        {
            _role = role;
        }

        /// <summary>
        /// Every role is treated as a small vessel for weather downtime.
        /// </summary>
        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        protected override double MobDemobDataItem_days
        {
            get
            {
                // Any role not named here, the medium AHTS among them, takes the medium AHTS
                // mobilisation and demobilisation item.
                switch (_role)
                {
                    case SubseaInstallationSubComponent.TrenchingVessel:
                        return TechnicalDatabase.GetItem(tblConstant.TrenchMobDemobDuration, QUnitID.Time_Days);
                    case SubseaInstallationSubComponent.SurveyVessel:
                        return TechnicalDatabase.GetItem(tblConstant.SurveyMobDemobDuration, QUnitID.Time_Days);
                    case SubseaInstallationSubComponent.DredgerVessel:
                        return TechnicalDatabase.GetItem(DataItem.ADDNLDredgeVesselMobilisation, QUnitID.Time_Days);
                    case SubseaInstallationSubComponent.RockDumpingVessel:
                        return TechnicalDatabase.GetItem(DataItem.RockInstallationMobDemob, QUnitID.Time_Days);
                    case SubseaInstallationSubComponent.Barge:
                        return TechnicalDatabase.GetItem(DataItem.ADDNLBargeMobilisation, QUnitID.Time_Days);
                    default:
                        return TechnicalDatabase.GetItem(DataItem.MedAHTSMobDemob, QUnitID.Time_Days);
                }
            }
        }

        /// <summary>
        /// The beach, cliff and fjord columns all follow the same role mapping. The survey vessel
        /// reads the shared survey-or-trench column, while the trench vessel has a column of its
        /// own.
        /// </summary>
        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach
        {
            get
            {
                switch (_role)
                {
                    case SubseaInstallationSubComponent.TrenchingVessel: return tblShoreApproachBeachVesselDuration.Trench;
                    case SubseaInstallationSubComponent.SurveyVessel: return tblShoreApproachBeachVesselDuration.SurveyOrTrenchVessel;
                    case SubseaInstallationSubComponent.DredgerVessel: return tblShoreApproachBeachVesselDuration.Dredge;
                    case SubseaInstallationSubComponent.RockDumpingVessel: return tblShoreApproachBeachVesselDuration.HandlingRockInstallation;
                    case SubseaInstallationSubComponent.Barge: return tblShoreApproachBeachVesselDuration.Barge;
                    default: return tblShoreApproachBeachVesselDuration.HandlingMediumAHTS;
                }
            }
        }

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff
        {
            get
            {
                switch (_role)
                {
                    case SubseaInstallationSubComponent.TrenchingVessel: return tblShoreApproachCliffVesselDuration.Trench;
                    case SubseaInstallationSubComponent.SurveyVessel: return tblShoreApproachCliffVesselDuration.SurveyOrTrenchVessel;
                    case SubseaInstallationSubComponent.DredgerVessel: return tblShoreApproachCliffVesselDuration.Dredge;
                    case SubseaInstallationSubComponent.RockDumpingVessel: return tblShoreApproachCliffVesselDuration.HandlingRockInstallation;
                    case SubseaInstallationSubComponent.Barge: return tblShoreApproachCliffVesselDuration.Barge;
                    default: return tblShoreApproachCliffVesselDuration.HandlingMediumAHTS;
                }
            }
        }

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord
        {
            get
            {
                switch (_role)
                {
                    case SubseaInstallationSubComponent.TrenchingVessel: return tblShoreApproachFjordVesselDuration.Trench;
                    case SubseaInstallationSubComponent.SurveyVessel: return tblShoreApproachFjordVesselDuration.SurveyOrTrenchVessel;
                    case SubseaInstallationSubComponent.DredgerVessel: return tblShoreApproachFjordVesselDuration.Dredge;
                    case SubseaInstallationSubComponent.RockDumpingVessel: return tblShoreApproachFjordVesselDuration.HandlingRockInstallation;
                    case SubseaInstallationSubComponent.Barge: return tblShoreApproachFjordVesselDuration.Barge;
                    default: return tblShoreApproachFjordVesselDuration.HandlingMediumAHTS;
                }
            }
        }

        /// <summary>
        /// Buried flowlines are trenched at a rate per km that grows linearly with their outer
        /// diameter between the two trench diameter bounds; a negative rate counts as zero.
        /// </summary>
        protected override double GetTrenching_days
        {
            get
            {
                if (_role != SubseaInstallationSubComponent.TrenchingVessel)
                {
                    return 0;
                }
                // Fits a straight line of days per km against outer diameter through the two bound
                // points. With bounds of 10 and 30 in at 1 and 3 days/km, the slope is 0.1 and the
                // intercept 0, so two buried 5 km lines of 20 in give 2 × 5 × 2 = 20 days.
                var lowerBound_in = TechnicalDatabase.GetItem(tblConstant.TrenchDiameterLowerBound, QUnitID.Length_Inches);
                var boundSpan_in = TechnicalDatabase.GetItem(tblConstant.TrenchDiameterUpperBound, QUnitID.Length_Inches) - lowerBound_in;
                var lowerBoundDaysPerKm = TechnicalDatabase.GetItem(tblConstant.DurationPerForTrenchingKMAtLowerBound, QUnitID.Lay_rate_Days_per_kilometre);
                var slopeDaysPerKmPerInch = (TechnicalDatabase.GetItem(tblConstant.DurationPerForTrenchingKMAtUpperBound, QUnitID.Lay_rate_Days_per_kilometre) - lowerBoundDaysPerKm) / boundSpan_in;
                var interceptDaysPerKm = lowerBoundDaysPerKm - lowerBound_in * slopeDaysPerKmPerInch;

                // Diameters outside the bounds extrapolate along the same line, and the clamp at
                // zero stops small lines from giving negative days. The sum is then rounded up to
                // whole days.
                var days = SubseaInstallationCalculations.GetAllLinkFlowlines(Adapter).Where(flowline => flowline.IsBuried)
                    .Sum(flowline => flowline.Count * flowline.Length_km * System.Math.Max(0, flowline.OuterDiameter_in * slopeDaysPerKmPerInch + interceptDaysPerKm));
                return Maths.RoundUp(days, 0);
            }
        }

        /// <summary>
        /// The routes of all links are surveyed: one day per 5 km of field
        /// corridor and one per 50 km of transit corridor, each rounded up.
        /// </summary>
        protected override double GetSurveying_days
        {
            get
            {
                if (_role != SubseaInstallationSubComponent.SurveyVessel)
                {
                    return 0;
                }
                // Rounding to three decimals first stops a tiny floating excess over a multiple of
                // 5 or 50 km from adding a day. For example, 62 km gives 13 + 2 = 15 days.
                var routeLength_km = Maths.Round(SurveyedRouteLength_km, 3);
                return Maths.RoundUp(routeLength_km / 5, 0) + Maths.RoundUp(routeLength_km / 50, 0);
            }
        }

        protected override double GetTransitLoadout_days
        {
            get
            {
                switch (_role)
                {
                    // The trench vessel's transit and loadout scale with the number of buried
                    // lines and are zero when none are buried.
                    case SubseaInstallationSubComponent.TrenchingVessel:
                        var numberOfBuriedLines = SubseaInstallationCalculations.GetAllLinkFlowlines(Adapter).Where(flowline => flowline.IsBuried).Sum(flowline => flowline.Count);
                        return numberOfBuriedLines > 0 ? TransitLoadoutDuration.SurveyOrTrenchVesselDays(Adapter.DistanceToSupplyBase_miles, numberOfBuriedLines) : 0;
                    case SubseaInstallationSubComponent.SurveyVessel:
                        // The survey vessel counts as one line whenever any route is surveyed. The
                        // route length takes each link once at its longest line with a non-zero
                        // count, so a link with a 12 km and a 10 km line adds 12 km.
                        return SurveyedRouteLength_km > 0 ? TransitLoadoutDuration.SurveyOrTrenchVesselDays(Adapter.DistanceToSupplyBase_miles, 1) : 0;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// The lines of one link share its route, so each link counts once, at its longest line.
        /// </summary>
        private double SurveyedRouteLength_km =>
            SubseaInstallationCalculations.GetLinkFlowlineGroups(Adapter).Sum(link =>
                link.Where(flowline => flowline.Count > 0).Select(flowline => flowline.Length_km).DefaultIfEmpty(0).Max());
    }
}
