using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Schematic tooltip.  Structure to hold tooltip title and text.
    /// </summary>
    public struct SchematicTooltip
    {
        private string _Title;
        private string _Text;

        public static SchematicTooltip Empty
        {
            get
            {
                return new SchematicTooltip();
            }
        }

        public SchematicTooltip(string Title, string Text)
        {
            _Title = Title;
            _Text = Text;
        }

        /// <summary>
        /// Only a null title and a null text together count as empty, so Empty and
        /// default(SchematicTooltip) both report true.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return (_Title == null && _Text == null);
            }
        }

        /// <summary>
        /// Provides access to the tooltip title.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// Provides access to the tooltip text.
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
    }

}
