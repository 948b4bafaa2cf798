/*
 * Specialises PipelineOffshoreShoreApproachVessel by supplying fixed choices: VesselSize.Small for
 * weather downtime, a MobDemob duration taken from the technical database, and the
 * HandlingMediumAHTS column of the beach, cliff and fjord duration tables.
 */
using System.Diagnostics.CodeAnalysis;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
   [SuppressMessage("ReSharper", "CheckNamespace")]
   [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
   internal class MediumAHTS : PipelineOffshoreShoreApproachVessel
   {
      internal MediumAHTS(string name, IPipelineOffshoreInstallationVesselAdapter adapter):base(name, adapter)
      {
      }

      public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

      /// <summary>
      /// Not cached, so every access calls TechnicalDatabase.GetItem again, with the value
      /// requested in QUnitID.Time_Days as the _days suffix states.
      /// </summary>
      protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.MedAHTSMobDemob, QUnitID.Time_Days);
      /// <summary>
      /// Each shore type has its own table enum, so the same HandlingMediumAHTS name must be chosen
      /// separately for beach, cliff and fjord.
      /// </summary>
      protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.HandlingMediumAHTS;
      protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.HandlingMediumAHTS;
      protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.HandlingMediumAHTS;
   }
}
