using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// Survey vessel for an offshore pipeline. It takes shore approach durations from the
    /// survey-or-trench column of each table.
    /// </summary>
    internal class Survey : PipelineOffshoreShoreApproachVessel
    {
        /// <summary>
        /// Initialises a new offshore installation vessel survey class.
        /// </summary>
        /// <param name="name">The name of the class.</param>
        /// <param name="adapter">The class data.</param>
        internal Survey(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
            : base(name, adapter)
        {
        }

        /// <summary>
        /// Weather downtime for survey work is costed as for a small vessel.
        /// </summary>
        public override VesselSize WeatherDowntimeVesselSize
        {
            get
            {
                return VesselSize.Small; 
            }
        }

        /// <summary>
        /// Gets the mob/demob duration for this vessel type. 3.1.16.6.2)
        /// </summary>
        protected override double MobDemobDuration_days
        {
            // Mob/demob is assigned by vessel type as specified.
            get { return TechnicalDatabase.GetItem(tblConstant.SurveyMobDemobDuration, QUnitID.Time_Days); }
        }

        /// <summary>
        /// Gets the survey duration (see Algorithm table 3.1.16.6.3)
        /// </summary>
        protected override double GetSurveying_days
        {
            get
            {
        // Worked example: 12.3456 km rounds to 12.346. Field corridor is 12.346 / 5 = 2.47,
        // rounded up to 3 days. Transit corridor is 12.346 / 50 = 0.25, rounded up to 1 day. The
        // total is 4 days. A zero length gives 0 days.
        double pipelineLengthRounded = Maths.Round(this.Adapter.PipelineLength_km, 3);
                double surveyCorridorField = Maths.RoundUp(pipelineLengthRounded / 5, 0);
              double surveyCorridorTransit = Maths.RoundUp(pipelineLengthRounded / 50, 0);
         double decommissioningSurveyDuration = Maths.RoundUp(surveyCorridorTransit + surveyCorridorField, 0);
               return decommissioningSurveyDuration;
       }
        }

        /// <summary>
        /// Gets the transit loadout duration for the vessel. (refer to 3.1.16.6.4)
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                // Unlike the trench vessel, survey transit is charged even when nothing is buried.
                return TransitLoadoutDuration.SurveyOrTrenchVesselDays(this.Adapter.DistanceToSupplyBase_miles, 1);
            }
        }

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach
        {
            get
            {
                return tblShoreApproachBeachVesselDuration.SurveyOrTrenchVessel;
            }
        }

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff
        {
            get
            {
                return tblShoreApproachCliffVesselDuration.SurveyOrTrenchVessel;
            }
        }

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord
        {
            get
            {
                return tblShoreApproachFjordVesselDuration.SurveyOrTrenchVessel;
            }
        }
    }
}
