using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// A rich text box that can print its text page by page. The text is printed in the box's
	/// font; the formatting of single runs is not carried over.
	/// </summary>
	public class RichTextBoxPrintCtrl : RichTextBox
	{
		/// <summary>
		/// Prints as much of the text from charFrom (up to charTo) as fits in the graphics' clip
		/// area and returns the index of the first character not printed.
		/// </summary>
		public int Print( int charFrom, int charTo, Graphics gfx )
		{
			if ( charFrom >= charTo )
				return charTo;

			RectangleF area = gfx.ClipBounds;
			string text = Text.Substring( charFrom, Math.Min( charTo, TextLength ) - charFrom );
			int charsFitted;
			int linesFilled;

			using ( StringFormat format = new StringFormat( StringFormat.GenericTypographic ) )
			{
				format.Trimming = StringTrimming.Word;
				format.FormatFlags |= StringFormatFlags.LineLimit;
				gfx.MeasureString( text, Font, area.Size, format, out charsFitted, out linesFilled );
				// A page takes at least one character, so printing always moves on.
				charsFitted = Math.Max( charsFitted, 1 );
				gfx.DrawString( text.Substring( 0, charsFitted ), Font, Brushes.Black, area, format );
			}
			return charFrom + charsFitted;
		}
	}
}
