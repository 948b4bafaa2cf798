/*
 * Specialises PipelineOffshoreShoreApproachVessel with the same shape as the other shore-approach
 * vessels: VesselSize.Small for weather downtime, a MobDemob duration read from the technical
 * database, and the HandlingRockInstallation column of each shore-type duration table.
 */
using System.Diagnostics.CodeAnalysis;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
   [SuppressMessage("ReSharper", "CheckNamespace")]
   [SuppressMessage("ReSharper", "ConvertToAutoPropertyWithPrivateSetter")]
   internal class RockInstallation : PipelineOffshoreShoreApproachVessel
   {
      internal RockInstallation(string name, IPipelineOffshoreInstallationVesselAdapter adapter):base(name, adapter)
      {
      }

      public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

      /// <summary>
      /// Evaluated on every access, so a changed RockInstallationMobDemob database entry is picked
      /// up without rebuilding the object; the result is in days.
      /// </summary>
      protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.RockInstallationMobDemob, QUnitID.Time_Days);
      /// <summary>
      /// Beach, cliff and fjord durations live in separate table enums, so the
      /// HandlingRockInstallation column must be named in each.
      /// </summary>
      protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.HandlingRockInstallation;
      protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.HandlingRockInstallation;
      protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.HandlingRockInstallation;
   }
}
