/*
 * Describes one custom arrow on a link: its From and To nodes, fill colour, label and font, plus
 * an arbitrary Tag. LinkConnection chooses the arrow's side from From.
 */
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    public class LinkCustomArrow
    {
        private Font _labelFont;
        private Brush _arrowBrush;

        public Node From { get; set; }

        public Node To { get; set; }

        public Color Colour { get; set; }

        /// <summary>
        /// Built from Colour on first read and cached, so later changes to Colour leave it
        /// unchanged.
        /// </summary>
        internal Brush Brush
        {
            get
            {
                if (this._arrowBrush == null)
                {
                    this._arrowBrush = (Brush)new SolidBrush(this.Colour);
                }

                return this._arrowBrush;
            }
        }

        public string Label { get; set; }

        /// <summary>
        /// Defaults lazily to a 7-point generic sans-serif font; setting null makes the next read
        /// create that default again.
        /// </summary>
        public Font LabelFont
        {
            get
            {
                if (this._labelFont == null)
                {
                    this._labelFont = new Font(FontFamily.GenericSansSerif, 7f);
                }

                return this._labelFont;
            }
            set
            {
                this._labelFont = value;
            }
        }

        public object Tag { get; set; }
    }
}
