/*
 * Turns a WPF bitmap into a 16x16 GDI+ icon by scaling it, encoding it to PNG in memory and
 * rereading it as a System.Drawing bitmap.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RenraTo.Utilities
{
    public static class ImageUtils
    {
        /// <summary>
        /// The image scaled to a 16x16 icon.
        /// </summary>
        public static Icon ToIcon16(BitmapSource source)
        {
            // Each axis is scaled on its own, so a 32x48 source gets factors 0.5 and 1/3 and ends
            // up 16x16 whatever its shape.
            var scaled = new TransformedBitmap(source,
                new ScaleTransform(16.0 / source.PixelWidth, 16.0 / source.PixelHeight));
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(scaled));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                using (var bitmap = new Bitmap(stream))
                {
                    return Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }
    }
}
