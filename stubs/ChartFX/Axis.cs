// Stand-in for SoftwareFX ChartFX (axes, titles, sections and constant lines), written from the
// project's callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SoftwareFX.ChartFX
{
	/// <summary>A chart axis: its scale, labels, title, sections and scroll view.</summary>
	public class Axis
	{
		private double _min = double.NaN, _max = double.NaN, _viewMin = double.NaN, _viewMax = double.NaN;

		internal Axis(bool pointAxis)
		{
			IsPointAxis = pointAxis;
		}

		/// <summary>True for the X axis, whose labels go by point index.</summary>
		internal bool IsPointAxis { get; }
		internal ZedGraph.Scale PaneScale;

		public bool Visible { get; set; } = true;
		public Title Title { get; } = new Title();
		public ValueFormat LabelsFormat { get; } = new ValueFormat();
		public LabelList Label { get; } = new LabelList();
		public ItemList<AxisSection> Sections { get; } = new ItemList<AxisSection>();
		public AxisLine Line { get; } = new AxisLine();
		public AxisLine Grid { get; } = new AxisLine { Color = Color.LightGray };
		public AxisStyle Style { get; set; }
		public AxisPosition Position { get; set; }
		public Font Font { get; set; }
		public bool Gridlines { get; set; }
		public bool AutoScale { get; set; } = true;
		public bool ForceZero { get; set; } = true;
		/// <summary>Base of a log scale; 0 for a linear one.</summary>
		public double LogBase { get; set; }
		public double Step { get; set; }
		public double MinorStep { get; set; }
		public double[] CustomSteps { get; set; }
		public double FirstLabel { get; set; }
		public double PixPerUnit { get; set; }

		public double Min
		{
			get { return double.IsNaN(_min) ? (PaneScale != null ? PaneScale.Min : 0) : _min; }
			set { _min = value; AutoScale = false; }
		}

		public double Max
		{
			get { return double.IsNaN(_max) ? (PaneScale != null ? PaneScale.Max : 0) : _max; }
			set { _max = value; AutoScale = false; }
		}

		internal bool HasMin { get { return !double.IsNaN(_min); } }
		internal bool HasMax { get { return !double.IsNaN(_max); } }
		internal bool HasScrollView { get { return !double.IsNaN(_viewMin); } }

		/// <summary>Lets the scale be worked out again from the data.</summary>
		public void AdjustScale()
		{
			_min = _max = double.NaN;
			AutoScale = true;
		}

		/// <summary>Shows only the part of the axis from min to max.</summary>
		public void SetScrollView(double min, double max)
		{
			_viewMin = min;
			_viewMax = max;
		}

		public void GetScrollView(out double min, out double max)
		{
			min = HasScrollView ? _viewMin : Min;
			max = HasScrollView ? _viewMax : Max;
		}

		public void Zoom(double min, double max)
		{
			SetScrollView(min, max);
		}

		/// <summary>The axis value at a pixel of the chart as last drawn on screen.</summary>
		public double PixelToValue(int pixel)
		{
			return PaneScale == null ? 0 : PaneScale.ReverseTransform(pixel);
		}
	}

	/// <summary>How axis values are written.</summary>
	public class ValueFormat
	{
		public int Decimals { get; set; } = -1;
		public string CustomFormat { get; set; }

		internal string Format(double value)
		{
			if (!string.IsNullOrEmpty(CustomFormat)) return value.ToString(CustomFormat);
			return Decimals >= 0 ? value.ToString("F" + Decimals) : value.ToString("G6");
		}
	}

	/// <summary>The colour and dash of an axis line or grid.</summary>
	public class AxisLine
	{
		public Color Color { get; set; } = Color.Black;
		public DashStyle Style { get; set; }
	}

	/// <summary>A band of points (From..To, 1-based) drawn with its own back colour and grid.</summary>
	public class AxisSection
	{
		public double From { get; set; }
		public double To { get; set; }
		public bool Gridlines { get; set; }
		public Color BackColor { get; set; }
		public AxisLine Grid { get; } = new AxisLine { Color = Color.Gray };
	}

	/// <summary>A title: its text.</summary>
	public class Title
	{
		public string Text { get; set; } = "";
	}

	/// <summary>A chart title, placed on one side of the chart.</summary>
	public class TitleDockable : Title
	{
		public StringAlignment Alignment { get; set; } = StringAlignment.Center;
		public Base.DockArea DockArea { get; set; }
		public Font Font { get; set; }
		public Color TextColor { get; set; } = Color.Black;
	}

	/// <summary>A line across the chart at one value of the value axis, with a text.</summary>
	public class ConstantLine
	{
		public double Value { get; set; }
		public string Text { get; set; } = "";
		public Color Color { get; set; } = Color.Black;
		public Color TextColor { get; set; } = Color.Black;
		public int Width { get; set; } = 1;
		public DashStyle Style { get; set; }
		public bool ShowLine { get; set; } = true;
		public StringAlignment Alignment { get; set; }
		public AxisItem Axis { get; set; }
	}
}
