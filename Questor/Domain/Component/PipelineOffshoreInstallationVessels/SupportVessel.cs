/*
 * Computes support-vessel durations in days for an offshore pipeline installation from
 * TechnicalDatabase values and from the pipeline and termination data that Adapter holds. Pipeline
 * tie-in time adds one estimate per end to an estimate for the subsea emergency shutdown valves
 * (ESDVs). Each estimate reads a minimum and a maximum time, draws a line between them across the
 * database's diameter range, evaluates it at the pipeline's nominal diameter, and applies
 * diverless and material factors. Testing and commissioning interpolates across diameter and then
 * across pipeline length. The constructor reads the diameter range once, and all of these
 * calculations share it; the protected properties recompute on every read.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component.PipelineOffshoreInstallationVessels
{
    /// <summary>
    /// Abstract base for support vessels. Subclasses use the protected durations and the hot-tap
    /// helper, and the shore approach column choices made at the end of this class hold for all of
    /// them.
    /// </summary>
    abstract class SupportVessel : PipelineOffshoreShoreApproachVessel
    {       
        /// <summary>
        /// Lower end of the database diameter range, in inches. With factors of 1, a tie-in line
        /// gives its minimum time at this diameter, and testing gives its base times here.
        /// </summary>
        private readonly double _minimumPipelineDiameterIn;
        /// <summary>
        /// Width of the diameter range, in inches. Every slope and the testing interpolation divide
        /// by it, so the database maximum and minimum must differ.
        /// </summary>
        private readonly double _deltaMaxMinDiameterIn;        

        /// <summary>
        /// Reads both range limits once per instance, in inches, and keeps only the minimum and the
        /// width, which are the two values the interpolations use.
        /// </summary>
        protected SupportVessel(string name, IPipelineOffshoreInstallationVesselAdapter adapter) : base(name, adapter)
        {
            _minimumPipelineDiameterIn = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselDiameterMin, QUnitID.Length_Inches);
            var maximumPipelineDiameterIn = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselDiameterMax, QUnitID.Length_Inches);
            _deltaMaxMinDiameterIn = maximumPipelineDiameterIn - _minimumPipelineDiameterIn;
        }
        
        /// <summary>
        /// Recomputed on every read from Adapter's current termination data. Each end is costed on
        /// its own flags, while the ESDV term looks at both ends together.
        /// </summary>
        protected double PipelineTieInsDays
        {
            get
            {
                var exportEndData = Adapter.ExportEndTermination;
                var receivingEndData = Adapter.ReceivingEndTermination;

                var tieInDurationExportEndDays = GetTieInDuration_days(TerminationLocation.ExportEnd, exportEndData);
                var tieInDurationReceivingEndDays = GetTieInDuration_days(TerminationLocation.ReceivingEnd, receivingEndData);
                // Valve time is added on top of the end times, so an end with both a tie-in and a
                // subsea ESDV contributes to both terms.
                var tieInEmergencyShutdownValuesDurationDays = CalculateTieInEmergencyShutdownValuesDurationDays(exportEndData, receivingEndData);

                return tieInDurationExportEndDays + tieInDurationReceivingEndDays + tieInEmergencyShutdownValuesDurationDays;
            }
        }

        /// <summary>
        /// Delegates entirely to Adapter's Plets collection; no diameter or factor logic of this
        /// class applies.
        /// </summary>
        protected double PletInstallationDurationDays
        {
            get
            {
                return Adapter.Plets.CalculatePletSupportVesselInstallationDurationDays();
            }
        }

        protected double TestingAndCommissioningDays
        {
            get
            {
                // Result is whole-numbered by the rounding at the end of
                // CalculateTestingAndCommissioningDays.
                return CalculateTestingAndCommissioningDays();
            }
        }

        protected double TransitLoadoutDays
        {
            get
            {
                // Passes zero, the supply-base distance in miles and one to
                // TransitLoadoutDuration.SupportVesselDays; what those arguments mean is defined
                // there.
                return TransitLoadoutDuration.SupportVesselDays(0, Adapter.DistanceToSupplyBase_miles, 1);
            }
        }

        /// <summary>
        /// True when either end has diverless connections. The per-end tie-in factors use each
        /// end's own flag instead.
        /// </summary>
        protected bool IsDiverless
        {
            get
            {
                return (Adapter.ExportEndTermination.HasDiverlessConnections || Adapter.ReceivingEndTermination.HasDiverlessConnections);
            }
        }

        /// <summary>
        /// Multiplies the given mob/demob item, read in days, by the hot-tap count. With no hot-tap
        /// end the result is 0 whatever the item holds; for example, 3 days and two hot-tap ends
        /// give 6.
        /// </summary>
        protected double CalculateAdditionalHotTapMobDemobDurationDays(DataItem mobDemobDataItem)
        {
            var numHotTaps = GetNumberOfHotTaps();
            return TechnicalDatabase.GetItem(mobDemobDataItem, QUnitID.Time_Days) * numHotTaps; 
        }

        /// <summary>
        /// Tie-in time for one end. The end's subtype selects minimum and maximum times, the
        /// location decides which table family is read, and the shared line, factor and material
        /// steps turn them into days at the pipeline's diameter.
        /// </summary>
        private double GetTieInDuration_days(TerminationLocation location, PipelineInstallationTerminationData terminationData)
        {
            var terminationSubType = terminationData.TerminatonSubType;
            // Spool subtypes, a sink's dummy protection and a shore approach must return here,
            // before the lookups below. The export-end switches throw for them, and the
            // receiving-end switches have no case for them.
            if (terminationSubType == TerminationTypeSpecific.SpoolPipeEndMetallicSealHub 
                || terminationSubType == TerminationTypeSpecific.SpoolPipeEndFlexibleSealHub
                || terminationSubType == TerminationTypeSpecific.DummyProtection
                || terminationData.TerminatonType == TerminationTypeGeneral.ShoreApproach)
            {
                //no tie-in duration for spool pipelines, nor at a dummy protection end (nothing to tie into),
                //nor at a shore approach (its days are the shore approach activity's, GetShoreApproach_days)
                return 0;
            }

            double minimumTieInDurationDays;
            double maximumTieInDurationDays;
            // A riser at either end takes the riser tie-in times, which the data holds under the
            // receiving end.
            if (location == TerminationLocation.ExportEnd && terminationData.TerminatonType != TerminationTypeGeneral.Riser)
            {                
                // The selector runs inside ReadTechnicalDataDuration_days, so a subtype with no
                // mapping throws ArgumentOutOfRangeException before any database read.
                minimumTieInDurationDays = ReadTechnicalDataDuration_days(() => GetMinimumTieInExportEndDataItem(terminationSubType));
                maximumTieInDurationDays= ReadTechnicalDataDuration_days(() => GetMaximumTieInExportEndDataItem(terminationSubType));
            }
            else
            {                
                minimumTieInDurationDays=ReadTechnicalDataDuration_days(() => GetMinimumTieInReceivingEndDataItem(terminationSubType));
                maximumTieInDurationDays= ReadTechnicalDataDuration_days(() => GetMaximumTieInReceivingEndDataItem(terminationSubType));                
            }

            // Differs from 1 only for the three latch subtypes, and only when this end's diverless
            // flag is set.
            var diverlessConnectionsFactor = GetDiverlessConnectionsFactor(location, terminationData);
            var terminationTypeGeneral = terminationData.TerminatonType;
            // For an umbilical end the slope and intercept below are fixed constants, so the
            // minimum and maximum read above do not shape the result.
            var slopeForLinearEquation = CalculateSlopeForLinearEquation(terminationTypeGeneral, maximumTieInDurationDays, minimumTieInDurationDays, _deltaMaxMinDiameterIn, diverlessConnectionsFactor);
            var interceptForLinearEquation = CalculateInterceptForLinearEquation(terminationTypeGeneral, minimumTieInDurationDays, diverlessConnectionsFactor, _minimumPipelineDiameterIn, slopeForLinearEquation);
            // Applies the pipeline material only to latch and umbilical ends; every other
            // termination gets 1.0.
            var tieInMaterialFactor = GetTieInMaterialFactor(terminationTypeGeneral, terminationSubType);
            // Example: minimum 2 days, maximum 6 days, range 6 to 46 inches, both factors 1. Slope
            // is 0.1 and intercept 1.4, so a 26-inch pipeline takes 4 days, halfway between the
            // two times.
            return CalculateSupportVesselTieInDurationDays(slopeForLinearEquation, interceptForLinearEquation, tieInMaterialFactor);
        }

        /// <summary>
        /// Reads the selected item converted to days. Any exception from the selector propagates
        /// unchanged.
        /// </summary>
        private double ReadTechnicalDataDuration_days(Func<DataItem> dataSelector)
        {           
            return TechnicalDatabase.GetItem(dataSelector(), QUnitID.Time_Days);
        }

        //Get Pipeline tie-in minimum duration in export end (DataItem)
        private static DataItem GetMinimumTieInExportEndDataItem(TerminationTypeSpecific exportEndTerminationTypeSpecific)
        {
            // Riser has no export-end case; a riser at the export end is read through the
            // receiving-end lookups (GetTieInDuration_days).
            switch (exportEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMin;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMin;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMin;
                case TerminationTypeSpecific.PipeEndMetallicSealHub:
                case TerminationTypeSpecific.PipeEndFlexibleSealHub:
                case TerminationTypeSpecific.PipeEndFraming:
                case TerminationTypeSpecific.SubseaTieInConnectorHub:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMin;
                case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMin;
                case TerminationTypeSpecific.UmbilicalEndMetallicSealHub:
                case TerminationTypeSpecific.UmbilicalEndFlexibleSealHub:
                case TerminationTypeSpecific.UmbilicalEndFullMetallicEncirclement:
                case TerminationTypeSpecific.PipelineTieInHotTap:
                case TerminationTypeSpecific.PipelineTieInToYPiece:
                case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
                    // Umbilical ends and the hot-tap, Y-piece and lay-away subtypes all share the
                    // pipe-to-pipe times.
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMin;
                case TerminationTypeSpecific.SpoolPipeEndMetallicSealHub:
                case TerminationTypeSpecific.SpoolPipeEndFlexibleSealHub:                
                default:
                    throw new ArgumentOutOfRangeException(exportEndTerminationTypeSpecific.ToString(), "Unhandled exporting end termination specific type in SupportVessel.GetMinimumTieInExportEndDataItem()");
            }
        }

        /// <summary>
        /// Receiving-end counterpart of the export-end lookup, with the riser family added. Any
        /// subtype not listed throws.
        /// </summary>
        private static DataItem GetMinimumTieInReceivingEndDataItem(TerminationTypeSpecific receivingEndTerminationTypeSpecific)
        {
            switch (receivingEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMin;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMin;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMin;
                case TerminationTypeSpecific.PipeEndMetallicSealHub:
                case TerminationTypeSpecific.PipeEndFlexibleSealHub:
                case TerminationTypeSpecific.PipeEndFraming:
                case TerminationTypeSpecific.SubseaTieInConnectorHub:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMin;
                case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMin;
                // The general riser and every listed riser variant read the same riser times.
                case TerminationTypeSpecific.Riser:
                case TerminationTypeSpecific.RiserSteelFixed:
                case TerminationTypeSpecific.RiserSteelRetrofit:
                case TerminationTypeSpecific.RiserSteelCatenary:
                case TerminationTypeSpecific.RiserSteelLazyWave:
                case TerminationTypeSpecific.RiserJTube:
                case TerminationTypeSpecific.RiserFlexibleLazyS:
                case TerminationTypeSpecific.RiserTopTension:
                case TerminationTypeSpecific.RiserSingleLegHybrid:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMin;
                case TerminationTypeSpecific.UmbilicalEndMetallicSealHub:
                case TerminationTypeSpecific.UmbilicalEndFlexibleSealHub:
                case TerminationTypeSpecific.UmbilicalEndFullMetallicEncirclement:
                case TerminationTypeSpecific.PipelineTieInHotTap:
                case TerminationTypeSpecific.PipelineTieInToYPiece:
                case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMin;
                default:
                    throw new ArgumentOutOfRangeException(receivingEndTerminationTypeSpecific.ToString(), "Unhandled receiving end riser type in SupportVessel.GetMinimumTieInReceivingEndDataItem()");
            }
        }

        //Get Pipeline tie-in maximum duration in export end (DataItem)
        private static DataItem GetMaximumTieInExportEndDataItem(TerminationTypeSpecific exportEndTerminationTypeSpecific)
        {
            // Must stay case-for-case in step with GetMinimumTieInExportEndDataItem, so that slope
            // and intercept come from a matching minimum and maximum.
            switch (exportEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMax;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMax;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMax;
                case TerminationTypeSpecific.PipeEndMetallicSealHub:
                case TerminationTypeSpecific.PipeEndFlexibleSealHub:
                case TerminationTypeSpecific.PipeEndFraming:
                case TerminationTypeSpecific.SubseaTieInConnectorHub:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMax;
                case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMax;
                case TerminationTypeSpecific.UmbilicalEndMetallicSealHub:
                case TerminationTypeSpecific.UmbilicalEndFlexibleSealHub:
                case TerminationTypeSpecific.UmbilicalEndFullMetallicEncirclement:
                case TerminationTypeSpecific.PipelineTieInHotTap:
                case TerminationTypeSpecific.PipelineTieInToYPiece:
                case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMax;
                case TerminationTypeSpecific.SpoolPipeEndMetallicSealHub:
                case TerminationTypeSpecific.SpoolPipeEndFlexibleSealHub:
                default:
                    throw new ArgumentOutOfRangeException(exportEndTerminationTypeSpecific.ToString(), "Unhandled exporting end termination specific type in SupportVessel.GetMaximumTieInExportEndDataItem()");
            }
        }

        /// <summary>
        /// Must stay in step with GetMinimumTieInReceivingEndDataItem, riser cases included.
        /// </summary>
        private static DataItem GetMaximumTieInReceivingEndDataItem(TerminationTypeSpecific receivingEndTerminationTypeSpecific)
        {
            switch (receivingEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMax;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMax;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMax;
                case TerminationTypeSpecific.PipeEndMetallicSealHub:
                case TerminationTypeSpecific.PipeEndFlexibleSealHub:
                case TerminationTypeSpecific.PipeEndFraming:
                case TerminationTypeSpecific.SubseaTieInConnectorHub:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMax;
                case TerminationTypeSpecific.PipelineTieInManifoldPullIn:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMax;
                case TerminationTypeSpecific.Riser:
                case TerminationTypeSpecific.RiserSteelFixed:
                case TerminationTypeSpecific.RiserSteelRetrofit:
                case TerminationTypeSpecific.RiserSteelCatenary:
                case TerminationTypeSpecific.RiserSteelLazyWave:
                case TerminationTypeSpecific.RiserJTube:
                case TerminationTypeSpecific.RiserFlexibleLazyS:
                case TerminationTypeSpecific.RiserTopTension:
                case TerminationTypeSpecific.RiserSingleLegHybrid:
                    return DataItem.PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMax;
                case TerminationTypeSpecific.UmbilicalEndMetallicSealHub:
                case TerminationTypeSpecific.UmbilicalEndFlexibleSealHub:
                case TerminationTypeSpecific.UmbilicalEndFullMetallicEncirclement:
                case TerminationTypeSpecific.PipelineTieInHotTap:
                case TerminationTypeSpecific.PipelineTieInToYPiece:
                case TerminationTypeSpecific.PipelineTieInLayAwayConnection:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMax;
                default:
                    throw new ArgumentOutOfRangeException(receivingEndTerminationTypeSpecific.ToString(), "Unhandled exporting end termination specific type in SupportVessel.GetMaximumTieInReceivingEndDataItem()");
            }
        }

        /// <summary>
        /// Costs all subsea ESDVs at both ends as one line evaluated at the pipeline diameter, then
        /// multiplies by the total valve count.
        /// </summary>
        private double CalculateTieInEmergencyShutdownValuesDurationDays(
            PipelineInstallationTerminationData exportEndData, 
            PipelineInstallationTerminationData receivingEndData)
        {
            // The per-end count comes from TerminationQuantityCalculator, which takes the end's
            // subtype and its ESDV flag.
            var esdvSystemQuantityExportEnd = TerminationQuantityCalculator.CalculateTerminationSubseaEmergencyShutdownValveSystemQuantity(
                exportEndData.TerminatonSubType, exportEndData.HasSubseaEmergencyShutdownValve);

            var esdvSystemQuantityReceivingEnd = TerminationQuantityCalculator.CalculateTerminationSubseaEmergencyShutdownValveSystemQuantity(
                receivingEndData.TerminatonSubType, receivingEndData.HasSubseaEmergencyShutdownValve);

            var esdvQtyTotal = esdvSystemQuantityExportEnd + esdvSystemQuantityReceivingEnd;

            // With no valves at either end, the result is 0 and the database is not read.
            if (esdvQtyTotal > 0)
            {
                var minimumTieInDurationDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMin, QUnitID.Time_Days);
                var maximumTieInDurationDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMax, QUnitID.Time_Days);

                var hasDiverLessConections = exportEndData.HasDiverlessConnections || receivingEndData.HasDiverlessConnections;

                // A single diverless factor item covers both ends, and it applies if either end is
                // diverless.
                var diverlessConnectionsFactor = GetDiverlessConnectionsFactor(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationDiverlessConfigFactor, hasDiverLessConections);
                // Uses the overloads without a termination type, so the fixed umbilical constants
                // never apply to valves.
                var slopeForLinearEquation = CalculateSlopeForLinearEquation(maximumTieInDurationDays, minimumTieInDurationDays, _deltaMaxMinDiameterIn, diverlessConnectionsFactor);
                var interceptForLinearEquation = CalculateInterceptForLinearEquation(minimumTieInDurationDays, diverlessConnectionsFactor, _minimumPipelineDiameterIn, slopeForLinearEquation);

                // Unlike the per-end path, the material factor always applies here, so an
                // unrecognised material throws whenever valves are present.
                var tieInMaterialFactor = GetTieInMaterialFactor();
                // Example: with a per-valve time of 1.5 days and one valve at each end, the result
                // is 3 days.
                return CalculateSupportVesselTieInDurationDays(slopeForLinearEquation, interceptForLinearEquation, tieInMaterialFactor) * esdvQtyTotal;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Evaluates the line at Adapter's nominal diameter in inches and scales it by the material
        /// factor. Example: slope 0.1, intercept 1.4, 26 inches and factor 1.2 give 4.8 days.
        /// </summary>
        private double CalculateSupportVesselTieInDurationDays(double slope, double intercept, double tieInMaterialFactor)
        {
            return ((Adapter.NominalDiameter_in * slope) + intercept) * tieInMaterialFactor;
        }

        /// <summary>
        /// Maps the pipeline material to a multiplier on tie-in time. Each carbon-steel grade gives
        /// 1; every other listed material reads its own database factor.
        /// </summary>
        private double GetTieInMaterialFactor()
        {
            var pipelineMaterial = Adapter.Material;
            double factor;

            switch (pipelineMaterial)
            {
                case Domain.Component.PipeSize.Material.CarbonSteelX52:
                case Domain.Component.PipeSize.Material.CarbonSteelX60:
                case Domain.Component.PipeSize.Material.CarbonSteelX65:
                case Domain.Component.PipeSize.Material.CarbonSteelX70:
                case Domain.Component.PipeSize.Material.CarbonSteelX80:
                    factor = 1;
                    break;

                case Domain.Component.PipeSize.Material.LowAlloyFerriticSteel:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad3Clad8MaterialFactor);
                    break;

                case Domain.Component.PipeSize.Material.Clad316Stainless:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad316LMaterialFactor);
                    break;      

                case Domain.Component.PipeSize.Material.Clad825Alloy:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad625MaterialFactor);
                    break;     
                
                case Domain.Component.PipeSize.Material.BuildUp:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationBuildUpMaterialFactor);
                    break;

                case Domain.Component.PipeSize.Material.Duplex:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationDuplexMaterialFactor);
                    break;

                case Domain.Component.PipeSize.Material.SS25Cr:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationSuperDuplexMaterialFactor);
                    break;

                case Domain.Component.PipeSize.Material.SS13Cr:
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad13CrMaterialFactor);
                    break;

                case Domain.Component.PipeSize.Material.SS22Cr25CrCladOverlaid: 
                    factor = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationInconelOverlayMaterialFactor);
                    break;

                // Any material not listed stops the calculation with ArgumentOutOfRangeException
                // rather than defaulting to 1.
                default:
                    throw new ArgumentOutOfRangeException(pipelineMaterial.ToString(), "Unknown pipeline material for support vessel tie-in installation.");
            }

            return factor;
        }

        /// <summary>
        /// Chooses between the pipeline material factor and a neutral 1.0. Only metallic-seal or
        /// flexible-seal latch subtypes, or a general umbilical end, take the material factor.
        /// </summary>
        private double GetTieInMaterialFactor(TerminationTypeGeneral terminationTypeGeneral, TerminationTypeSpecific terminationTypeSpecific)
        {
            if (terminationTypeSpecific == TerminationTypeSpecific.PipeEndMetallicSealLatch 
                || terminationTypeSpecific == TerminationTypeSpecific.PipeEndFlexibleSealLatch
                || terminationTypeGeneral == TerminationTypeGeneral.UmbilicalEnd)
            {
                return GetTieInMaterialFactor();
            }

            return 1.0;
        }

        /// <summary>
        /// Umbilical ends get a fixed slope in days per inch; every other type derives its slope
        /// from the database times.
        /// </summary>
        private static double CalculateSlopeForLinearEquation(TerminationTypeGeneral terminationTypeGeneral, double maximumTieInDurationDays, double minimumTieInDurationDays, double deltaMaxMinDiameterIn, double diverlessConnectionsFactor)
        {
            if (terminationTypeGeneral == TerminationTypeGeneral.UmbilicalEnd)
            {
                return 0.0833333333333333;
            }

            return CalculateSlopeForLinearEquation(maximumTieInDurationDays, minimumTieInDurationDays, deltaMaxMinDiameterIn, diverlessConnectionsFactor);
        }

        //Calculation of linear equation slope
        private static double CalculateSlopeForLinearEquation(double maximumTieInDurationDays, double minimumTieInDurationDays, double deltaMaxMinDiameterIn, double diverlessConnectionsFactor)
        {
            // The time range spread over the diameter range, then scaled by the diverless factor.
            // Example: (6 - 2) / 40 * 1 = 0.1 days per inch.
            return ((maximumTieInDurationDays - minimumTieInDurationDays) / deltaMaxMinDiameterIn) * diverlessConnectionsFactor; 
        }

        /// <summary>
        /// Umbilical ends get a fixed intercept to match the fixed slope. Example: 10 inches gives
        /// 10 * 0.0833 + 6.6667 = 7.5 days before the material factor.
        /// </summary>
        private static double CalculateInterceptForLinearEquation(TerminationTypeGeneral terminationTypeGeneral, double minimumTieInDurationDays, double diverlessConnectionsFactor, double minimumPipelineDiameterIn, double slope)
        {
            if (terminationTypeGeneral == TerminationTypeGeneral.UmbilicalEnd)
            {
                return 6.66666666666667; //intercept expressed in days
            }

            return CalculateInterceptForLinearEquation(minimumTieInDurationDays, diverlessConnectionsFactor, minimumPipelineDiameterIn, slope);
        }

        //Calculation of linear equation intercept
        private static double CalculateInterceptForLinearEquation(double minimumTieInDurationDays, double diverlessConnectionsFactor, double minimumPipelineDiameterIn, double slope)
        {
            // Sets the line so that it reaches the minimum time at the range's lowest diameter.
            // The slope passed in already carries the diverless factor, and the result is scaled
            // by that factor again. Example with factor 1: 2 - 6 * 0.1 = 1.4.
            return (minimumTieInDurationDays - (minimumPipelineDiameterIn * slope)) * diverlessConnectionsFactor; 
        }

        /// <summary>
        /// Per-end diverless factor. The location picks the export-end or receiving-end item, and
        /// subtypes outside the latch family return 1.0 without a database read.
        /// </summary>
        private double GetDiverlessConnectionsFactor(TerminationLocation location, PipelineInstallationTerminationData terminationData)
        {
            var terminationTypeSpecific = terminationData.TerminatonSubType;
            if (IsTieInDiverlessConnectionFactorRelevant(terminationTypeSpecific))
            {               
                DataItem diverlessConnectionsFactorDataItem;
                if (location == TerminationLocation.ExportEnd)
                {
                    diverlessConnectionsFactorDataItem = GetTieInDiverlessConnectionFactorExportEndDataItem(terminationTypeSpecific);                    
                }
                else
                {
                    diverlessConnectionsFactorDataItem = GetTieInDiverlessConnectionFactorReceivingEndDataItem(terminationTypeSpecific);
                }

                var isDiverlessConnectionSelected = terminationData.HasDiverlessConnections;
                // The item is chosen before the flag is checked, but it is read only if this end
                // has diverless connections.
                return GetDiverlessConnectionsFactor(diverlessConnectionsFactorDataItem, isDiverlessConnectionSelected);
            }

            return 1.0;
        }

        /// <summary>
        /// Returns the database factor when diverless connections are selected and 1.0 otherwise,
        /// so a non-diverless end leaves slope and intercept unchanged.
        /// </summary>
        private double GetDiverlessConnectionsFactor(DataItem diverlessConnectionsFactorDataItem, bool isDiverlessConnectionsSelected)
        {
            if (isDiverlessConnectionsSelected)
            {
                return TechnicalDatabase.GetItem(diverlessConnectionsFactorDataItem);
            }
            else
            {
                return 1.0;
            }
        }

        /// <summary>
        /// Exactly the subtypes that the two diverless-factor lookups below can map; the guard
        /// keeps every other subtype out of their throwing defaults.
        /// </summary>
        private static bool IsTieInDiverlessConnectionFactorRelevant(TerminationTypeSpecific terminationTypeSpecific)
        {
            return terminationTypeSpecific == TerminationTypeSpecific.PipeEndMetallicSealLatch || 
                terminationTypeSpecific == TerminationTypeSpecific.PipeEndFlexibleSealLatch ||
                terminationTypeSpecific == TerminationTypeSpecific.FullMetallicEncirclementLatch;
        }

        /// <summary>
        /// Reached only through the guard in GetDiverlessConnectionsFactor, so only the three latch
        /// subtypes arrive here.
        /// </summary>
        private static DataItem GetTieInDiverlessConnectionFactorExportEndDataItem(TerminationTypeSpecific exportEndTerminationTypeSpecific)
        {
            switch (exportEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndMetallicSealLatchDiverlessConfigFactor;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndFlexibleSealLatchDiverlessConfigFactor;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndFullMetallicEncirclementDiverlessConfigFactor;
                default:
                    throw new ArgumentOutOfRangeException(exportEndTerminationTypeSpecific.ToString(), "Unhandled exporting end termination specific type in SupportVessel.GetTieInDiverlessConnectionFactorDataItem()");
            }
        }

        /// <summary>
        /// Receiving-end version of the diverless-factor lookup, reached under the same guard.
        /// </summary>
        private static DataItem GetTieInDiverlessConnectionFactorReceivingEndDataItem(TerminationTypeSpecific receivingEndTerminationTypeSpecific)
        {
            switch (receivingEndTerminationTypeSpecific)
            {
                case TerminationTypeSpecific.PipeEndMetallicSealLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndMetallicSealLatchDiverlessConfigFactor;
                case TerminationTypeSpecific.PipeEndFlexibleSealLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndFlexibleSealLatchDiverlessConfigFactor;
                case TerminationTypeSpecific.FullMetallicEncirclementLatch:
                    return DataItem.IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndFullMetallicEncirclementDiverlessConfigFactor;
                default:
                    throw new ArgumentOutOfRangeException(receivingEndTerminationTypeSpecific.ToString(), "Unhandled receiving end termination specific type in SupportVessel.GetTieInDiverlessConnectionFactorDataItem()");
            }
        }

        /// <summary>
        /// Two-step linear interpolation. Diameter first moves each of the minimum and maximum
        /// times toward its including-PLET counterpart, then pipeline length moves from the first
        /// result to the second between 20 and 100 km. Nothing is clamped, so diameters or lengths
        /// outside the ranges extrapolate along the same lines.
        /// </summary>
        private double CalculateTestingAndCommissioningDays()
        {
            var nominalDiameterInches = Adapter.NominalDiameter_in;

            var minimumTestAndCommissioningDurationDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInMin, QUnitID.Time_Days);
            var maximumTestAndCommissioningDurationDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInMax, QUnitID.Time_Days);
            var minimumTestAndCommissioningDurationIncPletDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMin, QUnitID.Time_Days);
            var maximumTestAndCommissioningDurationIncPletDays = TechnicalDatabase.GetItem(DataItem.IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMax, QUnitID.Time_Days);

            // At the lowest diameter this equals the plain minimum, and at the highest the
            // including-PLET minimum. Example: times 2 and 4, range 6 to 46 inches, 26 inches
            // gives 3.
            var testAndCommissioningDurationMinimumLengthDays = minimumTestAndCommissioningDurationDays +
                ((nominalDiameterInches - _minimumPipelineDiameterIn) * (minimumTestAndCommissioningDurationIncPletDays - minimumTestAndCommissioningDurationDays) / _deltaMaxMinDiameterIn);

            // Same interpolation for the maximum pair. Example: times 5 and 9 at 26 inches give 7.
            var testAndCommissioningDurationMaximumLengthDays = maximumTestAndCommissioningDurationDays +
                ((nominalDiameterInches - _minimumPipelineDiameterIn) * (maximumTestAndCommissioningDurationIncPletDays - maximumTestAndCommissioningDurationDays) / _deltaMaxMinDiameterIn);

            // Length interpolation between 20 km and 100 km. Example: from 3 to 7 at 60 km gives 3
            // + 40 * 4 / 80 = 5, and at 61 km it gives 5.05.
            var product = Maths.Round(testAndCommissioningDurationMinimumLengthDays +
                ((Adapter.PipelineLength_km - 20) * (testAndCommissioningDurationMaximumLengthDays - testAndCommissioningDurationMinimumLengthDays) / (100.0 - 20.0)), 3);
            // The three-decimal value above is what is rounded here to zero digits, so the final
            // result is a whole number of days.
            return Maths.RoundUp(product, 0);
        }

        /// <summary>
        /// Supplies the multiplier for CalculateAdditionalHotTapMobDemobDurationDays.
        /// </summary>
        private int GetNumberOfHotTaps()
        {
            // Each end terminated by a hot tap counts one, so the count is 0, 1 or 2.
            var exportEndIsHotTap = (Adapter.ExportEndTermination.TerminatonSubType == TerminationTypeSpecific.PipelineTieInHotTap) ? 1 : 0;
            var receivingEndIsHotTap = (Adapter.ReceivingEndTermination.TerminatonSubType == TerminationTypeSpecific.PipelineTieInHotTap) ? 1 : 0;
            return exportEndIsHotTap + receivingEndIsHotTap;
        }

        /// <summary>
        /// These three overrides each name one fixed column of the beach, cliff and fjord duration
        /// tables, so every subclass reads the same columns.
        /// </summary>
        protected override tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach => 
            tblShoreApproachBeachVesselDuration.ShoreApproachWSV_DisApproachBGVDur_SV_t;

        protected override tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff =>
            tblShoreApproachCliffVesselDuration.ShoreApproachWSV_DisApproachCGVDur_SV_t;

        protected override tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord =>
            tblShoreApproachFjordVesselDuration.ShoreApproachWSV_DisApproachFGVDur_SV_t;
    }
}
