// Stand-in for SoftwareFX ChartFX (the chart control), written from the project's callers: the
// profile, schedule, CAPEX breakdown, opex, drilling curve and QValue charts. The chart holds its
// series and points (values, start values, X values, point colours) and hands its drawing on to
// ZedGraph (see WinForms/PaneBuilder.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SoftwareFX.ChartFX
{
	/// <summary>The chart control: its data, axes, titles, legend and events.</summary>
	public class ChartCore : Control
	{
		/// <summary>A value that the chart treats as a masked (not drawn) point.</summary>
		internal const double Hidden = 1e108;

		private readonly ToolTip _tip = new ToolTip();
		internal ZedGraph.GraphPane LastPane;
		internal bool HasXValues;

		public ChartCore()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Value = new ValueArray();
			IniValue = new ValueArray();
			XValue = new ValueArray();
			Point = new PointArray();
			AxisX = new Axis(true);
			AxisY = new Axis(false);
			AxisY2 = new Axis(false) { Visible = false };
			Axis = new List<Axis> { AxisY, AxisY2, AxisX };
			Series = new SeriesList(this);
			SerLeg = new LabelList();
			Titles = new TitleList();
			ConstantLines = new ItemList<ConstantLine>();
			Extensions = new List<object>();
			Highlight = new Highlight();
			SerLegBoxObj = new LegendBox();
			DataEditorObj = new DataEditor();
			Printer = new Printer(this);
			Gallery = Gallery.Bar;
			LineWidth = 1;
			MarkerShape = MarkerShape.Rect;
			BackColor = Color.White;
		}

		#region Data

		public ValueArray Value { get; }
		public ValueArray IniValue { get; }
		public ValueArray XValue { get; }
		public PointArray Point { get; }

		public int NSeries
		{
			get { return Value.SeriesCount; }
			set { Value.Resize(value, Value.PointCount); }
		}

		public int NValues
		{
			get { return Value.PointCount; }
			set { Value.Resize(Value.SeriesCount, value); }
		}

		/// <summary>Starts filling one kind of data, sized to the given series and points.</summary>
		public void OpenData(COD cod, int nSeries, int nValues)
		{
			GetArray(cod).Resize(nSeries, nValues);
			if (cod == COD.XValues) HasXValues = true;
			if (cod != COD.Values) Value.Resize(Math.Max(nSeries, NSeries), Math.Max(nValues, NValues));
		}

		/// <summary>Ends the filling of one kind of data; the chart redraws.</summary>
		public void CloseData(COD cod)
		{
			Invalidate();
		}

		public void ClearData(ClearDataFlag flags)
		{
			if ((flags & ClearDataFlag.Values) != 0) Value.Resize(NSeries, 0);
			if ((flags & ClearDataFlag.IniValues) != 0) IniValue.Resize(0, 0);
			if ((flags & ClearDataFlag.XValues) != 0) { XValue.Resize(0, 0); HasXValues = false; }
			if ((flags & ClearDataFlag.Labels) != 0) { AxisX.Label.Clear(); AxisY.Label.Clear(); }
			if ((flags & ClearDataFlag.Legends) != 0) SerLeg.Clear();
			if ((flags & ClearDataFlag.SeriesAttributes) != 0) { Series.Clear(); Point.Clear(); }
			Invalidate();
		}

		private ValueArray GetArray(COD cod)
		{
			return cod == COD.IniValues ? IniValue : cod == COD.XValues ? XValue : Value;
		}

		#endregion

		#region Look

		public Gallery Gallery { get; set; }
		public Stacked Stacked { get; set; }
		public DataStyle DataStyle { get; set; }
		public Scheme Scheme { get; set; }
		public int LineWidth { get; set; }
		public MarkerShape MarkerShape { get; set; }
		public bool MultipleColors { get; set; }
		public BorderEffect BorderEffect { get; set; }
		public bool Border { get; set; } = true;
		public Color BorderColor { get; set; } = Color.Black;
		public DefaultBorder BorderObject { get; set; }
		/// <summary>The design-time sample data file; the chart reads no file.</summary>
		public string DesignTimeData { get; set; }
		public bool ContextMenus { get; set; }
		public bool Scrollable { get; set; }
		public bool Zoom { get; set; }
		public int LeftGap { get; set; } = 10;
		public int RightGap { get; set; } = 10;
		public Highlight Highlight { get; }
		public bool DataEditor { get; set; }
		public DataEditor DataEditorObj { get; }
		public Printer Printer { get; }

		public Axis AxisX { get; }
		public Axis AxisY { get; }
		public Axis AxisY2 { get; }
		/// <summary>The axes by number: 0 = Y, 1 = second Y, 2 = X.</summary>
		public List<Axis> Axis { get; }

		public SeriesList Series { get; }
		public TitleList Titles { get; }
		public ItemList<ConstantLine> ConstantLines { get; }
		/// <summary>Extensions drawn with the chart (annotation layers).</summary>
		public List<object> Extensions { get; }

		/// <summary>Legend texts of the series, by series index.</summary>
		public LabelList SerLeg { get; }
		public bool SerLegBox { get; set; }
		public LegendBox SerLegBoxObj { get; }

		/// <summary>The tool tip shown over the chart.</summary>
		public string TipMask
		{
			get { return _tip.GetToolTip(this); }
			set { _tip.SetToolTip(this, value); }
		}

		public void RecalcScale()
		{
			Invalidate();
		}

		#endregion

		#region Events

		public event AxisLabelEventHandler GetAxisLabel;
		public event WHEventHandler PostPaint;
		public new event MouseEventHandlerX MouseDown;
		public new event MouseEventHandlerX MouseMove;
		public new event MouseEventHandlerX MouseUp;
		public event AxisEventHandler UserScroll;

		internal string OnGetAxisLabel(Axis axis, string label)
		{
			if (GetAxisLabel == null) return label;
			var e = new AxisLabelEventArgs(axis, label);
			GetAxisLabel(this, e);
			return e.Label;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MouseDown?.Invoke(this, new MouseEventArgsX(e));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			MouseMove?.Invoke(this, new MouseEventArgsX(e));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			MouseUp?.Invoke(this, new MouseEventArgsX(e));
		}

		/// <summary>A scrollable chart moves its point view by the wheel and tells UserScroll.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!Scrollable || !AxisX.HasScrollView) return;
			double shift = e.Delta > 0 ? 1 : -1, min, max;
			AxisX.GetScrollView(out min, out max);
			if (min + shift < 0 || max + shift > NValues) return;
			AxisX.SetScrollView(min + shift, max + shift);
			UserScroll?.Invoke(this, new AxisEventArgs(AxisX));
			Invalidate();
		}

		#endregion

		#region Drawing, hit test, export

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Paint(e.Graphics, ClientRectangle, PaintFlags.All);
			PostPaint?.Invoke(this, new WHEventArgs(e.Graphics));
		}

		/// <summary>Draws the chart into the given rectangle of any surface (screen, page, bitmap).</summary>
		public void Paint(Graphics g, Rectangle rect, PaintFlags flags)
		{
			if (rect.Width < 10 || rect.Height < 10) return;
			var pane = global::ChartFX.WinForms.PaneBuilder.Build(this, g, rect);
			pane.Draw(g);
			if (rect.Location != System.Drawing.Point.Empty || rect.Size != ClientSize) return;
			// The screen layout is kept for hit tests and pixel-to-value conversions.
			LastPane = pane;
			bool gantt = Gallery == Gallery.Gantt;
			AxisX.PaneScale = gantt ? pane.YAxis.Scale : pane.XAxis.Scale;
			AxisY.PaneScale = gantt ? pane.XAxis.Scale : pane.YAxis.Scale;
			AxisY2.PaneScale = pane.Y2Axis.Scale;
		}

		/// <summary>Finds the series, point and object (a constant line) under a pixel; -1 for no point.</summary>
		public void HitTest(int x, int y, out int series, out int point, out object obj)
		{
			series = -1;
			point = -1;
			obj = null;
			var pane = LastPane;
			if (pane == null || !pane.Chart.Rect.Contains(x, y)) return;
			bool gantt = Gallery == Gallery.Gantt;
			var pointScale = gantt ? pane.YAxis.Scale : pane.XAxis.Scale;
			var valueScale = gantt ? pane.XAxis.Scale : pane.YAxis.Scale;
			double position = pointScale.ReverseTransform(gantt ? y : x);
			double value = valueScale.ReverseTransform(gantt ? x : y);
			int p = (int)Math.Round(position) - 1;
			if (p >= 0 && p < NValues)
			{
				point = p;
				series = 0;
				for (int s = 0; s < NSeries; s++)
				{
					double low = gantt && s < IniValue.SeriesCount && p < IniValue.PointCount ? IniValue[s, p] : 0;
					if (Value[s, p] != Hidden && value >= Math.Min(low, Value[s, p]) && value <= Math.Max(low, Value[s, p])) { series = s; break; }
				}
			}
			foreach (ConstantLine line in ConstantLines)
			{
				float pixel = valueScale.Transform(line.Value);
				if (line.ShowLine && Math.Abs(pixel - (gantt ? x : y)) <= Math.Max(3, line.Width)) obj = line;
			}
		}

		/// <summary>Copies the chart to the clipboard, as a picture or as tab-separated data.</summary>
		public void Export(FileFormat format)
		{
			if (format == FileFormat.TabDelimited || format == FileFormat.Unicode)
			{
				Clipboard.SetText(DataAsText());
				return;
			}
			using (var bitmap = new Bitmap(Math.Max(Width, 10), Math.Max(Height, 10)))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(BackColor);
					Paint(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height), PaintFlags.All);
				}
				Clipboard.SetImage(bitmap);
			}
		}

		private string DataAsText()
		{
			var text = new StringBuilder();
			for (int p = 0; p < NValues; p++)
				text.Append('\t').Append(AxisX.Label[p] ?? (p + 1).ToString());
			text.AppendLine();
			for (int s = 0; s < NSeries; s++)
			{
				text.Append(Series[s].Legend);
				for (int p = 0; p < NValues; p++)
					text.Append('\t').Append(Value[s, p] == Hidden ? "" : Value[s, p].ToString());
				text.AppendLine();
			}
			return text.ToString();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing) _tip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The chart control the forms place.</summary>
	public class Chart : ChartCore
	{
	}

	/// <summary>A table of numbers by series and point; setting past its end makes it grow.</summary>
	public class ValueArray
	{
		private double[,] _data = new double[0, 0];

		public int SeriesCount { get { return _data.GetLength(0); } }
		public int PointCount { get { return _data.GetLength(1); } }

		public double this[int series, int point]
		{
			get { return _data[series, point]; }
			set
			{
				if (series >= SeriesCount || point >= PointCount)
					Resize(Math.Max(series + 1, SeriesCount), Math.Max(point + 1, PointCount));
				_data[series, point] = value;
			}
		}

		internal void Resize(int nSeries, int nValues)
		{
			var data = new double[Math.Max(nSeries, 0), Math.Max(nValues, 0)];
			for (int s = 0; s < Math.Min(nSeries, SeriesCount); s++)
				for (int p = 0; p < Math.Min(nValues, PointCount); p++)
					data[s, p] = _data[s, p];
			_data = data;
		}
	}

	/// <summary>The look given to single points, by series and point.</summary>
	public class PointArray
	{
		private readonly Dictionary<long, PointAttributes> _points = new Dictionary<long, PointAttributes>();

		public PointAttributes this[int series, int point]
		{
			get { PointAttributes a; return _points.TryGetValue(((long)series << 32) | (uint)point, out a) ? a : null; }
			set { _points[((long)series << 32) | (uint)point] = value; }
		}

		internal void Clear() { _points.Clear(); }
	}

	/// <summary>A list that makes its missing items when they are asked for by index.</summary>
	public class ItemList<T> : List<T> where T : new()
	{
		public new T this[int index]
		{
			get { while (Count <= index) Add(new T()); return base[index]; }
			set { while (Count <= index) Add(new T()); base[index] = value; }
		}
	}

	/// <summary>The chart's titles; Titles[0] is always there.</summary>
	public class TitleList : ItemList<TitleDockable>
	{
	}

	/// <summary>Text labels by index (axis labels, series legends); a missing one is null.</summary>
	public class LabelList
	{
		private readonly Dictionary<int, string> _labels = new Dictionary<int, string>();

		public string this[int index]
		{
			get { string s; return _labels.TryGetValue(index, out s) ? s : null; }
			set { _labels[index] = value; }
		}

		internal int Count { get { return _labels.Count; } }

		public void Clear() { _labels.Clear(); }
	}

	/// <summary>The series of a chart, one per data series.</summary>
	public class SeriesList : IEnumerable<SeriesAttributes>
	{
		private readonly ChartCore _chart;
		private readonly ItemList<SeriesAttributes> _series = new ItemList<SeriesAttributes>();

		internal SeriesList(ChartCore chart) { _chart = chart; }

		public SeriesAttributes this[int index] { get { return _series[index]; } }

		internal void Clear() { _series.Clear(); }

		public IEnumerator<SeriesAttributes> GetEnumerator()
		{
			for (int i = 0; i < _chart.NSeries; i++)
				yield return _series[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
