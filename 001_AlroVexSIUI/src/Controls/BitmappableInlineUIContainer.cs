using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// The inline counterpart of BitmappableBlockUIContainer: shows ContentVisual, or a bitmap of
    /// it while IsContentAsBitmap is set (as the viewer does for a copy). Where PreferredCopyWidth
    /// is set, the bitmap is drawn at that width, keeping the aspect ratio.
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
        /// Width of the bitmap in device-independent units; 0 draws it at the visual's own width.
        /// </summary>
        public static readonly DependencyProperty PreferredCopyWidthProperty = DependencyProperty.Register(
            "PreferredCopyWidth",
            typeof(double),
            typeof(BitmappableInlineUIContainer),
            new UIPropertyMetadata(
                0d));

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
            // Each instance gets its own Image.
            this.SetValue(ContentBitmapProperty, new Image());
            this.ContentBitmap.Stretch = Stretch.Uniform;
        }

        public bool IsContentAsBitmap
        {
            get { return (bool)this.GetValue(IsContentAsBitmapProperty); }
            set { this.SetValue(IsContentAsBitmapProperty, value); }
        }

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
            if (this.IsContentAsBitmap)
            {
                this.CaptureBitmap();
            }
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        protected virtual void ContentVisualPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        private Image CaptureBitmap()
        {
            double width = this.ContentVisual.ActualWidth;
            double height = this.ContentVisual.ActualHeight;
            if (this.PreferredCopyWidth > 0 && width > 0)
            {
                height = height * this.PreferredCopyWidth / width;
                width = this.PreferredCopyWidth;
            }
            this.ContentBitmap.Source = this.ContentVisual.GetRenderTargetBitmap(new Size(width, height));
            this.ContentBitmap.Width = width;
            this.ContentBitmap.Height = height;
            return this.ContentBitmap;
        }
    }
}
