/*
 * Estimates the gas compressibility factor z by table lookup. Pseudo-critical pressure and
 * temperature come from quadratic fits in molecular weight alone, the inputs are reduced against
 * them, and the reduced pair is interpolated in a fixed chart of z values. The chart lives in
 * static fields that the static constructor fills once, so every instance reads the same arrays,
 * including the short-lived ones that GasHCCompressibility creates per call. Calculate is
 * implemented explicitly, so it is reached only through an IGasCompressibilityCalc reference.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public class GasCompressibilityQuestor : IGasCompressibilityCalc
    {
        /// <summary>
        /// Chart of z values indexed [reduced-pressure row][reduced-temperature column]: 25 rows
        /// matching reducedP, each with 22 entries matching reducedT.
        /// </summary>
        private static double[][] zTableValues;
        /// <summary>
        /// Row headers for reduced pressure, ascending from 0 to a closing 999.
        /// </summary>
        private static double[] reducedP;
        /// <summary>
        /// Column headers for reduced temperature, ascending from 0 to a closing 999.
        /// </summary>
        private static double[] reducedT;

        /// <summary>
        /// Runs once before the type is first used, so a lookup never sees these arrays unset.
        /// </summary>
        static GasCompressibilityQuestor()
        {
            LoadZTable(out reducedT, out reducedP, out zTableValues);
        }

        /// <summary>
        /// Only molecular weight feeds the pseudo-critical properties, so gas composition plays no
        /// part. Those properties are in psia and degrees Rankine, which keeps the reduced values
        /// dimensionless.
        /// </summary>
        double IGasCompressibilityCalc.Calculate(double molWeight, double temperatureDegreesC, double pressureBara)
        {
            var temperatureFahrenheit = Conversions.Temperatures.CtoF(temperatureDegreesC);

            // ReSharper disable IdentifierTypo
            double pseudocriticalP = 677 + 0.5179 * molWeight - 0.0447 * Math.Pow(molWeight, 2);
            double pseudocriticalT = 168 + 11.221 * molWeight - 0.0149 * Math.Pow(molWeight, 2);
            // ReSharper restore IdentifierTypo

            double reducedPressure = Conversions.Pressures.BaraToPsia(pressureBara) / pseudocriticalP;
            // Adding 459.67 turns °F into °R. Example: molWeight 20 gives pseudocriticalP 677 +
            // 10.358 − 17.88 = 669.48 and pseudocriticalT 168 + 224.42 − 5.96 = 386.46. At 20 °C
            // (527.67 °R) and 100 bara (about 1450.4 psia), the reduced temperature is about 1.365
            // and the reduced pressure about 2.17.
            double reducedTemperature = (temperatureFahrenheit + 459.67) / pseudocriticalT;

            return LookUpZFromTable(reducedTemperature, reducedPressure);
        }

        /// <summary>
        /// Reduced temperature is the column value against reducedT and reduced pressure is the row
        /// value against reducedP, matching the [pressure][temperature] layout. In the example
        /// above, the point falls between columns 1.35 and 1.4 and between rows 2 and 2.25.
        /// </summary>
        private double LookUpZFromTable(double reducedTemperature, double reducedPressure)
        {
            //There are conditions where the compressibility is at or greater than critical
            //and yet the compressibility != 1. The first generation Gas Compressibility calculation
            //(based on the lookup table) is maintained for these cases.
            return Interpolation.TwoDimensional(reducedTemperature, reducedT, reducedPressure, reducedP, zTableValues);
        }

        /// <summary>
        /// The out names follow the interpolation's column/row convention. The static constructor
        /// passes reducedT first, so colHeaders receives reduced temperatures and rowHeaders
        /// receives reduced pressures.
        /// </summary>
        private static void LoadZTable(out double[] colHeaders, out double[] rowHeaders, out double[][] tableValues)
        {
            colHeaders = new[]
            {
                0d, 1.05, 1.1, 1.15, 1.2, 1.25, 1.3, 1.35, 1.4, 1.45, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.2, 2.4, 2.6, 2.8, 3, 999
            };

            rowHeaders = new[]
            {
                0d, 0.5, 1, 1.25, 1.5, 1.75, 2, 2.25, 2.5, 2.75, 3, 3.25, 3.5, 4, 4.5, 5, 5.5, 6, 6.5, 7, 8, 9, 10, 15, 999
            };

            // The pressure-0 row holds 1.0 for every temperature above 0, and the temperature-0
            // column is 0 in every row. The 999 row repeats the row for 15, and the 999 column
            // repeats the column for 3, so between the last real header and 999 both bracketing
            // entries are equal.
            tableValues = new[]
            {
                new[] { 0d, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000, 1.0000 },
                new[] { 0d, 0.828, 0.853, 0.872, 0.893, 0.907, 0.917, 0.926, 0.936, 0.942, 0.949, 0.960, 0.970, 0.975, 0.980, 0.983, 0.990, 0.994, 0.997, 1.000, 1.004, 1.004 },
                new[] { 0d, 0.590, 0.670, 0.733, 0.780, 0.812, 0.837, 0.857, 0.874, 0.889, 0.901, 0.924, 0.941, 0.953, 0.962, 0.970, 0.981, 0.989, 0.997, 1.001, 1.006, 1.006 },
                new[] { 0d, 0.400, 0.552, 0.655, 0.719, 0.761, 0.797, 0.823, 0.845, 0.865, 0.880, 0.905, 0.927, 0.943, 0.952, 0.963, 0.977, 0.987, 0.996, 1.002, 1.008, 1.008 },
                new[] { 0d, 0.253, 0.425, 0.570, 0.658, 0.710, 0.758, 0.791, 0.816, 0.840, 0.859, 0.889, 0.915, 0.933, 0.946, 0.957, 0.973, 0.984, 0.995, 1.003, 1.010, 1.010 },
                new[] { 0d, 0.255, 0.373, 0.504, 0.601, 0.665, 0.720, 0.761, 0.789, 0.819, 0.840, 0.874, 0.902, 0.926, 0.940, 0.951, 0.970, 0.983, 0.995, 1.004, 1.012, 1.012 },
                new[] { 0d, 0.280, 0.369, 0.467, 0.554, 0.626, 0.687, 0.733, 0.766, 0.800, 0.824, 0.860, 0.892, 0.918, 0.934, 0.947, 0.968, 0.982, 0.995, 1.006, 1.014, 1.014 },
                new[] { 0d, 0.311, 0.378, 0.448, 0.524, 0.598, 0.658, 0.706, 0.744, 0.780, 0.809, 0.849, 0.884, 0.911, 0.929, 0.943, 0.966, 0.981, 0.995, 1.007, 1.016, 1.016 },
                new[] { 0d, 0.343, 0.393, 0.451, 0.519, 0.581, 0.639, 0.688, 0.727, 0.766, 0.796, 0.840, 0.876, 0.904, 0.923, 0.941, 0.963, 0.980, 0.996, 1.009, 1.019, 1.019 },
                new[] { 0d, 0.375, 0.415, 0.468, 0.524, 0.578, 0.627, 0.676, 0.716, 0.754, 0.785, 0.831, 0.869, 0.899, 0.920, 0.939, 0.962, 0.980, 0.996, 1.010, 1.021, 1.021 },
                new[] { 0d, 0.406, 0.440, 0.490, 0.534, 0.581, 0.624, 0.669, 0.707, 0.746, 0.777, 0.825, 0.864, 0.896, 0.918, 0.937, 0.962, 0.980, 0.996, 1.012, 1.024, 1.024 },
                new[] { 0d, 0.439, 0.470, 0.511, 0.549, 0.590, 0.627, 0.668, 0.703, 0.740, 0.772, 0.820, 0.860, 0.893, 0.916, 0.936, 0.962, 0.982, 0.998, 1.014, 1.027, 1.027 },
                new[] { 0d, 0.471, 0.500, 0.534, 0.566, 0.602, 0.633, 0.671, 0.704, 0.739, 0.770, 0.816, 0.857, 0.891, 0.916, 0.937, 0.963, 0.985, 1.000, 1.017, 1.029, 1.029 },
                new[] { 0d, 0.534, 0.558, 0.582, 0.607, 0.634, 0.653, 0.687, 0.716, 0.746, 0.776, 0.818, 0.856, 0.892, 0.917, 0.938, 0.967, 0.990, 1.007, 1.023, 1.035, 1.035 },
                new[] { 0d, 0.599, 0.616, 0.632, 0.650, 0.670, 0.684, 0.712, 0.734, 0.762, 0.790, 0.829, 0.864, 0.900, 0.923, 0.944, 0.976, 1.000, 1.016, 1.031, 1.041, 1.041 },
                new[] { 0d, 0.662, 0.672, 0.683, 0.694, 0.709, 0.720, 0.742, 0.760, 0.787, 0.810, 0.846, 0.878, 0.913, 0.935, 0.954, 0.987, 1.010, 1.027, 1.039, 1.049, 1.049 },
                new[] { 0d, 0.727, 0.728, 0.735, 0.740, 0.751, 0.760, 0.776, 0.792, 0.815, 0.836, 0.867, 0.896, 0.928, 0.949, 0.969, 1.001, 1.023, 1.038, 1.049, 1.057, 1.057 },
                new[] { 0d, 0.785, 0.787, 0.789, 0.790, 0.796, 0.803, 0.814, 0.828, 0.846, 0.862, 0.892, 0.919, 0.946, 0.966, 0.986, 1.013, 1.037, 1.050, 1.059, 1.066, 1.066 },
                new[] { 0d, 0.846, 0.840, 0.838, 0.845, 0.847, 0.847, 0.855, 0.864, 0.878, 0.892, 0.917, 0.940, 0.966, 0.985, 1.003, 1.029, 1.049, 1.061, 1.070, 1.076, 1.076 },
                new[] { 0d, 0.902, 0.896, 0.894, 0.890, 0.890, 0.890, 0.897, 0.904, 0.913, 0.922, 0.945, 0.966, 0.988, 1.004, 1.020, 1.043, 1.062, 1.074, 1.081, 1.087, 1.087 },
                new[] { 0d, 1.017, 1.003, 0.997, 0.989, 0.985, 0.977, 0.979, 0.981, 0.985, 0.989, 1.002, 1.017, 1.033, 1.047, 1.058, 1.077, 1.090, 1.100, 1.106, 1.110, 1.110 },
                new[] { 0d, 1.123, 1.108, 1.095, 1.081, 1.072, 1.063, 1.060, 1.060, 1.060, 1.060, 1.063, 1.072, 1.083, 1.092, 1.100, 1.113, 1.122, 1.128, 1.133, 1.137, 1.137 },
                new[] { 0d, 1.231, 1.210, 1.190, 1.176, 1.163, 1.130, 1.130, 1.130, 1.130, 1.131, 1.132, 1.133, 1.136, 1.140, 1.144, 1.156, 1.160, 1.162, 1.164, 1.166, 1.166 },
                new[] { 0d, 1.752, 1.719, 1.675, 1.642, 1.610, 1.586, 1.550, 1.527, 1.508, 1.492, 1.469, 1.441, 1.424, 1.405, 1.389, 1.361, 1.346, 1.339, 1.335, 1.333, 1.333 },
                new[] { 0d, 1.752, 1.719, 1.675, 1.642, 1.610, 1.586, 1.550, 1.527, 1.508, 1.492, 1.469, 1.441, 1.424, 1.405, 1.389, 1.361, 1.346, 1.339, 1.335, 1.333, 1.333 }
            };
        }
    }
}
