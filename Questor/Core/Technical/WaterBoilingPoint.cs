/*
 * Looks up water's boiling point in °C for a pressure in bara by interpolating over two fixed
 * tables paired by position.
 */
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public static class WaterBoilingPoint
    {
        public static double Calculate_degC(double pressure_bara)
        {
            return Interpolation.OneDimensional(pressure_bara, _pressure_bara, _boilingPoint_degC);
        }

        /// <summary>
        /// Pressures in ascending order, each paired with the boiling point at the same position in
        /// _boilingPoint_degC. Both arrays hold 19 entries, so any entry added to one needs a
        /// partner in the other.
        /// </summary>
        private static readonly double[] _pressure_bara =
        {
            1.013,
            5.699,
            11.71,
            21.83,
            52.38,
            108.3,
            123.5,
            137.3,
            159.1,
            169.1,
            179.7,
            190.9,
            202.7,
            215.2,
            221.2,
            250.0,
            300.0,
            350.0,
            400.0
        };

        private static readonly double[] _boilingPoint_degC =
        {
            100.0,
            156.85,
            186.85,
            216.85,
            266.85,
            316.85,
            326.85,
            336.85,
            346.85,
            351.85,
            356.85,
            361.85,
            366.85,
            371.85,
            374.15,
            388.67,
            406.44,
            422.09,
            436.14
        };
    }
}
