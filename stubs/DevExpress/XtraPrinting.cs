// Stand-in for DevExpress.XtraPrinting, written from the project's callers: the text layout that
// the tree list uses when it draws cell texts.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraPrinting
{
	internal static class TextAlign
	{
		/// <summary>The text flags of a horizontal alignment; Default and Near draw at the left.</summary>
		internal static TextFormatFlags Flags(HorzAlignment alignment)
		{
			return alignment == HorzAlignment.Far ? TextFormatFlags.Right
				: alignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
		}
	}
}
