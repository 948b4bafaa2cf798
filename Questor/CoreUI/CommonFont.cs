/*
 * Holds one shared 8.25pt generic sans-serif font built by the static constructor. Create returns
 * that same instance each time, or null if building it threw.
 */
using System.Drawing;

namespace RalnoTo.Questor.CoreUI
{
    internal static class CommonFont
    {
        private static Font _font;
        static CommonFont()
        {
            try
            {
                _font = new Font(FontFamily.GenericSansSerif, 8.25f);
            }
            catch
            {
            }
        }

        internal static Font Create()
        {
            return _font;
        }
    }
}
