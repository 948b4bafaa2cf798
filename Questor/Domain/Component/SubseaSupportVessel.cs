using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An installation support vessel of the subsea installation. The crane vessel (SSCV) lifts
    /// the templates and manifolds, the semi-submersible (SSDV) the satellite and cluster wells;
    /// the diving support vessel (DSV), or the construction support vessel (CSV) when the
    /// connections are diverless, lifts the equipment, ties in the risers, installs the PLETs,
    /// tests and commissions the lines and, with divers only, works the shore approaches.
    /// </summary>
    internal class SubseaSupportVessel : ShoreApproachVesselBase
    {
        private readonly SubseaInstallationSubComponent _role;

        internal SubseaSupportVessel(string name, ISubseaInstallationVesselAdapter adapter, SubseaInstallationSubComponent role)
            : base(name, adapter)
        {
            _role = role;
        }

        private ISubseaInstallationAdapter Owner => (ISubseaInstallationAdapter)Adapter;

        /// <summary>
        /// The DSV works when the connections need divers, the CSV when they are diverless.
        /// </summary>
        private bool IsTieInVessel =>
            _role == SubseaInstallationSubComponent.DiverSupportVessel ? !Owner.IsDiverless :
            _role == SubseaInstallationSubComponent.ConstructionSupportVessel && Owner.IsDiverless;

        public override VesselSize WeatherDowntimeVesselSize =>
            _role == SubseaInstallationSubComponent.SubseaConstructionVessel || _role == SubseaInstallationSubComponent.SubseaDiverVessel
                ? VesselSize.Large
                : VesselSize.Small;

        protected override double MobDemobDataItem_days
        {
            get
            {
                switch (_role)
                {
                    case SubseaInstallationSubComponent.DiverSupportVessel:
                        return TechnicalDatabase.GetItem(DataItem.ADDNLDSVMob, QUnitID.Time_Days);
                    case SubseaInstallationSubComponent.ConstructionSupportVessel:
                        return TechnicalDatabase.GetItem(DataItem.ADDNLInstallationAirPreMobDemand, QUnitID.Time_Days);
                    default:
                        return TechnicalDatabase.GetItem(DataItem.HLVMobDemob, QUnitID.Time_Days);
                }
            }
        }

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.ShoreApproachWSV_DisApproachBGVDur_SV_t;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.ShoreApproachWSV_DisApproachCGVDur_SV_t;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.ShoreApproachWSV_DisApproachFGVDur_SV_t;

        protected override double GetTemplate_days => _role == SubseaInstallationSubComponent.SubseaConstructionVessel ? LiftDays(SubseaConfigItemType.WellTemplate) : 0;

        protected override double GetManifold_days => _role == SubseaInstallationSubComponent.SubseaConstructionVessel ? LiftDays(SubseaConfigItemType.ComminglingManifold) : 0;

        protected override double GetSatellite_days => _role == SubseaInstallationSubComponent.SubseaDiverVessel ? LiftDays(SubseaConfigItemType.WellSatellite) : 0;

        protected override double GetCluster_days => _role == SubseaInstallationSubComponent.SubseaDiverVessel ? LiftDays(SubseaConfigItemType.WellCluster) : 0;

        protected override double GetEquipment_days => IsTieInVessel ? LiftDays(SubseaConfigItemType.Equipment) : 0;

        /// <summary>
        /// Each rising flowline's tie-in spool is lowered over the average riser length and the
        /// empty hook brought back.
        /// </summary>
        protected override double GetRiser_days
        {
            get
            {
                if (!IsTieInVessel)
                {
                    return 0;
                }
                var riserLength_m = CalculateAverageRiserFlowlineLengthKm() * 1000.0;
                var oneRiser_days = SubseaInstallationCalculations.CalculateLiftDays(riserLength_m, SupportVesselSpeedOfLoweringSpoolPieceToSeabedMPerS,
                    SupportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS, SupportVesselProductivityFactor);
                return GetTotalNumberOfRisingFlowlines() * oneRiser_days / ServiceUptimeFactor;
            }
        }

        protected override double GetPLET_days => IsTieInVessel ? Owner.PletSupportVesselDays : 0;

        protected override double GetTestingAndCommissioning_days => IsTieInVessel ? Owner.SupportVesselTestAndCommDays : 0;

        protected override double GetShoreApproach_days =>
            _role == SubseaInstallationSubComponent.DiverSupportVessel && IsTieInVessel ? base.GetShoreApproach_days : 0;

        /// <summary>
        /// One return trip, with positioning at every structure lifted and every riser tied in;
        /// none when the vessel has nothing to install.
        /// </summary>
        protected override double GetTransitLoadout_days
        {
            get
            {
                var numberOfInstallations = LiftedItemTypes.Sum(itemType => Owner.GetStructureWaterDepths_m(itemType).Count);
                if (IsTieInVessel)
                {
                    numberOfInstallations += GetTotalNumberOfRisingFlowlines();
                }
                if (numberOfInstallations == 0 && !(IsTieInVessel && (Owner.PletSupportVesselDays > 0 || Owner.SupportVesselTestAndCommDays > 0)))
                {
                    return 0;
                }
                return TransitLoadoutDuration.SupportVesselDays(numberOfInstallations, Adapter.DistanceToSupplyBase_miles, 1);
            }
        }

        private SubseaConfigItemType[] LiftedItemTypes
        {
            get
            {
                switch (_role)
                {
                    case SubseaInstallationSubComponent.SubseaConstructionVessel:
                        return new[] { SubseaConfigItemType.WellTemplate, SubseaConfigItemType.ComminglingManifold };
                    case SubseaInstallationSubComponent.SubseaDiverVessel:
                        return new[] { SubseaConfigItemType.WellSatellite, SubseaConfigItemType.WellCluster };
                    default:
                        return IsTieInVessel ? new[] { SubseaConfigItemType.Equipment } : new SubseaConfigItemType[0];
                }
            }
        }

        /// <summary>
        /// Diverless work is done by ROV, which is only available for part of the time.
        /// </summary>
        private double ServiceUptimeFactor => Owner.IsDiverless ? RemoteOperatedVehicleUptimeFactor : 1.0;

        /// <summary>
        /// Each structure of the type is lowered to the seabed and the empty hook brought back.
        /// </summary>
        private double LiftDays(SubseaConfigItemType itemType)
        {
            var days = Owner.GetStructureWaterDepths_m(itemType).Sum(waterDepth_m =>
                SubseaInstallationCalculations.CalculateLiftDays(waterDepth_m, SupportVesselSpeedOfLoweringSubseaItemOntoSeabedMPerS,
                    SupportVesselSpeedOfCraneRetrievalFromSeabedEmptyMPerS, SupportVesselProductivityFactor));
            return days / ServiceUptimeFactor;
        }
    }
}
