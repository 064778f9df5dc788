/*
 * Holds what is needed to describe a bitmap's pixels: its size in pixels, horizontal and vertical
 * DPI, pixel format, optional palette, row stride and raw pixel bytes. The struct is marked
 * serializable and tied to BitmapInfoConverter for type conversion, and its properties are
 * internal, so only this assembly reads or fills them. Format and Palette do not hold WPF objects
 * directly; they convert to and from plain fields on each access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlroVex.SI.UI.Classes {

    [TypeConverter(typeof(BitmapInfoConverter))]
    [Serializable]
    public struct BitmapInfo {
        
        internal int PixelWidth {
            get {
                return m_pixelWidth;
            }
            set {
                m_pixelWidth = value;
            }
        }
        private int m_pixelWidth;

        internal int PixelHeight {
            get {
                return m_pixelHeight;
            }
            set {
                m_pixelHeight = value;
            }
        }
        private int m_pixelHeight;

        internal double DpiX {
            get {
                return m_dpiX;
            }
            set {
                m_dpiX = value;
            }
        }
        private double m_dpiX;

        internal double DpiY {
            get {
                return m_dpiY;
            }
            set {
                m_dpiY = value;
            }
        }
        private double m_dpiY;

        internal PixelFormat Format {
            get {
                // Each read parses the stored name back into a PixelFormat, so the value returned
                // is whatever the converter produces from the text saved by the setter.
                PixelFormatConverter value = new PixelFormatConverter();
                return (PixelFormat)value.ConvertFrom(m_pixelFormat);
            }
            set {
                m_pixelFormat = value.ToString();
            }
        }

        private string m_pixelFormat;

        internal BitmapPalette Palette {
            get {
                // A new BitmapPalette is built from the stored colors on every read, and a null
                // list gives a null palette.
                BitmapPalette value = null;
                if (m_palette != null) {
                    value = new BitmapPalette(m_palette);
                }
                return value;
            }
            set {
                if (value == null) {
                    m_palette = null;
                    return;
                }
                // The colors are copied into a new list rather than keeping the palette object
                // itself.
                m_palette = new List<Color>(value.Colors);
            }
        }
        private List<Color> m_palette;

        internal int RawStride {
            get {
                return m_rawStride;
            }
            set {
                m_rawStride = value;
            }
        }

        private int m_rawStride;

        internal byte[] Bytes {
            get {
                return m_bytes;
            }
            set {
                m_bytes = value;
            }
        }

        private byte[] m_bytes;
    }
}
