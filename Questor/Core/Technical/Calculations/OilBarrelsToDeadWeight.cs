/*
 * Converts an oil barrel figure to dead weight with a fixed factor of 0.175; for example, 1000
 * gives 175.
 */
namespace RalnoTo.Questor.Core.Technical.Calculations
{
    public static class OilBarrelsToDeadWeight
    {
        public static double Calculate(double oilBarrels)
        {
            // Ported from NewQStream.OilBarrelsPerDayToDeadWeightTonnesPerYear

            return oilBarrels*0.175;
        }
    }
}
