/*
 * Estimates the total weight in tonnes of a pig launcher or receiver from the line diameter,
 * whether the flow is oil, and the design pressure. TotalWeightTe derives a barrel diameter and
 * wall thickness from the line diameter, then adds three parts: the steel in the barrel shell, the
 * accessories from PigBarrelAccessories, and the valves and flanges from PigBarrelValveAndFlange.
 * Barrel length comes from a straight-line fit on barrel diameter, chosen by barrel type and flow
 * and clamped to a range. One flange factor derived from the design pressure is shared by the
 * accessory and valve-and-flange sums.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    internal static class PigBarrel
    {
        /// <summary>
        /// Straight-line fit of barrel length in millimetres against barrel diameter in inches,
        /// plus the range the fitted length is clamped to.
        /// </summary>
        private struct LengthDetails
        {
            public double Intercept;
            public double Gradient;

            public double MinimumLengthMm;
            public double MaximumLengthMm;
        }

        /// <summary>
        /// Callers pass the line diameter, not the barrel diameter, because the barrel is sized
        /// from it here. A PigBarrelType other than Launcher or Receiver throws
        /// ArgumentOutOfRangeException from GetLengthDetails.
        /// </summary>
        public static double TotalWeightTe(PigBarrelType barrelType, bool isFlowOil, double lineDiameterInch, double designPressureBarg)
        {
            var barrelDiameterInch = BarrelDiameterInch(lineDiameterInch);
            var barrelWallThicknessInch = BarrelWallThicknessInch(barrelDiameterInch);
            var barrelWeightTe = CalculateBarrelWeightTe(barrelType, isFlowOil, barrelDiameterInch, barrelWallThicknessInch);

            // The same factor feeds both the accessories and the valve-and-flange weights, so
            // changing it moves both terms.
            var ansiFactor = CalculateAnsiFactor(designPressureBarg);
            var accessoriesWeightTe = CalculateAccessoriesWeightTe(lineDiameterInch, barrelDiameterInch, barrelWallThicknessInch, ansiFactor);
            var valveAndFlangeWeightTe = CalculateValveAndFlangeWeightTe(isFlowOil, lineDiameterInch, ansiFactor);

            return barrelWeightTe + accessoriesWeightTe + valveAndFlangeWeightTe;
        }

        private static double BarrelDiameterInch(double inletPipeDiameterInch)
        {
            // For example, an 8 inch line gives a 12 inch barrel.
            return inletPipeDiameterInch + 4;
        }

        private static double BarrelWallThicknessInch(double barrelDiameterInch)
        {
            return PiggingHelper.BarrelWallThicknessInch(barrelDiameterInch);
        }

        private static double CalculateBarrelWeightTe(PigBarrelType barrelType, bool isFlowOil, double barrelDiameterInch, double barrelWallThicknessInch)
        {
            var barrelLengthDetails = GetLengthDetails(barrelType, isFlowOil);
            var barrelLengthMm = CalculatePigBarrelLengthMm(barrelDiameterInch, barrelLengthDetails);
            var barrelSteelVolumeM3 = BarrelSteelVolumeM3(barrelDiameterInch, barrelWallThicknessInch, barrelLengthMm);

            var materialDensity_KgM3 = MaterialProperties.GetMaterialDensityKgPerM3(Material.CarbonSteelX60);
            // Volume in cubic metres times density in kilograms per cubic metre gives kilograms,
            // which the next line converts to tonnes.
            var weightKg = barrelSteelVolumeM3 * materialDensity_KgM3;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, QUnitID.Mass_Tonnes, weightKg);
        }

        private static LengthDetails GetLengthDetails(PigBarrelType barrelType, bool isFlowOil)
        {
            // The struct is filled field by field without new, so every branch must assign all
            // four fields for the return to compile. A field added to LengthDetails therefore
            // needs a value in each branch.
            LengthDetails lengthDetails;
            switch (barrelType)
            {
                case PigBarrelType.Launcher:
                    if (isFlowOil)
                    {
                        lengthDetails.Gradient = 94.0;
                        lengthDetails.Intercept = 1906.0;

                        lengthDetails.MinimumLengthMm = 2200.0;
                        lengthDetails.MaximumLengthMm = 4600.0;
                    }
                    else
                    {
                        lengthDetails.Gradient = 70.0;
                        lengthDetails.Intercept = 3480.0;

                        lengthDetails.MinimumLengthMm = 3900.0;
                        lengthDetails.MaximumLengthMm = 6000.0;
                    }
                    break;
                case PigBarrelType.Receiver:
                    if (isFlowOil)
                    {
                        lengthDetails.Gradient = 273.3333333;
                        lengthDetails.Intercept = 4160;

                        lengthDetails.MinimumLengthMm = 5800.0;
                        lengthDetails.MaximumLengthMm = 14000.0;
                    }
                    else
                    {
                        lengthDetails.Gradient = 113.3333333;
                        lengthDetails.Intercept = 2020.0;

                        lengthDetails.MinimumLengthMm = 2700.0;
                        lengthDetails.MaximumLengthMm = 6100.0;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(barrelType), barrelType, @"Unknown pig barrel length details requested");
            }

            return lengthDetails;
        }

        private static double CalculatePigBarrelLengthMm(double barrelDiameterInch, LengthDetails barrelDetails)
        {
            // Example: a 12 inch oil launcher gives 94 × 12 + 1906 = 3034 mm, which lies inside
            // 2200 to 4600 and is kept. A 44 inch gas launcher gives 70 × 44 + 3480 = 6560 mm,
            // which is clamped down to 6000.
            var barrelLengthMm = barrelDetails.Gradient * barrelDiameterInch + barrelDetails.Intercept;

            var minimumLengthMm = barrelDetails.MinimumLengthMm;
            var maximumLengthMm = barrelDetails.MaximumLengthMm;

            return Math.Min(Math.Max(barrelLengthMm, minimumLengthMm), maximumLengthMm);
        }

        private static double BarrelSteelVolumeM3(double barrelDiameterInch, double barrelWallThicknessInch, double barrelLength_mm)
        {
            var barrelDiameterMm = CoreUnitDatabase.Convert(QUnitCategoryID.PipelineDiameter, QUnitID.Length_Inches, QUnitID.Length_Millimetres, barrelDiameterInch);
            var barrelWallThicknessMm = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Inches, QUnitID.Length_Millimetres, barrelWallThicknessInch);

            // The outer circle's area minus the inner circle's area, where the inner diameter is
            // the outer diameter less twice the wall, gives the annulus area in square
            // millimetres. Multiplied by the length in millimetres this gives cubic millimetres,
            // and dividing by 10^9 gives cubic metres.
            return (Math.PI * Math.Pow(barrelDiameterMm / 2, 2) - Math.PI*Math.Pow((barrelDiameterMm- (2*barrelWallThicknessMm)) /2,2)) * barrelLength_mm / Math.Pow(10, 9);
        }

        private static double CalculateAnsiFactor(double designPressureBarg)
        {
            // The design pressure is first mapped to an ANSI rating, and that rating is then
            // mapped to the flange factor.
            var ansiRating = DesignPressure.GetAnsiRating(designPressureBarg, 150);
            return AnsiFactors.Flange(ansiRating);
        }

        private static double CalculateAccessoriesWeightTe(double lineDiameterInch, double barrelDiameterInch, double barrelWallThicknessInch, double ansiFactor)
        {
            return PigBarrelAccessories.WeightTe(lineDiameterInch, barrelDiameterInch, barrelWallThicknessInch, ansiFactor);
        }

        private static double CalculateValveAndFlangeWeightTe(bool isFlowOil, double lineDiameterInch, double ansiFactor)
        {
            return PigBarrelValveAndFlange.WeightTe(isFlowOil, lineDiameterInch, ansiFactor);
        }
    }
}
