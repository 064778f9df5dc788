using System;
using System.Printing;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Classes
{
	/// <summary>
	/// Serializes a BitmappableBlockUIContainer as an embedded bitmap sized to the default printer's page
	/// </summary>
	internal class BitmappableBlockUIContainerValueSerializer : ValueSerializer
	{
		/// <summary>
		/// Always true, so every value goes through ConvertToString. The conversion assumes the
		/// value is a BitmappableBlockUIContainer.
		/// </summary>
		public override bool CanConvertToString(object value, IValueSerializerContext context)
		{
			return true;
		}

		public override string ConvertToString(object value, IValueSerializerContext context)
		{
			// A bitmap must be based on the actual printer capabilities
			using (var server = new LocalPrintServer())
			{
				PrintCapabilities capabilities =
					server.DefaultPrintQueue.GetPrintCapabilities();

				var bbuic = value as BitmappableBlockUIContainer;

				// Scale content to fit the page, without changing aspect ratio
				FrameworkElement content = bbuic.ContentVisual;
				// The smaller ratio makes the page limit the result. For example, a 400x300
				// element on a 800x1000 imageable area scales by 2, giving 800x600.
				double scale = Math.Min(
					capabilities.PageImageableArea.ExtentWidth / content.ActualWidth,
					capabilities.PageImageableArea.ExtentHeight / content.ActualHeight);

				// Dimension in 'pixels'
				Size size = new Size(
					content.ActualWidth * scale,
					content.ActualHeight * scale);

				RenderTargetBitmap renderTargetBitmap = content.GetRenderTargetBitmap(size);

				// The bitmap is written as XAML text, so the page image travels inside the
				// serialized markup.
				return XamlWriter.Save(new EmbeddedBitmapSource(renderTargetBitmap));
			}
		}
	}
}
