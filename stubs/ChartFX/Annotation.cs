// Stand-in for SoftwareFX ChartFX annotations (texts attached to chart points), written from the
// project's callers (the schedule Gantt chart).
using System.Collections.Generic;
using System.Drawing;

namespace SoftwareFX.ChartFX.Annotation
{
	/// <summary>A layer of annotations, added to a chart's Extensions.</summary>
	public class AnnotationX
	{
		public List<AnnotationText> List { get; } = new List<AnnotationText>();
	}

	/// <summary>A text drawn at a point position and value of the chart.</summary>
	public class AnnotationText
	{
		public string Text { get; set; } = "";
		public Color TextColor { get; set; } = Color.Black;
		public Color Color { get; set; } = Color.Transparent;
		public AnnotationBorder Border { get; } = new AnnotationBorder();
		internal double Point { get; private set; }
		internal double Value { get; private set; }
		internal bool Attached { get; private set; }

		/// <summary>Pins the text to a point position (1-based) and a value.</summary>
		public void Attach(double point, double value)
		{
			Point = point;
			Value = value;
			Attached = true;
		}

		/// <summary>The box fits its text; ZedGraph sizes each text box to its text when drawing.</summary>
		public void SizeToFit() { }
	}

	public class AnnotationBorder
	{
		public Color Color { get; set; } = Color.Black;
	}
}
