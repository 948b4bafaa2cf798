// Stand-in for FarPoint Spread (namespace FarPoint.Win.Spread.CellType: how a cell formats,
// parses and edits its value), written from the project's callers. Only called members are here.
using System;
using System.Drawing;
using System.Globalization;

namespace FarPoint.Win.Spread.CellType
{
	/// <summary>What a cell type does for the grid: turn a value into text and text into a value.</summary>
	public interface ICellType
	{
		string Format(object value);
		object Parse(string text);
	}

	/// <summary>The base of the data cell types: a background picture and plain text.</summary>
	public abstract class BaseCellType : ICellType, ICloneable
	{
		public Picture BackgroundImage { get; set; }

		/// <summary>Draws the cell's content (the grid has drawn its background and picture).</summary>
		public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			SheetPainter.DrawText(g, r, Format(value), appearance, this is EditBaseCellType e && e.WordWrap);
		}
		public virtual string Format(object value) { return GeneralCellType.FormatGeneral(value); }
		public virtual object Parse(string text) { return string.IsNullOrEmpty(text) ? null : text; }
		public virtual object Clone() { return MemberwiseClone(); }
		/// <summary>The cell type's name ("CheckBoxCellType"), which callers compare against.</summary>
		public override string ToString() { return GetType().Name; }
	}

	public enum EditorFocusCursorPosition { End, SelectAll }

	/// <summary>The base of the cell types edited in a text box.</summary>
	public class EditBaseCellType : BaseCellType
	{
		public bool WordWrap { get; set; }
		public StringTrimming StringTrim { get; set; }
		public EditorFocusCursorPosition FocusPosition { get; set; }
	}

	/// <summary>Shows numbers as numbers and anything else as text; typed numbers become doubles.</summary>
	public class GeneralCellType : EditBaseCellType
	{
		public string FormatString { get; set; }

		internal static string FormatGeneral(object value)
		{
			if (value == null) return "";
			if (value is double d) return d.ToString(CultureInfo.CurrentCulture);
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		public override string Format(object value)
		{
			if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f) return f.ToString(FormatString, CultureInfo.CurrentCulture);
			return FormatGeneral(value);
		}

		public override object Parse(string text)
		{
			if (string.IsNullOrEmpty(text)) return null;
			return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d) ? (object)d : text;
		}
	}

	/// <summary>Plain text cells.</summary>
	public class TextCellType : EditBaseCellType
	{
		public TextOrientation TextOrientation { get; set; }
		public bool Multiline { get; set; }
		public int MaxLength { get; set; } = 255;
		public System.Windows.Forms.CharacterCasing CharacterCasing { get; set; }
		public override object Parse(string text) { return text ?? ""; }
	}

	/// <summary>Numbers with a fixed count of decimals, an optional thousands separator and bounds.</summary>
	public class NumberCellType : EditBaseCellType
	{
		public NumberCellType() { }

		/// <summary>A copy of another number type's settings.</summary>
		public NumberCellType(NumberCellType pattern)
		{
			DecimalPlaces = pattern.DecimalPlaces; ShowSeparator = pattern.ShowSeparator; Separator = pattern.Separator;
			MinimumValue = pattern.MinimumValue; MaximumValue = pattern.MaximumValue; BackgroundImage = pattern.BackgroundImage;
			FixedPoint = pattern.FixedPoint; WordWrap = pattern.WordWrap;
			StringTrim = pattern.StringTrim; FocusPosition = pattern.FocusPosition;
		}

		public int DecimalPlaces { get; set; } = 2;
		public bool ShowSeparator { get; set; }
		public string Separator { get; set; }
		public double MinimumValue { get; set; } = -99999999999999;
		public double MaximumValue { get; set; } = 99999999999999;
		public bool FixedPoint { get; set; } = true;

		public override string Format(object value)
		{
			if (value == null || value is string s && s.Length == 0) return "";
			if (!Evaluator.IsNumber(value) && !(value is string str && double.TryParse(str, NumberStyles.Any, CultureInfo.CurrentCulture, out _))) return value.ToString();
			double d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
			var nf = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			if (!string.IsNullOrEmpty(Separator)) nf.NumberGroupSeparator = Separator;
			int places = Math.Max(0, DecimalPlaces);
			return d.ToString((ShowSeparator ? "N" : "F") + places, nf);
		}

		/// <summary>Typed text becomes a double kept inside the bounds; text that is no number clears the cell.</summary>
		public override object Parse(string text)
		{
			if (string.IsNullOrWhiteSpace(text)) return null;
			if (!double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return null;
			return Math.Min(MaximumValue, Math.Max(MinimumValue, d));
		}
	}

	/// <summary>Fractions shown as percentages (0.25 shows as 25%).</summary>
	public class PercentCellType : NumberCellType
	{
		public override string Format(object value)
		{
			if (!Evaluator.IsNumber(value)) return base.Format(value);
			return Convert.ToDouble(value).ToString("P" + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
		}

		public override object Parse(string text)
		{
			// The bounds hold the fraction (a maximum of 10 is 1000%), so they apply after the division.
			if (!double.TryParse(text?.Replace(CultureInfo.CurrentCulture.NumberFormat.PercentSymbol, ""), NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) return null;
			return Math.Min(MaximumValue, Math.Max(MinimumValue, d / 100));
		}
	}

	/// <summary>A drop-down list of items; the value is the chosen item's text.</summary>
	public class ComboBoxCellType : BaseCellType
	{
		public string[] Items { get; set; } = new string[0];
		public bool Editable { get; set; }
		public int MaxDrop { get; set; } = 8;
	}

	/// <summary>A check box; the value is a bool.</summary>
	public class CheckBoxCellType : BaseCellType
	{
		public CheckBoxCellType() { }

		/// <summary>A copy of another check box type's settings.</summary>
		public CheckBoxCellType(CheckBoxCellType pattern)
		{
			ThreeState = pattern.ThreeState; TextTrue = pattern.TextTrue; TextFalse = pattern.TextFalse; BackgroundImage = pattern.BackgroundImage;
		}

		public bool ThreeState { get; set; }
		/// <summary>The captions shown beside a ticked and an unticked box (null: none).</summary>
		public string TextTrue { get; set; }
		public string TextFalse { get; set; }

		internal static bool IsTicked(object value)
		{
			if (value is bool b) return b;
			if (Evaluator.IsNumber(value)) return Convert.ToDouble(value) != 0;
			return value is string s && bool.TryParse(s, out var t) && t;
		}

		bool editorTicked;

		/// <summary>What the check box editor holds: the ticked state as a bool.</summary>
		public virtual object GetEditorValue() { return editorTicked; }
		public virtual void SetEditorValue(object value) { editorTicked = IsTicked(value); }
		internal void ToggleEditor() { editorTicked = !editorTicked; }

		/// <summary>Draws the box, ticked for a true value, with the matching caption.</summary>
		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			bool ticked = IsTicked(value);
			var caption = ticked ? TextTrue : TextFalse;
			int x = string.IsNullOrEmpty(caption) ? r.X + (r.Width - 13) / 2 : r.X + 2;
			System.Windows.Forms.ControlPaint.DrawCheckBox(g, new Rectangle(x, r.Y + (r.Height - 13) / 2, 13, 13),
				(ticked ? System.Windows.Forms.ButtonState.Checked : System.Windows.Forms.ButtonState.Normal) | System.Windows.Forms.ButtonState.Flat);
			if (!string.IsNullOrEmpty(caption))
				SheetPainter.DrawText(g, new Rectangle(x + 16, r.Y, r.Right - x - 16, r.Height), caption, new Appearance(appearance.ForeColor, appearance.Font, CellHorizontalAlignment.Left, appearance.VerticalAlignment), false);
		}

		/// <summary>The text of a check box cell is "True" or "False" (as its callers compare).</summary>
		public override string Format(object value) { return value == null ? "" : IsTicked(value) ? "True" : "False"; }
		public override object Parse(string text) { return bool.TryParse(text, out var b) && b; }
	}

	/// <summary>Shows an image value, as it is or stretched over the cell.</summary>
	public class ImageCellType : BaseCellType
	{
		public ImageCellType(RenderStyle style) { this.style = style; }
		readonly RenderStyle style;
		public override string Format(object value) { return value is Image ? "" : base.Format(value); }

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			if (value is Image img) new Picture(img) { Style = style }.Draw(g, r);
			else base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
		}
	}

	/// <summary>Text shown as a link.</summary>
	public class HyperLinkCellType : BaseCellType
	{
		public string Text { get; set; }
		public string Link { get; set; }
		public Color LinkColor { get; set; } = Color.Blue;
		public System.Windows.Forms.LinkArea LinkArea { get; set; }

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			var font = new Font(appearance.Font, appearance.Font.Style | FontStyle.Underline);
			SheetPainter.DrawText(g, r, Format(value), new Appearance(LinkColor, font, appearance.HorizontalAlignment, appearance.VerticalAlignment), false);
		}
		public override string Format(object value) { return value == null ? Text ?? "" : base.Format(value); }
	}

	/// <summary>How header and corner cells look (kept; the grid draws headers flat).</summary>
	public class HeaderRendererBase
	{
		public string Name { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public System.Windows.Forms.RightToLeft RightToLeft { get; set; }
		public double TextRotationAngle { get; set; }
	}

	public class ColumnHeaderRenderer : HeaderRendererBase { }
	public class RowHeaderRenderer : HeaderRendererBase { }
	public class CornerRenderer : HeaderRendererBase { }
	public class EnhancedColumnHeaderRenderer : ColumnHeaderRenderer { }
	public class EnhancedRowHeaderRenderer : RowHeaderRenderer { }
}
