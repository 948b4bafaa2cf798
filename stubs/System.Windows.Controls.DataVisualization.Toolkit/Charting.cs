// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Charting),
// written from the project's callers: the project viewer's graph (line series against linear
// axes). The chart holds its series and axes and draws each line series as a polyline, its X from
// IndependentValuePath and its Y from DependentValuePath, each series scaled to its own range.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows.Media;

namespace System.Windows.Controls.DataVisualization.Charting
{
	/// <summary>An axis of a chart, with its title.</summary>
	public abstract class Axis : Control
	{
		public object Title { get; set; }
	}

	/// <summary>A numeric axis.</summary>
	public class LinearAxis : Axis
	{
	}

	/// <summary>A series of a chart, with its title (its brush is the Background).</summary>
	public abstract class Series : Control
	{
		public object Title { get; set; }
	}

	/// <summary>A point of a line series; its style sets the point's brush.</summary>
	public class LineDataPoint : Control
	{
	}

	/// <summary>Points joined by a line, read from the items by the two value paths.</summary>
	public class LineSeries : Series
	{
		public string IndependentValuePath { get; set; }
		public string DependentValuePath { get; set; }
		public IEnumerable ItemsSource { get; set; }
		public Style DataPointStyle { get; set; }
		public Axis DependentRangeAxis { get; set; }

		/// <summary>The (X, Y) pairs of the items whose two values read as numbers.</summary>
		internal Point[] GetPoints()
		{
			if (ItemsSource == null) return new Point[0];
			return ItemsSource.Cast<object>()
				.Select(item => new { X = ReadValue(item, IndependentValuePath), Y = ReadValue(item, DependentValuePath) })
				.Where(p => p.X.HasValue && p.Y.HasValue)
				.Select(p => new Point(p.X.Value, p.Y.Value))
				.ToArray();
		}

		private static double? ReadValue(object item, string path)
		{
			object value = string.IsNullOrEmpty(path) ? item : item?.GetType().GetProperty(path)?.GetValue(item, null);
			try
			{
				return value == null ? (double?)null : Convert.ToDouble(value, CultureInfo.InvariantCulture);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
			{
				return null;
			}
		}
	}

	/// <summary>The chart: its series and axes; it redraws when either changes.</summary>
	public class Chart : Control
	{
		private readonly ObservableCollection<Series> _series = new ObservableCollection<Series>();
		private readonly ObservableCollection<Axis> _axes = new ObservableCollection<Axis>();

		public Chart()
		{
			NotifyCollectionChangedEventHandler redraw = (s, e) => InvalidateVisual();
			_series.CollectionChanged += redraw;
			_axes.CollectionChanged += redraw;
		}

		public Collection<Series> Series
		{
			get { return _series; }
		}

		public Collection<Axis> Axes
		{
			get { return _axes; }
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			var lines = _series.OfType<LineSeries>().Select(s => new { Series = s, Points = s.GetPoints() }).Where(l => l.Points.Length > 0).ToArray();
			if (lines.Length == 0 || ActualWidth <= 0 || ActualHeight <= 0) return;

			// One X range for all series; each series is scaled to its own Y axis.
			double minX = lines.Min(l => l.Points.Min(p => p.X));
			double maxX = lines.Max(l => l.Points.Max(p => p.X));
			foreach (var line in lines)
			{
				double minY = line.Points.Min(p => p.Y);
				double maxY = line.Points.Max(p => p.Y);
				var pen = new Pen(line.Series.Background ?? Brushes.Black, Math.Max(1, line.Series.BorderThickness.Left));
				var screen = line.Points.Select(p => new Point(
					Scale(p.X, minX, maxX) * ActualWidth,
					(1 - Scale(p.Y, minY, maxY)) * ActualHeight)).ToArray();
				for (int i = 1; i < screen.Length; i++)
				{
					drawingContext.DrawLine(pen, screen[i - 1], screen[i]);
				}
			}
		}

		private static double Scale(double value, double min, double max)
		{
			return max > min ? (value - min) / (max - min) : 0.5;
		}
	}
}
