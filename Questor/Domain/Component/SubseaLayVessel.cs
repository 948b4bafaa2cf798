using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A lay vessel of the subsea installation. It lays the link flowlines, risers and umbilicals
    /// assigned to its lay vessel type, installs their lay-vessel PLETs and pulls its flowlines
    /// ashore; every duration is zero when nothing is assigned to it.
    /// </summary>
    internal class SubseaLayVessel : ShoreApproachVesselBase
    {
        /// <summary>
        /// Umbilicals are timed as a plain carbon steel line of their bundle diameter with this
        /// wall thickness.
        /// </summary>
        private const double UmbilicalEquivalentWallThickness_in = 0.5;

        internal SubseaLayVessel(string name, ISubseaInstallationVesselAdapter adapter, LinePipeLayVessel layVesselType)
            : base(name, adapter)
        {
            LayVesselType = layVesselType;
        }

        internal LinePipeLayVessel LayVesselType { get; }

        private ISubseaInstallationAdapter Owner => (ISubseaInstallationAdapter)Adapter;

        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Large;

        protected override double MobDemobDataItem_days => TechnicalDatabase.GetItem(DataItem.layMobDemobTimeShortRangeAnchor, QUnitID.Time_Days);

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => tblShoreApproachBeachVesselDuration.LayVessel;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff => tblShoreApproachCliffVesselDuration.LayVessel;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord => tblShoreApproachFjordVesselDuration.LayVessel;

        protected override double GetFlowline_days
        {
            get
            {
                return SubseaInstallationCalculations.GetAllLinkFlowlines(Adapter)
                    .Where(flowline => flowline.FlowlineLayVessel == LayVesselType)
                    .Sum(flowline => flowline.Count * CalculateLayDays(flowline.NominalDiameter_in, flowline.OuterDiameter_in,
                        flowline.WallThickness_in, flowline.CladdingThickness_in, flowline.Length_km, flowline.WaterDepth_m,
                        flowline.Material, flowline.IsBuckleArrested, flowline.IsCoated, flowline.IsWeightCoated, flowline.InsulationSpecificType));
            }
        }

        /// <summary>
        /// A riser is laid through the water column, so its length stands for the water depth.
        /// </summary>
        protected override double GetRiser_days
        {
            get
            {
                return Adapter.RiserFlowlineDetailsIncLayVesselCollection.OfType<RiserFlowlineDetailsIncLayVessel>()
                    .Where(riser => riser.LayVessel == LayVesselType)
                    .Sum(riser => riser.NumberOfLines * CalculateLayDays(riser.LineDiameterIn, riser.OuterDiameterIn,
                        riser.WallThicknessIn, riser.CladdingThicknessIn, riser.LengthM / 1000.0, riser.LengthM,
                        riser.FlowlineMaterial, false, false, false, InsulationSpecificType.None));
            }
        }

        /// <summary>
        /// Umbilicals count only on the umbilical lay vessel, laid at the depth of the deepest
        /// link flowline.
        /// </summary>
        protected override double GetUmbilical_days
        {
            get
            {
                if (Adapter.UmbilicalLayVessel != LayVesselType)
                {
                    return 0;
                }
                var waterDepth_m = SubseaInstallationCalculations.GetAllLinkFlowlines(Adapter)
                    .Select(flowline => flowline.WaterDepth_m).DefaultIfEmpty(0).Max();
                return Adapter.UmbilicalDiameterInchLengthKm
                    .Where(umbilical => umbilical.Value > 0)
                    .Sum(umbilical => CalculateLayDays(umbilical.Key, umbilical.Key, UmbilicalEquivalentWallThickness_in, 0,
                        umbilical.Value, waterDepth_m, PipeSize.Material.CarbonSteelX65, false, false, false, InsulationSpecificType.None));
            }
        }

        protected override double GetPLET_days => Owner.PletLayVesselDays(LayVesselType);

        protected override double GetTransitLoadout_days
        {
            get
            {
                var diameterLineLengths = BuildDiameterLineLengthDictionary(LayVesselType);
                if (diameterLineLengths.Count == 0)
                {
                    return 0;
                }
                // One positioning per link this vessel lays flowlines on, and at least one.
                var numberOfLinks = SubseaInstallationCalculations.GetLinkFlowlineGroups(Adapter).Count(link => link.Any(IsLaidByThisVessel));
                return TransitLoadoutDuration.LaybargeDays(diameterLineLengths, LayVesselType,
                    Adapter.DistanceToSupplyBase_miles, Adapter.DistanceToSpoolbase_miles, System.Math.Max(1, numberOfLinks));
            }
        }

        /// <summary>
        /// Only the flowlines this vessel lays are pulled ashore by it.
        /// </summary>
        protected override double GetShoreApproach_days
        {
            get
            {
                double days = 0;
                foreach (var shoreApproachType in new[] { TerminationTypeSpecific.ShoreApproachShelvingBeach, TerminationTypeSpecific.ShoreApproachCliffSeaWall, TerminationTypeSpecific.ShoreApproachFjord })
                {
                    var numberOfFlowlines = Owner.NumberOfFlowlinesByLayVesselToShoreApproachType(LayVesselType, shoreApproachType);
                    if (numberOfFlowlines > 0)
                    {
                        days += CalculateShoreApproachDurationDays(shoreApproachType, numberOfFlowlines,
                            Owner.FlowlineMaxDiamInchByLayVesselToShoreApproachType(LayVesselType, shoreApproachType));
                    }
                }
                return days;
            }
        }

        private bool IsLaidByThisVessel(SubseaInstallationFlowlineData flowline) =>
            flowline.Count > 0 && flowline.FlowlineLayVessel == LayVesselType;

        private double CalculateLayDays(double nominalDiameter_in, double outerDiameter_in, double wallThickness_in, double claddingThickness_in,
            double length_km, double waterDepth_m, PipeSize.Material material, bool buckleArrested, bool coated, bool weightCoated,
            InsulationSpecificType insulationSpecificType)
        {
            var time = new OffshoreInstallation.Time(TechnicalDatabase, TechnicalGlobalDatabase);
            var days = time.Calculate(LayVesselType, nominalDiameter_in, outerDiameter_in, wallThickness_in, claddingThickness_in, length_km,
                waterDepth_m, material, buckleArrested, coated, weightCoated, insulationSpecificType, out OffshoreInstallation.OffshoreInstallMessage warning);

            // A warning (e.g. water too deep for the vessel) is shown but the duration still counts.
            if (warning.WarningType != OffshoreInstallation.OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallNoWarning)
            {
                RaiseMessage(new QMessageEventArgs(QMessageType.Warning, warning.Message));
            }
            return days;
        }
    }
}
