/*
 * Holds a bitmap as a BitmapInfo that carries its own pixel bytes, and rebuilds a real
 * BitmapSource from that data whenever Info is set. Every BitmapSource member that reports size,
 * format or pixels forwards to that rebuilt bitmap. Copying from another bitmap goes through the
 * constructor that takes a source, which copies its pixels into a BitmapInfo. The Freezable
 * overrides make clones and frozen copies point at the same info and bitmap.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// A bitmap that XamlWriter can write out and XamlReader read back. Its pixels are held in the
    /// one settable property, Info, which the BitmapInfo type converter writes as text; the picture
    /// shown is a bitmap made from that information.
    /// </summary>
    public class EmbeddedBitmapSource : BitmapSource
    {
        private BitmapInfo _info;
        private BitmapSource _source;

        /// <summary>
        /// The parameterless constructor is needed by XamlReader and by CreateInstanceCore; it
        /// leaves Info unset until a caller or the reader assigns it.
        /// </summary>
        public EmbeddedBitmapSource()
            : base()
        {
        }

        /// <summary>
        /// Takes a copy of the pixels of the given bitmap.
        /// </summary>
        public EmbeddedBitmapSource(BitmapSource source)
            : this()
        {
            BitmapInfo info = new BitmapInfo();
            info.PixelWidth = source.PixelWidth;
            info.PixelHeight = source.PixelHeight;
            info.DpiX = source.DpiX;
            info.DpiY = source.DpiY;
            info.Format = source.Format;
            info.Palette = source.Palette;
            // Bytes per row, rounding the row's bits up to a whole byte with no further padding.
            // For example, a width of 10 at 32 bits per pixel gives (320 + 7) / 8 = 40 bytes, and
            // the same width at 1 bit per pixel gives (10 + 7) / 8 = 2.
            info.RawStride = (source.PixelWidth * source.Format.BitsPerPixel + 7) / 8;
            info.Bytes = new byte[info.RawStride * source.PixelHeight];
            // A null rectangle copies the whole image into a buffer sized as exactly stride times
            // height.
            source.CopyPixels(info.Bytes, info.RawStride, 0);
            Info = info;
        }

        public BitmapInfo Info
        {
            get { return _info; }
            set
            {
                // WritePreamble is the Freezable check made before changing a value: it requires
                // this object to be unfrozen and accessed on its own thread. WritePostscript then
                // raises Changed so that users of the bitmap redraw.
                WritePreamble();
                _info = value;
                // Builds a new bitmap each time Info is set; the bitmap shown always matches the
                // latest Info.
                _source = BitmapSource.Create(value.PixelWidth, value.PixelHeight, value.DpiX, value.DpiY,
                    value.Format, value.Palette, value.Bytes, value.RawStride);
                WritePostscript();
            }
        }

        #region BitmapSource

        public override int PixelWidth { get { return _source.PixelWidth; } }

        public override int PixelHeight { get { return _source.PixelHeight; } }

        public override double DpiX { get { return _source.DpiX; } }

        public override double DpiY { get { return _source.DpiY; } }

        public override PixelFormat Format { get { return _source.Format; } }

        public override BitmapPalette Palette { get { return _source.Palette; } }

        public override void CopyPixels(Int32Rect sourceRect, System.Array pixels, int stride, int offset)
        {
            _source.CopyPixels(sourceRect, pixels, stride, offset);
        }

        public override void CopyPixels(System.Array pixels, int stride, int offset)
        {
            _source.CopyPixels(pixels, stride, offset);
        }

        public override void CopyPixels(Int32Rect sourceRect, System.IntPtr buffer, int bufferSize, int stride)
        {
            _source.CopyPixels(sourceRect, buffer, bufferSize, stride);
        }

        #endregion

        #region Freezable

        // Copies (such as a frozen copy for another thread) share the pixels of this one.

        protected override Freezable CreateInstanceCore()
        {
            return new EmbeddedBitmapSource();
        }

        protected override void CloneCore(Freezable sourceFreezable)
        {
            base.CloneCore(sourceFreezable);
            CopyFrom(sourceFreezable as EmbeddedBitmapSource);
        }

        protected override void CloneCurrentValueCore(Freezable sourceFreezable)
        {
            base.CloneCurrentValueCore(sourceFreezable);
            CopyFrom(sourceFreezable as EmbeddedBitmapSource);
        }

        protected override void GetAsFrozenCore(Freezable sourceFreezable)
        {
            base.GetAsFrozenCore(sourceFreezable);
            CopyFrom(sourceFreezable as EmbeddedBitmapSource);
        }

        protected override void GetCurrentValueAsFrozenCore(Freezable sourceFreezable)
        {
            base.GetCurrentValueAsFrozenCore(sourceFreezable);
            CopyFrom(sourceFreezable as EmbeddedBitmapSource);
        }

        /// <summary>
        /// Takes references, not copies, so a clone and its source share one BitmapInfo and one
        /// bitmap.
        /// </summary>
        private void CopyFrom(EmbeddedBitmapSource source)
        {
            _info = source._info;
            _source = source._source;
        }

        #endregion
    }
}
