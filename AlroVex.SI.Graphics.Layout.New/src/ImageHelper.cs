/*
 * Renders a WPF control at its own Width and Height into a 96-DPI bitmap frame, which can then be
 * re-encoded as BMP and loaded as a System.Drawing image.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

using Image = System.Drawing.Image;
using Size = System.Windows.Size;

namespace AlroVex.SI.Graphics.Layout.New
{
    public static class ImageHelper
    {
        internal static BitmapFrame GetBitmapFrameFromControl(Control controlToConvert)
        {
            // Size comes only from the explicit Width and Height, so both must be set; Measure and
            // Arrange come first so the render sees a laid-out control.
            Size estimatedSize = new Size(controlToConvert.Width, controlToConvert.Height);
            controlToConvert.Measure(estimatedSize);
            controlToConvert.Arrange(new Rect(estimatedSize));

            RenderTargetBitmap bmp = new RenderTargetBitmap((int)estimatedSize.Width,
                                                             (int)estimatedSize.Height, 96, 96,
                                                             PixelFormats.Pbgra32);
            bmp.Render(controlToConvert);
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bmp));

            return encoder.Frames[0];
        }

        internal static Image GetBitmapFromControl(Control controlToConvert)
        {
            BitmapFrame image = GetBitmapFrameFromControl(controlToConvert);
            return GetBitmapFromBitmapFrame(image);
        }

        internal static Image GetBitmapFromBitmapFrame(BitmapFrame image)
        {
            MemoryStream outStream = new MemoryStream();
            BmpBitmapEncoder e = new BmpBitmapEncoder();
            e.Frames.Add(image);
            e.Save(outStream);
            // Save leaves the stream at its end, so rewinding lets Image.FromStream read the BMP
            // from its first byte.
            outStream.Position = 0;
            return Image.FromStream(outStream);
        }
    }
}
