using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace RalnoTo.Questor.SharedResources
{
    /// <summary>
    /// Hands out the program's shared icons and images by their resource file name
    /// ("Locked.ico", "Splash.png" ...). The image files themselves did not come with the
    /// sources, so every name gets a blank (transparent) placeholder of the right size.
    /// </summary>
    public static class ResourceRetriever
    {
        private static readonly Dictionary<string, byte[]> _Icons = new Dictionary<string, byte[]>();
        private static readonly Dictionary<string, Image> _Images = new Dictionary<string, Image>();

        /// <summary>
        /// Returns a new 16x16 icon for the named resource. The caller owns (and may dispose) it.
        /// </summary>
        public static Icon GetIcon16x16(string resourceName)
        {
            byte[] data;
            lock (_Icons)
            {
                if (!_Icons.TryGetValue(resourceName, out data))
                {
                    data = CreateBlankIcon(16);
                    _Icons.Add(resourceName, data);
                }
            }
            return new Icon(new MemoryStream(data), 16, 16);
        }

        /// <summary>
        /// Returns the named image. Images are shared: callers must not dispose them.
        /// </summary>
        public static Image GetImage(string resourceName)
        {
            lock (_Images)
            {
                Image image;
                if (!_Images.TryGetValue(resourceName, out image))
                {
                    image = new Bitmap(1, 1);
                    _Images.Add(resourceName, image);
                }
                return image;
            }
        }

        /// <summary>
        /// Writes a one-image .ico file of a fully transparent 32 bpp square.
        /// </summary>
        private static byte[] CreateBlankIcon(int size)
        {
            int pixelBytes = size * size * 4;
            int maskBytes = ((size + 31) / 32) * 4 * size;
            int imageBytes = 40 + pixelBytes + maskBytes;

            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                // ICONDIR
                writer.Write((short)0);
                writer.Write((short)1);
                writer.Write((short)1);
                // ICONDIRENTRY
                writer.Write((byte)size);
                writer.Write((byte)size);
                writer.Write((byte)0);
                writer.Write((byte)0);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(imageBytes);
                writer.Write(6 + 16);
                // BITMAPINFOHEADER (height covers the colour and the mask rows)
                writer.Write(40);
                writer.Write(size);
                writer.Write(size * 2);
                writer.Write((short)1);
                writer.Write((short)32);
                writer.Write(0);
                writer.Write(pixelBytes + maskBytes);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                writer.Write(0);
                // Transparent pixels, then an all-transparent AND mask
                writer.Write(new byte[pixelBytes]);
                byte[] mask = new byte[maskBytes];
                for (int i = 0; i < maskBytes; i++)
                {
                    mask[i] = 0xFF;
                }
                writer.Write(mask);
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
