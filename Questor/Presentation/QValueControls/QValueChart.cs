using RalnoTo.Questor.Core;
using SoftwareFX.ChartFX;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// A chart control with data series backed by QValue controls.
    /// Will automatically refresh (update) data series associated with QValues when they are refreshed.
    /// </summary>
    public partial class QValueChart : QValueContainer
    {
        // The list of series being displayed by the chart.
        private DataSeries[] SeriesList = null;

        /// <summary>
        /// Creates a new chart control.
        /// </summary>
        public QValueChart()
        {
            this.InitializeComponent();
        }

        private Chart ChartInstance
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a chart control with a list of series.
        /// NOT optional - must be called once after the control is created.
        /// </summary>
        /// <param name="seriesList">The series to display.</param>
        public void Initialize(System.Collections.Generic.IEnumerable<DataSeries> seriesList)
        {
            this.Initialize(seriesList, null);
        }

        ///<summary>
        /// Initializes a chart control with a list of series.
        /// NOT optional - must be called once after the control is created.
        /// </summary>
        /// <param name="seriesList">The series to display.</param>
        /// <param name="chartTitle">Title of the chart (optional).</param>
        public void Initialize(System.Collections.Generic.IEnumerable<DataSeries> seriesList, string chartTitle)
        {
            if(seriesList == null)
            {
                throw new ArgumentNullException("seriesList");
            }
            // The sequence is enumerated three times (Any, Count, foreach), so a lazy sequence
            // must yield the same series each time.
            if(!seriesList.Any())
            {
                throw new ArgumentException("Must contain at least one data series.", "seriesList");
            }

            // Dispose of the chart first (if there is one).
            if(this.ChartInstance != null)
            {
                // Removing from the end keeps the remaining indices stable; this also drops the
                // hidden controls created by the previous Initialize.
                for(int i = this.Controls.Count - 1; i >= 0; i--)
                {
                    this.Controls.RemoveAt(i);
                }
            }

            // Grab the list of series.
            this.SeriesList = new DataSeries[seriesList.Count()];
            int j = 0;
            foreach(DataSeries ds in seriesList)
            {
                this.SeriesList[j] = ds;

                // Well... this is a nasty hack.
                // There was no reasily accessible way to get the series name from the QValue.
                // However, it did turn out that the label was managed centrally within the
                // chart control itself. So, the only place we have access to this information
                // is inside the chart control itself, which means that we create invisible
                // "fake" QValueControls within the chart itself, so that we have a direct
                // association between real QValueControls and the series label.
                ds.SeriesIndex = j;
                j++;
                // Each series gets two hidden controls, one bound to X and one to Y, so a refresh
                // of either QValue redraws only that series.
                var fakeX = new FakeQValueControl(ds);
                this.Controls.Add(fakeX);
                fakeX.Visible = false;
                fakeX.QValue = ds.XData;
                // Handlers are attached after QValue is assigned, so no refresh raised during that
                // assignment reaches RefreshSeries.
                fakeX.ValueRefreshed += new EventHandler(Fake_ValueRefreshed);
                fakeX.LockStatusChanged += new LockStatusChangedEventHandler(Fake_LockStatusChanged);
                var fakeY = new FakeQValueControl(ds);
                this.Controls.Add(fakeY);
                fakeY.Visible = false;
                fakeY.QValue = ds.YData;
                fakeY.ValueRefreshed += new EventHandler(Fake_ValueRefreshed);
                fakeY.LockStatusChanged += new LockStatusChangedEventHandler(Fake_LockStatusChanged);
            }

            // Set up the CFX chart.
            var theChart = new Chart { Dock = DockStyle.Fill };
            theChart.ContextMenus = false;
            theChart.Highlight.Enabled = false;

            // Clear all old (sample) data and titles.
            theChart.ClearData(ClearDataFlag.All);
            if(chartTitle != null)
            {
                theChart.Titles[0].Text = chartTitle;
            }

            // Set up the series.
            theChart.NSeries = this.SeriesList.Length;
            foreach(DataSeries ds in this.SeriesList)
            {
                SeriesAttributes sa = theChart.Series[ds.SeriesIndex];
                switch(ds.Type)
                {
                    case SeriesType.Bar:
                        sa.Gallery = Gallery.Bar;
                        break;
                    case SeriesType.Line:
                        sa.Gallery = Gallery.Lines;
                        sa.LineWidth = 2;
                        sa.MarkerShape = MarkerShape.None;
                        break;
                    default:
                        // Reached for any enum value other than Bar or Line, such as an integer
                        // cast to SeriesType.
                        throw new InvalidOperationException(string.Format("Unknown series type {0}", ds.Type));
                }

                if(ds.SecondaryYAxis)
                {
                    sa.YAxis = YAxis.SecondaryY;
                }

                if(ds.Colour != null)
                {
                    // The cast is safe only because of the null check; an unset colour keeps the
                    // chart's default.
                    sa.Color = (Color)ds.Colour;
                }
                theChart.AxisY.Gridlines = true;
            }

            // Put the legend box at the top centre of the control.
            theChart.SerLegBoxObj.Docked = Docked.Top;
            theChart.SerLegBoxObj.Alignment = ToolAlignment.Center;
            theChart.SerLegBox = true;
            theChart.Name = "cfxChart";
            this.Controls.Add(theChart);
            // The chart must be assigned before RefreshAll, which reads ChartInstance.
            this.ChartInstance = theChart;
            this.RefreshAll();
        }

        /// <summary>
        /// Refreshes the chart with data from the current value of all attached QValueControls.
        /// </summary>
        private void RefreshAll()
        {
            // Basically just clear out the entire chart and start over.
            // This is quick and stress-free when compared to the alternative.
            this.ChartInstance.ClearData(ClearDataFlag.Data);
            // Legend text is reset from the Y QValue on every full refresh, so display-name
            // changes appear after the next RefreshAll.
            foreach(DataSeries d in this.SeriesList)
            {
                this.ChartInstance.Series[d.SeriesIndex].Legend = d.YData.DisplayName;
                RefreshSeries(d);
            }
        }

        /// <summary>
        /// Refreshes the specified series with data from its X and Y QValues.
        /// </summary>
        /// <param name="series">The series to refresh.</param>
        private void RefreshSeries(DataSeries series)
        {
            // Grab the data from the series.
            double[] x = (double[])series.XData.ToArray();
            double[] y = (double[])series.YData.ToArray();

            // Store series in the CFX chart.
            this.ChartInstance.OpenData(COD.Values, this.ChartInstance.NSeries, x.Length);
            this.ChartInstance.OpenData(COD.XValues, this.ChartInstance.NSeries, y.Length);
            // Array elements 0..N-1 are written to points 0..N-1; for three values, x[0] goes to
            // point 0 and x[2] to point 2. y must hold at least x.Length elements.
            for(int i = 0; i < x.Length; i++)
            {
                this.ChartInstance.XValue[series.SeriesIndex, i] = x[i];
                this.ChartInstance.Value[series.SeriesIndex, i] = y[i];
            }
			
            this.ChartInstance.CloseData(COD.Values);
            this.ChartInstance.CloseData(COD.XValues);

            // Label the axes as appropriate.
            this.ChartInstance.AxisX.Title.Text = this.GetAxisLabel(series.XData, series.XUnit);
            SetAxisLimits(this.ChartInstance.AxisX, this.SeriesList.SelectMany(s => (double[])s.XData.ToArray()));
            if(series.SecondaryYAxis)
            {
                this.ChartInstance.AxisY2.Title.Text = this.GetAxisLabel(series.YData, series.YUnit);
                SetAxisLimits(this.ChartInstance.AxisY2, this.SeriesList.Where(s => s.SecondaryYAxis).SelectMany(s => (double[])s.YData.ToArray()));
            }
            else
            {
                this.ChartInstance.AxisY.Title.Text = this.GetAxisLabel(series.YData, series.YUnit);
                SetAxisLimits(this.ChartInstance.AxisY, this.SeriesList.Where(s => !s.SecondaryYAxis).SelectMany(s => (double[])s.YData.ToArray()));
            }
        }

        /// <summary>
        /// Sets the minimum and maximum limits of an axis to the specified values.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="values">The axis limits.</param>
        private void SetAxisLimits(Axis axis, System.Collections.Generic.IEnumerable<double> values)
        {
            var (min, max) = this.GetLimits(values);
            axis.Min = min;
            axis.Max = max;
        }
        
        private (double, double) GetLimits(System.Collections.Generic.IEnumerable<double> values)
        {
            // Min and Max throw on an empty sequence, so a series with no values fails here.
            return (values.Min(), values.Max());
        }

        /// <summary>
        /// Gets an axis label of the form Name (Unit).
        /// </summary>
        /// <param name="seriesData">The data series.</param>
        /// <param name="fixedUnit">Unit label to use on axis. If not specified, unit label will come from series data.</param>
        /// <returns>The label string.</returns>
        private string GetAxisLabel(QValue seriesData, string fixedUnit)
        {
            var axisName = seriesData.DisplayName;
            // Only null falls back to the QValue unit; passing an empty or blank string leaves the
            // label without a unit.
            var axisUnit = fixedUnit ?? seriesData.QUnit.Abbr;
            if(string.IsNullOrWhiteSpace(axisUnit))
            {
                return axisName;
            }
            else
            {
                // For example, name "Rate" with unit "m3/d" gives "Rate (m3/d)".
                return axisName + " (" + axisUnit + ")";
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// This is what makes the qValue charts show up in the dialogue preview in design mode.
        /// </summary>
        /// <param name="e">A System.Windows.Forms.PaintEventArgs that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if(this.DesignMode)
            {
                // Shrinking by one pixel keeps the whole border inside the client area.
                var smallerRect = Rectangle.Inflate(this.ClientRectangle, -1, -1);
                e.Graphics.DrawRectangle(Pens.Black, smallerRect);
                string s = this.Name + Environment.NewLine + "Call Initialize to set up chart";
                Size szS = e.Graphics.MeasureString(s, this.Font).ToSize();
                // Centres the text; for a 190-wide control the rectangle is 188 wide, so text 100
                // pixels wide starts at x = 44.
                int x = (smallerRect.Width - szS.Width) / 2;
                int y = (smallerRect.Height - szS.Height) / 2;
                e.Graphics.DrawString(s, this.Font, Brushes.Black, x, y);
            }
        }

        // A lock status has changed, but not the data.
        private void Fake_LockStatusChanged(object sender, EventArgs e)
        {
            var fake = sender as FakeQValueControl;
            if(fake != null)
            {
                // Lock changes also trigger a redraw, even though the data has not changed.
                this.RefreshSeries(fake.Series);
            }
        }

        // The data was refreshed.
        private void Fake_ValueRefreshed(object sender, EventArgs e)
        {
            var fake = sender as FakeQValueControl;
            if(fake != null)
            {
                this.RefreshSeries(fake.Series);
            }
        }

        // Determines what type of series is to be displayed.
        public enum SeriesType
        {
            Bar,
            Line
        }

        // This invisible class is dedicated to keeping any qValue-bound chaos
        // well away from the rest of what's going on.
        private class FakeQValueControl : QValueControl
        {
            public FakeQValueControl(DataSeries series)
            {
                this.Series = series;
            }

            public DataSeries Series
            {
                get; 
            }

            public event EventHandler ValueRefreshed;

            public override void RefreshValue()
            {
                this.ValueRefreshed?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Lock requests are ignored, so these hidden controls never change a QValue's lock
            /// state.
            /// </summary>
            public override void Lock(bool bLock, bool suppressEvent)
            {
            }
        }

        // A set of X and Y qValues along with the type of series.
        public class DataSeries
        {
            // The QValue that provides the X axis data.
            public QValue XData
            {
                get; set;
            }

            // The QValue that provides the Y axis data.
            public QValue YData
            {
                get; set;
            }

            // The series type (bar, line, etc.)
            public SeriesType Type
            {
                get; set;
            }

            // The display colour (if specified).
            public Color? Colour
            {
                get; set;
            }

            // The axis that this series is associated with.
            public bool SecondaryYAxis
            {
                get; set;
            }

            // The X-axis unit label.
            // If not specified, the full qValue unit label will be displayed.
            public string XUnit
            {
                get; set;
            }

            // The Y-axis unit label.
            // If not specified, the full qValue unit label will be displayed.
            public string YUnit
            {
                get; set;
            }

            /// <summary>
            /// Set only by Initialize; it is meaningless before that call.
            /// </summary>
            internal int SeriesIndex
            {
                get; set;
            }
        }
    }
}
