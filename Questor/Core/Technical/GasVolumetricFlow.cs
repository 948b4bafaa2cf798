/*
 * Converts gas flow between standard and actual conditions using the ideal-gas ratio corrected by
 * Z. Each direction has two overloads: one takes Z directly, and one computes Z from molecular
 * weight through GasHCCompressibility and then delegates. The two directions are exact inverses
 * for the same temperature, pressure and Z.
 */
using System;

namespace RalnoTo.Questor.Core.Technical
{
    public static class GasVolumetricFlow
    {
        /// <summary>
        /// These reference conditions define "standard". Standard Z is taken as 1, so only the
        /// actual side carries compressibility.
        /// </summary>
        const Double StandardTemperatureK = 288.71;
        const Double StandardPressureNm2 = 1.01325E+05;
        const Double StandardZ = 1.0;

        public static double ConvertStandardToActual(double standardFlowRate, double temperatureC, double pressureBara, double compressibilityFactor)
        {
            Double _temperatureK = Conversions.Temperatures.CtoK(temperatureC);
            Double _pressureNm2 = Conversions.Pressures.BaraToNm2(pressureBara);
            // Actual = standard × (Pstd/Tstd) × (Z·T/P). Raising the pressure tenfold cuts the
            // actual flow tenfold, and doubling Z doubles it.
            return (Double)((StandardPressureNm2 * StandardZ / StandardTemperatureK) * (compressibilityFactor * _temperatureK / _pressureNm2) * standardFlowRate);
        }

        public static double ConvertStandardToActual(double standardFlowRate, double temperatureC, double pressureBara, double molWeight, CompressibilityCalculationType compressibilityCalculationType)
        {
            Double z = GasHCCompressibility.Calculate(molWeight, temperatureC, pressureBara, compressibilityCalculationType);
            return ConvertStandardToActual(standardFlowRate, temperatureC, pressureBara, z);
        }
        
        public static double ConvertActualToStandard(double actualFlowRate, double temperatureC, double pressureBara, double compressibilityFactor)
        {
            Double _temperatureK = Conversions.Temperatures.CtoK(temperatureC);
            Double _pressureNm2 = Conversions.Pressures.BaraToNm2(pressureBara);
            // This is the algebraic inverse of the standard-to-actual formula. Z must be nonzero,
            // and so must the absolute temperature.
            return (Double)((StandardTemperatureK / (StandardPressureNm2 * StandardZ)) * (_pressureNm2 / (compressibilityFactor * _temperatureK)) * actualFlowRate);
        }

        public static double ConvertActualToStandard(double actualFlowRate, double temperatureC, double pressureBara, double molWeight, CompressibilityCalculationType compressibilityCalculationType)
        {
            Double z = GasHCCompressibility.Calculate(molWeight, temperatureC, pressureBara, compressibilityCalculationType);
            return ConvertActualToStandard(actualFlowRate, temperatureC, pressureBara, z);
        }
    }
}
