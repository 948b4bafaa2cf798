/*
 * Defines one installation vessel type per installation activity, each derived from
 * WindFarmOffshoreInstallationVessel and fed by an IWindFarmOffshoreInstallationVesselAdapter.
 * Every class reads its mobilisation and demobilisation duration in days from a TechnicalDatabase
 * item. Each class overrides only the activity durations it performs and, for some, its transit
 * and loadout time; the members it leaves alone come from the base class. Durations combine
 * adapter inputs such as cable lengths, turbine and line counts and distance with fixed rates and
 * the base class trip time helpers. Hours become days by dividing by 24.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component.WindFarmOffshoreInstallationVessels
{
    class Survey : WindFarmOffshoreInstallationVessel
    {
        public Survey(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_SURVEYING__MobDemob_days, QUnitID.Time_Days);
        /// <summary>
        /// The surveyed distance is twice the total cable length. For example, 5000 m of cable with
        /// a database rate of 80 m/day uses the 100 floor and gives 2 × 5000 / 100 = 100 days. An
        /// empty cable list gives 0.
        /// </summary>
        protected override double GetSurveying_days
        {
            get
            {
                double labourProduction_m_per_person_day =
                    TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_SURVEYING__Labourproduction_metrePERMAN_day, QUnitID.Speed_Metres_per_day);
                // minimum labour production of 100 m/person per day
                double actualLabourProduction_m_per_day =
                    System.Math.Max(100, labourProduction_m_per_person_day);
                double totalLength_m = Adapter.ArrayCableList.Sum(c => c.Length_m);
                return (2 * totalLength_m) / actualLabourProduction_m_per_day;
            }
        }
        /// <summary>
        /// Transit and loadout is one return trip, in days.
        /// </summary>
        protected override double GetTransitLoadout_days => GetReturnTripTime_days();
    }

    class RockInstall : WindFarmOffshoreInstallationVessel
    {
        public RockInstall(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_ROCKINSTALL__MobDemob_days, QUnitID.Time_Days);

        /// <summary>
        /// Returns 0 unless rock installation is enabled, and counts only the cable length on the
        /// seabed. The database rate is multiplied by 24 and then divided by 24, so the result is
        /// kilometres times the database value. For example, 12,000 m on the seabed at 0.5 gives 6
        /// days.
        /// </summary>
        protected override double GetRockInstallation_days
        {
            get
            {
                if (Adapter.IsRockInstallation == false) return 0;

                double totalLengthOnSeabed_km = Adapter.ArrayCableList
                    .Sum(c => c.LengthOnSeabed_m) / 1000;
                double duration_hrs_per_km = TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_ROCKINSTALL__Rockinstallationprocess_hrsPERKM, QUnitID.Lay_rate_Days_per_kilometre) * 24;
                return totalLengthOnSeabed_km * duration_hrs_per_km / 24;
            }
        }

        /// <summary>
        /// Adds 3 h demobilisation and 4 h remobilisation to the return trip. For example, a 10 h
        /// trip gives 17 h, which is about 0.708 days.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                double returnTripTime_hrs = GetReturnTripTime_hrs();
                const double REMOBILISATION_hrs = 4;
                const double DEMOBILISATION_hrs = 3;
                return (DEMOBILISATION_hrs + returnTripTime_hrs + REMOBILISATION_hrs) / 24;
            }
        }
    }

    /// <summary>
    /// Overrides only the mobilisation duration; every activity duration comes from the base class.
    /// </summary>
    class Trench : WindFarmOffshoreInstallationVessel
    {
        public Trench(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_TRENCH__MobDemob_days, QUnitID.Time_Days);
    }

    class CableLay : WindFarmOffshoreInstallationVessel
    {
        public CableLay(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_CABLELAYINGVESSEL__MobDemob_days, QUnitID.Time_Days);

        /// <summary>
        /// Every cable adds a fixed 0.15 days to remobilise and 20 h to lay. The length term,
        /// despite its name, is a duration in days. If any cable lies on the seabed, the length off
        /// the seabed runs at 3 km/day and the seabed length at 1 km/day with burial or 3 km/day
        /// without. Otherwise the whole length runs at 1.5 km/day. For example, 4 cables, 10 km
        /// total, 8 km on the seabed, with burial: 0.6 + 0.667 + 8 + 3.333 = 12.6 days.
        /// </summary>
        protected override double GetArrayCableLaying_days
        {
            get
            {
                // The cable list is enumerated three times here.
                int arrayCableCount = Adapter.ArrayCableList.Count();
                double totalLength_km = Adapter.ArrayCableList.Sum(c => c.Length_m) / 1000;
                double totalLengthOnSeabed_km = Adapter.ArrayCableList.Sum(c => c.LengthOnSeabed_m) / 1000;

                double remobilisingDuration_days = arrayCableCount * 0.15;
                double layDuration_days = arrayCableCount * (20d / 24);

                // Using survey or trenching d input
                double laySpeed_km_perDay;
                if (totalLengthOnSeabed_km > 0)
                {
                    // Storing should also be taken into consideration.
                    double storingDuration_days = (totalLength_km - totalLengthOnSeabed_km) / 3;
                    double burialFactor = Adapter.IsBurial ? 1d : 3d; // Turn off/on  #6027
                    double burialDuration_days = totalLengthOnSeabed_km / burialFactor;
                    laySpeed_km_perDay = storingDuration_days + burialDuration_days;
                }
                else
                {
                    // laying speed 1500 metre/day
                    laySpeed_km_perDay = totalLength_km / 1.5;
                }
                return remobilisingDuration_days + laySpeed_km_perDay + layDuration_days;
            }
        }
        /// <summary>
        /// One return trip plus 7 h per cable, converted to days.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                double returnTripTime_hrs = GetReturnTripTime_hrs();
                int arrayCableCount = Adapter.ArrayCableList.Count();
                const double DEMOBILISATION_hrs = 7;
                return (returnTripTime_hrs + DEMOBILISATION_hrs * arrayCableCount) / 24;
            }
        }
    }

    class HeavyLiftVessel : WindFarmOffshoreInstallationVessel
    {
        public HeavyLiftVessel(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_VESSELDATA_HEAVYLIFTVESSEL__MobDemob_days, QUnitID.Time_Days);
        /// <summary>
        /// Applies only to spar substructures. Each turbine takes a fixed lift time in days plus an
        /// adjustment that WindFarmOffshore computes in hours against a 2.5 MW base, and the sum is
        /// multiplied by the turbine count.
        /// </summary>
        protected override double GetTurbineMating_days
        {
            get
            {
                if (Adapter.SubstructureType != WindFarmSubstructureType.SteelSpar) return 0;
                const double TURBINE_BASE_SIZE_MW = 2.5;
                const double OFFSHORE_LIFT_DAYS = 1.5833333333333335;
                double installationAdjustment_days = WindFarmOffshore.GetTurbineInstallationAdjustment_hrs(Adapter.TurbineSize_MW, TURBINE_BASE_SIZE_MW) / 24;
                return (OFFSHORE_LIFT_DAYS + installationAdjustment_days) * Adapter.TurbineCount;
            }
        }
    }

    class LightCsv : WindFarmOffshoreInstallationVessel
    {
        public LightCsv(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_LightCSV__MobDemob_days, QUnitID.Time_Days);
        protected override double GetAnchorInstallation_days
        {
            get
            {
                double double_LINK_ROCK_ANCHORS = 0;
                double double_SUCTIONPILE_ANCHORING_DURATION = 0;
                // Anything other than DragEmbedded takes the 12 h branch with no suction pile time.
                if (Adapter.MooringAnchorType == AnchorType.DragEmbedded)
                {
                    double_LINK_ROCK_ANCHORS = 8.0 / 24;
                    double_SUCTIONPILE_ANCHORING_DURATION = 2.0 / 24;

                }
                else
                {

                    double_LINK_ROCK_ANCHORS = 12.0 / 24;
                    double_SUCTIONPILE_ANCHORING_DURATION = 0;

                }
                // Depth is expressed in hundreds of metres before rounding down, so 299 m counts
                // as 2.
                double waterDepth_hundredMeters = Adapter.WaterDepth_m / 100;
                int waterDepthRoundedDown = Maths.RoundDown(waterDepth_hundredMeters);
                // Each full 100 m of depth adds half an hour (1/48 day) per line. Example:
                // DragEmbedded at 250 m gives 8 + 1 + 2 = 11 h per line, so 12 lines take 5.5 days.
                return (double_LINK_ROCK_ANCHORS + waterDepthRoundedDown * (1d / 48) + double_SUCTIONPILE_ANCHORING_DURATION) * Adapter.MooringTotalLineCount;
            }
        }
        /// <summary>
        /// Trips are the line count divided by the per-trip anchor capacity, rounded up;
        /// anchorsPerTrip is a double so the division is not truncated first. For example, 20
        /// DragEmbedded lines give 1.667 days to mobilise, 2 return trips and 1.25 days to
        /// demobilise.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                int mooringLineCount = Adapter.MooringTotalLineCount;
                double mobilize_days_per_anchor, anchorsPerTrip;
                if (Adapter.MooringAnchorType == AnchorType.DragEmbedded)
                {
                    mobilize_days_per_anchor = 2.0 / 24;
                    anchorsPerTrip = 12;
                }
                else
                {
                    mobilize_days_per_anchor = 4.0 / 24;
                    anchorsPerTrip = 8;
                }
                double mobilizeDuration_days = mobilize_days_per_anchor * mooringLineCount;
                int trips = Maths.RoundUp(mooringLineCount / anchorsPerTrip);
                double transitDuration_days = GetReturnTripTime_days() * trips;
                // Despite the _hrs suffix, this constant already holds days (1.5 h / 24).
                const double DEMOBILISATION_hrs = 1.5d / 24;
                return mobilizeDuration_days + transitDuration_days + (DEMOBILISATION_hrs * mooringLineCount);
            }
        }
    }

    class MediumAhts : WindFarmOffshoreInstallationVessel
    {
        public MediumAhts(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_MEDIUMAHTS__MobDemob_days, QUnitID.Time_Days);
        /// <summary>
        /// Applies only to spar substructures. Each turbine takes 5 days plus an hour-based
        /// adjustment against a 3 MW base, and the sum is multiplied by the turbine count.
        /// </summary>
        protected override double GetHullPreparation_days
        {
            get
            {
                if (Adapter.SubstructureType != WindFarmSubstructureType.SteelSpar) return 0;
                const double TURBINE_BASE_SIZE_MW = 3;
                const double HULL_BALLAST_200T_DAYS = 5;
                double installationAdjustment_days = WindFarmOffshore.GetTurbineInstallationAdjustment_hrs(Adapter.TurbineSize_MW, TURBINE_BASE_SIZE_MW) / 24;
                return (HULL_BALLAST_200T_DAYS + installationAdjustment_days) * Adapter.TurbineCount;
            }
        }
        /// <summary>
        /// Machine attachment runs at 125 m of line per hour, and divers add 19 h per line. For
        /// example, 12 lines totalling 6000 m give 48 + 228 = 276 h, which is 11.5 days.
        /// </summary>
        protected override double GetMooringAttachment_days
        {
            get
            {
                double machineAttaching_hrs = Adapter.MooringTotalLineLength_m / 125;
                double diverAttaching_hrs = 19d * Adapter.MooringTotalLineCount;
                return (machineAttaching_hrs + diverAttaching_hrs) / 24;
            }
        }
        /// <summary>
        /// One return trip plus 1.5 h per mooring line, converted to days.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                double returnTripTime_hrs = GetReturnTripTime_hrs();
                const double DEMOBILISATION_hrs = 1.5;
                double demobDuration_days = (returnTripTime_hrs + DEMOBILISATION_hrs * Adapter.MooringTotalLineCount) / 24;
                return demobDuration_days;
            }
        }
    }

    class LargeAhts : WindFarmOffshoreInstallationVessel
    {
        public LargeAhts(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_LARGEAHTS__MobDemob_days, QUnitID.Time_Days);
        /// <summary>
        /// The tow speed is 6 knots for a semi-sub or 4 knots for a spar, converted to km/h at
        /// 1.852 km per knot. Each turbine takes one single trip time plus the distance at that
        /// speed. For example, 100 km towing a semi-sub adds about 9.0 h per turbine.
        /// </summary>
        protected override double GetTransportToSite_days
        {
            get
            {
                const double SPEED_DRY_KNOTS = 6;
                double speed_kph = Adapter.SubstructureType.Choose(
                    steelSemiSub: SPEED_DRY_KNOTS,
                    steelSpar: 4) * 1.852;
                double singleTripDuration_hrs = GetSingleTripTime_hrs() + Adapter.DistanceToOperationsBase_km / speed_kph;
                return singleTripDuration_hrs * Adapter.TurbineCount / 24;
            }
        }
    }

    /// <summary>
    /// Overrides only the mobilisation duration, taken from a common database item rather than a
    /// vessel-specific one.
    /// </summary>
    class Barge : WindFarmOffshoreInstallationVessel
    {
        public Barge(string name, IWindFarmOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.WFO_COMMON_GEN01__Barge___MobDemob__Days_, QUnitID.Time_Days);
    }
}
