/*
 * Supplies the barge-specific values that the shore-approach vessel base class reads: small-vessel
 * weather downtime, a mob/demob duration from the technical database, and the Barge column of the
 * beach, cliff and fjord duration tables.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// A shore-approach vessel whose durations come from the Barge column of the beach, cliff and
    /// fjord tables.
    /// </summary>
    class Barge : PipelineOffshoreShoreApproachVessel
    {
        internal Barge(string name, IPipelineOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        /// <summary>
        /// The expression body queries the technical database on every read, so the value is
        /// fetched fresh in days each time.
        /// </summary>
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.ADDNLBargeMobilisation, QUnitID.Time_Days);

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.Barge;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.Barge;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.Barge;
    }
}
