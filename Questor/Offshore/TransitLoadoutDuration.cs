/*
 * Estimates vessel days spent on transit, loadout and equipment moves for offshore installation
 * work. Each public method adds up fixed hour allowances, scaled by installations, links, bundles
 * or transits, plus round-trip sailing time, and divides the total by 24. Round trips use a vessel
 * transit speed read from the technical database on every call. For pipelay, the trip count comes
 * from per-diameter capacity tables: reel ships make all their own trips, while a laybarge makes
 * one and pipe barges carry the rest.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor
{
    namespace Offshore
    {
        public static class TransitLoadoutDuration
        {
            #region Private Fields
            /// <summary>
            /// Hour allowances are charged per transit, per installation, per link or once,
            /// depending on the method that uses them.
            /// </summary>
            private const double TransitLoadoutEquipmentHrs = 12;
            private const double TransitLoadoutPositioningOperatingSystemCalibrationHrs = 3;
            private const double TransitLoadoutPositioningOperatingSystemInstallationHrs = 3;
            private const double TransitLoadoutDynamicPositioningSystemTesting = 3;
            private const double TransitLoadoutDynamicPositioningSystemMovementPipelay = 2;
            private const double TransitLoadoutDynamicPositioningSystemMovementDsv = 6;
            /// <summary>
            /// Pipe length in km a reel ship carries per trip, keyed by nominal diameter in inches.
            /// The keys run 2 to 8 and then even values up to 72, so a diameter such as 9 or 11 is
            /// rejected.
            /// </summary>
            private static readonly Dictionary<int, double> ReelShipCapacityPipeLengthKmByDiameterPerTrip = new Dictionary<int, double>
        {
            { 2, 270.0 },  { 3, 130.0 },  { 4, 100.0 },  { 5, 78.0 },   { 6, 64.0 },   { 7, 36.0 },
            { 8, 30.0 },   { 10, 24.0 },  { 12, 16.0 },  { 14, 12.0 },  { 16, 8.0 },   { 18, 7.0 },
            { 20, 6.0 },   { 22, 5.0 },   { 24, 4.0 },   { 26, 4.0 },   { 28, 3.0 },   { 30, 3.0 },
            { 32, 2.5 },   { 34, 2.5 },   { 36, 2.0 },   { 38, 2.0 },   { 40, 1.5 },   { 42, 1.5 },
            { 44, 1.5 },   { 46, 1.5 },   { 48, 1.0 },   { 50, 1.0 },   { 52, 1.0 },   { 54, 1.0 },
            { 56, 1.0 },   { 58, 1.0 },   { 60, 1.0 },   { 62, 1.0 },   { 64, 1.0 },   { 66, 1.0 },
            { 68, 1.0 },   { 70, 1.0 },   { 72, 1.0 }
        };
            /// <summary>
            /// Same keys as the reel ship table, with the per-trip capacity of a pipe barge, which
            /// is used for every vessel other than ReelShipSteel.
            /// </summary>
            private static readonly Dictionary<int, double> PipeBargeCapacityPipeLengthKmByDiameterPerTrip = new Dictionary<int, double>
        {
            { 2, 400.0 },  { 3, 190.0 },  { 4, 150.0 },  { 5, 101.0 },  { 6, 95.0 },   { 7, 56.0 },
            { 8, 45.0 },   { 10, 36.0 },  { 12, 24.0 },  { 14, 18.0 },  { 16, 12.0 },  { 18, 11.0 },
            { 20, 9.0 },   { 22, 8.0 },   { 24, 7.0 },   { 26, 6.0 },   { 28, 5.0 },   { 30, 4.5},
            { 32, 4.0 },   { 34, 3.5 },   { 36, 3.0 },   { 38, 3.0 },   { 40, 2.5 },   { 42, 2.5 },
            { 44, 2.0 },   { 46, 2.0 },   { 48, 2.0 },   { 50, 2.0 },   { 52, 1.5 },   { 54, 1.5 },
            { 56, 1.5 },   { 58, 1.5 },   { 60, 1.0 },   { 62, 1.0 },   { 64, 1.0 },   { 66, 1.0 },
            { 68, 1.0 },   { 70, 1.0 },   { 72, 1.0 }
        };
            #endregion

            #region Public Functions
            /// <summary>
            /// Calculate the number of support vessel days used for transit, loadout and euipment moves
            /// </summary>
            /// <param name="numberOfinstallations"></param>
            /// <param name="distanceToSupplyBase_miles"></param>
            /// <param name="waterDepthFactor"></param>
            /// <returns>number of support vessel days</returns>
            public static double SupportVesselDays(int numberOfInstallations, double distanceToSupplyBase_miles, double waterDepthFactor)
            {
                // Only one round trip is counted, however many installations there are.
                var returnTripTime_hrs = CalculateReturnTripTimeHrs(distanceToSupplyBase_miles, 1);
                // Example: 2 installations, factor 1, and a 10-hour round trip give 12 + 10 + 6 +
                // 6 + 6 + 12 = 52 hours, about 2.17 days. A larger waterDepthFactor shortens only
                // the DP testing term.
                var totalHours = TransitLoadoutEquipmentHrs +
                    returnTripTime_hrs +
                    TransitLoadoutPositioningOperatingSystemCalibrationHrs * numberOfInstallations +
                    TransitLoadoutPositioningOperatingSystemInstallationHrs * numberOfInstallations +
                    TransitLoadoutDynamicPositioningSystemTesting / waterDepthFactor * numberOfInstallations +
                    TransitLoadoutDynamicPositioningSystemMovementDsv * numberOfInstallations;

                return totalHours / 24;
            }

            /// <summary>
            /// Calculate the Number of days used for transit, loadout and equipment moves
            /// </summary>
            /// <param name="diameterLineLengthDictionary">diameter of pipeline, flowline or umbilical bundle followed by the length</param>
            /// <param name="layVessel"></param>
            /// <param name="distanceToBase_miles"></param>
            /// <param name="numberOfLinks"></param>
            /// <returns></returns>
            private static double LaybargeDays(Dictionary<int, double> diameterLineLengthDictionary, LinePipeLayVessel layVessel, double distanceToBase_miles, int numberOfLinks)
            {
                // Capacity trips are first rounded up to a whole number and then reduced to the
                // trips this lay vessel itself makes.
                var numberOfTransitsByVesselCapacity = CalculateNumberOfTransitsByVesselCapacity(diameterLineLengthDictionary, layVessel);
                var numberOfTransitsByLayVessel = CalculateNumberOfTransitsByLayVessel(numberOfTransitsByVesselCapacity, layVessel);

                // Equipment loadout and DP testing are charged per own trip, while positioning
                // installation and DP movement are charged per link.
                var transitLoadoutEquipmentHrs = TransitLoadoutEquipmentHrs * numberOfTransitsByLayVessel;
                var returnTripTime_hrs = CalculateReturnTripTimeHrs(distanceToBase_miles, numberOfTransitsByLayVessel);
                var transitLoadoutPositioningOperatingSystemInstallationHrs = TransitLoadoutPositioningOperatingSystemInstallationHrs * numberOfLinks;
                var transitLoadoutDynamicPositioningSystemTesting = TransitLoadoutDynamicPositioningSystemTesting * numberOfTransitsByLayVessel;
                var transitLoadoutDynamicPositioningSystemMovementPipelay = TransitLoadoutDynamicPositioningSystemMovementPipelay * numberOfLinks;

                var totalHours = transitLoadoutEquipmentHrs +
                    returnTripTime_hrs +
                    transitLoadoutPositioningOperatingSystemInstallationHrs +
                    transitLoadoutDynamicPositioningSystemTesting +
                    transitLoadoutDynamicPositioningSystemMovementPipelay;

                return totalHours / 24;
            }

            /// <summary>
            /// Handles differences in pipelay days for surface lavbarges and reelships
            /// </summary>
            /// <param name="diameterLineLengthDictionary"></param>
            /// <param name="layVessel"></param>
            /// <param name="distanceToSupplyBase_miles"></param>
            /// <param name="distanceToSpoolbase_miles"></param>
            /// <param name="numberOfLinks"></param>
            /// <returns></returns>
            public static double LaybargeDays(Dictionary<int, double> diameterLineLengthDictionary, LinePipeLayVessel layVessel, double distanceToSupplyBase_miles, double distanceToSpoolbase_miles, int numberOfLinks)
            {
                // A steel reel ship sails from the spoolbase; every other vessel uses the supply
                // base distance.
                var distanceToBase_miles = layVessel == LinePipeLayVessel.ReelShipSteel ? distanceToSpoolbase_miles : distanceToSupplyBase_miles;
                return LaybargeDays(diameterLineLengthDictionary, layVessel, distanceToBase_miles, numberOfLinks);
            }

            /// <summary>
            /// Calculate the number of trips a pipe barge must make to deliver the cargo
            /// </summary>
            /// <param name="diameterLineLengthDictionary">diameter of pipeline, flowline or umbilical bundle followed by the length</param>
            /// <param name="layVessel"></param>
            /// <returns></returns>
            public static double NumberOfPipebargeTransits(Dictionary<int, double> diameterLineLengthDictionary, LinePipeLayVessel layVessel)
            {
                var numberOfTransitsByVesselCapacity = CalculateNumberOfTransitsByVesselCapacity(diameterLineLengthDictionary, layVessel);
                var numberOfTransitsByLayVessel = CalculateNumberOfTransitsByLayVessel(numberOfTransitsByVesselCapacity, layVessel);
                // Gives the trips left for pipe barges. A reel ship carries all its pipe, so the
                // result is 0. For a laybarge needing 3 capacity trips, 3 - 1 = 2 barge trips;
                // none are needed if no trips are needed at all.
                return numberOfTransitsByVesselCapacity - numberOfTransitsByLayVessel;
            }

            /// <summary>
            /// Calculate the number of supply vessel days required to transport buoyancy modules
            /// </summary>
            /// <param name="numberOfBuoyancyModules"></param>
            /// <returns></returns>
            public static int CalculateNumberOfTransitsBySupplyVesselForBuoyancyModules(int numberOfBuoyancyModules) => (int)Math.Ceiling(Math.Max(0, numberOfBuoyancyModules - 30) * 0.004);
            #endregion

            #region Private Functions
            /// <summary>
            /// Calculate the number of Survey or Trench Support Vessel days used for transit, loadout and equipment moves
            /// </summary>
            /// <param name="distanceToSupplyBase_miles"></param>
            /// <param name="numberOfLineBundles"></param>
            /// <returns></returns>
            public static double SurveyOrTrenchVesselDays(double distanceToSupplyBase_miles, int numberOfLineBundles)
            {
                // Survey or trench work is charged one round trip and one DP test and movement.
                // Only the positioning installation time grows with the number of bundles.
                var returnTripTime_hrs = CalculateReturnTripTimeHrs(distanceToSupplyBase_miles, 1);
                var transitLoadoutPositioningOperatingSystemInstallationHrs = TransitLoadoutPositioningOperatingSystemInstallationHrs * numberOfLineBundles;

                var totalHours = returnTripTime_hrs +
                    transitLoadoutPositioningOperatingSystemInstallationHrs +
                    TransitLoadoutDynamicPositioningSystemTesting +
                    TransitLoadoutDynamicPositioningSystemMovementPipelay;

                return totalHours / 24;
            }

            /// <summary>
            /// Calculate the Number of days used for transit, loadout and euipment moves
            /// </summary>
            /// <param name="numberOfSupplyVesselTransits"></param>
            /// <param name="distanceToSupplyBase_miles"></param>
            /// <returns></returns>
            public static double SupplyVesselDays(double numberOfSupplyVesselTransits, double distanceToSupplyBase_miles)
            {
                // The count is a double so that it can take the result of
                // NumberOfPipebargeTransits directly.
                var transitLoadoutEquipmentHrs = TransitLoadoutEquipmentHrs * numberOfSupplyVesselTransits;
                var returnTripTime_hrs = CalculateReturnTripTimeHrs(distanceToSupplyBase_miles, numberOfSupplyVesselTransits);
                // Offload is charged at the same 12 hours per transit as loadout, so 2 transits
                // give 48 hours plus the sailing time.
                var supplyLineOffloadHrs = TransitLoadoutEquipmentHrs * numberOfSupplyVesselTransits;

                var totalHours = transitLoadoutEquipmentHrs +
                    returnTripTime_hrs +
                    supplyLineOffloadHrs;

                return totalHours / 24;
            }

            /// <summary>
            /// Calculates the round trip time in hours based on th distance from the base and the vessel transit speed
            /// </summary>
            /// <param name="distanceToSupplyBase_miles">The distance to the supply base in miles</param>
            /// <param name="numberOfTransits"></param>
            /// <returns>Double - the round trip time in hours</returns>
            private static double CalculateReturnTripTimeHrs(double distanceToSupplyBase_miles, double numberOfTransits)
            {
                // The speed is looked up on each call, in knots, and divides a distance the
                // callers give in miles.
                var transitSpeed_knots = JetDBReader.Technical.GetItem(DataItem.VesselTransitSpeed, QUnitID.Speed_Knots);
                var returnTripTime_hrs = 0.0;

                // A speed of zero or below gives no sailing time instead of a division by zero.
                if (transitSpeed_knots > 0)
                {
                    // Doubled for the journey out and back, then multiplied by the number of
                    // transits; for example 50 / 10 * 2 * 1 = 10 hours.
                    returnTripTime_hrs = distanceToSupplyBase_miles / transitSpeed_knots * 2 * numberOfTransits;
                }

                return returnTripTime_hrs;
            }

            private static double CalculateNumberOfTransitsByVesselCapacity(Dictionary<int, double> diameterLineLengthDictionary, LinePipeLayVessel layVessel)
            {
                var capacityPipeLengthKmByDiameterPerTrip = layVessel == LinePipeLayVessel.ReelShipSteel
                    ? ReelShipCapacityPipeLengthKmByDiameterPerTrip
                    : PipeBargeCapacityPipeLengthKmByDiameterPerTrip;

                // Each diameter is checked first so that an unknown one gives this clear error,
                // not a missing-key failure inside the query below.
                if (diameterLineLengthDictionary.Keys.Where(diameter => !capacityPipeLengthKmByDiameterPerTrip.ContainsKey(diameter)).Any())
                {
                    throw new ArgumentException("Unhandled pipeline, flowline or umbilical bundle diameter");
                }

                // Each diameter contributes its line length divided by the per-trip capacity, as a
                // fraction of a trip. The fractions are summed before any rounding.
                var numberOfTransitsByDiameter =
                    from diameterLineLength in diameterLineLengthDictionary
                    select new { diameterLineLength, diameter_in = diameterLineLength.Key }
                    into numberOfTransitsByEachDiameter
                    select new { numberOfTransitsByEachDiameter, maximumVesselCapcacity_km = capacityPipeLengthKmByDiameterPerTrip[numberOfTransitsByEachDiameter.diameter_in] }
                    into mVC
                    select ((mVC.numberOfTransitsByEachDiameter.diameterLineLength.Value / mVC.maximumVesselCapcacity_km));

                // Example on a pipe barge: 30 km at 12 in and 50 km at 6 in give 30/24 + 50/95 ≈
                // 1.78, rounded up to 2 trips. On a reel ship the same lines give 1.875 + 0.78 ≈
                // 2.66, rounded up to 3 trips. An empty dictionary gives 0.
                return Maths.RoundUp(numberOfTransitsByDiameter.Sum(), 0);
            }



            private static double CalculateNumberOfTransitsByLayVessel(double numberOfTransits, LinePipeLayVessel layVessel)
            {
                if (layVessel == LinePipeLayVessel.ReelShipSteel)
                {
                    return numberOfTransits;
                }

                // Any other vessel makes at most one trip of its own; the rest fall to pipe
                // barges.
                return numberOfTransits == 0 ? 0 : 1;
            }
            #endregion
        }
    }
}
