// Stand-in for SoftwareFX ChartFX, written from the project's callers: the part that hands the
// chart's drawing on to ZedGraph. It turns a chart's data and settings into a ZedGraph GraphPane.
using System;
using System.Collections.Generic;
using System.Drawing;
using SoftwareFX.ChartFX;
using SoftwareFX.ChartFX.Annotation;
using ZedGraph;
using CfxAxis = SoftwareFX.ChartFX.Axis;
using ZAxis = ZedGraph.Axis;

namespace ChartFX.WinForms
{
	/// <summary>Builds the ZedGraph pane that draws a chart.</summary>
	internal static class PaneBuilder
	{
		private static readonly Color[] Vc6 = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Maroon, Color.DarkCyan, Color.Gray, Color.Gold, Color.SkyBlue, Color.Pink };
		private static readonly Color[] Cx = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.CadetBlue, Color.Sienna, Color.Orchid, Color.DarkKhaki, Color.SlateBlue, Color.Tomato, Color.MediumAquamarine, Color.RosyBrown, Color.Khaki, Color.LightSkyBlue, Color.Plum, Color.DarkSeaGreen, Color.Peru, Color.LightSlateGray, Color.YellowGreen };

		internal static GraphPane Build(ChartCore chart, Graphics g, Rectangle rect)
		{
			bool gantt = chart.Gallery == Gallery.Gantt;
			var pane = new GraphPane(rect, "", "", "") { IsFontsScaled = false };
			pane.Fill = new Fill(chart.BackColor);
			pane.Chart.Fill = new Fill(chart.BackColor);
			pane.Border.IsVisible = chart.Border && chart.BorderEffect != BorderEffect.None;
			pane.Border.Color = chart.BorderColor;
			SetTitle(chart, pane);
			pane.Legend.IsVisible = chart.SerLegBox;
			pane.Legend.Position = chart.SerLegBoxObj.Docked == Docked.Top ? LegendPos.Top : chart.SerLegBoxObj.Docked == Docked.Bottom ? LegendPos.Bottom : chart.SerLegBoxObj.Docked == Docked.Left ? LegendPos.Left : LegendPos.Right;
			if (chart.Stacked == Stacked.Normal) pane.BarSettings.Type = BarType.Stack;
			ZAxis pointAxis = gantt ? (ZAxis)pane.YAxis : pane.XAxis;
			ZAxis valueAxis = gantt ? (ZAxis)pane.XAxis : pane.YAxis;
			if (gantt)
			{
				pane.BarSettings.Base = BarBase.Y;
				AddGanttBars(chart, pane);
			}
			else
				AddSeries(chart, pane);
			bool pointLabels = gantt || !chart.HasXValues;
			SetScale(chart, chart.AxisX, pointAxis, pointLabels, pointLabels);
			SetScale(chart, chart.AxisY, valueAxis, false, false);
			if (gantt && chart.AxisY.Position == AxisPosition.Top)
			{
				SetScale(chart, chart.AxisY, pane.X2Axis, false, false);
				pane.XAxis.IsVisible = false;
			}
			SetScale(chart, chart.AxisY2, pane.Y2Axis, false, false);
			pane.Y2Axis.IsVisible = chart.AxisY2.Visible || pane.CurveList.Exists(c => c.IsY2Axis);
			AddSections(chart, pane, gantt);
			AddConstantLines(chart, pane, gantt);
			AddAnnotations(chart, pane, gantt);
			pane.AxisChange(g);
			if (gantt && chart.AxisX.PixPerUnit > 0)
			{
				// ChartFX keeps a gantt's rows PixPerUnit pixels apart, the first 31 pixels below its title (4 more while the
				// value axis is scrolled and its scroll bar shows): the schedule's table beside the chart is laid out on that.
				double min, max;
				chart.AxisY.GetScrollView(out min, out max);
				float scaleFactor = pane.CalcScaleFactor(), axisSpace;
				RectangleF r = pane.Chart.Rect;
				float top = r.Y - pane.Margin.Top * scaleFactor - pane.X2Axis.CalcSpace(g, pane, scaleFactor, out axisSpace) + 31 + (min > chart.AxisY.Min || max < chart.AxisY.Max ? 4 : 0);
				float height = (float)((pointAxis.Scale.Max - pointAxis.Scale.Min) * chart.AxisX.PixPerUnit);
				if (top + height <= r.Bottom) pane.Chart.Rect = new RectangleF(r.X, top, r.Width, height);
			}
			return pane;
		}

		private static void SetTitle(ChartCore chart, GraphPane pane)
		{
			if (chart.Titles.Count == 0) return;
			// Only the first title is drawn, always at the top and centred, with its Alignment and
			// DockArea ignored; ChartFX draws every title in Titles on its own docked side.
			TitleDockable title = chart.Titles[0];
			pane.Title.Text = title.Text;
			pane.Title.IsVisible = !string.IsNullOrEmpty(title.Text);
			pane.Title.FontSpec.FontColor = title.TextColor;
			Font font = title.Font ?? chart.Font;
			pane.Title.FontSpec.Family = font.FontFamily.Name;
			pane.Title.FontSpec.Size = font.SizeInPoints + 2;
			pane.Title.FontSpec.IsBold = title.Font == null || font.Bold;
		}

		private static Color SeriesColor(ChartCore chart, int series)
		{
			Color color = chart.Series[series].Color;
			if (!color.IsEmpty) return color;
			Color[] palette = chart.Scheme == Scheme.CX ? Cx : Vc6;
			return palette[series % palette.Length];
		}

		private static string Legend(ChartCore chart, int series)
		{
			return chart.SerLeg.Count > 0 ? chart.SerLeg[series] ?? "" : chart.Series[series].Legend;
		}

		/// <summary>Each series as lines, areas or bars, on the first or second Y axis.</summary>
		private static void AddSeries(ChartCore chart, GraphPane pane)
		{
			for (int s = 0; s < chart.NSeries; s++)
			{
				SeriesAttributes attributes = chart.Series[s];
				var points = new PointPairList();
				for (int p = 0; p < chart.NValues; p++)
				{
					double x = chart.HasXValues && s < chart.XValue.SeriesCount && p < chart.XValue.PointCount ? chart.XValue[s, p] : p + 1;
					double y = chart.Value[s, p];
					points.Add(x, y == ChartCore.Hidden ? PointPair.Missing : y);
				}
				Color color = SeriesColor(chart, s);
				CurveItem curve;
				if ((attributes.Gallery ?? chart.Gallery) == Gallery.Bar)
				{
					var bar = pane.AddBar(Legend(chart, s), points, color);
					bar.Bar.Fill = new Fill(color);
					curve = bar;
				}
				else
				{
					MarkerShape marker = attributes.MarkerShape ?? chart.MarkerShape;
					var line = pane.AddCurve(Legend(chart, s), points, color, marker == MarkerShape.None ? SymbolType.None : marker == MarkerShape.Diamond ? SymbolType.Diamond : SymbolType.Square);
					line.Line.Width = attributes.LineWidth > 0 ? attributes.LineWidth : chart.LineWidth;
					line.Symbol.Fill = new Fill(color);
					if (chart.DataStyle == DataStyle.Areas) line.Line.Fill = new Fill(Color.FromArgb(96, color));
					curve = line;
				}
				curve.IsY2Axis = attributes.YAxis == SoftwareFX.ChartFX.YAxis.Y2;
				curve.Label.IsVisible = curve.Label.Text.Length > 0;
			}
		}

		/// <summary>Gantt bars lie across the value axis from the start value (IniValue) to the end value.</summary>
		private static void AddGanttBars(ChartCore chart, GraphPane pane)
		{
			for (int s = 0; s < chart.NSeries; s++)
			{
				Color seriesColor = SeriesColor(chart, s);
				var byColor = new Dictionary<Color, PointPairList>();
				for (int p = 0; p < chart.NValues; p++)
				{
					double end = chart.Value[s, p];
					if (end == ChartCore.Hidden) continue;
					double start = s < chart.IniValue.SeriesCount && p < chart.IniValue.PointCount ? chart.IniValue[s, p] : 0;
					PointAttributes point = chart.Point[s, p];
					Color color = point != null ? point.Color : seriesColor;
					PointPairList list;
					if (!byColor.TryGetValue(color, out list)) byColor[color] = list = new PointPairList();
					list.Add(end, p + 1, start);
				}
				foreach (var pair in byColor)
				{
					var bars = pane.AddHiLowBar("", pair.Value, pair.Key);
					bars.Bar.Fill = new Fill(pair.Key);
					bars.Label.IsVisible = false;
				}
			}
		}

		private static void SetScale(ChartCore chart, CfxAxis axis, ZAxis za, bool pointAxis, bool labelsByPoint)
		{
			Scale scale = za.Scale;
			za.Title.Text = axis.Title.Text;
			za.IsVisible = axis.Visible;
			za.Color = axis.Line.Color;
			za.MajorGrid.IsVisible = axis.Gridlines;
			za.MajorGrid.Color = axis.Grid.Color;
			// Any positive LogBase turns on ZedGraph's log axis, which is base 10, so the base
			// value itself goes unused here, unlike ChartFX, where LogBase sets the base of the
			// scale.
			if (axis.LogBase > 0) za.Type = AxisType.Log;
			if (axis.Font != null)
			{
				scale.FontSpec.Family = axis.Font.FontFamily.Name;
				scale.FontSpec.Size = axis.Font.SizeInPoints;
			}
			double min = double.NaN, max = double.NaN;
			if (axis.HasScrollView)
			{
				axis.GetScrollView(out min, out max);
				if (pointAxis) { min -= 0.5; max += 0.5; }
			}
			else if (!axis.AutoScale || axis.HasMin || axis.HasMax)
			{
				if (axis.HasMin) min = axis.Min;
				if (axis.HasMax) max = axis.Max;
			}
			else if (pointAxis)
			{
				min = 0.5;
				max = chart.NValues + 0.5;
			}
			if (!double.IsNaN(min) && !double.IsNaN(max) && min > max)
			{
				scale.IsReverse = true;
				double swap = min; min = max; max = swap;
			}
			if (!double.IsNaN(min)) scale.Min = min;
			if (!double.IsNaN(max)) scale.Max = max;
			double step = axis.CustomSteps != null && axis.CustomSteps.Length > 0 ? axis.CustomSteps[0] : axis.Step;
			if (step > 0) scale.MajorStep = step;
			if (axis.MinorStep > 0) scale.MinorStep = axis.MinorStep;
			scale.MagAuto = false;
			za.ScaleFormatEvent += (pane, zAxis, value, index) =>
			{
				string text;
				if (axis.Label.Count > 0)
					text = axis.Label[(int)Math.Round(value) - (labelsByPoint ? 1 : 0)] ?? "";
				else if (labelsByPoint && (value < 1 || value > chart.NValues || value != Math.Round(value)))
					text = "";
				else
					text = axis.LabelsFormat.Format(value);
				return chart.OnGetAxisLabel(axis, text);
			};
		}

		/// <summary>Sections shade a band of points behind the bars.</summary>
		private static void AddSections(ChartCore chart, GraphPane pane, bool gantt)
		{
			foreach (AxisSection section in chart.AxisX.Sections)
			{
				if (section.BackColor.A == 0 && !section.Gridlines) continue;
				double low = section.From - 0.5, high = section.To + 0.5;
				var box = gantt
					? new BoxObj(0, high, 1, high - low, section.Gridlines ? section.Grid.Color : Color.Empty, section.BackColor)
					: new BoxObj(low, 0, high - low, 1, section.Gridlines ? section.Grid.Color : Color.Empty, section.BackColor);
				box.Location.CoordinateFrame = gantt ? CoordType.XChartFractionYScale : CoordType.XScaleYChartFraction;
				box.Border.Style = section.Grid.Style;
				box.Border.IsVisible = section.Gridlines;
				box.ZOrder = ZOrder.E_BehindCurves;
				pane.GraphObjList.Add(box);
			}
		}

		/// <summary>Constant lines cross the chart at a value of the value axis, with their text.</summary>
		private static void AddConstantLines(ChartCore chart, GraphPane pane, bool gantt)
		{
			foreach (ConstantLine line in chart.ConstantLines)
			{
				if (line.ShowLine)
				{
					var obj = gantt ? new LineObj(line.Color, line.Value, 0, line.Value, 1) : new LineObj(line.Color, 0, line.Value, 1, line.Value);
					obj.Location.CoordinateFrame = gantt ? CoordType.XScaleYChartFraction : CoordType.XChartFractionYScale;
					obj.Line.Width = line.Width;
					obj.Line.Style = line.Style;
					obj.ZOrder = ZOrder.A_InFront;
					pane.GraphObjList.Add(obj);
				}
				if (string.IsNullOrEmpty(line.Text)) continue;
				double along = line.Alignment == StringAlignment.Far ? 1 : line.Alignment == StringAlignment.Center ? 0.5 : 0;
				var text = gantt ? new TextObj(line.Text, line.Value, 1 - along, CoordType.XScaleYChartFraction, AlignH.Left, AlignV.Bottom)
					: new TextObj(line.Text, along, line.Value, CoordType.XChartFractionYScale, AlignH.Left, AlignV.Bottom);
				text.FontSpec.FontColor = line.TextColor;
				text.FontSpec.Border.IsVisible = false;
				text.FontSpec.Fill.IsVisible = false;
				text.FontSpec.Size = 8;
				pane.GraphObjList.Add(text);
			}
		}

		/// <summary>Annotation texts sit at their point position and value.</summary>
		private static void AddAnnotations(ChartCore chart, GraphPane pane, bool gantt)
		{
			foreach (object extension in chart.Extensions)
			{
				var layer = extension as AnnotationX;
				if (layer == null) continue;
				foreach (AnnotationText note in layer.List)
				{
					if (!note.Attached) continue;
					var text = gantt ? new TextObj(note.Text, note.Value, note.Point) : new TextObj(note.Text, note.Point, note.Value);
					text.FontSpec.FontColor = note.TextColor;
					text.FontSpec.Fill = new Fill(note.Color);
					text.FontSpec.Border.Color = note.Border.Color;
					text.FontSpec.Border.IsVisible = note.Border.Color.A > 0;
					text.FontSpec.Size = 7;
					text.ZOrder = ZOrder.A_InFront;
					text.IsClippedToChartRect = true;
					pane.GraphObjList.Add(text);
				}
			}
		}
	}
}
