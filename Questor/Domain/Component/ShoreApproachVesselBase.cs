/*
 * Works out a vessel's shore approach time in days by summing three landing types: shelving beach,
 * cliff or sea wall, and fjord. For each type the adapter supplies how many flowlines go to it and
 * their largest diameter in inches, and a type with no flowlines adds nothing. Basic days come
 * from a database table searched by that diameter, read from the column each concrete vessel class
 * gives through the three abstract properties. They are then scaled by a coefficient chosen from
 * the flowline count.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A helper class encapsulating shore approach vessel calculations.
    /// </summary>
    internal abstract class ShoreApproachVesselBase : SubseaInstallationVessel
    {
        protected ShoreApproachVesselBase(string name) : base(name)
        {
        }

        internal ShoreApproachVesselBase(string name, ISubseaInstallationVesselAdapter adapter) : base(name, adapter)
        {
        }

        /// <summary>
        /// The base class reads this override; the sum is recomputed on every access, not stored.
        /// </summary>
        protected override double GetShoreApproach_days => GetVesselShoreApproach_days();

        private double GetVesselShoreApproach_days()
        {
            return GetShoreApproachDaysByType(TerminationTypeSpecific.ShoreApproachShelvingBeach) +
                GetShoreApproachDaysByType(TerminationTypeSpecific.ShoreApproachCliffSeaWall) +
                GetShoreApproachDaysByType(TerminationTypeSpecific.ShoreApproachFjord);
        }

        private double GetShoreApproachDaysByType(TerminationTypeSpecific shoreApproachType)
        {
            // The vessel's adapter must also implement ISubseaInstallationAdapter, or this cast
            // throws InvalidCastException.
            int nFlowlinesOfThisType = ((ISubseaInstallationAdapter)Adapter).NumberOfFlowlinesToShoreApproachType(shoreApproachType);
            // A count of zero or less returns 0 and skips both the diameter query and the table
            // lookup.
            if (nFlowlinesOfThisType > 0)
            {
                double maxDiameter_in = ((ISubseaInstallationAdapter)Adapter).FlowlineMaxDiamInchToShoreApproachType(shoreApproachType);
                return CalculateShoreApproachDurationDays(shoreApproachType, nFlowlinesOfThisType, maxDiameter_in);
            }
            else
            {
                return 0;
            }
        }

        protected double CalculateShoreApproachDurationDays(TerminationTypeSpecific shoreApproachType, int numberOfFlowlines, double maxDiameter_in)
        {
            // The two arrays are read as pairs by index, so count 3 goes with coefficient 1.15 and
            // count 6 with 1.2.
            int[] numberOfFlowlinesCals = { 1, 3, 6, 7 };
            double[] Coeffs = { 1.0, 1.15, 1.2, 1.25 };
            // Assumes # flowlines will always be sorted and start with a 1.0 coefficient
            var coeff = Lookup.NextLargest<int, double>( numberOfFlowlinesCals, Coeffs, numberOfFlowlines);
            double basicDays = GetShoreApproachBasicDays(shoreApproachType, maxDiameter_in);
            // For example, a coefficient of 1.15 on 4 basic days gives 4.6 days.
            return coeff * basicDays;
        }

        protected double GetShoreApproachBasicDays(TerminationTypeSpecific shoreApproachType, double maxDiameter_in)
        {
            double basicDays;
            // Only the three shore approach types have a table; any other value throws
            // ArgumentOutOfRangeException, and this class's own sum passes only those three.
            switch (shoreApproachType)
            {
                case TerminationTypeSpecific.ShoreApproachShelvingBeach:
                    // Each branch searches a different table by diameter in inches and returns the
                    // value in days from the subclass's column.
                    basicDays = TechnicalDatabase.GetItemFromTable<tblShoreApproachBeachVesselDuration>(DataItem.ShoreApproachBeachVesselDurationsFlatDecreasingDiameter, maxDiameter_in,
                        tblShoreApproachBeachVesselDuration.Inch, QUnitID.Length_Inches, ShoreApproachColumnBeach, QUnitID.Time_Days);
                    break;
                case TerminationTypeSpecific.ShoreApproachCliffSeaWall:
                    basicDays = TechnicalDatabase.GetItemFromTable<tblShoreApproachCliffVesselDuration>(DataItem.ShoreApproachCliffVesselDurationsVTradeOffTallInverse, maxDiameter_in,
                        tblShoreApproachCliffVesselDuration.Inch, QUnitID.Length_Inches, ShoreApproachColumnCliff, QUnitID.Time_Days);
                    break;
                case TerminationTypeSpecific.ShoreApproachFjord:
                    basicDays = TechnicalDatabase.GetItemFromTable<tblShoreApproachFjordVesselDuration>(DataItem.ShoreApproachFjordVesselDurationsFshapedInverse, maxDiameter_in,
                        tblShoreApproachFjordVesselDuration.Inch, QUnitID.Length_Inches, ShoreApproachColumnFjord, QUnitID.Time_Days);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(shoreApproachType), shoreApproachType,
                                                          "Invalid shore approach type.");
            }
            return basicDays;
        }

        protected abstract tblShoreApproachBeachVesselDuration ShoreApproachColumnBeach { get; }

        protected abstract tblShoreApproachCliffVesselDuration ShoreApproachColumnCliff { get; }

        protected abstract tblShoreApproachFjordVesselDuration ShoreApproachColumnFjord { get; }

    }
}
