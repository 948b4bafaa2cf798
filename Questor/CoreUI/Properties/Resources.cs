using System.Drawing;

namespace RalnoTo.Questor.CoreUI.Properties
{
    /// <summary>
    /// The program's strongly-typed image resources. The image files themselves did not come
    /// with the sources, so each image is a blank (transparent) placeholder of menu-image size.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The "copy" menu image (a new bitmap on each call, as a generated resource class gives).
        /// </summary>
        internal static Bitmap copy
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
