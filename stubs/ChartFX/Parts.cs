// Stand-in for SoftwareFX ChartFX (series, points, legend, printer, events and enums), written
// from the project's callers.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SoftwareFX.ChartFX
{
	/// <summary>The look of one series; unset values follow the chart's.</summary>
	public class SeriesAttributes
	{
		public Color Color { get; set; } = Color.Empty;
		public Gallery? Gallery { get; set; }
		public YAxis YAxis { get; set; }
		public int LineWidth { get; set; }
		public MarkerShape? MarkerShape { get; set; }
		public string Legend { get; set; } = "";
	}

	/// <summary>The look of single points, given to the chart's Point table.</summary>
	public class PointAttributes
	{
		public PointAttributes(ChartCore chart) { }

		public Color Color { get; set; }
	}

	/// <summary>The series legend box.</summary>
	public class LegendBox
	{
		public ToolBorder ToolBorder { get; set; }
		public Docked Docked { get; set; } = Docked.Right;
		public ToolAlignment Alignment { get; set; }
	}

	/// <summary>Point highlighting under the mouse (held; the chart draws no highlight).</summary>
	public class Highlight
	{
		public bool Enabled { get; set; } = true;
	}

	/// <summary>The chart's border: its type and colour.</summary>
	public class DefaultBorder
	{
		public DefaultBorder(BorderType type, Color color)
		{
			Type = type;
			Color = color;
		}

		public BorderType Type { get; }
		public Color Color { get; }
	}

	/// <summary>The colours of the data grid shown with the chart (held only).</summary>
	public class DataEditor
	{
		public bool ShowHeader { get; set; }
		public Interlaced Interlaced { get; set; }
		public Color VerticalGridColor { get; set; }
		public Color BackColor { get; set; }
		public Color BackColorData { get; set; }
		public Color BackColorDataAlternate { get; set; }
		public Color BackColorHeader { get; set; }
		public Color TextColorHeader { get; set; }
		public Color TextColorData { get; set; }
		public Color TextColorDataAlternate { get; set; }
	}

	/// <summary>Prints the chart on one page.</summary>
	public class Printer
	{
		private readonly ChartCore _chart;

		internal Printer(ChartCore chart) { _chart = chart; }

		/// <summary>False prints in black and white.</summary>
		public bool ForceColors { get; set; } = true;
		public Orientation Orientation { get; set; }

		public void Print()
		{
			using (var document = CreateDocument())
			using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
				if (dialog.ShowDialog() == DialogResult.OK) document.Print();
		}

		public void PrintPreview()
		{
			using (var document = CreateDocument())
			using (var dialog = new PrintPreviewDialog { Document = document })
				dialog.ShowDialog();
		}

		private PrintDocument CreateDocument()
		{
			var document = new PrintDocument();
			document.DefaultPageSettings.Landscape = Orientation == Orientation.Landscape;
			document.DefaultPageSettings.Color = ForceColors;
			document.PrintPage += (s, e) => _chart.Paint(e.Graphics, e.MarginBounds, PaintFlags.NoHotspots);
			return document;
		}
	}

	#region Events

	public class MouseEventArgsX : MouseEventArgs
	{
		public MouseEventArgsX(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
	}

	public delegate void MouseEventHandlerX(object sender, MouseEventArgsX e);

	public class AxisEventArgs : EventArgs
	{
		public AxisEventArgs(Axis axis) { Axis = axis; }

		public Axis Axis { get; }
	}

	public delegate void AxisEventHandler(object sender, AxisEventArgs e);

	/// <summary>Sent after the chart has painted, with the graphics it painted on.</summary>
	public class WHEventArgs : EventArgs
	{
		public WHEventArgs(Graphics graphics) { Graphics = graphics; }

		public Graphics Graphics { get; }
	}

	public delegate void WHEventHandler(object sender, WHEventArgs e);

	/// <summary>Lets a handler rewrite one axis label before it is drawn.</summary>
	public class AxisLabelEventArgs : EventArgs
	{
		public AxisLabelEventArgs(Axis axis, string label)
		{
			Axis = axis;
			Label = label;
		}

		public Axis Axis { get; }
		public string Label { get; set; }
	}

	public delegate void AxisLabelEventHandler(object sender, AxisLabelEventArgs e);

	#endregion

	#region Enums

	public enum Gallery { Lines, Bar, Gantt }
	public enum Stacked { No, Normal }
	public enum DataStyle { None, Stock, MarkCurve, Areas }
	public enum COD { Values, IniValues, XValues }

	/// <summary>What ClearData clears; callers also pass raw flag numbers.</summary>
	[Flags]
	public enum ClearDataFlag
	{
		Values = 1,
		XValues = 2,
		IniValues = 4,
		Data = Values | XValues | IniValues,
		Labels = 256,
		Legends = 512,
		AllData = Data | Labels | Legends,
		SeriesAttributes = 67108864,
		All = AllData | SeriesAttributes,
		FullClear = All
	}

	/// <summary>Axis drawing options; callers give only raw flag numbers.</summary>
	[Flags]
	public enum AxisStyle { }

	public enum AxisPosition { Near, Far, Top }
	public enum AxisItem { None }
	public enum YAxis { Y1, Y2, SecondaryY = Y2 }
	public enum MarkerShape { None, Rect, Diamond }
	public enum BorderEffect { None, FlatThin, Shadow, Bevel }
	public enum BorderType { Thin }
	public enum Docked { Top, Bottom, Left, Right }
	public enum ToolAlignment { Near, Center, Far }
	public enum ToolBorder { None, Flat3D }
	public enum Scheme { VC6, CX }
	public enum Interlaced { None, Horizontal, Alternate }
	public enum FileFormat { Bitmap, EnhMetafile, ImageClipboard, TabDelimited, Unicode }
	public enum Orientation { Portrait, Landscape }
	public enum PaintFlags { All, NoHotspots, NoRecalcChartArea }

	#endregion
}

namespace SoftwareFX.ChartFX.Base
{
	/// <summary>The side of the chart a title sits on.</summary>
	public enum DockArea { Top, Bottom, Left, Right }
}
