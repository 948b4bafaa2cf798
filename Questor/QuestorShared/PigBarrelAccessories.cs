/*
 * Adds up the weight in tonnes of a pig barrel's fittings: the connecting flowline flange, two
 * kicker flanges, a vent flange, a drain valve and extra steel at the barrel door. Each fitting's
 * size is derived from the line diameter through PiggingHelper. Each weight comes from
 * PiggingHelper.SingleFlangeWeightTe with the flange factor passed in by PigBarrel.TotalWeightTe.
 * Only the door term also uses the barrel diameter and wall thickness.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    internal static class PigBarrelAccessories
    {
        public static double WeightTe(double lineDiameterInch, double barrelDiameterInch, double barrelWallThicknessInch, double ansiFactor)
        {
            var connectingFlowlineFlangeWeightTe = CalculateConnectingFlowlineFlangeWeightTe(lineDiameterInch, ansiFactor);
            var kickerFlangeWeightTe = CalculateKickerFlangeWeightTe(lineDiameterInch, ansiFactor);
            var ventFlangeWeightTe = CalculateVentFlangeWeightTe(lineDiameterInch, ansiFactor);
            var drainValveWeightTe = CalculateDrainValveWeightTe(lineDiameterInch, ansiFactor);
            var doorOpeningWeightTe = CalculateDoorOpeningWeightTe(lineDiameterInch, barrelDiameterInch, barrelWallThicknessInch, ansiFactor);
            
            return connectingFlowlineFlangeWeightTe +
                   kickerFlangeWeightTe +
                   ventFlangeWeightTe +
                   drainValveWeightTe +
                   doorOpeningWeightTe;
        }

        /// <summary>
        /// The connecting flange is sized at the line diameter itself, while the kicker, vent and
        /// drain sizes are first derived from it.
        /// </summary>
        private static double CalculateConnectingFlowlineFlangeWeightTe(double lineDiameterInch, double ansiFactor)
        {
            return PiggingHelper.SingleFlangeWeightTe(lineDiameterInch, ansiFactor);
        }

        private static double CalculateKickerFlangeWeightTe(double lineDiameterInch, double ansiFactor)
        {
            var kickerFlangeDiameterInch = PiggingHelper.KickerFlangeDiameterInch(lineDiameterInch);
            var singleKickerFlangeWeightTe = PiggingHelper.SingleFlangeWeightTe(kickerFlangeDiameterInch, ansiFactor);

            //There are two kicker flanges
            return 2 * singleKickerFlangeWeightTe;
        }

        private static double CalculateVentFlangeWeightTe(double lineDiameterInch, double ansiFactor)
        {
            var ventFlangeDiameterInch = PiggingHelper.VentFlangeDiameterInch(lineDiameterInch);

            return PiggingHelper.SingleFlangeWeightTe(ventFlangeDiameterInch, ansiFactor);
        }

        private static double CalculateDrainValveWeightTe(double lineDiameterInch, double ansiFactor)
        {
            var drainValveDiameterInch = PiggingHelper.DrainValveDiameterInch(lineDiameterInch);

            return PiggingHelper.SingleFlangeWeightTe(drainValveDiameterInch, ansiFactor);
        }

        private static double CalculateDoorOpeningWeightTe(double lineDiameterInch, double barrelDiameterInch, double barrelWallThicknessInch, double ansiFactor)
        {
            // Wall thickness and barrel radius are both converted to millimetres, so the disc
            // below comes out in cubic millimetres.
            var barrelWallThicknessMm = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Inches, QUnitID.Length_Millimetres, barrelWallThicknessInch);

            var barrelRadiusInch = barrelDiameterInch / 2;
            var barrelRadiusMm = CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Inches, QUnitID.Length_Millimetres, barrelRadiusInch);

            
            // This holds a volume, not an area: a disc with the barrel's radius and one wall
            // thickness deep, in cubic millimetres, divided by 10^9 to give cubic metres.
            var additionalDoorOpeningAreaSquareM = Math.PI * Math.Pow(barrelRadiusMm, 2) * barrelWallThicknessMm / Math.Pow(10, 9);
            var materialDensity_KgM3 = MaterialProperties.GetMaterialDensityKgPerM3(Material.CarbonSteelX60);            
            // Density is converted to tonnes per cubic metre before multiplying, so the product is
            // already in tonnes. The barrel body in PigBarrel instead converts from kilograms
            // afterwards.
            var materialDensity_TeM3 = CoreUnitDatabase.Convert(QUnitCategoryID.DensityLiquid, QUnitID.Liquid_density_Kilograms_per_cubic_metre, QUnitID.Liquid_density_Tonnes_per_cubic_metre, materialDensity_KgM3);

            var doorOpeningWeight_Te = additionalDoorOpeningAreaSquareM * materialDensity_TeM3;
            // The disc weight is scaled by a multiplier chosen from the line diameter. A flange
            // sized at the barrel diameter, with the same flange factor, is then added on top.
            var additionalWeight = PiggingHelper.DoorMultiplier(lineDiameterInch) * doorOpeningWeight_Te;
            var additionalAnsiWeight = PiggingHelper.SingleFlangeWeightTe(barrelDiameterInch, ansiFactor);

            return additionalWeight + additionalAnsiWeight;
        }
    }
}
