using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Printing and print preview of a picture (a framework element drawn on one page, scaled to
    /// fit within the margins), and the preview window that shows a document.
    /// </summary>
    public static class PrinterEngine
    {
        // A4 in device-independent units (1/96 inch), as the flow document printer assumes.
        private static readonly Size DefaultPageSize = new Size(793.7, 1122.52);
        private const double PageMargin = 48;

        /// <summary>
        /// Prints the element on the printer the user picks.
        /// </summary>
        public static void PrintFrameworkVisual(FrameworkElement visual)
        {
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() == true)
            {
                FixedDocument document = CreateFixedDocument(visual, new Size(dialog.PrintableAreaWidth, dialog.PrintableAreaHeight));
                dialog.PrintDocument(document.DocumentPaginator, string.Empty);
            }
        }

        /// <summary>
        /// Shows the page the element would print on, from where it can be printed.
        /// </summary>
        public static void PrintPreviewFrameworkVisual(FrameworkElement visual)
        {
            ShowPrintPreviewWindow(CreateFixedDocument(visual, DefaultPageSize));
        }

        /// <summary>
        /// Shows the document in a modal preview window owned by the main window; it returns when
        /// the window is closed, so the caller may release the document then.
        /// </summary>
        public static void ShowPrintPreviewWindow(IDocumentPaginatorSource document)
        {
            Window window = new Window();
            window.Owner = Application.Current.MainWindow;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Width = 800;
            window.Height = 900;
            window.Content = new DocumentViewer() { Document = document };
            window.ShowDialog();
        }

        private static FixedDocument CreateFixedDocument(FrameworkElement visual, Size pageSize)
        {
            FixedPage page = new FixedPage();
            page.Width = pageSize.Width;
            page.Height = pageSize.Height;

            Border picture = new Border();
            picture.Width = Math.Max(0, pageSize.Width - 2 * PageMargin);
            picture.Height = Math.Max(0, pageSize.Height - 2 * PageMargin);
            picture.Background = new VisualBrush(visual) { Stretch = Stretch.Uniform, AlignmentY = AlignmentY.Top };
            FixedPage.SetLeft(picture, PageMargin);
            FixedPage.SetTop(picture, PageMargin);
            page.Children.Add(picture);

            PageContent content = new PageContent();
            ((System.Windows.Markup.IAddChild)content).AddChild(page);

            FixedDocument document = new FixedDocument();
            document.DocumentPaginator.PageSize = pageSize;
            document.Pages.Add(content);
            return document;
        }
    }
}
