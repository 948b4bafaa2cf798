/*
 * Estimates a pipeline's outlet temperature by exponential decay of the inlet-to-environment
 * temperature difference along its length, then writes the result back over the
 * PipelineTemperature property. Calculate reads length, diameter, flows, fluid data and burial
 * settings from the property set. The decay factor is exp(−U·A/W). U comes from summed insulation,
 * air-convection and soil resistances, A from the diameter and length, and W from the total mass
 * flow times a mass-weighted specific heat. Because the same property is both input and output,
 * each call to Calculate cools the stored temperature again.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    using System;

    public static class HeatLoss
    {
        /// <summary>
        /// Fixed air-side film coefficient, used only for onshore lines that are not buried.
        /// </summary>
        private const double _externalConvectionCoefficientAir_W_per_m2_K = 4; // W/m2.K
        /// <summary>
        /// Fallback coefficient returned when the summed resistance is zero or negative, for
        /// example an offshore line that is not buried and has no insulation value.
        /// </summary>
        private const double _defaultHeatTransferCoefficient_Btu_per_hr_per_ft2F = 5;

        /// <summary>
        /// Converted once during static initialisation, so the air term is in Btu/hr·ft²·°F like
        /// the other resistance inputs.
        /// </summary>
        private static readonly double _externalConvectionCoefficientAir_Btu_per_hr_ft2_degF =
            CoreUnitDatabase.Convert(
                QUnitCategoryID.HeatTransferCoefficient,
                QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin,
                QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit,
                _externalConvectionCoefficientAir_W_per_m2_K);

        /// <summary>
        /// Does nothing unless BBInputPipelength is above zero in kilometres, so a zero or negative
        /// length leaves PipelineTemperature unchanged.
        /// </summary>
        internal static void Calculate(QProperties lineProperties, LineUsage lineUsage)
        {
            var isPipelength = 0 < lineProperties["BBInputPipelength"].ToDouble(QUnitID.Length_Kilometres);
            if (isPipelength)
            {
                var pipelineExitTemperature_degC = lineProperties["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                // The factor must be computed before the Parse below, because GetHeatLossFactor
                // reads PipelineTemperature as the inlet temperature for the fluid heat capacity,
                // and the Parse replaces it with the outlet value.
                var heatLossFactor = GetHeatLossFactor(lineProperties, lineUsage);
                var averageEnvironmentTemperature_degC = lineProperties["AverageEnvironmentTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                // Outlet = environment + (inlet − environment) × factor. For example, 4 °C
                // surroundings, a 60 °C inlet and a factor of 0.5 give 4 + 56 × 0.5 = 32 °C; a
                // factor of 1 keeps the inlet value and a factor near 0 pulls the result to the
                // surroundings.
                var calculatedOutletTemperature_degC = averageEnvironmentTemperature_degC + (pipelineExitTemperature_degC - averageEnvironmentTemperature_degC) * heatLossFactor;
                lineProperties["PipelineTemperature"].Parse(calculatedOutletTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        /// <summary>
        /// Reads each input in the unit the overload expects: miles, nominal inches, barrels per
        /// day, standard cubic feet per day, kg/m³, °C and bara.
        /// </summary>
        private static double GetHeatLossFactor(QProperties lineProperties, LineUsage lineUsage)
        {
            var length_mile = lineProperties["BBInputPipelength"].ToDouble(QUnitID.Length_Miles);
            var nominalDiameter_in = lineProperties["Diameter"].ToDouble(QUnitID.Length_Inches);
            var oilFlowrate_bbl_per_day = lineProperties["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            var waterFlowrate_bbl_per_day = lineProperties["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
            // The property is read in millions of standard cubic feet per day and scaled by 1e6 to
            // standard cubic feet per day.
            var gasFlowrate_scf_per_day = lineProperties["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 1000000;
            var gasMolecularWeight = lineProperties["GasMW"].ToDouble();
            // The API property is read through a density unit, so the value arrives as kg/m³.
            var oilDensity_kg_per_m3 = lineProperties["API"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            var temperature_degC = lineProperties["PipelineTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            var inletPressure_bara = lineProperties["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
            // A null insulation coefficient stays null, so no insulation resistance is added
            // later.
            var heatTransferCoefficient_Btu_hr_ft2_F = lineProperties["InsulationHeatTransferCoefficient"].IsNull ? (double?)null : lineProperties["InsulationHeatTransferCoefficient"].ToDouble(QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit);
            var isBuried = false;
            var soilThermalConductivity_W_per_m_K = 0.0;
            // When the property set returns null for IsBuried, the line counts as not buried and
            // soil conductivity stays 0; that value is never used, because the soil term is only
            // added for buried lines.
            if (lineProperties["IsBuried"] != null)
            {
                isBuried = lineProperties["IsBuried"].ToBoolean();
                soilThermalConductivity_W_per_m_K = lineProperties["SoilThermalConductivity"].ToDouble(QUnitID.Thermal_conductivity_Watts_per_metre_per_Kelvin);
            }

            return GetHeatLossFactor(
                length_mile,
                nominalDiameter_in,
                oilFlowrate_bbl_per_day,
                waterFlowrate_bbl_per_day,
                gasFlowrate_scf_per_day,
                gasMolecularWeight,
                oilDensity_kg_per_m3,
                temperature_degC,
                inletPressure_bara,
                heatTransferCoefficient_Btu_hr_ft2_F,
                isBuried,
                lineUsage,
                soilThermalConductivity_W_per_m_K);
        }

        /// <summary>
        /// Returns the flowing heat capacity rate W. It totals the oil, water and gas mass flow per
        /// day, divides by 24 to get a per-hour value, and multiplies by the mixture specific heat.
        /// With no flow this is 0.
        /// </summary>
        public static double GetHeatTransfer_Btu_hr_F(
            double oilFlowrate_bbl_per_day, 
            double waterFlowrate_bbl_per_day,
            double gasFlowrate_scf_per_day, 
            double gasMolecularWeight, 
            double oilDensity_kg_per_m3,
            double temperature_degC, 
            double inletPressure_bara)
        {
            var oilMassFlowrate_lb_per_day = GetOilMassFlowrateLbPerDay(oilFlowrate_bbl_per_day, oilDensity_kg_per_m3);
            var waterMassFlowrate_lb_per_day = GetWaterMassFlowrateLbPerDay(waterFlowrate_bbl_per_day);
            var gasMassFlowrate_lb_per_day = GetGasMassFlowrateLbPerDay(gasFlowrate_scf_per_day, gasMolecularWeight);
            var fluidSpecificHeatCapacity_Btu_per_lb_degF = GetFluidSpecificHeatCapacityBtuPerLbF(
                oilDensity_kg_per_m3,
                oilMassFlowrate_lb_per_day,
                waterMassFlowrate_lb_per_day,
                gasMolecularWeight,
                temperature_degC, 
                inletPressure_bara, 
                gasMassFlowrate_lb_per_day);

            // For example, 2,400,000 lb/day in total at 0.5 Btu/lb·°F gives 100,000 lb/hr × 0.5 =
            // 50,000 Btu/hr·°F.
            return (oilMassFlowrate_lb_per_day + waterMassFlowrate_lb_per_day + gasMassFlowrate_lb_per_day) / 24 * fluidSpecificHeatCapacity_Btu_per_lb_degF;
        }

        /// <summary>
        /// Turns the summed resistance into a coefficient referred to the pipe's outside surface, U
        /// = 1 / (π × OD_ft × R), using the same π·OD_ft factor that built each resistance term.
        /// </summary>
        public static double GetHeatTransferCoefficient_Btu_per_hr_per_ft2F(
            double nominalDiameter_in,
            double? insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F,
            bool isBuried,
            LineUsage lineUsage,
            double soilThermalConductivity_W_per_m_K)
        {
            var totalResistance_hr_ft2_degF_per_Btu = 
                GetTotalResistance_hr_ft2_degF_per_Btu(
                    nominalDiameter_in, 
                    insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F,
                    isBuried,
                    lineUsage,
                    soilThermalConductivity_W_per_m_K);
            
            double heatTransferCoefficient_Btu_per_hr_per_ft2F;

            // Zero occurs when none of the insulation, air or soil terms apply; the fixed default
            // keeps U positive.
            if (totalResistance_hr_ft2_degF_per_Btu <= 0)
            {
                heatTransferCoefficient_Btu_per_hr_per_ft2F = _defaultHeatTransferCoefficient_Btu_per_hr_per_ft2F;
            }
            else
            {
                // Outside diameter comes from the standard-size lookup for the nominal inches and
                // is divided by 12 to give feet.
                double outsideDiameter_ft = PipelineStandardSizes.GetOuterDiameterFromNominalInch(nominalDiameter_in) / 12;
                heatTransferCoefficient_Btu_per_hr_per_ft2F = 1 / (Math.PI * outsideDiameter_ft * totalResistance_hr_ft2_degF_per_Btu);
            }

            return heatTransferCoefficient_Btu_per_hr_per_ft2F;
        }

        /// <summary>
        /// Combines U, the outside area and W into exp(−U·A/W), which lies between 0 and 1 for
        /// positive inputs.
        /// </summary>
        private static double GetHeatLossFactor(
            double length_mile,
            double nominalDiameter_in, 
            double oilFlowrate_bbl_per_day,
            double waterFlowrate_bbl_per_day,
            double gasFlowrate_scf_per_day,
            double gasMolecularWeight,
            double oilDensity_kg_per_m3, 
            double temperature_degC,
            double inletPressure_bara,
            double? insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F,
            bool isBuried,
            LineUsage lineUsage,
            double soilThermalConductivity_W_per_m_K)
        {
            var heatTransferCoefficient_Btu_per_hr_per_ft2F =
                GetHeatTransferCoefficient_Btu_per_hr_per_ft2F(
                    nominalDiameter_in, insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F, isBuried, lineUsage, soilThermalConductivity_W_per_m_K);

            var heatTransfer_Btu_hr_F = GetHeatTransfer_Btu_hr_F(
                oilFlowrate_bbl_per_day,
                waterFlowrate_bbl_per_day,
                gasFlowrate_scf_per_day,
                gasMolecularWeight,
                oilDensity_kg_per_m3,
                temperature_degC,
                inletPressure_bara);
            
            // Rewritten from original code as (0.7854 x 12 x 12) x Diameter in Inches  x 5280 x Length ft = nominalDiameter_in * length_mile * 5280d / 12
            var outsideArea_ft2 = Math.PI * nominalDiameter_in * length_mile * 5280 / 12;
            // The area above uses the nominal diameter, π × D_in/12 × L_mile × 5280, so 12 in over
            // 1 mile gives about 16,587 ft². With U = 5 and W = 100,000 Btu/hr·°F that gives
            // exp(−0.829) ≈ 0.44. When W is 0, as with no flow, the exponent becomes negative
            // infinity and the factor 0, so the outlet equals the environment temperature.
            var heatLossFactor = Math.Exp(-heatTransferCoefficient_Btu_per_hr_per_ft2F * outsideArea_ft2 / heatTransfer_Btu_hr_F);
            return heatLossFactor;
        }

        /// <summary>
        /// Adds up resistances per unit pipe length, each built on the outside diameter. Insulation
        /// is added when a coefficient is given, air convection for onshore lines that are not
        /// buried, and soil for buried lines. Offshore and riser lines that are not buried get no
        /// external term.
        /// </summary>
        private static double GetTotalResistance_hr_ft2_degF_per_Btu(
            double nominalDiameter_in, double? insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F, bool isBuried, LineUsage lineUsage, double soilThermalConductivity_W_per_m_K)
        {
            double outsideDiameter_in = PipelineStandardSizes.GetOuterDiameterFromNominalInch(nominalDiameter_in);
            var totalResistance_hr_ft2_degF_per_Btu = 0.0;

            if (insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F.HasValue)
            {
                var outsideDiameter_ft = outsideDiameter_in / 12;
                // Each coefficient becomes a resistance 1/(π·OD_ft·h), so the terms can be summed
                // and later inverted with the same π·OD_ft factor.
                var insulationResistance_hr_ft2_degF_per_Btu = 1 / (Math.PI * outsideDiameter_ft * insulationHeatTransferCoefficient_Btu_per_hr_per_ft2F.Value);
                totalResistance_hr_ft2_degF_per_Btu += insulationResistance_hr_ft2_degF_per_Btu;
            }
            
            var externalConvectionResistance_hr_ft2_degF_per_Btu = 0.0;

            // Air convection and soil are exclusive: a buried onshore line gets the soil term
            // instead.
            if (lineUsage == LineUsage.Onshore && !isBuried)
            {
                var outsideDiameter_ft = outsideDiameter_in / 12;
                externalConvectionResistance_hr_ft2_degF_per_Btu = 1 / (Math.PI * outsideDiameter_ft * _externalConvectionCoefficientAir_Btu_per_hr_ft2_degF);
            }

            var soilResistance_hr_ft2_degF_per_Btu = 0.0;
            
            if (isBuried)
            {
               // The soil term depends on the line usage through a fixed burial depth chosen in
               // Buried.
               soilResistance_hr_ft2_degF_per_Btu = Buried.GetResistance_hr_ft2_degF_per_Btu(lineUsage, outsideDiameter_in, soilThermalConductivity_W_per_m_K);
            }
                
            totalResistance_hr_ft2_degF_per_Btu +=
                externalConvectionResistance_hr_ft2_degF_per_Btu
                + soilResistance_hr_ft2_degF_per_Btu;
            
            return totalResistance_hr_ft2_degF_per_Btu;
        }

        /// <summary>
        /// Gets the oil mass flowrate in lbs per day.
        /// </summary>
        /// <param name="oilFlowrate_bbl_per_day">The oil flowrate bbl per day.</param>
        /// <param name="oilDensity_kg_per_m3">The oil density kg per m3.</param>
        public static double GetOilMassFlowrateLbPerDay(double oilFlowrate_bbl_per_day, double oilDensity_kg_per_m3)
        {
            // Mass flow is volume per day times the oil density converted to lb/bbl.
            double oilDensityAtStpLbPerBbl = GetOilDensityAtStpLbPerBbl(oilDensity_kg_per_m3);

            double oilMassFlowrateLbPerDay = oilFlowrate_bbl_per_day * oilDensityAtStpLbPerBbl;
            return oilMassFlowrateLbPerDay;
        }

        /// <summary>
        /// Gets the water mass flowrate in lbs per day.
        /// </summary>
        /// <param name="waterFlowrate_bbl_per_day">The water flowrate bbl per day.</param>
        public static double GetWaterMassFlowrateLbPerDay(double waterFlowrate_bbl_per_day)
        {
            // The factor 350 is the same lb-per-barrel water density that the oil density formula
            // uses.
            return waterFlowrate_bbl_per_day * 350;
        }

        /// <summary>
        /// Gets the gas mass flowrate in lbs per day.
        /// </summary>
        /// <param name="gasFlowrate_scf_per_day">The gas flowrate scf per day.</param>
        /// <param name="gasMolecularWeight">The gas molecular weight.</param>
        public static double GetGasMassFlowrateLbPerDay(double gasFlowrate_scf_per_day, double gasMolecularWeight)
        {
            var gasDensityAtStpLbPerCf = GetGasDensityAtStpLbPerCf(gasMolecularWeight);

            return gasFlowrate_scf_per_day * gasDensityAtStpLbPerCf;
        }

        /// <summary>
        /// Gets the fluid specific heat capacity btu per lb f.
        /// </summary>
        /// <param name="oilDensity_kg_per_m3">The oil density kg per m3.</param>
        /// <param name="oilMassFlowrate_lb_per_day">The oil mass flowrate lb per day.</param>
        /// <param name="waterMassFlowrate_lb_per_day">The water mass flowrate lb per day.</param>
        /// <param name="gasMolecularWeight">The gas molecular weight.</param>
        /// <param name="temperature_degC">The temperature deg c.</param>
        /// <param name="inletPressure_bara">The inlet pressure bara.</param>
        /// <param name="gasMassFlowrate_lb_per_day">The gas mass flowrate lb per day.</param>
        public static double GetFluidSpecificHeatCapacityBtuPerLbF(
            double oilDensity_kg_per_m3,
            double oilMassFlowrate_lb_per_day,
            double waterMassFlowrate_lb_per_day,
            double gasMolecularWeight,
            double temperature_degC,
            double inletPressure_bara,
            double gasMassFlowrate_lb_per_day)
        {
            // The default of 1.0 is returned when the total mass flow is zero or less, which also
            // avoids dividing by zero for the fractions.
            var fluidSpecificHeatCapacityBtuPerLbF = 1.0;

            var totalMassFlowrate = oilMassFlowrate_lb_per_day + waterMassFlowrate_lb_per_day + gasMassFlowrate_lb_per_day;

            if (totalMassFlowrate > 0)
            {
                var oilMassFraction = oilMassFlowrate_lb_per_day / totalMassFlowrate;
                var waterMassFraction = waterMassFlowrate_lb_per_day / totalMassFlowrate;
                var gasMassFraction = gasMassFlowrate_lb_per_day / totalMassFlowrate;
                var oilSpecificHeatCapacityBtuPerLbF = GetOilSpecificHeatCapacityBtuPerLbF(temperature_degC, oilDensity_kg_per_m3);
                var gasSpecificHeatCapacityBtuPerLbF = GetGasSpecificHeatCapacityBtuPerLbF(gasMolecularWeight, temperature_degC, inletPressure_bara);

                // Mass-weighted mixture value. For example, equal oil and water mass with oil at
                // 0.5 gives 0.5 × 0.5 + 0.5 × 1.050487878972 ≈ 0.775; gas adds its share in the
                // same way.
                fluidSpecificHeatCapacityBtuPerLbF =
                    oilMassFraction * oilSpecificHeatCapacityBtuPerLbF +
                    waterMassFraction * 1.050487878972 +
                    gasMassFraction * gasSpecificHeatCapacityBtuPerLbF;
            }

            return fluidSpecificHeatCapacityBtuPerLbF;
        }

        public static double GetGasDensityAtStpLbPerCf(double gasMolecularWeight)
        {
            // Compressibility (AGA method) and density are evaluated at fixed temperature and
            // pressure arguments, independent of the line's operating conditions, so standard
            // volume flow converts to mass the same way for every line.
            var gasCompressibilityAtSTP = GasHCCompressibility.Calculate(gasMolecularWeight, 15.6667, 1.01325, CompressibilityCalculationType.AGA);
            var gasDensityAtSTP_kg_per_m3 =
                GasDensity.Calculate(gasMolecularWeight, 15.6667, 1.01325, gasCompressibilityAtSTP);
            // The conversion from kg/m³ to lb/ft³ goes through the liquid-density unit category.
            return CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Pounds_per_cubic_foot, gasDensityAtSTP_kg_per_m3);
        }

        /// <summary>
        /// Gets the density of oil at at STP lb per bbl.
        /// </summary>
        /// <param name="oilDensity_kg_per_m3">Density in kg/m3</param>
        private static double GetOilDensityAtStpLbPerBbl(double oilDensity_kg_per_m3)
        {
            // The kg/m³ input is converted to degrees API so that the specific-gravity formula
            // below can be applied.
            var oilDensity_API = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Degrees_API, oilDensity_kg_per_m3);

            // Density of oil at STP = specific gravity x density of water(350 lb / bbl)
            var oilDensityAtStpLbPerBbl = 141.5 / (131.5 + oilDensity_API) * 350;

            // For 30 °API this gives 141.5 / 161.5 × 350 ≈ 306.7 lb/bbl.
            return oilDensityAtStpLbPerBbl;
        }

        /// <summary>
        /// Gets the oil specific heat capacity btu per lb f.
        /// </summary>
        /// <param name="temperature_degC">The temperature deg c.</param>
        /// <param name="oilDensity_kg_per_m3">The oil density kg per m3.</param>
        private static double GetOilSpecificHeatCapacityBtuPerLbF(double temperature_degC, double oilDensity_kg_per_m3)
        {
            // The OilSpecificHeatCapacity result is converted from kJ/kg·K to Btu/lb·°F.
            var oilSpecificHeatCapacity_J_per_kg = OilSpecificHeatCapacity.Calculate(oilDensity_kg_per_m3, temperature_degC);
            return CoreUnitDatabase.Convert(QUnitCategoryID.SpecificHeatCapacity, QUnitID.Specific_heat_capacity_Kilojoules_per_kilogram_per_Kelvin, QUnitID.Specific_heat_capacity_British_thermal_units_per_pound_per_degree_Fahrenheit, oilSpecificHeatCapacity_J_per_kg);
        }

        /// <summary>
        /// Gets the gas specific heat capacity btu per lb f.
        /// </summary>
        /// <param name="gasMolecularWeight">The gas molecular weight.</param>
        /// <param name="temperature_degC">The temperature deg c.</param>
        /// <param name="pressure_bara">The pressure bara.</param>
        private static double GetGasSpecificHeatCapacityBtuPerLbF(double gasMolecularWeight, double temperature_degC, double pressure_bara)
        {
            // The GasHCSpecificHeat result is converted from J/kg·K to Btu/lb·°F.
            var gasSpecificHeatCapacity_J_per_kg = GasHCSpecificHeat.SpecificHeatCapacityCalculate(gasMolecularWeight, temperature_degC, pressure_bara);
            return CoreUnitDatabase.Convert(QUnitCategoryID.SpecificHeatCapacity, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin, QUnitID.Specific_heat_capacity_British_thermal_units_per_pound_per_degree_Fahrenheit, gasSpecificHeatCapacity_J_per_kg);
        }

        /// <summary>
        /// Gives the soil resistance of a buried cylinder from its burial depth, outside diameter
        /// and soil conductivity.
        /// </summary>
        private static class Buried
        {
            /// <summary>
            /// Inverse hyperbolic cosine, ln(x + √(x² − 1)), defined for x ≥ 1. The caller passes 1
            /// + 2·depth/OD, which is above 1 for any positive depth and diameter.
            /// </summary>
            private static double acosh(double x)
            {
                return Math.Log(x + Math.Sqrt(x * x - 1));
            }

            public static double GetResistance_hr_ft2_degF_per_Btu(LineUsage lineUsage, double pipelineOD_in, double soilThermalConductivity_W_per_m_K)
            {
                double burialDepth_ft;

                // Fixed burial depths are 1 for offshore and riser lines and 1.2 for onshore
                // lines; any other usage throws ArgumentOutOfRangeException.
                switch (lineUsage)
                {
                    case LineUsage.Offshore:
                    case LineUsage.Riser:
                        burialDepth_ft = 1d;
                        break;
                    case LineUsage.Onshore:
                        burialDepth_ft = 1.2;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(lineUsage.ToString(), "Unhandled line usage type in HeatLoss.GetResistance_hr_ft2_degF_Btu");
                }

                // The depth value is passed to Convert as metres and returned in feet, so 1
                // becomes about 3.28.
                var burialDepth_ft_t_in = CoreUnitDatabase.Convert(RalnoTo.Questor.Core.CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitID.Length_Feet, burialDepth_ft);

                var pipelineOD_ft = pipelineOD_in / 12;
                var soilThermalConductivity_BTU_per_hr_ft_degF = CoreUnitDatabase.Convert(QUnitCategoryID.ThermalConductivity, QUnitID.Thermal_conductivity_Watts_per_metre_per_Kelvin, QUnitID.Thermal_conductivity_British_thermal_units_per_hour_per_foot_per_degree_Fahrenheit, soilThermalConductivity_W_per_m_K);
                // Depth to the pipe centre adds half the outside diameter to the converted burial
                // depth.
                var pipeCenterDepth_ft = burialDepth_ft_t_in + pipelineOD_ft / 2;

                // R = acosh(2·centreDepth/OD) / (2π·k). For example, OD 12.75 in (1.0625 ft) at
                // offshore depth gives a centre of 3.281 + 0.531 = 3.812 ft, a ratio of 7.18 and
                // an acosh of about 2.66, which is then divided by 2π·k. A conductivity of 0 makes
                // R infinite, which drives U to 0 and the heat loss factor to 1.
                var resistance_hr_ft2_degF_per_Btu = acosh((2 * pipeCenterDepth_ft) / pipelineOD_ft) * (1 / (2 * Math.PI * soilThermalConductivity_BTU_per_hr_ft_degF));

                return resistance_hr_ft2_degF_per_Btu;
            }
        }
    }
}
