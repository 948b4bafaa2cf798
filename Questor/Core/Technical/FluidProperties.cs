using System;

namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// Class to calculate fluid flowrate or specific heat capacity for use in <see cref="FlowingMudlineTemperature"/> or <see cref="ChokeHeatLoss"/>.
    /// The densities are determined independently within the classes <see cref="ChokeHeatLoss"/> and <see cref="GasHCDensity"/>.
    /// </summary>
    public static class FluidProperties
    {
        /// <summary>
        /// Calculates the specific heat capacity of the oil flowing from the reservoir
        /// </summary>
        /// <returns>Returns the ratio of specific heats in Btu/°F+lb</returns>
        public static double CalculateFluidSpecificHeatBtuPerLbPerDegF(IFluidTemperatureAdapter adapter)
        {
            var reservoirTempDegC = adapter.ReservoirTemperature(QUnitID.Temperature_Degrees_Centigrade);
            var reservoirPressureBara = adapter.ReservoirPressureBara;
            var gasMolecularWeight = adapter.GasMolecularWeight;

            // The name says per lb per °F, but the value is in J/(kg·K), as the conversion on the
            // next line reads it.
            var gasSpecificHeatJoulesPerLbPerDegF = GasHCSpecificHeat.SpecificHeatCapacityCalculate(gasMolecularWeight, reservoirTempDegC, reservoirPressureBara);
            var gasSpecificHeatBtuPerLbPerDegF = CoreUnitDatabase.Convert(QUnitCategoryID.SpecificHeatCapacity,
                QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin, QUnitID.Specific_heat_capacity_British_thermal_units_per_pound_per_degree_Fahrenheit, gasSpecificHeatJoulesPerLbPerDegF);

            var oilSpecificHeatKjPerKgK = OilSpecificHeatCapacity.Calculate(adapter.OilDensity(QUnitID.Liquid_density_Kilograms_per_cubic_metre), reservoirTempDegC);
            var oilSpecificHeatBtuPerLbPerDegF = CoreUnitDatabase.Convert(QUnitCategoryID.SpecificHeatCapacity, QUnitID.Specific_heat_capacity_Kilojoules_per_kilogram_per_Kelvin,
                QUnitID.Specific_heat_capacity_British_thermal_units_per_pound_per_degree_Fahrenheit, oilSpecificHeatKjPerKgK);

            // Unweighted mean of oil and gas values; phase rates do not change the weighting.
            return (oilSpecificHeatBtuPerLbPerDegF + gasSpecificHeatBtuPerLbPerDegF) / 2;
        }

        /// <summary>
        /// Calculates the fluid mass flow rate.
        /// </summary>
        /// <returns>Returns the fluid mass flowrate as it exits the choke in lb/hr</returns>
        public static double CalculateMassFlowrateLbPerHr(IFluidTemperatureAdapter adapter)
        {
            // Stays 0 when there are no production wells, which makes FlowingMudlineTemperature
            // return the sink temperature.
            var fluidMassFlowRateLbPerDay = 0.0;

            var numberOfWells = adapter.NumberOfProductionWells;
            if (numberOfWells > 0)
            {
                // oil density is specified in degrees API
                // (141.5 / (131.5 + API) is equal to the specific gravity of the oil.  Multiplying SG by the density of water at STP (350 lb/bbl) gives oil density in lb/bbl
                var apiOil = adapter.OilDensity(QUnitID.Liquid_density_Degrees_API);
                var oilDensityAtSTP = (141.5 / (131.5 + apiOil) * 350.0);

                // calculate the volume flowrate of water (bbl per day) from the percentage value input.
                var sigmaWaterCut = adapter.InitialWaterCutFactor;
                // Water rate from cut: water = liquid × cut / (1 − cut), so the liquid rate is
                // taken as oil only. Example: 1000 bbl/d at cut 0.2 gives 250 bbl/d water. A cut
                // of 1 divides by zero.
                var qLiqBblPerDayWater = adapter.LiquidFlowRateBblPerDay * (sigmaWaterCut / (1 - sigmaWaterCut));
                var qGasSCFPerDay = adapter.GasFlowrateScfPerDay;

                var gasMolecularWeight = adapter.GasMolecularWeight;
                var gasDensityAtStpKgPerM3 = CalculateGasDensityAtStpKgPerM3(gasMolecularWeight);
                var gasDensityLbsPerCf = CoreUnitDatabase.Convert(QUnitCategoryID.DensityGas, QUnitID.Gas_density_Kilograms_per_cubic_metre, QUnitID.Gas_density_Pounds_per_cubic_foot, gasDensityAtStpKgPerM3);

                // Oil mass + water mass at 350 lb/bbl + gas mass at standard density, shared
                // equally over the wells.
                fluidMassFlowRateLbPerDay = ((adapter.LiquidFlowRateBblPerDay * oilDensityAtSTP) + (qLiqBblPerDayWater * 350.0) + (qGasSCFPerDay * gasDensityLbsPerCf)) / (double)numberOfWells;
            }

            // Converts from per day to per hour, so the category and unit order must stay as
            // written to get lb/hr.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Hours, QUnitID.Time_Days, fluidMassFlowRateLbPerDay);
        }

        /// <summary>
        /// Standard conditions are taken as 15.6667 °C and 1.01325 bara.
        /// </summary>
        public static double CalculateGasDensityAtStpKgPerM3(double gasMolecularWeight)
        {
            return GasHCDensity.Calculate(gasMolecularWeight, 15.6667, 1.01325, CompressibilityCalculationType.Inpro);
        }

    }
}
