/*
 * Supplies DSV timings to the SupportVessel base: mobilisation from a database item plus the riser
 * hot-tap extra, and four work durations that either pass the base values through or return zero.
 * Shore-approach time is not overridden here, so it keeps whatever the base gives.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// Does tie-in, PLET, testing and transit work only when the pipeline is not diverless,
    /// mirroring CSV.
    /// </summary>
    class DSV : SupportVessel
    {
        internal DSV(string name, IPipelineOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        /// <summary>
        /// Weather downtime is charged at the small-vessel rate, as for CSV.
        /// </summary>
        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        protected override double MobDemobDuration_days
        {
            get
            {
                var d = TechnicalDatabase.GetItem(DataItem.ADDNLDSVMob, QUnitID.Time_Days);
                // The riser hot-tap extra uses the installation-mob item, whereas CSV uses the
                // air-pre-mob item.
                var r = CalculateAdditionalHotTapMobDemobDurationDays(DataItem.ADDNLInstallationMobRisers);
                // Both terms are in days, so they add directly.
                return d + r;
            }
        }

        protected override double GetPipelineTieIns_days
        {
            get
            {
                // Zero for diverless pipelines, where CSV returns the same tie-in days instead, so
                // each pipeline counts them once.
                if (IsDiverless) { return 0; }
                return PipelineTieInsDays;
            }
        }

        protected override double GetPLET_days
        {
            get
            {
                if (IsDiverless) { return 0; }
                return PletInstallationDurationDays;
            }
        }

        protected override double GetTestingCommissioning_days
        {
            get
            {
                if (IsDiverless) { return 0; }
                return TestingAndCommissioningDays;
            }
        }

        protected override double GetTransitLoadout_days
        {
            get
            {
                if (IsDiverless) { return 0; }
                return TransitLoadoutDays;
            }
        }
    }
}
