/*
 * Supplies the shore approach activity time for installation vessels by looking at both ends of
 * the pipeline. Each end whose general termination type is a shore approach adds a duration looked
 * up by nominal diameter. The beach, cliff or fjord table is chosen by the end's subtype, and
 * subclasses choose the column of each table to read.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Vessel for carrying out shore approach activities.
    /// </summary>
    internal abstract class PipelineOffshoreShoreApproachVessel : PipelineOffshoreInstallationVessel
    {
        /// <summary>
        /// Record from tblShoreApproachBeachVesselDuration when vessel is approaching a beach.
        /// </summary>
        protected abstract tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach { get; }

        /// <summary>
        /// Record from tblShoreApproachCliffVesselDuration when vessel is approaching a cliff.
        /// </summary>
        protected abstract tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff { get; }

        /// <summary>
        /// Record from tblShoreApproachFjordVesselDuration when vessel is approaching a fjord.
        /// </summary>
        protected abstract tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord { get; }

        /// <summary>
        /// Only passes the name and adapter to the base, which stores the adapter that every lookup
        /// below reads.
        /// </summary>
        protected PipelineOffshoreShoreApproachVessel(string name,IPipelineOffshoreInstallationVesselAdapter adapter) : base(name,adapter)
        {}


        protected override double GetShoreApproach_days
        {
            // Evaluated each time the base calculates shore approach, so it reflects the adapter's
            // current terminations and diameter.
            get { return GetVesselShoreApproach_days(); }
        }

        private double GetVesselShoreApproach_days()
        {
            double vesselShoreApproach_days = 0;
            // The two ends are checked independently. When both are shore approaches their
            // durations add; when neither is, the result stays 0.
            if (Adapter.ExportEndTermination.TerminatonType == TerminationTypeGeneral.ShoreApproach)
            {
                vesselShoreApproach_days += GetVesselShoreApproachEnd_days(Adapter.ExportEndTermination.TerminatonSubType);
            }
            if (Adapter.ReceivingEndTermination.TerminatonType == TerminationTypeGeneral.ShoreApproach)
            {
                vesselShoreApproach_days += GetVesselShoreApproachEnd_days(Adapter.ReceivingEndTermination.TerminatonSubType);                
            }
            return vesselShoreApproach_days;
        }

        private double GetVesselShoreApproachEnd_days(TerminationTypeSpecific shoreApproachType)
        {
            // The nominal diameter in inches is the lookup key for whichever table is used.
            double pipelineNominalDiameter_in = Adapter.NominalDiameter_in;

            double vesselShoreApproach_days;
            // The subtype picks the table and its key column, while the abstract properties pick
            // the column holding days.
            switch (shoreApproachType)
            {
                case TerminationTypeSpecific.ShoreApproachShelvingBeach:
                    vesselShoreApproach_days = TechnicalDatabase.GetItemFromTable(
                               DataItem.tblShoreApproachBeachVesselDurationTItem,
                               pipelineNominalDiameter_in, tblShoreApproachBeachVesselDuration.Nominal_in,
                               QUnitID.Length_Inches, ShoreApproachColumnBeach, QUnitID.Time_Days);
                    break;
                case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
                    vesselShoreApproach_days = TechnicalDatabase.GetItemFromTable(
                               DataItem.tblShoreApproachCliffVesselDurationTItem,
                               pipelineNominalDiameter_in, tblShoreApproachCliffVesselDuration.Nominal_in,
                               QUnitID.Length_Inches, ShoreApproachColumnCliff, QUnitID.Time_Days);
                    break;
                case TerminationTypeSpecific.ShoreApproachFjord:
                    vesselShoreApproach_days = TechnicalDatabase.GetItemFromTable(
                               DataItem.tblShoreApproachFjordVesselDurationTItem,
                               pipelineNominalDiameter_in, tblShoreApproachFjordVesselDuration.Nominal_in,
                               QUnitID.Length_Inches, ShoreApproachColumnFjord, QUnitID.Time_Days);
                    break;
                default:
                    // A shore approach end whose subtype is none of the three handled kinds fails
                    // here.
                    throw new ArgumentOutOfRangeException("shoreApproachType", shoreApproachType, 
                        "Invalid shore approach type in GetVesselShoreApproachEnd_days.");
            }
            return vesselShoreApproach_days;
        }
    }
}
