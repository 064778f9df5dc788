/*
 * Shows a live FrameworkElement inside a flow document and can swap it for an Image of itself.
 * IsContentAsBitmap chooses which of the two becomes the container's Child. Turning it on renders
 * ContentVisual into ContentBitmap first, at PreferredCopyWidth when that is set, and then shows
 * the bitmap at the visual's on-screen size. Changing ContentVisual swaps the child again but does
 * not recapture the bitmap.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// The inline counterpart of BitmappableBlockUIContainer: shows ContentVisual, or a bitmap of
    /// it while IsContentAsBitmap is set (for copying and printing the document).
    /// </summary>
    public class BitmappableInlineUIContainer : InlineUIContainer
    {
        public static readonly DependencyProperty IsContentAsBitmapProperty = DependencyProperty.Register(
            "IsContentAsBitmap",
            typeof(bool),
            typeof(BitmappableInlineUIContainer),
            new UIPropertyMetadata(
                false,
                new PropertyChangedCallback(IsContentAsBitmapPropertyChanged)));

        /// <summary>
        /// Hidden from designer serialisation, so only Child, whichever element is showing, is
        /// written out.
        /// </summary>
        public static readonly DependencyProperty ContentVisualProperty = DependencyProperty.Register(
            "ContentVisual",
            typeof(FrameworkElement),
            typeof(BitmappableInlineUIContainer),
            new UIPropertyMetadata(
                null,
                new PropertyChangedCallback(ContentVisualPropertyChanged)));

        public static readonly DependencyProperty ContentBitmapProperty = DependencyProperty.Register(
            "ContentBitmap",
            typeof(Image),
            typeof(BitmappableInlineUIContainer),
            new UIPropertyMetadata(
                null));

        /// <summary>
        /// Width at which the bitmap is rendered, keeping the aspect ratio; 0 renders it at the
        /// width shown on screen.
        /// </summary>
        public static readonly DependencyProperty PreferredCopyWidthProperty = DependencyProperty.Register(
            "PreferredCopyWidth",
            typeof(double),
            typeof(BitmappableInlineUIContainer),
            new UIPropertyMetadata(
                0.0));

        private static void IsContentAsBitmapPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BitmappableInlineUIContainer).IsContentAsBitmapPropertyChanged(args);
        }

        private static void ContentVisualPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BitmappableInlineUIContainer).ContentVisualPropertyChanged(args);
        }

        public BitmappableInlineUIContainer() : base()
        {
            // Set per instance rather than as a metadata default; a default value would be one
            // Image shared by every container, and an element can have only one parent.
            this.SetValue(ContentBitmapProperty, new Image());
            // Uniform stretch fits a bitmap rendered at a larger width into the on-screen Width
            // and Height without distorting it.
            this.ContentBitmap.Stretch = System.Windows.Media.Stretch.Uniform;
        }

        public bool IsContentAsBitmap
        {
            get { return (bool)this.GetValue(IsContentAsBitmapProperty); }
            set { this.SetValue(IsContentAsBitmapProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrameworkElement ContentVisual
        {
            get { return (FrameworkElement)this.GetValue(ContentVisualProperty); }
            set { this.SetValue(ContentVisualProperty, value); }
        }

        public Image ContentBitmap
        {
            get { return (Image)this.GetValue(ContentBitmapProperty); }
            set { this.SetValue(ContentBitmapProperty, value); }
        }

        public double PreferredCopyWidth
        {
            get { return (double)this.GetValue(PreferredCopyWidthProperty); }
            set { this.SetValue(PreferredCopyWidthProperty, value); }
        }

        protected virtual void IsContentAsBitmapPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Captured while the live visual is still the child and laid out, so its ActualWidth
            // and ActualHeight are current. Turning the property off does not clear the bitmap.
            if (this.IsContentAsBitmap)
            {
                this.CaptureBitmap();
            }
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        protected virtual void ContentVisualPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // In bitmap mode a new visual is not shown, and the bitmap keeps the old capture until
            // IsContentAsBitmap is set again.
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        /// <summary>
        /// The bitmap takes the on-screen size in the document, whatever width it was rendered at.
        /// </summary>
        private Image CaptureBitmap()
        {
            FrameworkElement visual = this.ContentVisual;
            this.ContentBitmap.Width = visual.ActualWidth;
            this.ContentBitmap.Height = visual.ActualHeight;
            // For example, a visual shown at 200 by 100 with PreferredCopyWidth 800 is rendered at
            // 800 by 400 and displayed at 200 by 100. A width of 0 on either side uses the plain
            // overload, which also avoids dividing by zero.
            this.ContentBitmap.Source = (this.PreferredCopyWidth > 0 && visual.ActualWidth > 0)
                ? visual.GetRenderTargetBitmap(new Size(this.PreferredCopyWidth,
                    visual.ActualHeight * this.PreferredCopyWidth / visual.ActualWidth))
                : visual.GetRenderTargetBitmap();
            return this.ContentBitmap;
        }
    }
}
