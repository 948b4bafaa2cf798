/*
 * Draws an onshore pipeline's profile in its own window. The x axis is the sections' cumulative
 * length in km and the y axis is their elevation in m. OnPaint rebuilds the whole picture from the
 * pipeline's sections and stations on every paint. The Resize handler invalidates the form, so the
 * plot is stretched again to fill the client area inside a fixed margin. Each axis is scaled on
 * its own, so the drawing is not to scale.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain.Component;

    /// <summary>
    /// Shows an onshore pipeline as a profile: its sections drawn along their length (km) at
    /// their inlet and outlet elevations (m), with the stations between them marked and named.
    /// </summary>
    internal class frmPipelineOnshoreSchematic : QuestorForm
    {
        /// <summary>
        /// Pixel gap kept on every side of the plot. The length label 20 px below the plot and the
        /// elevation label 10 px from the top both sit inside it.
        /// </summary>
        private const int PlotMargin = 50;

        private readonly PipelineOnshore _PO;

        public frmPipelineOnshoreSchematic(PipelineOnshore PO)
        {
            _PO = PO;
            this.Text = "Pipeline schematic";
            this.ClientSize = new Size(640, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Resize += (sender, e) => this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Copied to a list for counting and indexing; with no sections the form stays blank.
            List<PipelineOnshoreSection> sections = _PO.GetSections().ToList();
            if (sections.Count == 0)
            {
                return;
            }

            // Chainage (km) and elevation (m) of every section end, inlet first.
            var points = new List<PointF>();
            // Each section adds two points: its inlet at index 2i and its outlet at 2i + 1. For
            // lengths of 3 km and 2 km, the x values are 0, 3, 3 and 5.
            double chainage = 0;
            foreach (PipelineOnshoreSection section in sections)
            {
                QProperties p = section.Properties;
                points.Add(new PointF((float)chainage, (float)p["InletElevationm"].ToDouble(QUnitID.Length_Metres)));
                chainage += p["Length"].ToDouble(QUnitID.Length_Kilometres);
                points.Add(new PointF((float)chainage, (float)p["OutletElevationm"].ToDouble(QUnitID.Length_Metres)));
            }

            float minY = points.Min(pt => pt.Y);
            float maxY = points.Max(pt => pt.Y);
            // Both spans are at least 1, so a zero-length pipeline or a flat profile never divides
            // by zero. A flat profile then lies on the plot's bottom edge.
            float spanX = Math.Max((float)chainage, 1f);
            float spanY = Math.Max(maxY - minY, 1f);
            RectangleF area = new RectangleF(PlotMargin, PlotMargin, this.ClientSize.Width - 2 * PlotMargin, this.ClientSize.Height - 2 * PlotMargin);
            // Scales a (km, m) point into the plot area, flipping y because screen y grows
            // downwards. With 5 km over a 540 px wide area, 3 km lands at 50 + 3 / 5 * 540 = 374
            // px.
            Func<PointF, PointF> toScreen = pt => new PointF(
                area.Left + pt.X / spanX * area.Width,
                area.Bottom - (pt.Y - minY) / spanY * area.Height);

            Graphics g = e.Graphics;
            g.DrawRectangle(Pens.LightGray, area.Left, area.Top, area.Width, area.Height);
            g.DrawString("Length (km): " + chainage.ToString("0.#"), this.Font, Brushes.Black, area.Left, area.Bottom + 20);
            g.DrawString("Elevation (m): " + minY.ToString("0") + " to " + maxY.ToString("0"), this.Font, Brushes.Black, area.Left, 10);

            using (Pen linePen = new Pen(Color.Blue, 2))
            {
                for (int i = 0; i < sections.Count; i++)
                {
                    PointF start = toScreen(points[2 * i]);
                    PointF end = toScreen(points[2 * i + 1]);
                    g.DrawLine(linePen, start, end);
                    // Sections are labelled from 1 through GetAlphaID, 16 px above the midpoint of
                    // their line.
                    g.DrawString(PipelineOnshore.GetAlphaID(i + 1), this.Font, Brushes.Blue, (start.X + end.X) / 2, (start.Y + end.Y) / 2 - 16);
                }
            }

            // Station n stands before section n + 1; the last one at the pipeline's end.
            int stationIndex = 0;
            foreach (PipelineOnshoreStation station in _PO.GetStations())
            {
                // With 2 sections, station 0 goes at point 0 and station 1 at point 2, the second
                // section's inlet. Station 2, and any station after it, goes at point 3, the
                // pipeline's end.
                int pointIndex = stationIndex < sections.Count ? 2 * stationIndex : points.Count - 1;
                PointF at = toScreen(points[pointIndex]);
                // An 8 px square is centred on the point, dark red when the station is active and
                // gray otherwise, with its name drawn just below.
                g.FillRectangle(station.IsActive ? Brushes.DarkRed : Brushes.Gray, at.X - 4, at.Y - 4, 8, 8);
                g.DrawString(station.Name, this.Font, Brushes.Black, at.X - 4, at.Y + 6);
                stationIndex++;
            }
        }
    }
}
