using RalnoTo.Questor.Core.Technical;
using System;

namespace RalnoTo.Questor
{
    namespace Offshore
    {
        public static class WellheadShutInPressure
        {
            #region Private Fields
            /// <summary>
            /// Geothermal Gradient for Site Surface to Reservoir [°C/m]
            /// </summary>
            private const double GeothermalGradientoCPerM = 0.027;

            /// <summary>
            /// Gas Constant [L-bar/mol.K]
            /// </summary>
            private const double GasConstant = 0.083145;

            /// <summary>
            /// Initial Gas Density [kg/m3]
            /// </summary>
            private const double InitialGasDensityKgPerM3 = 300;

            /// <summary>
            /// Mudline Temperature [°C]
            /// </summary>
            private const double MudlineTemperatureoC = 4;
            #endregion

            #region Public Functions

            /// <summary>
            /// Calculate the Wellhead Shut-In Pressure from the Reservoir Pressure, allowing for Gas Head effects
            /// </summary>
            /// <param name="isWetTree">Is Wet Tree</param>
            /// <param name="reservoirDepth_m">Reservoir Depth</param>
            /// <param name="waterDepth_m">Water Depth</param>
            /// <param name="gasMw">Gas Molecular Weight</param>
            /// <param name="reservoirPressure_bara">Reservoir Pressure</param>
            /// <returns>Wellhead Shut-In Pressure in bara</returns>
            public static double CalculateBara(bool isWetTree, double reservoirDepth_m, double waterDepth_m, double gasMw, double reservoirPressure_bara)
            {
                // For a wet tree the wellhead is at the seabed, so the gas column excludes the
                // water depth.
                double applicableReservoirDepth = reservoirDepth_m;

                if (isWetTree)
                {
                    applicableReservoirDepth = reservoirDepth_m - waterDepth_m;
                }

                double HydraulicHeadBarCalc = CalculateHydraulicHeadBar(applicableReservoirDepth, gasMw, reservoirPressure_bara);
                double wellheadShutInPressure_bara = reservoirPressure_bara - HydraulicHeadBarCalc;

                return wellheadShutInPressure_bara;
            }
            #endregion

            #region Private Functions

            /// <summary>
            /// Calculate the Hydraulic Head of the Riser
            /// </summary>
            /// <param name="applicableReservoirDepth_m">applicableReservoirDepth_m</param>
            /// <param name="gasMw">Gas Molecular Weight</param>
            /// <param name="reservoirPressure_bara">Reservoir Pressure in bara</param>
            /// <returns>Hydraulic Head in bar</returns>
            private static double CalculateHydraulicHeadBar(double applicableReservoirDepth_m, double gasMw, double reservoirPressure_bara)
            {
                // Average column temperature is the mudline temperature plus the gradient over the
                // depth, scaled by 0.95; e.g. 3000 m gives (4 + 81) × 0.95 = 80.75 °C.
                double averageTemperature = (MudlineTemperatureoC + GeothermalGradientoCPerM * applicableReservoirDepth_m) * 0.95;
                double scaledGasMw = gasMw * 0.7;
                // The initial estimate subtracts half an assumed gas-column head from the
                // reservoir pressure, so the result is in bar despite its name; it is fed as the
                // pressure argument to the compressibility call.
                var density_kgPerM3 = reservoirPressure_bara - applicableReservoirDepth_m / 2 * InitialGasDensityKgPerM3 * Math.Pow(10, -4);
                var hydraulicHead = 0.0;

                // A fixed five passes refine the column-average pressure and head together; there
                // is no convergence test.
                for (int i = 0; i < 5; i++)
                {
                    var Zfactor = GasHCCompressibility.Calculate(scaledGasMw, averageTemperature, density_kgPerM3, CompressibilityCalculationType.AGAICorrelation);
                    var CalculatedDensity_kgPerM3 = scaledGasMw * density_kgPerM3 / (Zfactor * GasConstant * (averageTemperature + 273.15));
                    // Head in bar is depth × density × g × 1e-5, e.g. 2000 m × 200 kg/m3 gives
                    // about 39.2 bar.
                    hydraulicHead = applicableReservoirDepth_m * CalculatedDensity_kgPerM3 * 9.807 * Math.Pow(10, -5);
                    // Uses the mid-column pressure, reservoir pressure minus half the head, for
                    // the next pass.
                    density_kgPerM3 = reservoirPressure_bara - hydraulicHead / 2;
                }

                return hydraulicHead;
            }
            #endregion
        }
    }
}
