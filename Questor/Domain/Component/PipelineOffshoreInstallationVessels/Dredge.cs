/*
 * Gives the shore-approach base its Dredge-specific inputs: one mobilisation item and the column
 * to read from each of the beach, cliff and fjord duration tables.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// Durations come from the Dredge column of the shore-approach tables. Weather downtime uses
    /// the small-vessel rate.
    /// </summary>
    class Dredge : PipelineOffshoreShoreApproachVessel
    {
        internal Dredge(string name, IPipelineOffshoreInstallationVesselAdapter adapter) : base(name, adapter) { }

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        /// <summary>
        /// Mobilisation is the database item alone, with no riser hot-tap extra of the kind CSV and
        /// DSV add.
        /// </summary>
        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.ADDNLDredgeVesselMobilisation, QUnitID.Time_Days);

        /// <summary>
        /// Each shore type has its own enum, so each needs its own override.
        /// </summary>
        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.Dredge;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.Dredge;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.Dredge;
    }
}
