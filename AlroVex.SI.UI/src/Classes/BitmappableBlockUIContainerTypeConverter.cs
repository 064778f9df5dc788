/*
 * Turns a XAML string into a BitmappableBlockUIContainer whose content is shown as a bitmap.
 * CanConvertFrom accepts only string sources. ConvertFrom parses the string with XamlReader,
 * assigns the result to the container's ContentBitmap source and sets IsContentAsBitmap.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Markup;
using System.Xml;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Classes
{
    internal class BitmappableBlockUIContainerTypeConverter : TypeConverter
    {
        #region Implementation of TypeConverter

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            BitmappableBlockUIContainer blockUIContainer = new BitmappableBlockUIContainer();

            blockUIContainer.BeginInit();

            // A null or non-string value becomes null here, and the StringReader constructor then
            // throws ArgumentNullException.
            using (StringReader sReader = new StringReader(value as string))

            using (XmlReader xmlReader = XmlReader.Create(sReader))
            {
                // The parsed root object must be an EmbeddedBitmapSource, or the first cast throws
                // InvalidCastException.
                blockUIContainer.ContentBitmap.Source = (ImageSource)(EmbeddedBitmapSource)XamlReader.Load(xmlReader);
                blockUIContainer.IsContentAsBitmap = true;
            }

            return blockUIContainer;
        }

        #endregion
    }
}
