/*
 * Decides whether a subsea pipeline needs weight coating and looks up the coating rate. The
 * decision compares the steel weight per metre with the weight of seawater it displaces and
 * requires coating when that ratio is below 1.2. Pipe-in-pipe systems with carrier dimensions add
 * the carrier and fluid pipe weights and measure displacement from the carrier's outer diameter.
 * The rate is read from a diameter-indexed table and then passed through a length conversion.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using PipeSize = RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    public static class WeightCoatHandler
    {
        public static bool IsWeightCoatingRequired(double nominalDiameterIn, PipeSize.Material pipelineMaterial, double outerDiameterIn, double wallThicknessIn, double claddingThicknessIn, bool hasBuckleArrestors, InsulationSpecificType insulationSpecificType, InsulationHandler.CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions)
        {
            // Pipe-in-pipe combinations are dealt with completely separately - calculate based on carrier pipe data only.
            if (carrierPipeAndPackingDimensions != null && InsulationHandler.IsPipeInPipeInsulation(insulationSpecificType))
            {
                // The carrier path is used only when carrier dimensions are supplied and the
                // insulation type is pipe-in-pipe; otherwise the single-pipe check runs, even for
                // pipe-in-pipe insulation.
                return IsWeightCoatRequired(carrierPipeAndPackingDimensions, hasBuckleArrestors, outerDiameterIn, wallThicknessIn, claddingThicknessIn, pipelineMaterial);
            }
            return IsWeightCoatRequired(nominalDiameterIn, outerDiameterIn, wallThicknessIn, claddingThicknessIn, pipelineMaterial, hasBuckleArrestors);
        }

        private static bool IsWeightCoatRequired(double nominalDiameterIn, double outerDiameterIn, double wallThicknessIn, double claddingThicknessIn, PipeSize.Material pipelineMaterial, bool hasBuckleArrestors)
        {
            // Pipes of nominal diameter 5.9 in or less, and all plastic (HDPE, GRP) pipes, never need weight
            // coat.
            if (nominalDiameterIn > 5.9 && pipelineMaterial != PipeSize.Material.HDPE && pipelineMaterial != PipeSize.Material.Grp)
            {
                // Steel weight per metre of the pipe as returned by PipeSize.Weight.Calculate;
                // buckle arrestors are included when they are flagged.
                double steelWeightPerMetreOfPipeKgMetreMean = PipeSize.Weight.Calculate(outerDiameterIn, wallThicknessIn, claddingThicknessIn, 1.0, hasBuckleArrestors, pipelineMaterial);

                // Weight of seawater/air displaced: Fluid Machanics, Kinematics & Dynamics of Fluids (Massey, Bernard, 1989)
                double outerDiameterM = outerDiameterIn * 0.0254;
                // Cross-sectional area from the outer diameter multiplied by 1025 gives kilograms
                // of seawater per metre; for a 12 in pipe that is about 74.8 kg/m.
                double volumeSeawaterPerMetreOfPipeM3Metre = Math.PI * Math.Pow(outerDiameterM, 2) / 4 * 1025;

                // Coating is needed when the pipe is less than 1.2 times its displacement; for 12
                // in, any steel weight below about 89.7 kg/m needs coating.
                return (steelWeightPerMetreOfPipeKgMetreMean / volumeSeawaterPerMetreOfPipeM3Metre < 1.2);
            }
            else
            {
                // Nominal diameter of 5.9 in or less, HDPE, or GRP.
                return false;
            }
        }

        /// <summary>
        /// Only the carrier's nominal diameter is checked here; there is no material exclusion on
        /// this path.
        /// </summary>
        private static bool IsWeightCoatRequired(InsulationHandler.CarrierPipeAndPackingDimensions carrierPipeAndPackingDimensions, bool hasBuckleArrestors, double fluidPipeOuterDiameterIn, double fluidPipeWallThicknessIn, double fluidPipeCladdingThicknessIn, PipeSize.Material fluidPipeMaterial)
        {
            if (carrierPipeAndPackingDimensions.NominalDiameterIn > 5.9)
            {
                double steelWeightPerMetreOfCarrierPipePackingKgMetreMean = PipeSize.Weight.Calculate(carrierPipeAndPackingDimensions.OuterDiameterIn, carrierPipeAndPackingDimensions.WallThicknessIn, carrierPipeAndPackingDimensions.CladThicknessIn, 1.0, hasBuckleArrestors, carrierPipeAndPackingDimensions.Material);
                double steelWeightPerMetreOfFluidPipeKgMetreMean = PipeSize.Weight.Calculate(fluidPipeOuterDiameterIn, fluidPipeWallThicknessIn, fluidPipeCladdingThicknessIn, 1.0, hasBuckleArrestors, fluidPipeMaterial);

                // Both pipes are treated as one body, and their combined steel weight is set
                // against the carrier's displacement.
                double steelWeightPerMetreOfPipeInPipeKgMetreMean = steelWeightPerMetreOfCarrierPipePackingKgMetreMean + steelWeightPerMetreOfFluidPipeKgMetreMean;
                // Weight of seawater/air displaced: Fluid Machanics, Kinematics & Dynamics of Fluids (Massey, Bernard, 1989)
                double carrierPipeOuterDiameterM = carrierPipeAndPackingDimensions.OuterDiameterIn * 0.0254;
                // Displacement uses only the carrier's outer diameter, because the fluid pipe sits
                // inside it.
                double volumeSeawaterPerMetreOfCarrierPipeM3Metre = Math.PI * Math.Pow(carrierPipeOuterDiameterM, 2) / 4 * 1025;

                // Uses the same 1.2 threshold as the single-pipe check.
                return (steelWeightPerMetreOfPipeInPipeKgMetreMean / volumeSeawaterPerMetreOfCarrierPipeM3Metre < 1.2);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the rate for the nearest matching line diameter in inches from the offshore weight
        /// coat table.
        /// </summary>
        public static double CalculateWeightCoatUnitRate(DBReader offshoreCostDatabase, double lineDiameterIn, QUnitID weightCoatCostSheetQuantityUnitId)
        {
            // Weight Coat
            double unitRateSqM = offshoreCostDatabase.GetItemFromTable(QuestorCostData.Cost.D_Weight_coat_rates, 
                lineDiameterIn, 
                QuestorCostData.Cost.D_Weight_coat_rates_diameter, QUnitID.Length_Inches,  
                QuestorCostData.Cost.D_Weight_coat_rates_rate, QUnitID.Length_Metres);

            // Converts in the Length category with the cost-sheet unit as the source and metres as
            // the target, the same argument order that UnitHandler.ConvertToDefaultUnit uses.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, weightCoatCostSheetQuantityUnitId, QUnitID.Length_Metres, unitRateSqM);
        }
    }
}
