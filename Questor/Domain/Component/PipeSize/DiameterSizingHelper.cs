using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    using System.Linq;

    public static class DiameterSizingHelper
    {
        /// <summary>
        /// Paired by index with FlexibleMaxDiameterInch, so both arrays must keep the same length
        /// and ascending depth order.
        /// </summary>
        private static readonly double[] WaterDepthMetres = { 2000, 2400, 2500, 3000, 3001 };
        private static readonly double[] FlexibleMaxDiameterInch = { 16, 12, 10, 8, 6 };

        public static double CalculateMaximumSubseaFlowlineDiameterIn(Material flowlineMaterial, double waterDepth_m)
        {
            // Any material other than flexible gets a fixed cap of 24 inch.
            return
                flowlineMaterial == Material.Flexible ? DiameterSizingHelper.MaximumFlexibleDiameterInch(waterDepth_m) :
                24;
        }

        private static double MaximumFlexibleDiameterInch(double waterDepth_m)
        {
            // The depth is looked up against the depth breakpoints and the diameter at the
            // matching index is returned. For example, a depth of 2450 m falls between 2400 and
            // 2500.
            return Lookup.NextLargest(
                indexList: WaterDepthMetres,
                valueList: FlexibleMaxDiameterInch,
                lookupIndex: waterDepth_m);
        }

        public static void ResizeOffshorePipelineIfMaximumExceeded(QProperties properties, DiameterList diameterList)
        {
            var diameterQValue = properties["Diameter"];
            // The diameter is rounded to whole inches first, so a fractional excess below 0.5 inch
            // does not trigger a resize.
            var diameterInch = Maths.Round(diameterQValue.ToDouble(QUnitID.Length_Inches), 0);
            var maximumDiameterInch = GetMaximumDiameterInch(properties, diameterList, isDiameterLocked: diameterQValue.IsLocked);
            var isResized = diameterInch > maximumDiameterInch;

            if (!isResized)
                return;

            // The diameter is set to the cap and locked so the sizing re-run keeps it instead of
            // choosing a larger size again.
            diameterQValue.Parse(maximumDiameterInch, QUnitID.Length_Inches);
            diameterQValue.IsLocked = true;
            PipelineSizing.Calculate(
                properties,
                false,
                false,
                LineUsage.Offshore,
                IncludeWallThicknessCalculatedForInternalPressure.Yes,
                IncludeWallThicknessCalculatedForExternalPressure.Yes,
                IncludeBuckleStress.Yes,
                false);
            // The lock is released afterwards so later sizing runs can choose the diameter freely.
            diameterQValue.IsLocked = false;
        }

        /// <summary>
        /// Gets the maximum diameter that pipeline engine has been constrained to resolve at. For flexibles, limited by water depth.
        /// </summary>
        /// <param name="properties">Input properties.</param>
        /// <param name="diameterList">The max size varies depending on the pipe material.</param>
        private static double GetMaximumDiameterInch(
            QProperties properties, DiameterList diameterList, bool isDiameterLocked)
        {
            double maximumSubseaFlowlineDiameterInch = 0; // Initial value does not matter.
            var isFlexibleFlowline = properties["Material"].ToInt() == (int)Material.Flexible;
            // A locked diameter skips the water depth cap and is only held to the largest size in
            // the material's list.
            if (isFlexibleFlowline && !isDiameterLocked)
            {
                // The pipeline code may calculate a representative local flowline, for example production
                // from one subsea manifold, inside a larger network with MNF. Only limit this local
                // flowline to water depth if the user has not locked the diameter.
                var waterDepthMetres = properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                maximumSubseaFlowlineDiameterInch = MaximumFlexibleDiameterInch(waterDepthMetres);
            }
            else
                maximumSubseaFlowlineDiameterInch = diameterList.GetList(QUnitID.Length_Inches).Values.Max();
            return maximumSubseaFlowlineDiameterInch;
        }
    }
}
