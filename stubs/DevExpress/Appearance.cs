// Stand-in for DevExpress (appearances, border styles, editors' repository items), written from
// the project's callers: the project's tree lists and their designer files.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
	public enum HorzAlignment { Default, Near, Center, Far }

	/// <summary>Colours, font and text alignment of one element of a control.</summary>
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();

		/// <summary>A copy with the values this one uses laid over <paramref name="baseAppearance"/>.</summary>
		internal AppearanceObject Over(AppearanceObject baseAppearance)
		{
			var a = new AppearanceObject();
			a.BackColor = Options.UseBackColor || baseAppearance == null ? BackColor : baseAppearance.BackColor;
			a.ForeColor = Options.UseForeColor || baseAppearance == null ? ForeColor : baseAppearance.ForeColor;
			a.Font = Options.UseFont || baseAppearance == null ? Font : baseAppearance.Font;
			a.TextOptions.HAlignment = Options.UseTextOptions || baseAppearance == null ? TextOptions.HAlignment : baseAppearance.TextOptions.HAlignment;
			a.Options.UseBackColor = a.Options.UseForeColor = a.Options.UseFont = a.Options.UseTextOptions = true;
			return a;
		}
	}

	/// <summary>Which values of an appearance are used.</summary>
	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>An in-place cell editor a tree list column or cell can use.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A check box editor for true/false cells.</summary>
	public class RepositoryItemCheckEdit : RepositoryItem
	{
	}

	public class RepositoryItemCollection : System.Collections.Generic.List<RepositoryItem>
	{
	}
}
