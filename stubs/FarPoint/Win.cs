// Stand-in for FarPoint Spread (namespace FarPoint.Win: borders, pictures and shared enums),
// written from the project's callers. Only the members the project calls are here.
using System.Drawing;

namespace FarPoint.Win
{
	/// <summary>Whether a part of the grid takes the system's visual styles (kept, not drawn).</summary>
	public enum VisualStyles { Auto, On, Off }

	/// <summary>Horizontal placement of a cell's background picture (centred unless Right).</summary>
	public enum HorizontalAlignment { Center, Right }

	public enum TextOrientation { TextHorizontal, TextVerticalFlipped }

	public enum RenderStyle { Normal, Stretch }

	/// <summary>What a cell takes as its border (every border here is a <see cref="Border"/>).</summary>
	public interface IBorder { }

	/// <summary>A cell border: draws itself inside a cell's rectangle.</summary>
	public abstract class Border : IBorder
	{
		internal Border() { }
		internal abstract void Draw(Graphics g, Rectangle r);
	}

	/// <summary>A single-colour border on any of the four sides (left, top, right, bottom).</summary>
	public class LineBorder : Border
	{
		public LineBorder(Color color) : this(color, 1) { }
		public LineBorder(Color color, int thickness) : this(color, thickness, true, true, true, true) { }

		public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom)
		{
			Color = color; Thickness = thickness; Left = left; Top = top; Right = right; Bottom = bottom;
		}

		public Color Color { get; }
		public int Thickness { get; }
		public bool Left { get; }
		public bool Top { get; }
		public bool Right { get; }
		public bool Bottom { get; }

		internal override void Draw(Graphics g, Rectangle r)
		{
			var side = new ComplexBorderSide(Color) { Width = Thickness };
			ComplexBorder.DrawSides(g, r, Left ? side : null, Top ? side : null, Right ? side : null, Bottom ? side : null);
		}
	}

	public enum ComplexBorderSideStyle { None, ThinLine, DoubleLine }

	/// <summary>One side of a <see cref="ComplexBorder"/>.</summary>
	public class ComplexBorderSide
	{
		public ComplexBorderSide(Color color) { Color = color; }
		public ComplexBorderSide(ComplexBorderSideStyle style, Color color) { Style = style; Color = color; }

		internal Color Color { get; }
		internal int Width { get; set; } = 1;
		public ComplexBorderSideStyle Style { get; } = ComplexBorderSideStyle.ThinLine;
		/// <summary>Whether the side is drawn at all.</summary>
		public bool Draw { get; } = true;
	}

	/// <summary>A border whose four sides (left, top, right, bottom; null = none) differ.</summary>
	public class ComplexBorder : Border
	{
		public ComplexBorderSide Left { get; }
		public ComplexBorderSide Top { get; }
		public ComplexBorderSide Right { get; }
		public ComplexBorderSide Bottom { get; }

		public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
		{
			Left = left; Top = top; Right = right; Bottom = bottom;
		}

		internal override void Draw(Graphics g, Rectangle r) { DrawSides(g, r, Left, Top, Right, Bottom); }

		internal static void DrawSides(Graphics g, Rectangle r, ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
		{
			DrawSide(g, left, r.Left, r.Top, r.Left, r.Bottom - 1, 1, 0);
			DrawSide(g, top, r.Left, r.Top, r.Right - 1, r.Top, 0, 1);
			DrawSide(g, right, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1, -1, 0);
			DrawSide(g, bottom, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1, 0, -1);
		}

		/// <summary>Draws a side as lines stepping inwards: one per pixel of width, or two apart for a double line.</summary>
		static void DrawSide(Graphics g, ComplexBorderSide s, int x1, int y1, int x2, int y2, int dx, int dy)
		{
			if (s == null || !s.Draw || s.Style == ComplexBorderSideStyle.None) return;
			bool twice = s.Style == ComplexBorderSideStyle.DoubleLine;
			using (var pen = new Pen(s.Color))
				for (int i = 0; i < (twice ? 2 : s.Width); i++)
				{
					int o = twice ? i * 2 : i;
					g.DrawLine(pen, x1 + dx * o, y1 + dy * o, x2 + dx * o, y2 + dy * o);
				}
		}
	}

	/// <summary>An image drawn in a cell's background.</summary>
	public class Picture
	{
		public Picture(Image image) { Image = image; }

		public Image Image { get; }
		public HorizontalAlignment AlignHorz { get; set; }
		internal RenderStyle Style { get; set; }

		internal void Draw(Graphics g, Rectangle r)
		{
			if (Image == null) return;
			if (Style == RenderStyle.Stretch) { g.DrawImage(Image, r); return; }
			int x = AlignHorz == HorizontalAlignment.Right ? r.Right - Image.Width : r.Left + (r.Width - Image.Width) / 2;
			g.DrawImage(Image, x, r.Top + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
		}
	}

	/// <summary>The editing control of a check box cell.</summary>
	public class FpCheckBox : System.Windows.Forms.CheckBox
	{
	}
}

// Namespaces the project's files name in using directives, with nothing used from them; each
// holds one empty marker so that the directive compiles.
namespace FarPoint.Win.Spread.UndoRedo
{
	internal static class NamespaceMarker { }
}

namespace FarPoint.Win.Spread.WordWrap
{
	internal static class NamespaceMarker { }
}
