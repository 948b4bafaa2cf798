/*
 * Works out the offshore installation durations for one kind of lay vessel. Each duration
 * (pipeline laying, PLETs, transit and loadout, shore approach) is returned only when the
 * adapter's selected lay vessel equals the subclass's LayVesselType; otherwise it is 0. The laying
 * time sums three parts and then rounds the total: a stinger-pass allowance that grows linearly
 * with diameter and is scaled by the crossing count, the lay spread duration from Time.Calculate,
 * and extra time for steel lazy wave riser buoyancy at either end.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.OffshoreInstallation;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    internal abstract class LayVesselBase : PipelineOffshoreShoreApproachVessel
    {
        protected LayVesselBase(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
            : base(name, adapter)
        {
        }

        /// <summary>
        /// Set by each subclass, and compared with Adapter.LayVessel in every duration getter
        /// below, so only the matching subclass reports non-zero durations.
        /// </summary>
        protected abstract LinePipeLayVessel LayVesselType { get; }

        /// <summary>
        /// Weather downtime for every lay vessel subclass is assessed as a large vessel.
        /// </summary>
        public override VesselSize WeatherDowntimeVesselSize => VesselSize.Large;

        /// <summary>
        /// All lay vessel subclasses take the same short-range-anchor mob/demob time from the
        /// technical database.
        /// </summary>
        protected override double MobDemobDuration_days 
            => TechnicalDatabase.GetItem(DataItem.layMobDemobTimeShortRangeAnchor, QUnitID.Time_Days);

        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach
            => tblShoreApproachBeachVesselDuration.LayVessel;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff
            => tblShoreApproachCliffVesselDuration.LayVessel;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord
            => tblShoreApproachFjordVesselDuration.LayVessel;

        protected override double GetPipelineLaying_days
        {
            get
            {
                if (Adapter.LayVessel == LayVesselType)
                {
                    double pipeDiameterIn;
                    // For pipe-in-pipe insulated lines, the carrier pipe's nominal diameter drives
                    // the lay calculations instead of the line's own nominal diameter.
                    if (Adapter.IsPipeInPipeInsulated)
                    {
                        pipeDiameterIn = Adapter.CarrierPipeData.NominalDiameterIn;
                    }
                    else
                    {
                        pipeDiameterIn = Adapter.NominalDiameter_in;
                    }

                    var diameterBreakpoint50_in = TechnicalDatabase.GetItem(DataItem.layAdditionalPipeSplitDiameter50, QUnitID.Length_Inches);
                    // This is the distance between the two diameter breakpoints, not the second
                    // breakpoint itself, because it is the run used for the slope.
                    var diameterBreakpoint300_in = TechnicalDatabase.GetItem(DataItem.layAdditionalPipeSplitDiameter300, QUnitID.Length_Inches) - diameterBreakpoint50_in;
                    var stingerAdditional50 = TechnicalDatabase.GetItem(DataItem.layAdditionalStingerPassesDiameter50, QUnitID.Time_Hours);
                    // Slope in stinger time per inch: the rise between the two breakpoint values
                    // divided by the diameter run. Example: breakpoints 10 in and 30 in with
                    // values 2 and 6 give 4 / 20 = 0.2 per inch.
                    var stingerAdditional300 = (TechnicalDatabase.GetItem(DataItem.layAdditionalStingerPassesDiameter300, QUnitID.Time_Hours) - stingerAdditional50) / diameterBreakpoint300_in;
                    // Intercept that places the line through the first breakpoint. With the
                    // example above it is 2 - 10 * 0.2 = 0, so a 20 in pipe gets 0.2 * 20 + 0 = 4.
                    // Diameters outside the breakpoints are extrapolated, not clamped.
                    var stingerAdditionalIntercept = stingerAdditional50 - diameterBreakpoint50_in * stingerAdditional300;
                    var stingerAdditionalBuoyancyModules = pipeDiameterIn * stingerAdditional300 + stingerAdditionalIntercept;

                    // The stinger allowance applies once per crossing, so zero crossings add
                    // nothing.
                    double additionalStingerDuration_day = Adapter.CrossingCount * stingerAdditionalBuoyancyModules;
                    // Can raise a warning message as a side effect. The returned duration is used
                    // either way.
                    double pipeLayDuration_hour = CalculateLaySpreadDurationDays(
                        Adapter.LayVessel,
                        pipeDiameterIn,
                        Adapter.OuterDiameter_in,
                        Adapter.WallThickness_in,
                        Adapter.CladdingThickness_in,
                        Adapter.PipelineLength_km,
                        Adapter.WaterDepth_m,
                        Adapter.Material);

                    // The addition lay time for the SLWR buoyancies install is added to
                    // the lay duration, because it currently takes place at the export/
                    // receiving terminations before the lay continues, rather than being
                    // part of the termination installation.

                    double slwrExportTerminationLayDuration = 0;
                    // Each end is checked on its own, so a line with lazy wave risers at both ends
                    // gets both additions.
                    if (Adapter.ExportEndTermination.TerminatonSubType == TerminationTypeSpecific.RiserSteelLazyWave)
                    {
                        slwrExportTerminationLayDuration = TerminationQuantityCalculator.CalculateSlwrAdditionalLayDuration_day(
                            Adapter.ExportEndTermination.NumberOfSlwrDistributedBuoyancyModules);
                    }

                    double slwrReceivingTerminationLayDuration = 0;
                    if (Adapter.ReceivingEndTermination.TerminatonSubType == TerminationTypeSpecific.RiserSteelLazyWave)
                    {
                        slwrReceivingTerminationLayDuration = TerminationQuantityCalculator.CalculateSlwrAdditionalLayDuration_day(
                            Adapter.ReceivingEndTermination.NumberOfSlwrDistributedBuoyancyModules);
                    }
                    var slwrAdditionalLayDuration = slwrExportTerminationLayDuration + slwrReceivingTerminationLayDuration;

                    // Rounding is applied once, to the summed total, not to each part.
                    return Maths.RoundUp(additionalStingerDuration_day + pipeLayDuration_hour + slwrAdditionalLayDuration);
                }

                return 0;
            }
        }

        protected override double GetPLET_days
        {
            get
            {
                if (Adapter.LayVessel == LayVesselType)
                {
                    // The PLET installation time comes entirely from the adapter's Plets
                    // collection.
                    double totalInstallationDays = Adapter.Plets.CalculatePletLayVesselInstallationDurationDays();

                    return totalInstallationDays;
                }

                return 0;
            }
        }

        protected override double GetTransitLoadout_days
        {
            get
            {
                if (Adapter.LayVessel == LayVesselType)
                {
                    // The diameter key is cast to int, which truncates, so a 12.75 in line is
                    // looked up as 12. The whole line length goes in as a single entry.
                    return TransitLoadoutDuration.LaybargeDays(new Dictionary<int, double>
                    {
                        { (int)Adapter.NominalDiameter_in, Adapter.PipelineLength_km },
                    }, Adapter.LayVessel, Adapter.DistanceToSupplyBase_miles, Adapter.DistanceToSpoolbase_miles, 1);
                }

                return 0;
            }
        }

        protected override double GetShoreApproach_days
        {
            get
            {
                if (Adapter.LayVessel == LayVesselType)
                {
                    // Other lay vessel subclasses return 0 here, so only the selected vessel
                    // contributes a shore approach duration.
                    return base.GetShoreApproach_days;
                }

                return 0;
            }
        }

        /// <summary>
        /// Passes the given pipe data, together with the adapter's buckle-arrest, coating and
        /// insulation settings, to Time.Calculate. Any result other than the no-warning type is
        /// raised as a Warning message.
        /// </summary>
        private double CalculateLaySpreadDurationDays(
            LinePipeLayVessel LPLV,
            double nominalDiameter_in,
            double outerDiameter_in,
            double wallThickness_in,
            double claddingThickness_in,
            double pipeLength_km,
            double waterDepth_m,
            Material pipelineMaterial)
        {
            var time = new Time(TechnicalDatabase, TechnicalGlobalDatabase);
            var laySpreadDurationDays = time.Calculate(
                LPLV,
                nominalDiameter_in,
                outerDiameter_in,
                wallThickness_in,
                claddingThickness_in,
                pipeLength_km,
                waterDepth_m,
                pipelineMaterial,
                Adapter.IsBuckleArrested,
                Adapter.IsCoated,
                Adapter.IsWeightCoated,
                Adapter.InsulationType,
                out OffshoreInstallMessage warnings);

            if (warnings.WarningType != OffshoreInstallMessage.OffshoreInstallWarningType.OffshoreInstallNoWarning)
            {
                string msg = warnings.Message;
                var e = new QMessageEventArgs(QMessageType.Warning, msg);

                RaiseMessage(e);
            }

            return laySpreadDurationDays;
        }
    }
}
