using System;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Media;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Reports
{
    /// <summary>
    /// Printable report that lists the detailed result tables of the output set, grouped by Groupid
    /// and filtered by the user's detailed table options.
    /// </summary>
    public class DetailedOutputReport :
        AlroVex.SI.UI.Controls.BaseSiteOutputFlowDocument
    {

        private bool _unloaded;

        public DetailedOutputReport()
        {
            // The handler is attached to the static event only while this report is loaded, so a
            // closed report is not kept alive by the manager and is not rebuilt on option changes.
            // A report loaded again is rebuilt, as the options may have changed meanwhile.
            this.Loaded += (s, e) =>
            {
                UserSettingsManager.DetailedTableOptionsChanged -= UserSettingsManager_DetailedTableOptionsChanged;
                UserSettingsManager.DetailedTableOptionsChanged += UserSettingsManager_DetailedTableOptionsChanged;
                if (_unloaded)
                    CreateDocumentContent();
            };
            this.Unloaded += (s, e) =>
            {
                UserSettingsManager.DetailedTableOptionsChanged -= UserSettingsManager_DetailedTableOptionsChanged;
                _unloaded = true;
            };
        }

        private void UserSettingsManager_DetailedTableOptionsChanged(object sender, EventArgs e)
        {
            CreateDocumentContent();
        }

        /// <summary>
        /// Creates the document content by loading detailed tables from the Site file memory database
        /// </summary>
        protected override void CreateDocumentContent()
        {
            // Clear any content inside the document's Section element
            // Must use this kludge because there is no direct access to
            // the "contentSection" element declared in the Xaml code
            System.Windows.Documents.Section contentSection = this.FindName("contentSection") as Section;
            // Without the named Section there is nowhere to put content, so nothing is built. When
            // the Section exists it is cleared first, so a rebuild never appends to an earlier
            // one.
            if (contentSection != null)
                contentSection.Blocks.Clear();
            else
                return;

            // The detailed tables are loaded from SiteFileConnection so if it is not yet opened nor instantiated, then return
            if (this.Outputset == null)
                return;

            // Insert Site Type string in the header of the report
            (this.FindName("runSiteType") as System.Windows.Documents.Run).Text = getHeaderSiteTypeStr();

            // Create a reference to the OutputSet_DetailedTable table
            var detailedTables = Outputset.Outputset_detailedtables;

            // Cycle through all detailed tables (i.e. through all table groups)
            var groups = from table in detailedTables
                         group table by table.Groupid into newTableGroup
                         orderby newTableGroup.Key
                         select newTableGroup;

            // A group is shown when at least one of its tables is flagged Showtable; groups come
            // out in ascending Groupid order.
            foreach (var tableGroup in groups)
                // Cycle through only the tables the user wants to show
                if (UserSettingsManager.DetailedTablesOptions.Where(i => i.Showtable && i.GroupID == tableGroup.Key).Count() != 0)
                {
                    // Format group title
                    var groupTitle = new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(tableGroup.First().GroupName));
                    // The group title is a coloured bar whose background comes from a resource. If
                    // that resource is missing, the background stays null and only the white text
                    // is set.
                    groupTitle.FontSize = 14;
                    groupTitle.FontWeight = System.Windows.FontWeights.Bold;
                    groupTitle.Foreground = System.Windows.Media.Brushes.White;
                    groupTitle.Background = this.TryFindResource("reportBrushSI5MainColor") as Brush;
                    groupTitle.Padding = new System.Windows.Thickness(5, 2, 0, 2);
                    contentSection.Blocks.Add(groupTitle);

                    // Cycle through the ordered tables within this group
                    foreach (var detailedtable in tableGroup.OrderBy(i => i.Tableid))
                        // Get the Show table flag from runtime memory, which might have changed since
                        if (UserSettingsManager.DetailedTablesOptions.Where(i =>
                            i.GroupID == tableGroup.Key && i.TableID == detailedtable.Tableid).First().Showtable)
                        {
                            // Wrap up the contents of the table into a flowdocument table and add it to the document
                            var tableWrapUp = new System.Windows.Documents.Table();
                            // The tag encodes group and table in one number, for example group 3,
                            // table 7 gives 307. This is unique only while Tableid stays below
                            // 100.
                            tableWrapUp.Tag = detailedtable.Groupid * 100 + detailedtable.Tableid;
                            tableWrapUp.Style = this.TryFindResource("outputReportStyleTable") as System.Windows.Style;
                            // A single column, so the header and the content each fill one
                            // full-width cell.
                            tableWrapUp.Columns.Add(new System.Windows.Documents.TableColumn());

                            // Create top header row group
                            var tableRowGroupStart = new System.Windows.Documents.TableRowGroup();
                            var tableRow = new System.Windows.Documents.TableRow();
                            var tableCell1 = new System.Windows.Documents.TableCell();
                            tableCell1.Padding = new System.Windows.Thickness(5, 2, 0, 2);
                            var foreGroundBrush = this.TryFindResource("outputReportBrushTableHeaderForeground") as Brush;
                            var backGroundBrush = this.TryFindResource("outputReportBrushTableHeaderBackground") as Brush;
                            tableCell1.Foreground = foreGroundBrush;
                            tableCell1.Background = backGroundBrush;
                            
                            System.Windows.Documents.Paragraph paraTableName = new System.Windows.Documents.Paragraph();
                            paraTableName.FontSize = 12;
                            System.Windows.Documents.Run runTableName = new System.Windows.Documents.Run(detailedtable.TableName);
                            paraTableName.Inlines.Add(runTableName);

                            // The table name goes on the first line and the site prefix plus the
                            // site name on the second.
                            paraTableName.Inlines.Add(new System.Windows.Documents.LineBreak());
                            
                            System.Windows.Documents.Run runSite = new System.Windows.Documents.Run(this.TryFindResource("reportHeaderSitePrefix") as string);
                            paraTableName.Inlines.Add(runSite);
                            // The site name is bound rather than copied, so renaming the Site
                            // updates existing headers without a rebuild.
                            BindableRun br = new BindableRun();
                            System.Windows.Data.Binding b = new System.Windows.Data.Binding("Name");
                            b.Source = Site;
                            br.SetBinding(BindableRun.BoundTextProperty, b);
                            paraTableName.Inlines.Add(br);

                            tableCell1.Blocks.Add(paraTableName);

                            tableRow.Cells.Add(tableCell1);
                            tableRowGroupStart.Rows.Add(tableRow);

                            // Create data row
                            var tableRowData = new System.Windows.Documents.TableRow();
                            // The content is preformatted text laid out with spaces, so it needs a
                            // fixed-width font to keep its columns aligned.
                            var tableData = new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(detailedtable.Content));
                            tableData.FontFamily = new System.Windows.Media.FontFamily("Courier New");
                            tableData.FontSize = 11;
                            tableData.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(250, 250, 250));
                            tableRowData.Cells.Add(new System.Windows.Documents.TableCell(tableData));
                            tableRowGroupStart.Rows.Add(tableRowData);

                            // Add row group to Flowdocument table wrap up
                            tableWrapUp.RowGroups.Add(tableRowGroupStart);
                            
                            // Finally add the wrap up table with header and content to the document
                            contentSection.Blocks.Add(tableWrapUp);
                        }
                }

        }

    }
}
