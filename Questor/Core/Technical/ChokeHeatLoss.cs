using System;

namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// This calculation is used to calculate the temperature of the fluid going through the choke after applying a heat loss based on the Joule Thompson effect. It is related
    /// to <see cref="FlowingMudlineTemperature.Calculate"/>. The equations were obtained from the user manual, November 2011, and the fluid density calculation used within uses
    /// similar method to that in the user manual "Well Simulation" module of the software.
    /// </summary>
    public static class ChokeHeatLoss
    {
        /// <summary>
        /// See description for <see cref="ChokeHeatLoss"/> class
        /// </summary>
        /// <returns>Returns Fluid temperature after applying the heat loss over the choke in °C</returns>
        public static double Calculate(IFluidTemperatureAdapter adapter, double tempForJtCoefficient_degC)
        {
            // The adapter supplies this in MPa, but the JT table axis is in bara and the formulas
            // below multiply by 10, so 1 MPa is read as 10 bara throughout.
            var pressureForJtCoefficientMpa = adapter.PressureForJtCoefficientMpa;

            // The gas is cooled from the inlet temperature by the JT drop, while the liquid keeps
            // the inlet temperature; the two are then mixed by mass fraction.
            var tempGasEndChokeDegC = CalculateGasTemperatureAfterChokeDegC(adapter, tempForJtCoefficient_degC, pressureForJtCoefficientMpa);
            var fractionByVolGas = CalculateGasFractionByVolume(adapter);

            // Despite the name, this is the density at the post-choke gas temperature and the JT
            // pressure, not at standard conditions.
            var gasDensityAtStpLbPerBbl = CalculateGasDensityAfterChokeLbPerBbl(adapter, pressureForJtCoefficientMpa, tempGasEndChokeDegC);
            var liquidDensityAfterChokeLbPerBbl = CalculateLiquidDensityAfterChokeLbPerBbl(adapter);

            // Mass fraction of gas, from volume fraction and densities. Example: gas 10 lb/bbl at
            // 0.5 by volume and liquid 300 lb/bbl gives 5 / (5 + 150) ≈ 0.032. If the gas fraction
            // is 0 and the liquid density is 0, this divides zero by zero.
            var wtChoke = gasDensityAtStpLbPerBbl * fractionByVolGas / (gasDensityAtStpLbPerBbl * fractionByVolGas + liquidDensityAfterChokeLbPerBbl * (1.0 - fractionByVolGas));

            var wl = 1 - wtChoke;

            // Mass-weighted mix of the cooled gas temperature and the unchanged liquid
            // temperature.
            return wtChoke * tempGasEndChokeDegC + wl * tempForJtCoefficient_degC;
        }

        /// <summary>
        /// Calculates Temperature of the gas as it exits the choke. This is based on the temperature of the gas at the short term health and safety pressures at the reservoir depth,
        /// and how much it would cool down as the pressure falls from the reservoirs to the reduced pressures going through the choke, using the Joule Thompson effect.
        /// </summary>
        /// <param name="adapter"></param>
        /// <param name="tempForJtCoefficient_degC">Temperature of the gas at the reservoir depth</param>
        /// <param name="pressureForJtCoefficientMpa">The pressure at the reservoir</param>
        /// <returns>Returns the temperature passing through the choke in °C</returns>
        static double CalculateGasTemperatureAfterChokeDegC(IFluidTemperatureAdapter adapter, double tempForJtCoefficient_degC, double pressureForJtCoefficientMpa)
        {
            // The temperature axis of the JT table is in kelvin, so the inlet temperature is
            // converted before lookup.
            var temperatureForJtCoefficientDegK = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, QUnitID.Temperature_Kelvin, tempForJtCoefficient_degC);

            // The pressure is passed in MPa against a bara axis of 1 to 90, so values above 9 MPa
            // fall beyond the last column and depend on how Interpolation handles out-of-range
            // input.
            var jtCoefficientMultiplier = Interpolation.TwoDimensional(
                colValue: pressureForJtCoefficientMpa,
                colHeaders: JtPressuresBara,
                rowValue: temperatureForJtCoefficientDegK,
                rowHeaders: JtTemperaturesK,
                tableValues: JtCoefficientTable);

            // Name aside, this is a pressure estimate grown with depth: (0.13 × reservoir bara +
            // 10) × depth in km. Example: 300 bara at 2000 m gives (39 + 10) × 2 = 98.
            var hydrostaticDepthMpa = ((0.13 * adapter.ReservoirPressureBara) + 10) * adapter.ReservoirDepthM / 1000;

            // The drop is (estimate − JT pressure in bara) × coefficient / 10, subtracted from the
            // inlet temperature. A negative coefficient or a pressure above the estimate warms the
            // gas instead. The result is floored at −50 °C.
            return Math.Max(tempForJtCoefficient_degC - (jtCoefficientMultiplier * (hydrostaticDepthMpa - pressureForJtCoefficientMpa * 10)) / 10, -50.0);
        }

        /// <summary>
        /// Calculates the gas density immediately after the choke.
        /// </summary>
        /// <param name="adapter"></param>
        /// <param name="pressureForJtCoefficientMpa">Pressure nearby to the reservoir, where the gas is under reservoir pressure conditions in MPa.</param>
        /// <param name="gasTemperatureAfterChoke_degC">Calculated temperature of the gas after the choke.</param>
        /// <returns>Gas density converted into lb/bbl</returns>
        static double CalculateGasDensityAfterChokeLbPerBbl(IFluidTemperatureAdapter adapter, double pressureForJtCoefficientMpa, double gasTemperatureAfterChoke_degC)
        {
            var gasMolecularWeight = adapter.GasMolecularWeight;
            // MPa to bara, as GasHCDensity expects bara.
            var pressureBara = pressureForJtCoefficientMpa * 10;

            // Inpro correlation; GasHCCompressibility falls back to the table method if it yields
            // NaN or a non-positive Z.
            var gasDensityKgPerM3 = GasHCDensity.Calculate(gasMolecularWeight, gasTemperatureAfterChoke_degC, pressureBara, CompressibilityCalculationType.Inpro);
            var gasDensityLbPf3 = CoreUnitDatabase.Convert(CoreUnitCategoryID.GasDensity, QUnitID.Gas_density_Kilograms_per_cubic_metre, QUnitID.Gas_density_Pounds_per_cubic_foot, gasDensityKgPerM3);

            // convert to lb/bbl
            return (gasDensityLbPf3 * 5.6146);
        }

        /// <summary>
        /// Calculates the liquid density immediately after the choke.
        /// </summary>
        /// <param name="adapter"></param>
        /// <returns>Surface density in lb/bbl</returns>
        static double CalculateLiquidDensityAfterChokeLbPerBbl(IFluidTemperatureAdapter adapter)
        {
            // Calculate Oil Density
            var apiOil = adapter.OilDensity(QUnitID.Liquid_density_Degrees_API);
            // Specific gravity from API, 141.5 / (131.5 + API), times 350 lb/bbl for water.
            // Example: 35 °API gives 0.850 × 350 ≈ 297.4 lb/bbl.
            var oilDensityAtSTP = ((141.5 / (131.5 + apiOil)) * 350);

            // assume density of water = 8.33 lbs/gal or 350 lbs/bbl
            var waterDensityAtSTP = 350;
            // Treated as a fraction from 0 to 1, not a percentage; the blend weights oil and water
            // by it.
            var sigmaWaterCut = (adapter.InitialWaterCutFactor);
            var liquidDensityAfterChokeLbPerBbl = (oilDensityAtSTP * (1.0 - sigmaWaterCut)) + (waterDensityAtSTP * sigmaWaterCut);

            return liquidDensityAfterChokeLbPerBbl;
        }

        /// <summary>
        ///  Calculates the fraction by volume of gas flowing out of the choke.  Having calculated the gas and liquid densities entering the choke, this is required as a step to determine the total density of the fluid coming out of the choke.
        /// </summary>
        /// <param name="adapter"></param>
        /// <returns>dimensionless fraction in the range (0.0..1.0)</returns>
        static double CalculateGasFractionByVolume(IFluidTemperatureAdapter adapter)
        {
            // Calculate Liquid Gas Ratio
            var lqMassRate = CalculateLiquidGasRatioBblPerScf(adapter);

            double multiplier, constant;
            // Linear fit of gas void fraction against liquid-gas ratio, with a separate slope and
            // intercept for oil and gas cases. Example for oil with ratio 0.01 bbl/scf: −0.0659 +
            // 0.8229 = 0.757.
            if (adapter.IsOilCase)
            {
                multiplier = -6.590000000000001;
                constant = 0.8229;
            }
            else
            {
                multiplier = -8.45;
                constant = 0.7395;
            }

            // With no gas flow the ratio is 0, so the fraction is just the intercept, not 0.
            var fractionVoidGas = multiplier * lqMassRate + constant;
            // prevent over +-100%
            return Math.Min(Math.Max(fractionVoidGas, 0), 1);
        }

        /// <summary>
        /// Calculates the liquid gas ratio in BBL/SCF.
        /// </summary>
        /// <param name="adapter"></param>
        /// <returns>Returns the Liquid Gas Ratio in BBL/SCF</returns>
        static double CalculateLiquidGasRatioBblPerScf(IFluidTemperatureAdapter adapter)
        {
            var qLiqBblvPerDay = adapter.LiquidFlowRateBblPerDay;
            var qGasSCFPerDay = adapter.GasFlowrateScfPerDay;
            // Zero gas rate returns a ratio of 0 rather than dividing by zero.
            return qGasSCFPerDay > 0 ? qLiqBblvPerDay / qGasSCFPerDay : 0;
        }

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtTemperaturesK =
        {
            250, 300, 350, 460
        };

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtPressuresBara =
        {
            1, 5, 10, 15, 20, 25, 30, 40, 50, 60, 70, 80, 90
        };

        /// <summary>
        /// coeffiecients to adjust from static to flowing
        /// indexed by pressure per hydrostatic table
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtCoefficients250K =
        {
            8.00, 6.40, 4.30, 2.70, 0.95, 0.45, 0.20, -0.18, -0.36, -0.58, -0.70, -0.72, -0.72
        };

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtCoefficients300K =
        {
            5.40, 4.35, 3.45, 2.30, 1.40, 1.00, 0.60, 0.20, 0.00, -0.25, -0.40, -0.45, -0.48
        };

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtCoefficients350K =
        {
            3.65, 3.00, 2.50, 1.90, 1.40, 0.90, 0.70, 0.30, 0.10, -0.15, -0.30, -0.35, -0.38
        };

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[] JtCoefficients460K =
        {
            1.34, 1.21, 1.04, 0.88, 0.74, 0.60, 0.49, 0.24, 0.05, -0.09, -0.17, -0.24, -0.31
        };

        /// <summary>
        /// adjust JT coefficients for influence of true vertical depth.
        /// </summary>
        static readonly double[][] JtCoefficientTable =
        {
            JtCoefficients250K, JtCoefficients300K, JtCoefficients350K, JtCoefficients460K
        };
    }
}
