using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;

using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Provide base class for supporting UIContainerBitmap feature.<br/>
    /// - Reference definition - MSDN Library(http://msdn.microsoft.com/en-us/library/system.windows.uielement(v=vs.110).aspx)<br/>
    /// 
    /// Issue: BlockUIContainer definition does not contain a Background property.
    /// But the Background property is required for clip painting, where we must mask the area to show transparent background;
    /// (i.e. GetRenderTargetBitmap method on the DataContracted '“CaptureBitmapEnhanced” dependent on UIElement.CacheToBitmap(boolean)';
    /// - BreakpageLayout and TableLayout dependent on CaptureBitmapEnhanced with transparent background.
    /// (reference: http://stackoverflow.com/questions/20069218/convert-or-serialize-xaml-string-to-object-in-wpf)<br/>
    /// </summary>
    [TypeConverter(typeof(BitmappableBlockUIContainerTypeConverter))]
    [ValueSerializer(typeof(BitmappableBlockUIContainerValueSerializer))]
    public class BitmappableBlockUIContainer : BlockUIContainer
    {
        /// <summary>
        /// Setting this true captures a fresh bitmap and swaps it in as the Child; setting it false
        /// puts ContentVisual back.
        /// </summary>
        public static readonly DependencyProperty IsContentAsBitmapProperty = DependencyProperty.Register(
            "IsContentAsBitmap",
            typeof(bool),
            typeof(BitmappableBlockUIContainer),
            new UIPropertyMetadata(
                false,
                new PropertyChangedCallback(IsContentAsBitmapPropertyChanged)));

        /// <summary>
        /// Changing the visual updates Child right away, but a bitmap that was already captured is
        /// not refreshed until IsContentAsBitmap is set again.
        /// </summary>
        public static readonly DependencyProperty ContentVisualProperty = DependencyProperty.Register(
            "ContentVisual",
            typeof(FrameworkElement),
            typeof(BitmappableBlockUIContainer),
            new UIPropertyMetadata(
                null,
                new PropertyChangedCallback(ContentVisualPropertyChanged)));

        public static readonly DependencyProperty ContentBitmapProperty = DependencyProperty.Register(
            "ContentBitmap",
            typeof(Image),
            typeof(BitmappableBlockUIContainer),
            new UIPropertyMetadata(
                null));

        /// <summary>
        /// PropertyChangedCallback for the IsContentAsBitmapProperty property.
        /// </summary>
        private static void IsContentAsBitmapPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BitmappableBlockUIContainer).IsContentAsBitmapPropertyChanged(args);
        }

        /// <summary>
        /// PropertyChangedCallback for the ContentVisualProperty property.
        /// </summary>
        private static void ContentVisualPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as BitmappableBlockUIContainer).ContentVisualPropertyChanged(args);
        }

        /// <summary>
        /// Initializes a new instance of the BitmappableBlockUIContainer class.
        /// </summary>
        public BitmappableBlockUIContainer() : base()
        {
            // Each instance gets its own Image; it is set here, not as the default in metadata,
            // because a shared default would be one Image used by every container.
            this.SetValue(ContentBitmapProperty, new Image());
            this.ContentBitmap.Stretch = System.Windows.Media.Stretch.Uniform;
        }

        /// <summary>
        /// Gets or sets whether to show the BlockUIContainer content as a bitmap.
        /// </summary>
        public bool IsContentAsBitmap
        {
            get { return (bool)this.GetValue(IsContentAsBitmapProperty); }
            set { this.SetValue(IsContentAsBitmapProperty, value); }
        }

        /// <summary>
        /// Gets or sets the UIElement of the BlockUIContainer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrameworkElement ContentVisual
        {
            get { return (FrameworkElement)this.GetValue(ContentVisualProperty); }
            set { this.SetValue(ContentVisualProperty, value); }
        }

        /// <summary>
        /// Gets or sets the bitmap image of the BlockUIContainer.
        /// </summary>
        public Image ContentBitmap
        {
            get { return (Image)this.GetValue(ContentBitmapProperty); }
            set { this.SetValue(ContentBitmapProperty, value); }
        }

        /// <summary>
        /// Callback for change of state of the IsContentAsBitmap property.
        /// </summary>
        /// <param name="args">
        /// Event arguments.
        /// </param>
        protected virtual void IsContentAsBitmapPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Capture runs before the swap so the Image has its source when it becomes the child.
            if (this.IsContentAsBitmap)
            {
                this.CaptureBitmap();
            }
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        /// <summary>
        /// Callback for change of state of the ContentVisual property.
        /// </summary>
        /// <param name="args">
        /// Event arguments.
        /// </param>
        protected virtual void ContentVisualPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.Child = this.IsContentAsBitmap ? this.ContentBitmap : this.ContentVisual;
        }

        /// <summary>
        /// Captures and returns a bitmap version of the ContentVisual property.
        /// </summary>
        /// <returns>
        /// RenderTargetBitmap
        /// </returns>
        private Image CaptureBitmap()
        {
            // ContentVisual must be set before a capture, otherwise this line throws.
            this.ContentBitmap.Source = this.ContentVisual.GetRenderTargetBitmap();
            return this.ContentBitmap;
        }
    }
}
