/*
 * Sizes a plate heat exchanger train from process flows, temperatures and heat load. Calculate
 * runs a fixed chain: log mean temperature difference, plate thickness, plate size from the
 * combined mass flow, and required surface area from an overall coefficient built out of tabulated
 * film coefficients. It then works out the plate count, outer dimensions, weight and foundation
 * area. Each step reads values filled by earlier steps, such as lmtd, PlateWidth_mm and
 * _numberOfPlates, so the order inside Calculate matters. The flow, density, acid-gas and capacity
 * properties must be set before Calculate, and the public results stay zero until it runs.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PheHeatExchanger : HeatExchangerMain
    {
        /// <summary>
        /// These backing fields are written only by Calculate and read back through the getters
        /// below.
        /// </summary>
        private double _plateThickness_mm;
        private double _areaPerPlate_m2;
        private int _numberOfPlates;
        private double _surfaceArea_m2;
        private double _length_m;
        private double _width_m;
        private double _height_m;

        public PheHeatExchanger(DBReader techGlobal) : base(techGlobal)
        {
        }

        /// <summary>
        /// A percentage: DesignCapacityPerTrainFactor divides it by 100, so 50 scales the flows by
        /// 0.5.
        /// </summary>
        internal double DesignCapacityPerTrain { get; set; }
        internal double TotalGasMassFlowKgPerS { get; set; }
        internal double TotalOilMassFlowKgPerS { get; set; }
        internal bool IsAcidGas { get; set; }
        internal int NumberOfTrains { get; set; }
        internal double OilDensityKgPerM3 { get; set; }
        internal double TotalWaterMassFlowKgPerS { get; set; }

        public double PlateThickness_mm
        {
            get { return _plateThickness_mm; }
        }

        public double AreaPerPlate_m2
        {
            get { return _areaPerPlate_m2; }
        }

        public int PlatesPerUnit
        {
            get { return _numberOfPlates; }
        }

        public double SurfaceArea_m2
        {
            get { return _surfaceArea_m2; }
        }

        public double Length_m
        {
            get { return _length_m; }
        }

        public double Width_m
        {
            get { return _width_m; }
        }

        public double Height_m
        {
            get { return _height_m; }
        }

        /// <summary>
        /// Compares process outlet with inlet, so equal temperatures count as cooling.
        /// </summary>
        private bool IsHeater { get { return Tout_t > Tin_t; } }
        /// <summary>
        /// Water-only needs some water flow and exactly zero oil and gas flow. It switches the
        /// density to a fixed value and the process film coefficient to the medium table.
        /// </summary>
        private bool IsWaterOnly { get { return TotalWaterMassFlowKgPerS > 0 && TotalOilMassFlowKgPerS == 0 && TotalGasMassFlowKgPerS == 0; } }
        /// <summary>
        /// Set as a side effect of CalculateAreaPerPlate_m2 and later read for width, height and
        /// weight.
        /// </summary>
        private double PlateWidth_mm { get; set; }
        private double PlateHeight_mm { get; set; }
        private double DesignCapacityPerTrainFactor { get { return DesignCapacityPerTrain / 100; } }

        public override void Calculate()
        {
            // lmtd must come first because the surface area and both transfer-unit counts divide
            // by it.
            lmtd = CalcLMTD();
            _plateThickness_mm = CalculatePlateThickness_mm();
            _areaPerPlate_m2 = CalculateAreaPerPlate_m2();
            _surfaceArea_m2 = CalculateSurfaceArea_m2();
            // Plate count needs surface area and area per plate, and length needs the count, so
            // these lines cannot be reordered.
            _numberOfPlates = CalculateNumberOfPlates();
            _length_m = CalculateLength_m();
            _width_m = CalculateWidth_m();
            _height_m = CalculateHeight_m();
            // Weight reads plate count, plate size and Length_m, and foundation area reads
            // Length_m and Width_m, so both run last.
            Wt_d = CalculateWeightPerTrain_kg();
            F_A = CalculateFoundationAreaPerTrain_m2();
        }

        private double CalculatePlateThickness_mm()
        {
            return 0.6;
        }

        private double CalculateAreaPerPlate_m2()
        {
            double oilVolumeM3TimesS = (TotalOilMassFlowKgPerS + TotalWaterMassFlowKgPerS + TotalGasMassFlowKgPerS) * DesignCapacityPerTrainFactor;
            double oilDensityKgPerM3 = GetFluidDensityKgPerM3();

            // Width is 100 mm plus 3.5 times a diameter in millimetres taken from flow over
            // density. Example: 10 kg/s at full capacity and 850 kg/m3 gives 4/π·10/(850·3.53) ≈
            // 0.00424, whose root ≈ 0.0651, so width ≈ 100 + 228 = 328 mm, height 820 mm and about
            // 0.269 m2 per plate.
            PlateWidth_mm = 100 + Math.Pow(4 / Math.PI * oilVolumeM3TimesS / (oilDensityKgPerM3 * 3.53), 0.5) * 1000 * 3.5;
            PlateHeight_mm = PlateWidth_mm * 2.5;
            var areaMm2 = PlateWidth_mm * PlateHeight_mm;
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Area, QUnitID.Area_Square_millimetre, QUnitID.Area_Square_metre, areaMm2);
        }

        private double GetFluidDensityKgPerM3()
        {
            if (IsWaterOnly)
            {
                // Water-only duty ignores OilDensityKgPerM3 and uses this fixed density instead.
                return 1073.84;
            }
            return OilDensityKgPerM3;
        }

        private double CalculateSurfaceArea_m2()
        {
            // The fluid temperatures are held in Kelvin.
            double temperatureAvgC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Kelvin, QUnitID.Temperature_Degrees_Centigrade, (Tout_t + Tin_t) / 2);
            double temperatureDelta = Tout_t - Tin_t;
            // For a positive factor, this division and the multiplication below cancel, so the
            // area is |Q_s| over U times lmtd plus 10%. Abs keeps cooling duties with a negative
            // load or lmtd positive.
            double heatLoad = Q_s / DesignCapacityPerTrainFactor;
            double overallHeatTransCoeffWPerM2K = CalculateOverallHeatTransCoeffWPerM2K(temperatureAvgC, temperatureDelta);
            return Math.Abs(heatLoad / (overallHeatTransCoeffWPerM2K * lmtd)) * 1.1 * DesignCapacityPerTrainFactor;
        }

        private double CalculateOverallHeatTransCoeffWPerM2K(double averageProcessFluidTemperature_deg_C, double deltaProcessFluidTemperature_deg_C)
        {

            double processFluidHeatTransCoeffBtuPerHrFt2DegF = CalculateProcFluidHeatTransCoeffBtuPerHrFt2DegF(averageProcessFluidTemperature_deg_C, deltaProcessFluidTemperature_deg_C);
            double mediumHeatTransCoeffBtuPerHrFt2DegF = CalculateMediumHeatTransCoeffBtuPerHrFt2DegF();
            double plateMaterialThermalConductivityBtuPerHrFtDegF = GetPlateMaterialThermalConductivityBtuPerHrFtDegF();
            double plateThicknessFt = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, QUnitID.Length_Feet, PlateThickness_mm);
            // Series resistances in imperial units (process film, plate wall as thickness over
            // conductivity, and medium film) are summed and inverted, then converted to W/m2K.
            double overallHeatTransCoeff =
                1 / (
                        (1d / processFluidHeatTransCoeffBtuPerHrFt2DegF)
                        + ((plateThicknessFt / plateMaterialThermalConductivityBtuPerHrFtDegF))
                        + (1d / (mediumHeatTransCoeffBtuPerHrFt2DegF))
                );

            double heatTransWmK = CoreUnitDatabase.Convert(QUnitCategoryID.HeatTransferCoefficient, QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin, overallHeatTransCoeff);
            return heatTransWmK;
        }
        private double CalculateProcFluidHeatTransCoeffBtuPerHrFt2DegF(double averageProcessFluidTemperature_deg_C, double deltaProcessFluidTemperature_deg_C)
        {
            double oilViscosity_cp = CalculateProcFluidViscosityCp(averageProcessFluidTemperature_deg_C);
            // The transfer-unit count, process temperature change over lmtd, picks which
            // coefficient table band is used.
            double numberOfTransferUnits = Math.Abs(deltaProcessFluidTemperature_deg_C) / lmtd;

            double oilHeatTransCoeffWPerM2K;
            if (IsWaterOnly)
            {
                oilHeatTransCoeffWPerM2K = HeatTransferCoefficient.GetMediumHeatTransCoeffWPerM2K(numberOfTransferUnits, oilViscosity_cp);
            }
            else
            {
                oilHeatTransCoeffWPerM2K = HeatTransferCoefficient.GetOilHeatTransCoeffWPerM2K(numberOfTransferUnits, oilViscosity_cp);
            }

            return CoreUnitDatabase.Convert(QUnitCategoryID.HeatTransferCoefficient, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin, QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit, oilHeatTransCoeffWPerM2K);
        }

        private double CalculateProcFluidViscosityCp(double averageProcessFluidTemperature_deg_C)
        {
            // Viscosity is looked up from density as a ratio to 999.04 and the average
            // temperature, and the result is scaled by 1.45.
            double oilViscosity_cp = OilViscosity.Calculate(GetFluidDensityKgPerM3() / 999.04, averageProcessFluidTemperature_deg_C) * 1.45;
            return oilViscosity_cp;
        }

        private double CalculateMediumHeatTransCoeffBtuPerHrFt2DegF()
        {
            double mediumViscosity_cp = CalculateMediumViscosityCp();
            // The medium's transfer-unit count comes from its own temperature change over the same
            // lmtd, and it always uses the medium table.
            double mediumHeatTransCoeffWPerM2K = HeatTransferCoefficient.GetMediumHeatTransCoeffWPerM2K(Math.Abs(MediumTempOut - MediumTempIn) / lmtd, mediumViscosity_cp);

            return CoreUnitDatabase.Convert(QUnitCategoryID.HeatTransferCoefficient, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin, QUnitID.Heat_transfer_coefficient_Btu_per_hour_per_square_foot_per_degree_Fahrenheit, mediumHeatTransCoeffWPerM2K);
        }

        private double CalculateMediumViscosityCp()
        {
            // These are fixed medium viscosities, about 0.25 cP when heating and about 1.75 cP
            // when cooling, and no medium temperature affects them.
            return IsHeater
                       ? 0.14026 * Math.Pow(10, 0.24395699999999998)
                       : 0.58916 * Math.Pow(10, 0.47289);
        }

        private double GetPlateMaterialThermalConductivityBtuPerHrFtDegF()
        {
            // Plate conductivity in Btu/hr·ft·°F rises from 8.67 to 12.0 for acid-gas service.
            return IsAcidGas ? 12.0 : 8.67;
        }

        /// <summary>
        /// Return number of plates per heat exchanger
        /// </summary>
        /// <returns>Return number of plates per heat exchanger</returns>
        private int CalculateNumberOfPlates()
        {
            var numberOfPlates = 0;
            if (AreaPerPlate_m2 > 0)
            {
                // Only 60% of each plate's area counts. Example: 10 m2 over 0.269 × 0.6 ≈ 0.161 m2
                // gives 61.96, rounded up to 62. A non-positive plate area leaves the count at
                // zero.
                numberOfPlates = Maths.RoundUp(SurfaceArea_m2 / (AreaPerPlate_m2 * 0.6));
            }

            return numberOfPlates;
        }

        private double CalculateLength_m()
        {
            // Allows 18 mm per plate plus 100 mm, so 62 plates give 1216 mm, or 1.216 m.
            var lengthMm = PlatesPerUnit * 18d + 100;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, lengthMm);
        }

        private double CalculateWidth_m()
        {
            // The frame adds 20 mm to plate width here and 50 mm to plate height below, so a 328
            // mm plate gives 0.348 m.
            var widthMm = PlateWidth_mm + 20;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, widthMm);
        }

        private double CalculateHeight_m()
        {
            var heightMm = PlateHeight_mm + 50;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, heightMm);
        }

        private double CalculateWeightPerTrain_kg()
        {
            var stainlessSteelDensity = _dbTechGlobal.GetItem(DataItem.QUENUMB_SteelDensity, QUnitID.Solid_density_Kilograms_per_cubic_metre);
             
            // Acid-gas plates use a fixed 4430 kg/m3, while the frame below always uses the
            // database steel density.
            var plateDensity = IsAcidGas ? 4430 : stainlessSteelDensity;

            var plateThicknessM = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, PlateThickness_mm);
            // Despite its name this is density times area times thickness, the mass of one plate
            // in kg, so multiplying by the plate count gives total plate mass.
            var plateVolume_m3 = plateDensity * AreaPerPlate_m2 * plateThicknessM;
            var plateMass_kg = plateVolume_m3 * PlatesPerUnit;

            var widthM = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, PlateWidth_mm);
            // Like the wedge term, this is a volume in m3 despite its name, and both are summed
            // and multiplied by steel density.
            var frameLength_m = Math.Pow(0.12 * widthM, 2) * Length_m * 3;

            var heightM = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Millimetres, QUnitID.Length_Metres, PlateHeight_mm);
            const double wedgeFactor = 0.65;
            var frameWedgeVolume_m3 = heightM * widthM * 0.18 * widthM * wedgeFactor;

            var frameVolume_m3 = frameLength_m + frameWedgeVolume_m3;
            var frameMass_kg = frameVolume_m3 * stainlessSteelDensity;
            const double erectionFactor = 0.05;
            var frameErection = frameMass_kg * erectionFactor;

            // The frame with its 5% erection allowance is floored at 250 kg and the whole
            // arrangement at 510 kg, so small units never fall below these weights.
            double framePlusErectionHeightMass = Math.Max(250, frameMass_kg + frameErection);
            double phexArrangementWeight = Math.Max((plateMass_kg + framePlusErectionHeightMass), 510);

            return phexArrangementWeight;
        }

        private double CalculateFoundationAreaPerTrain_m2()
        {
            const double safetyFactor = 1.5;
            // Footprint is length times width with a 1.5 margin, so 1.216 m by 0.348 m gives about
            // 0.635 m2.
            var foundationArea = Length_m * Width_m * safetyFactor;
            return foundationArea;
        }

        /// <summary>
        /// Holds tabulated film coefficients in W/m2K, one table per transfer-unit band. Each row
        /// is matched position by position to the six viscosities in ViscositiesCp.
        /// </summary>
        private static class HeatTransferCoefficient
        {
            private static readonly double[] ViscositiesCp = new[] { 1, 2.5, 5, 10, 50, 100 };
            private static readonly double[] OilNtuLessThan2HeatTransferCoeffWPerM2K = new[] { 4334.0, 2200, 1734, 1267, 1067, 270 };
            private static readonly double[] OilNtu2ToLessThan4HeatTransferCoeffWPerM2K = new[] { 3400.0, 2000, 1467, 1000, 867, 266 };
            private static readonly double[] OilNtu4OrMoreHeatTransferCoeffWPerM2K = new[] { 2934.0, 1867, 1334, 867, 667, 234 };
            private static readonly double[] MediumNtuLessThan2HeatTransferCoeffWPerM2K = new[] { 16385.0, 9000, 6000, 5077, 2770, 1700 };
            private static readonly double[] MediumNtu2ToLessThan4HeatTransferCoeffWPerM2K = new[] { 13616.0, 9577, 6531, 3924, 2308, 1039 };
            private static readonly double[] MediumNtu4OrMoreHeatTransferCoeffWPerM2K = new[] { 11308.0, 7154, 4962, 3577, 2192, 924 };
 
            public static double GetOilHeatTransCoeffWPerM2K(double numberOfTransferUnits, double viscosity_cP)
            {
                return GetHeatTransCoeffWPerM2K(numberOfTransferUnits, viscosity_cP,
                    OilNtuLessThan2HeatTransferCoeffWPerM2K,
                    OilNtu2ToLessThan4HeatTransferCoeffWPerM2K,
                    OilNtu4OrMoreHeatTransferCoeffWPerM2K);
            }

            public static double GetMediumHeatTransCoeffWPerM2K(double numberOfTransferUnits, double viscosity_cP)
            {
                return GetHeatTransCoeffWPerM2K(numberOfTransferUnits, viscosity_cP,
                    MediumNtuLessThan2HeatTransferCoeffWPerM2K,
                    MediumNtu2ToLessThan4HeatTransferCoeffWPerM2K,
                    MediumNtu4OrMoreHeatTransferCoeffWPerM2K);
            }

            private static double GetHeatTransCoeffWPerM2K(double numberOfTransferUnits, double viscosity_cP, double[] ntuLessThan2HeatTransferCoeffWPerM2K, double[] ntu2ToLessThan4HeatTransferCoeffWPerM2K, double[] ntu4OrMoreHeatTransferCoeffWPerM2K)
            {
                double[] ntuArray;
                // Bands are half-open, so a count of exactly 2 uses the middle table and exactly 4
                // the last. Viscosity then interpolates along the chosen row; for example, 7.5 cP
                // lies between the 5 and 10 cP entries.
                if (numberOfTransferUnits < 2)
                {
                    ntuArray = ntuLessThan2HeatTransferCoeffWPerM2K;
                }
                else if (numberOfTransferUnits < 4)
                {
                    ntuArray = ntu2ToLessThan4HeatTransferCoeffWPerM2K;
                }
                else
                {
                    ntuArray = ntu4OrMoreHeatTransferCoeffWPerM2K;
                }

                return Interpolation.OneDimensional(viscosity_cP, ViscositiesCp, ntuArray);
            }
        }
    }
}
