// Stand-in for FarPoint Spread (namespace FarPoint.Win: borders, pictures and shared enums),
// written from the project's callers. Only the members the project calls are here.
using System.Drawing;

namespace FarPoint.Win
{
	/// <summary>Whether a part of the grid takes the system's visual styles (kept, not drawn).</summary>
	public enum VisualStyles { Auto, On, Off }

	/// <summary>Horizontal placement of a cell's background picture.</summary>
	public enum HorizontalAlignment { Left, Center, Right }

	public enum TextOrientation { TextHorizontal, TextVerticalFlipped }

	public enum RenderStyle { Normal, Stretch }

	/// <summary>A cell border: draws itself inside a cell's rectangle.</summary>
	public abstract class Border
	{
		internal abstract void Draw(Graphics g, Rectangle r);
	}

	/// <summary>A single-colour border on any of the four sides (left, top, right, bottom).</summary>
	public class LineBorder : Border
	{
		public Color Color;
		public int Thickness = 1;
		public bool Left = true, Top = true, Right = true, Bottom = true;

		public LineBorder(Color color) { Color = color; }

		public LineBorder(Color color, int thickness) : this(color) { Thickness = thickness; }

		public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom) : this(color, thickness)
		{
			Left = left; Top = top; Right = right; Bottom = bottom;
		}

		internal override void Draw(Graphics g, Rectangle r)
		{
			ComplexBorder.DrawSides(g, r, Left ? new ComplexBorderSide(Color, Thickness) : null, Top ? new ComplexBorderSide(Color, Thickness) : null,
				Right ? new ComplexBorderSide(Color, Thickness) : null, Bottom ? new ComplexBorderSide(Color, Thickness) : null);
		}
	}

	public enum ComplexBorderSideStyle { None, ThinLine, MediumLine, ThickLine, DoubleLine }

	/// <summary>One side of a <see cref="ComplexBorder"/>.</summary>
	public class ComplexBorderSide
	{
		public Color Color { get; }
		public int Width { get; } = 1;
		public ComplexBorderSideStyle Style { get; } = ComplexBorderSideStyle.ThinLine;
		/// <summary>Whether the side is drawn at all.</summary>
		public bool Draw { get; } = true;

		public ComplexBorderSide(Color color) { Color = color; }
		public ComplexBorderSide(Color color, int width) { Color = color; Width = width; }
		public ComplexBorderSide(ComplexBorderSideStyle style) { Style = style; Color = Color.Black; }
		public ComplexBorderSide(ComplexBorderSideStyle style, Color color) { Style = style; Color = color; }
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

		public ComplexBorder(ComplexBorderSide all) : this(all, all, all, all) { }

		internal override void Draw(Graphics g, Rectangle r) { DrawSides(g, r, Left, Top, Right, Bottom); }

		internal static void DrawSides(Graphics g, Rectangle r, ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
		{
			DrawSide(g, left, r.Left, r.Top, r.Left, r.Bottom - 1, 1, 0);
			DrawSide(g, top, r.Left, r.Top, r.Right - 1, r.Top, 0, 1);
			DrawSide(g, right, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1, -1, 0);
			DrawSide(g, bottom, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1, 0, -1);
		}

		static void DrawSide(Graphics g, ComplexBorderSide s, int x1, int y1, int x2, int y2, int dx, int dy)
		{
			if (s == null || !s.Draw || s.Style == ComplexBorderSideStyle.None) return;
			int lines = s.Style == ComplexBorderSideStyle.DoubleLine ? 2 : 1;
			int width = s.Style == ComplexBorderSideStyle.ThickLine ? 3 : s.Style == ComplexBorderSideStyle.MediumLine ? 2 : s.Width;
			using (var pen = new Pen(s.Color))
			{
				for (int i = 0; i < lines * width; i++)
				{
					int o = lines == 2 ? i * 2 : i;
					g.DrawLine(pen, x1 + dx * o, y1 + dy * o, x2 + dx * o, y2 + dy * o);
				}
			}
		}
	}

	/// <summary>An image drawn in a cell's background.</summary>
	public class Picture
	{
		public Image Image { get; }
		public HorizontalAlignment AlignHorz { get; set; } = HorizontalAlignment.Center;
		public RenderStyle Style { get; set; }

		public Picture(Image image) { Image = image; }

		internal void Draw(Graphics g, Rectangle r)
		{
			if (Image == null) return;
			if (Style == RenderStyle.Stretch) { g.DrawImage(Image, r); return; }
			int x = AlignHorz == HorizontalAlignment.Left ? r.Left : AlignHorz == HorizontalAlignment.Right ? r.Right - Image.Width : r.Left + (r.Width - Image.Width) / 2;
			int y = r.Top + (r.Height - Image.Height) / 2;
			g.DrawImage(Image, x, y, Image.Width, Image.Height);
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
