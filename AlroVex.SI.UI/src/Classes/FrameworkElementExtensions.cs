using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Bitmaps of elements, for the clipboard and for flow document content shown as a picture.
    /// </summary>
    public static class FrameworkElementExtensions
    {
        /// <summary>
        /// The element at its laid-out size, over a transparent background.
        /// </summary>
        public static RenderTargetBitmap GetRenderTargetBitmap(this FrameworkElement visual)
        {
            return GetRenderTargetBitmap(visual, null, new Size(visual.ActualWidth, visual.ActualHeight));
        }

        /// <summary>
        /// The element at its laid-out size, over the given background.
        /// </summary>
        public static RenderTargetBitmap GetRenderTargetBitmap(this FrameworkElement visual, Brush background)
        {
            return GetRenderTargetBitmap(visual, background, new Size(visual.ActualWidth, visual.ActualHeight));
        }

        /// <summary>
        /// The element scaled to the given size (in pixels at 96 dpi), over a transparent
        /// background.
        /// </summary>
        public static RenderTargetBitmap GetRenderTargetBitmap(this FrameworkElement visual, Size size)
        {
            return GetRenderTargetBitmap(visual, null, size);
        }

        private static RenderTargetBitmap GetRenderTargetBitmap(FrameworkElement visual, Brush background, Size size)
        {
            // The element is drawn through a brush, so it fills the bitmap whatever its position
            // in its parent.
            Rect area = new Rect(0, 0, size.Width, size.Height);
            DrawingVisual drawing = new DrawingVisual();
            using (DrawingContext context = drawing.RenderOpen())
            {
                if (background != null)
                    context.DrawRectangle(background, null, area);
                context.DrawRectangle(new VisualBrush(visual), null, area);
            }

            RenderTargetBitmap bitmap = new RenderTargetBitmap(
                Math.Max(1, (int)Math.Ceiling(size.Width)),
                Math.Max(1, (int)Math.Ceiling(size.Height)),
                96, 96, PixelFormats.Pbgra32);
            bitmap.Render(drawing);
            return bitmap;
        }
    }
}
