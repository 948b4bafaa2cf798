/*
 * Defines a small support vessel whose tie-in, PLET, testing and commissioning, and transit and
 * loadout durations count only for diverless work. Shore approach is always zero. Mobilisation and
 * demobilisation add a base figure from the technical database to an extra hot-tap allowance for
 * risers.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    class CSV : SupportVessel
    {
        internal CSV(string name, IPipelineOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        protected override double MobDemobDuration_days
        {
            get
            {
                // Both terms are in days; for example, a 2-day base and a 1.5-day riser allowance
                // give 3.5 days.
                var d = TechnicalDatabase.GetItem(DataItem.ADDNLInstallationAirPreMobDemand, QUnitID.Time_Days);
                var r = CalculateAdditionalHotTapMobDemobDurationDays(DataItem.ADDNLInstallationAirPreMobRisers);
                return d + r;
            }
        }

        protected override double GetPipelineTieIns_days
        {
            get
            {
                // Returns exactly 0 for diver-assisted work, so this phase adds no vessel time
                // there.
                if (!IsDiverless) { return 0; }
                return PipelineTieInsDays;
            }
        }

        protected override double GetPLET_days
        {
            get
            {
                if (!IsDiverless) { return 0; }
                return PletInstallationDurationDays;
            }
        }

        protected override double GetTestingCommissioning_days
        {
            get
            {
                if (!IsDiverless) { return 0; }
                return TestingAndCommissioningDays;
            }
        }

        protected override double GetTransitLoadout_days
        {
            get
            {
                if (!IsDiverless) { return 0; }
                return TransitLoadoutDays;
            }
        }

        protected override double GetShoreApproach_days => 0;
    }
}
