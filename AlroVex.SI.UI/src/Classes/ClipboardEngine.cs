using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;

namespace AlroVex.SI.UI.Classes
{
	public static class ClipboardEngine
	{
		public static void ClipboardCopyFrameworkVisualAsBitmap(FrameworkElement visual)
		{
			// A white background keeps transparent areas from pasting as black.
			System.Windows.Clipboard.SetImage(visual.GetRenderTargetBitmap(Brushes.White));
		}

		public static void ClipboardCopyWinFormsControlAsBitmap(System.Windows.Forms.Control control)
		{
			// Create a bitmap
			System.Drawing.Bitmap clipImage =
				new System.Drawing.Bitmap(control.Width, control.Height);

			// Render control to bitmap
			control.DrawToBitmap(clipImage,
				new System.Drawing.Rectangle(0, 0, control.Width, control.Height));

			// Copy to clipboard
			System.Windows.Forms.Clipboard.SetImage(clipImage);
		}

		/// <summary>
		/// Text is stored twice, once as Unicode text and once as ANSI Text, so both kinds of
		/// target can paste.
		/// </summary>
		public static void ClipboardCopyFlowDocument(FlowDocument flowdoc, TextRange textrange)
		{
			DataObject dataObject = new DataObject();

			// First add the selected text in plain test format.
			dataObject.SetText(textrange.Text);
			dataObject.SetText(textrange.Text, TextDataFormat.Text);

			using (MemoryStream stream = new MemoryStream())
			{
				try
				{
					// Add Rtf format of the selected text to data object.
					textrange.Save(stream, DataFormats.Rtf);
					// RTF is stored as a string decoded as UTF-8. If Save throws, the user sees
					// the message and the clipboard still gets the plain text.
					dataObject.SetData(
						DataFormats.Rtf,
						System.Text.Encoding.UTF8.GetString(stream.ToArray()));
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message);
				}
			}

			// Place the dataobject to the clipboard.
			System.Windows.Clipboard.SetDataObject(dataObject);
		}
	}
}
