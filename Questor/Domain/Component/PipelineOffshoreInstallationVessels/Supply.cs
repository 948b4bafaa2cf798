/*
 * Models the supply vessel that supports pipelay. Unlike the lay vessels, its transit and loadout
 * time is not gated on the selected vessel type. It counts the pipe barge transits needed for the
 * line plus the supply vessel transits needed for the buoyancy modules of all steel lazy wave
 * risers. It then converts the combined count into days using the distance to the supply base.
 * Mob/demob uses the universal spool item, and weather downtime treats the vessel as small.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    using VesselSize = PipelineOffshoreInstallationVessel.VesselSize;

    internal class Supply : PipelineOffshoreInstallationVessel
    {
        internal Supply(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
            : base(name, adapter)
        {
        }

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        protected override double MobDemobDuration_days => TechnicalDatabase.GetItem(DataItem.spoolMobAndDemobTimeUniversal, QUnitID.Time_Days);

        protected override double GetTransitLoadout_days
        {
            get
            {
                // The barge transit count depends on the selected lay vessel. The diameter key is
                // truncated to int, as in the lay vessel transit calculation.
                var pipeBargeTransits = TransitLoadoutDuration.NumberOfPipebargeTransits(new Dictionary<int, double>
                {
                    { (int)Adapter.NominalDiameter_in, Adapter.PipelineLength_km },
                }, Adapter.LayVessel);

                var supplyTransits = TransitLoadoutDuration.CalculateNumberOfTransitsBySupplyVesselForBuoyancyModules(Adapter.NumberOfBuoyancyModulesFromAllSlwrRisers);

                // Both transit counts are added before conversion, so a line with no lazy wave
                // risers is charged only for barge transits.
                return TransitLoadoutDuration.SupplyVesselDays(pipeBargeTransits + supplyTransits, Adapter.DistanceToSupplyBase_miles);
            }
        }
    }
}
