using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The supply vessel of the subsea installation: it brings out the line pipe the lay vessels
    /// cannot carry themselves and the buoyancy modules of the lazy-wave risers.
    /// </summary>
    internal class SubseaSupplyVessel : SubseaInstallationVessel
    {
        internal SubseaSupplyVessel(string name, ISubseaInstallationVesselAdapter adapter)
            : base(name, adapter)
        {
        }

        private ISubseaInstallationAdapter Owner => (ISubseaInstallationAdapter)Adapter;

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Small;

        protected override double MobDemobDataItem_days => TechnicalDatabase.GetItem(DataItem.spoolMobAndDemobTimeUniversal, QUnitID.Time_Days);

        /// <summary>
        /// The pipe-barge trips of every lay vessel's lines plus the buoyancy module trips, each a
        /// return trip to the supply base.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                var pipeBargeTransits = SubseaInstallation.LayVessels.Keys
                    .Sum(layVessel => TransitLoadoutDuration.NumberOfPipebargeTransits(BuildDiameterLineLengthDictionary(layVessel), layVessel));
                var buoyancyModuleTransits = TransitLoadoutDuration.CalculateNumberOfTransitsBySupplyVesselForBuoyancyModules(Owner.NumberOfBuoyancyModulesFromAllSlwrRisers);
                return TransitLoadoutDuration.SupplyVesselDays(pipeBargeTransits + buoyancyModuleTransits, Adapter.DistanceToSupplyBase_miles);
            }
        }
    }
}
