using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// Represents a trench vessel for the offshore pipeline.
    /// (3.1.16.6.2/6000, 3.1.16.6.3/16000)
    /// </summary>
    internal class Trench : PipelineOffshoreShoreApproachVessel
    {
        /// <summary>
        /// Initialises a new offshore installation vessel trench class.
        /// </summary>
        /// <param name="name">The name of the class.</param>
        /// <param name="adapter">The class data.</param>
        internal Trench(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
            : base(name, adapter)
        {
        }

        public override VesselSize WeatherDowntimeVesselSize
        {
            get
            {
                return VesselSize.Small; 
            }
        }

        /// <summary>
        /// Gets the mob/demob duration for this vessel type. (3.1.16.6.6.2)
        /// </summary>
        protected override double MobDemobDuration_days
        {
            // Mob/demob is assigned by vessel type as specified.
            get { return TechnicalDatabase.GetItem(tblConstant.TrenchMobDemobDuration, QUnitID.Time_Days); }
        }

        /// <summary>
        /// Gets the trenching duration. (3.1.16.6.3.2)
        /// </summary>
        /// <remarks>
        /// This duration is not cut down automatically (e.g. if the pipe is FJG).
        /// </remarks>
        protected override double GetTrenching_days
        {
            get
            {
                double outerDiameter_in;

                // This is to allow engineering to use the actual carrier outer diameter if it exists.
                // Otherwise it uses the calculated one which is ODa = ODb + 0.2
                if (this.Adapter.IsPipeInPipeInsulated)
                {
                    outerDiameter_in = Adapter.CarrierPipeData.OuterDiameterIn;
                }
                else
                {
                    outerDiameter_in = Adapter.OuterDiameter_in;
                }

                // Per-km duration is a straight line through (lower bound, lower duration) and
                // (upper bound, upper duration). The variable named upper bound holds the diameter
                // span. The variable named upper duration holds the slope in days per km per inch.
                // The lower and upper bound constants must differ, or the slope divides by zero.
                double trenchDiameterLowerBound_in = TechnicalDatabase.GetItem(tblConstant.TrenchDiameterLowerBound, QUnitID.Length_Inches);
                double trenchDiameterUpperBound_in = TechnicalDatabase.GetItem(tblConstant.TrenchDiameterUpperBound, QUnitID.Length_Inches) - trenchDiameterLowerBound_in;
                double durationPerKMAtLowerBound_days = TechnicalDatabase.GetItem(tblConstant.DurationPerForTrenchingKMAtLowerBound, QUnitID.Lay_rate_Days_per_kilometre);
                double durationPerKMAtUpperBound_days = (TechnicalDatabase.GetItem(tblConstant.DurationPerForTrenchingKMAtUpperBound, QUnitID.Lay_rate_Days_per_kilometre) - durationPerKMAtLowerBound_days) / trenchDiameterUpperBound_in;
                // Intercept of the line, so the per-km duration is OD * slope + intercept.
                double durationPerKM_days = durationPerKMAtLowerBound_days - trenchDiameterLowerBound_in * durationPerKMAtUpperBound_days;

                // Example: bounds of 10 in at 1 day/km and 40 in at 4 day/km give a slope of 0.1
                // and an intercept of 0. A 20 in OD gives 2 days/km, and 5 km buried gives 10
                // days. Diameters outside the bounds are extrapolated, so small ODs can give a
                // negative result.
                double trenchingDuration_days = Adapter.BuriedLength_km * (outerDiameter_in * durationPerKMAtUpperBound_days + durationPerKM_days);
                // Rule for trenching duration: a negative trenching duration is entered as zero.
                double trenchDuration = 0;
                
                // Negative and zero durations become 0 before rounding up to whole days.
                if (trenchingDuration_days <= double.Epsilon)
                {
                    trenchDuration = 0;
                }
                else
                {
                    trenchDuration = trenchingDuration_days;
                }
                return Maths.RoundUp(trenchDuration, 0);
            }
        }

        /// <summary>
        /// Gets the transit loadout duration for the trench vessel. (refer to  3.1.16.6.3.3)
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                // missing from spec but noted in bug 3351
                if (this.Adapter.BuriedLength_km > 0)
                {
                    // The trench vessel only travels when some length is buried. Otherwise no
                    // transit or loadout is charged.
                    return TransitLoadoutDuration.SurveyOrTrenchVesselDays(this.Adapter.DistanceToSupplyBase_miles, 1);
                }
                else
                {
                    return 0;
                }
            }
        }

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach
        {
            get
            {
                return tblShoreApproachBeachVesselDuration.Trench;
            }
        }

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff
        {
            get
            {
                return tblShoreApproachCliffVesselDuration.Trench;
            }
        }

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord
        {
            get
            {
                return tblShoreApproachFjordVesselDuration.Trench;
            }
        }
    }
}
