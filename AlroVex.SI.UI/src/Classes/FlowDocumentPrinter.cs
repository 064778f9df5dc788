using System;
using System.Collections.Generic;
using System.Windows.Xps;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Xps.Packaging;
using System.Windows.Documents.Serialization;
using System.Windows.Xps.Serialization;
using System.Printing;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Allows a FlowDocument to be printed to the XPS Print Driver and a Printer
    /// </summary>
    public class FlowDocumentPrinter
    {
        /// <summary>
        /// A unique pack URI under which the in-memory package is registered, so XPS parts can
        /// resolve it.
        /// </summary>
        readonly Uri _uriPack;

        readonly MemoryStream _ms;

        readonly Package _pkg;

        public event EventHandler PaginatorReleased;

        private void OnPaginatorReleased(EventArgs e)
        {
            if (PaginatorReleased != null)
                PaginatorReleased(null, e);
        }

        /// <summary>
        /// Each instance owns one package. After DeletePackage the instance cannot be used again.
        /// </summary>
        public FlowDocumentPrinter()
        {
            _ms = new MemoryStream();
            _pkg = Package.Open(_ms, FileMode.Create, FileAccess.ReadWrite);
                
            // Retries until the random name is not already registered in the process-wide
            // PackageStore.
            do
            {
                _uriPack = new Uri(string.Format("pack://{0}.xps", Path.GetRandomFileName()));
            } while (PackageStore.GetPackage(_uriPack) != null);
            PackageStore.AddPackage(_uriPack, _pkg);
        }

        /// <summary>
        /// The package is unregistered before it is closed, and the stream is disposed last.
        /// </summary>
        private void DeletePackage()
        {
            PackageStore.RemovePackage(_uriPack);
            _pkg.Close();
            _ms.Dispose();
        }

        /// <summary>
        /// Prints the FlowDocument
        /// </summary>
        /// <param name="flowdocument">Instance of FlowDocument</param>
        public void PrintFlowDocumentViaXPS(FlowDocument flowdocument)
        {
            // Ensures PaginatorReleased fires exactly once, whether the call succeeds, is
            // cancelled or throws.
            bool _success = false;

            try
            {
                // Configure and show the dialog
                PrintDialog pd = new PrintDialog();
                pd.PageRangeSelection = PageRangeSelection.AllPages;
                pd.UserPageRangeEnabled = true;
                // If the dialog is cancelled, the package stays registered and is not deleted
                // here.
                if (pd.ShowDialog() == true)
                {
                    XpsDocument _xpsdoc = GenerateXPSDocument(flowdocument, new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight));
                    OnPaginatorReleased(new EventArgs());
                    // From here the package is freed by the writer's completed or cancelled
                    // handler, not by this method.
                    _success = true;
                    PrintXPSDocAsync(_xpsdoc, pd.PrintQueue);
                }
            }
            catch (Exception ex)
            {
                DeletePackage();
                // Rethrowing with "throw ex" resets the stack trace.
                throw ex;
            }
            finally
            {
                if (!_success)
                    OnPaginatorReleased(new EventArgs());
            }
        }


        private XpsDocument GenerateXPSDocument(FlowDocument flowdocument, Size paperSize)
        {
            DocumentPaginator _paginator = ((IDocumentPaginatorSource)flowdocument).DocumentPaginator;
            // Margins are given in device-independent units of 1/96 inch, as left, top, right,
            // bottom.
            DocumentPaginatorWrapper _wrapper = new DocumentPaginatorWrapper(_paginator, paperSize, new Thickness(41D, 33D, 25D, 33D));
            // The document is written into the registered package, using the pack URI as its
            // location.
            XpsDocument _xpsdoc = new XpsDocument(_pkg, CompressionOption.SuperFast, _uriPack.OriginalString);
            XpsSerializationManager _xpsm = new XpsSerializationManager(new XpsPackagingPolicy(_xpsdoc), false);

            _xpsm.SaveAsXaml(_wrapper);

            return _xpsdoc;
        }



        /// <summary>
        /// Asynchronously print the XPS doc
        /// </summary>
        /// <param name="docXPS">The XpsDocument instance.</param>
        /// <param name="queue">The printer queue.</param>
        private void PrintXPSDocAsync(XpsDocument docXPS, PrintQueue queue)
        {
            XpsDocumentWriter xpsDocumentWriter = PrintQueue.CreateXpsDocumentWriter(queue);
            xpsDocumentWriter.WritingProgressChanged += new WritingProgressChangedEventHandler(xpsDocumentWriter_WritingProgressChanged);
            xpsDocumentWriter.WritingCancelled += new WritingCancelledEventHandler(xpsDocumentWriter_WritingCancelled);
            xpsDocumentWriter.WritingCompleted += new WritingCompletedEventHandler(xpsDocumentWriter_WritingCompleted);
            // Asynchronous write. The package must stay alive until WritingCompleted or
            // WritingCancelled fires.
            xpsDocumentWriter.WriteAsync(docXPS.GetFixedDocumentSequence());
        }

        void xpsDocumentWriter_WritingProgressChanged(object sender, WritingProgressChangedEventArgs e)
        {
            // Do nothing at this point... just let the dialogue show
        }

        void xpsDocumentWriter_WritingCancelled(object sender, WritingCancelledEventArgs e)
        {
            DeletePackage();
        }

        void xpsDocumentWriter_WritingCompleted(object sender, WritingCompletedEventArgs e)
        {
            DeletePackage();
        }

        /// <summary>
        /// Shows a preview of the flowdocument with the XPS Print Driver
        /// </summary>
        /// <param name="flowdocument">The flowdocument to preview.</param>
        public void PrintPreviewFlowDocument(FlowDocument flowdocument)
        {
            bool _success = false;

            try
            {
                // Create an instance of the LocalPrintServer so then that we can get the user's default printer
                using (LocalPrintServer pserver = new LocalPrintServer())
                {
                    // Preview uses the default printer's paper size, since no print dialog is
                    // shown.
                    XpsDocument xpsdoc = GenerateXPSDocument(flowdocument, this.getDefaultPaperSize(pserver.DefaultPrintQueue));
                    OnPaginatorReleased(new EventArgs());
                    _success = true;
                    PrinterEngine.ShowPrintPreviewWindow(xpsdoc.GetFixedDocumentSequence());
                }
            }
            finally
            {
                if (!_success)
                    OnPaginatorReleased(new EventArgs());

                // Release resources.
                DeletePackage();
            }
        }

        /// <summary>
        /// Gets the size of the paper based on selected printer printqueue's expected media width/height (i.e. A4, Letter, etc should you select such a size).
        /// Otherwise it may fall back onto the PrintQueue's default print ticket media size, or otherwise use A4 if nothign useful is found.
        /// </summary>
        /// <param name="printQueue">The Print Queue to use.</param>
        /// <returns>Size, based on Paper Size selected in Page Setup, Otherwise the default printer's
        /// Paper Size.</returns>
        private Size getDefaultPaperSize(PrintQueue printQueue)
        {
            // Default to A4
            Size result = new Size(793.7, 1122.52);
            // Media from the capabilities is preferred. Otherwise the default ticket is used, and
            // A4 if neither is available.
            PrintCapabilities capabilities = null;

            if (printQueue == null)
                return result;
            
            capabilities = printQueue.GetPrintCapabilities();
            
            if ((capabilities != null) && (capabilities.OrientedPageMediaWidth != null && capabilities.OrientedPageMediaHeight != null))
            {
                result.Width = (double)capabilities.OrientedPageMediaWidth;
                result.Height = (double)capabilities.OrientedPageMediaHeight;
            }
            else if (printQueue.DefaultPrintTicket.PageMediaSize != null && printQueue.DefaultPrintTicket.PageMediaSize.Width != null && printQueue.DefaultPrintTicket.PageMediaSize.Height != null)
            {
                result.Width = (double)printQueue.DefaultPrintTicket.PageMediaSize.Width;
                result.Height = (double)printQueue.DefaultPrintTicket.PageMediaSize.Height;

                // Ticket sizes are given in portrait, so landscape orientations swap width and
                // height.
                if (printQueue.DefaultPrintTicket.PageOrientation != null)
                {
                    switch (printQueue.DefaultPrintTicket.PageOrientation)
                    {
                        case PageOrientation.Landscape:
                        case PageOrientation.ReverseLandscape:
                            double temp = result.Width;
                            result.Width = result.Height;
                            result.Height = temp;
                            break;
                    }
                }
            }

            return result;
        }
    }
}
