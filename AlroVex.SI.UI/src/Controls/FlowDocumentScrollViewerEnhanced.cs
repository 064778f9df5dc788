/*
 * Extends the flow document scroll viewer by binding the Copy, Print and Print Preview commands to
 * its own handlers. Copy switches the bitmappable UI containers in the selection to their captured
 * bitmap and sets enhanced table columns to fixed widths. It then hands the document and selection
 * to ClipboardEngine and undoes both changes in reverse order. Print and preview suspend layout on
 * the viewer's non-public render scope through reflection, run a FlowDocumentPrinter, and resume
 * layout from that printer's PaginatorReleased event.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;

using AlroVex.SI.UI.Classes;

namespace AlroVex.SI.UI.Controls
{
    public class FlowDocumentScrollViewerEnhanced : FlowDocumentScrollViewer
    {
        public FlowDocumentScrollViewerEnhanced()
            : base()
        {
            // Clipboard: override 'RoutedCommands'
            base.CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, new ExecutedRoutedEventHandler(CopyExecuted), new CanExecuteRoutedEventHandler(CanCopyExecute)));

            // Print: override
            base.CommandBindings.Add(new CommandBinding(ApplicationCommands.Print, new ExecutedRoutedEventHandler(PrintExecuted), new CanExecuteRoutedEventHandler(CanPrintExecute)));

            // Print Preview: override
            base.CommandBindings.Add(new CommandBinding(ApplicationCommands.PrintPreview, new ExecutedRoutedEventHandler(PrintPreviewExecuted), new CanExecuteRoutedEventHandler(CanPrintPreviewExecute)));
        }

        /// <summary>
        /// Reads the base viewer's non-public RenderScope property and calls the named
        /// parameterless non-public instance method on it; nothing happens when the render scope is
        /// null, while a missing method raises a reflection exception from InvokeMember.
        /// </summary>
        private void RenderScopeInvoke(string methodName)
        {
            PropertyInfo propertyInfoRenderScope = typeof(FlowDocumentScrollViewer).GetProperty("RenderScope", BindingFlags.Instance | BindingFlags.NonPublic);

            object scrollerInfo = propertyInfoRenderScope.GetValue(this, null);

            if (scrollerInfo == null) { return; }

            scrollerInfo.GetType().InvokeMember(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, scrollerInfo, null);
        }
        
        #region OVERRIDDEN RoutedCommands
        #region Copy

        /// <summary>
        /// Performs Copy command for the viewer
        /// </summary>
        private void CopyExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Setting IsContentAsBitmap to true captures each container's visual and swaps its
            // child to the image, and this happens before the column widths change. Teardown runs
            // in the opposite order, so the tables regain their preferred widths before the
            // containers show their live visuals again.
            this.SetBitmappableUIContainerBitmapState(this.Selection, true);
            this.TryChangeAllTableColumnWidthState(true);

            ClipboardEngine.ClipboardCopyFlowDocument(this.Document, this.Selection);

            this.TryChangeAllTableColumnWidthState(false);
            this.SetBitmappableUIContainerBitmapState(this.Selection, false);
        }

        /// <summary>
        /// Can perform Copy command for the viewer
        /// </summary>
        private void CanCopyExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Copy is offered only while the selection is not empty.
            e.CanExecute = (this.Selection.IsEmpty == false ? true : false);
        }

        #endregion

        #region Print

        /// <summary>
        /// Performs Print command for the viewer
        /// </summary>
        private void PrintExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Layout stays suspended until PrinterEngine_PaginatorReleased resumes it. The handler
            // is attached only around the print call, and removing a newly built delegate works
            // because delegates compare equal by target and method.
            this.RenderScopeInvoke("SuspendLayout");
            FlowDocumentPrinter printerEngine = new FlowDocumentPrinter();
            printerEngine.PaginatorReleased += new System.EventHandler(PrinterEngine_PaginatorReleased);
            printerEngine.PrintFlowDocumentViaXPS(this.Document);
            printerEngine.PaginatorReleased -= new System.EventHandler(PrinterEngine_PaginatorReleased);
        }

        private void PrinterEngine_PaginatorReleased(object sender, EventArgs e)
        {
            this.RenderScopeInvoke("ResumeLayout");
        }

        /// <summary>
        /// Can perform Print command for the viewer
        /// </summary>
        private void CanPrintExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Printing is always reported as available, whatever the selection.
            e.CanExecute = true;
        }

        #endregion

        #region Print Preview

        /// <summary>
        /// Performs Print Preview command for the viewer
        /// </summary>
        private void PrintPreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.RenderScopeInvoke("SuspendLayout");
            FlowDocumentPrinter printerEngine = new FlowDocumentPrinter();
            printerEngine.PaginatorReleased += new System.EventHandler(PrinterEngine_PaginatorReleased);
            printerEngine.PrintPreviewFlowDocument(this.Document);
            printerEngine.PaginatorReleased -= new System.EventHandler(PrinterEngine_PaginatorReleased);
        }

        /// <summary>
        /// Get a cloned document.
        /// </summary>
        private FlowDocument GetClonedDocument()
        {
            // Round-trips the document through XAML in memory. Rewinding to position 0 is needed
            // because the writer leaves the stream at its end, where the reader would find nothing
            // to load.
            using (MemoryStream stream = new MemoryStream())
            {
                XamlWriter.Save(this.Document, stream);
                stream.Position = 0;
                return (FlowDocument)XamlReader.Load(stream);
            }
        }

        /// <summary>
        /// Can perform Print Preview command for the viewer
        /// </summary>
        private void CanPrintPreviewExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion
        #endregion

        #region Utilities
        private void SetBitmappableUIContainerBitmapState(TextRange range, bool state)
        {
            // Steps through each context boundary from the start of the range up to, but not
            // including, its end. A container is switched when any position inside the range has
            // it as its parent, so partly selected containers switch too. Assigning the same value
            // again at later positions raises no further change callback, so each bitmap is
            // captured once per switch.
            for (TextPointer position = range.Start; position.CompareTo(range.End) < 0; position = position.GetNextContextPosition(LogicalDirection.Forward))
            {
                if (position.Parent is BitmappableBlockUIContainer)
                {
                    (position.Parent as BitmappableBlockUIContainer).IsContentAsBitmap = state;
                }
                else if (position.Parent is BitmappableInlineUIContainer)
                {
                    (position.Parent as BitmappableInlineUIContainer).IsContentAsBitmap = state;
                }
            }
        }

        private void TryChangeAllTableColumnWidthState(bool isFixed)
        {
            // Only documents of type BaseSiteOutputFlowDocument are changed. Tables are found at
            // the top level and directly inside top-level sections, so tables nested deeper keep
            // their widths.
            if (this.Document is BaseSiteOutputFlowDocument)
            {
                // Iterate Blocks from Document
                foreach (Block block in this.Document.Blocks)
                {
                    if (block is Section)
                    {
                        Section section = block as Section;

                        // Iterate Blocks from Documnet.Section
                        foreach (Block sectionBlock in section.Blocks)
                        {
                            if (sectionBlock is Table)
                            {
                                this.TryChangeTableColumnWidthState(sectionBlock as Table, isFixed);
                            }
                        }
                    }
                    else if (block is Table)
                    {
                        this.TryChangeTableColumnWidthState(block as Table, isFixed);
                    }
                }
            }
        }

        private void TryChangeTableColumnWidthState(Table table, bool isFixed)
        {
            // Iterate Table.Columns from Table
            foreach (TableColumn tableColumn in table.Columns)
            {
                if (tableColumn is TableColumnEnhanced)
                {
                    TableColumnEnhanced tableColumnBitmap = tableColumn as TableColumnEnhanced;

                    // Plain TableColumn entries are skipped; for enhanced columns, true selects
                    // PreferredFixedWidth and false restores PreferredWidth.
                    tableColumnBitmap.Width = isFixed ? tableColumnBitmap.PreferredFixedWidth : tableColumnBitmap.PreferredWidth;
                }
            }
        }
        #endregion
    }
}
