using System.Drawing;
using RalnoTo.Questor.Core.Reporting;
using SoftwareFX.ChartFX;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Report section printing the onshore pipeline terrain chart and its key.
    /// </summary>
    public class PipelineOnshoreTerrainSchematicReportSection : ReportDocumentSection
    {
        #region Public constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TerrainChart"></param>
        /// <param name="TerrainKey"></param>
        public PipelineOnshoreTerrainSchematicReportSection(Chart TerrainChart, Image TerrainKey)
        {
            _TerrainChart = TerrainChart;
            _TerrainKey = TerrainKey;
        }

        #endregion Public constructors

        /// <summary>
        /// Perform those things that should happen when the report begins
        /// </summary>
        /// <remarks>
        /// This is called just before the report printing begins
        /// </remarks>
        public override void BeginSection()
        {
            base.BeginSection();
        }

        public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
        {
            base.QueryPageSettings(settings);
            settings.Landscape = true;
        }
        
        /// <summary>
        /// Print the current page
        /// </summary>
        /// <param name="gfx">The graphics context</param>
        /// <returns></returns>
        public override bool PrintPage(Graphics gfx)
        {
            // The chart takes the left 85% of the page inside a 10-unit inset. The key is placed
            // in the remaining strip on the right.
            var printArea = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, gfx.ClipBounds.Top + 10,
                gfx.ClipBounds.Left + gfx.ClipBounds.Width * 0.85f - 10, gfx.ClipBounds.Bottom - 10);
            var k = _TerrainChart as ChartCore;
            // The graphics state is saved and restored so that any transform or clip left by the
            // chart paint does not affect the key.
            var gState = gfx.Save();
            if (k != null)
            {
                // The chart is painted only if it is a ChartCore. NoRecalcChartArea keeps the
                // layout the chart already has.
                k.Paint(gfx, Rectangle.Round(printArea), PaintFlags.NoRecalcChartArea);
            }
            gfx.Restore(gState);

            // Now the key
            gfx.DrawImage(_TerrainKey, gfx.ClipBounds.Left + gfx.ClipBounds.Width * 0.85f, gfx.ClipBounds.Top + gfx.ClipBounds.Height * 0.5f + 10 - _TerrainKey.Height / 2, _TerrainKey.Width, _TerrainKey.Height);
            return true;
        }

        #region Private
        private Chart _TerrainChart;
        private Image _TerrainKey;
        #endregion Private
    }
}
