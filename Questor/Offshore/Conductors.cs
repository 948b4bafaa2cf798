/*
 * Estimates conductor weight as a per-metre factor times the number of conductors times their
 * length. That length is the water depth plus an offset distance read from the global technical
 * table in metres. The QValue overload converts its inputs and delegates to the numeric overload.
 * The result is rounded to whole tonnes.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Offshore
{
    using Core;

    /// <summary>
    /// Calculates Conductors weight.
    /// </summary>
    public static class Conductors
    {

        /// <summary>
        /// Converts the water depth into metres before calculating.
        /// </summary>
        public static double ConductorsWeight(QValue numberOfConductors, QValue waterDepth, DBReader GlobalTech)
        {
            // The depth is requested in the local-coordinate metre unit so it can be added
            // directly to the offset distance read in that same unit.
            double waterDepth_m = waterDepth.ToDouble(CoreUnitDatabase.Option_LocalCoordinates_m);

            return ConductorsWeight(numberOfConductors.ToInt(), waterDepth_m, GlobalTech);
        }


        public static double ConductorsWeight(int numberOfConductors, double waterDepth_m, DBReader GlobalTech)
        {
            const double weightPerSquareMeter = 0.68d;

            double offsetDistance_m = GlobalTech.GetItem(JetDBReader.Technical.TabJKGlobalTech.Jetty_Superstructure_Offset_Distance, Core.CoreUnitDatabase.Option_LocalCoordinates_m);

            // For example, 4 conductors in 100 m of water with a 20 m offset give 0.68 × 4 × 120 =
            // 326.4, which rounds to 326.
            double weight_te = weightPerSquareMeter * numberOfConductors * (waterDepth_m + offsetDistance_m);

            double weightRounded = Maths.Round(weight_te, 0);
            return weightRounded;
        }
    }
}
