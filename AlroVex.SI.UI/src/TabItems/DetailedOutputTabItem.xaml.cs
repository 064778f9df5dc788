/*
 * Builds an HTML report of the detailed tables in the current site's most recent output set and
 * shows it in the embedded web browser. When the Site property changes, the tab moves its
 * OutputsetChanged subscription to the new site, and each such event rebuilds the report on the UI
 * thread through CreateReport. CreateReport writes the header, then CreateContents writes a linked
 * list of tables, then CreateTableGroups writes the tables, and then the footer. The two helpers
 * group and filter the tables the same way, so every link in the contents list has a matching
 * anchor further down. Print and print preview commands are passed on to the document viewer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using AlroVex.SI.Data;
using System.Windows.Input;
using AlroVex.SI.UI.Windows;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.Licensing;
using EVMEVIK;

namespace AlroVex.SI.UI.TabItems
{
    public partial class DetailedOutputTabItem : OutputsetBasedTabItem
    {
        public DetailedOutputTabItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole page as one string and loads it with NavigateToString. Any exception,
        /// such as a missing table option in the helpers, leaves the browser showing its previous
        /// page and is shown to the user in a message box.
        /// </summary>
        public void CreateReport()
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.AppendLine(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">");
                sb.AppendLine(@"<html xmlns=""http://www.w3.org/1999/xhtml"">");

                sb.AppendLine(@"<head>");
                sb.AppendLine(@"<meta http-equiv=""Content-Type"" content=""text/html;charset=UTF-8"" />");
                // The stylesheet is referenced by a local file path. An HTML string loaded into
                // the browser cannot carry its own resources, so the CSS and images are read from
                // temporary files.
                sb.AppendLine(string.Format(@"<link rel=""stylesheet"" type=""text/css"" href=""{0}"" />", TempFilesManager.CSSPath));

				// Text from the data is HTML-encoded throughout so that characters like "<" or "&"
				// in names show as text instead of breaking the markup.
				sb.AppendLine("<title>" + System.Web.HttpUtility.HtmlEncode(TabName) + "</title>");
				sb.AppendLine(@"</head>");

                sb.AppendLine(@"<body class=""styleDetailedOutputBody"">");
                sb.AppendLine(@"<table class=""styleDetailedOutputTable"" cellpadding=""0"" cellspacing=""0"">");

                // Trial licences get an extra first row with a notice, and an empty second cell so
                // the row has the same two columns as the title row.
                if (SILicenseManager.Instance.IsTrial)
                {
                    sb.AppendLine(string.Format(@"<tr><td class=""styleUnregisteredTrialCell"">{0}</td><td>&nbsp;</td></tr>", TryFindResource("reportUnlicensedTrialVersion")));
                }
                // Resource strings come from TryFindResource and are inserted without encoding. If
                // a key is missing, the cell is left empty instead of throwing.
                sb.AppendLine(string.Format(@"<tr><td class=""styleReportTitleCell"">{0}</td>", TryFindResource("reportDetailedOutputTitleUpperCase")));
                sb.AppendLine(string.Format(@"<td class=""styleSiteNameCell"">{0}</td></tr>", System.Web.HttpUtility.HtmlEncode(Site.Name)));
                sb.AppendLine(@"</table>");

                sb.AppendLine(@"<hr />");

                // Double spaces become " &nbsp;" so the browser keeps the runs of spaces, and new
                // lines in the title become breaks. Encoding comes first so the inserted markup is
                // not escaped.
                sb.AppendLine(string.Format(@"<p class=""styleSiteTitle_Type"">{0}<br />{1}",
                    System.Web.HttpUtility.HtmlEncode(Site.Title).Replace("  ", " &nbsp;").Replace(System.Environment.NewLine, "<br />"),
                    System.Web.HttpUtility.HtmlEncode(getHeaderSiteTypeStr()).Replace("  ", " &nbsp;")));

                // The analysis message is added on its own line inside the same paragraph only
                // when there is one. It is encoded, but its spaces are not kept the way the
                // title's are.
                string analysisMessage = getAnalysisMessage();
                if (string.IsNullOrEmpty(analysisMessage))
                {
                    sb.AppendLine(@"</p>");    // Note lack of a return.
                }
                else
                {
                    sb.AppendLine(string.Format(@"<br />{0}</p>", System.Web.HttpUtility.HtmlEncode(analysisMessage)));
                }

                // Contents must come before the groups, because the links at the top point to
                // anchors that CreateTableGroups writes later in the page.
                CreateContents(sb);

                CreateTableGroups(sb);

                sb.AppendLine(@"<p style=""margin:0px;"">&nbsp;</p>");

                sb.AppendLine(@"<hr />");
                sb.AppendLine(@"<table class=""styleReportFooterTable"" cellpadding=""0"" cellspacing=""0"">");
                // The footer reads the processing timestamp from the same most recent output set
                // that the tables come from.
                sb.AppendLine(string.Format(@"<tr><td class=""styleReportFooterTableCell1"">{0}<br />{1}</td>", Site.Outputset_Mostrecent.stringProcessingTimestamp, SIApp.FullProductString));
                sb.AppendLine(string.Format(@"<td class=""styleReportFooterTableCell2"">{0}<br />", SIApp.CopyrightString));
                sb.AppendLine(@"<a href=""http://www.traffic-analysis.example"">www.traffic-analysis.example</a></td>");
                sb.AppendLine(string.Format(@"<td><img src=""{0}"" alt=""SI Logo"" align=""right""/></td></tr>", TempFilesManager.EvmeVikLogoPath));
                // This assumes the application's main window is a MainWindow. The project file
                // name is encoded, but the licensing status text is not.
                sb.AppendLine(string.Format(@"<tr><td colspan=""2"">{0}{1}<br />{2}</td>",
                    TryFindResource("reportProjectNamePrefix"), System.Web.HttpUtility.HtmlEncode((Application.Current.MainWindow as MainWindow).ProjectFileName), SILicenseManager.Instance.LicensingStatusText));
                sb.AppendLine(@"<td>&nbsp;</td></tr>");
                sb.AppendLine(@"</table>");

                sb.AppendLine("</body></html>");

                webbrowser.NavigateToString(sb.ToString());
            }
            catch (Exception except)
            {
                MessageBox.Show(except.Message);
            }
        }

        #region Print

        /// <summary>
        /// Print and preview are sent to documentViewer instead of being handled here, so that
        /// element's own command handling does the work.
        /// </summary>
        private void commandPrint_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ApplicationCommands.Print.Execute(null, documentViewer);
        }

        private void commandPrintPreview_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ApplicationCommands.PrintPreview.Execute(null, documentViewer);
        }

        #endregion

        #region Initialisation

        /// <summary>
        /// Removes the handler from the old site before adding it to the new one. This way only the
        /// site currently shown can trigger a rebuild, and switching sites does not leave duplicate
        /// subscriptions behind.
        /// </summary>
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            if (args.OldValue != null)
            {
                (args.OldValue as Site).OutputsetChanged -= new EventHandler(Site_OutputsetChanged);
            }
            if (Site != null)
            {
                Site.OutputsetChanged += new EventHandler(Site_OutputsetChanged);
            }
        }

        /// <summary>
        /// OutputsetChanged may be raised off the UI thread, so the rebuild is run synchronously
        /// through the Dispatcher. Exceptions from the call are ignored here.
        /// </summary>
        void Site_OutputsetChanged(object sender, EventArgs e)
        {
            try
            {
                Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => { CreateReport(); }));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the "OUTPUT TABLE LINKS" block that the "Go to Table Links" links jump back to.
        /// It has one link per visible group and one indented link per visible table.
        /// </summary>
        private void CreateContents(System.Text.StringBuilder sb)
        {
            sb.AppendLine(@"<div class=""styleDetailedOutputTableContentHeader"">");
            sb.AppendLine(@"<p style=""margin:5px 0px 5px 2px;""><a name=""tablelinks"">OUTPUT TABLE LINKS</a></p></div>");
            sb.AppendLine(@"<div id=""contents"" class=""styleDetailedOutputTableContent"">");

            // Tables are grouped by Groupid and the groups are ordered by that key, giving the
            // same order as CreateTableGroups.
            var tableGroups = from table in Site.Outputset_Mostrecent.Outputset_detailedtables
                              group table by table.Groupid into newTableGroup
                              orderby newTableGroup.Key
                              select newTableGroup;

            foreach (var tableGroup in tableGroups)
            {
                // A group is listed only if at least one user option for that group has Showtable
                // set. Groups with no visible tables produce no heading.
                if (UserSettingsManager.DetailedTablesOptions.Count(i => i.Showtable == true && i.GroupID == tableGroup.Key) != 0)   // Only show group if some table within it shows.
                {
                    sb.AppendLine(string.Format(@"<p style=""margin:0px;""><img src=""{0}"" style=""width: 19px; height: 19px; margin: 0px 5px 0px 0px;"" /><a href=""#group_{1}"">{2}</a></p>", 
                        GetIconPathByGroupKey(tableGroup.Key), tableGroup.Key, System.Web.HttpUtility.HtmlEncode(tableGroup.First().GroupName)));
                    // Tables in a group are listed by Tableid. Each must have exactly matching
                    // group and table option, because First throws if none exists.
                    foreach (var detailedtable in tableGroup.OrderBy(i => i.Tableid))
                    {
                        if (UserSettingsManager.DetailedTablesOptions.First(i => i.GroupID == tableGroup.Key && i.TableID == detailedtable.Tableid).Showtable)
                        {
                            // The link target is Groupid * 100 + Tableid, for example group 2
                            // table 5 gives "#205", the same number CreateTableGroups uses for the
                            // table's anchor.
                            sb.AppendLine(string.Format(@"<p style=""margin:0px 0px 0px 40px;""><a href=""#{0}"">{1}</a></p>", detailedtable.Groupid * 100 + detailedtable.Tableid, System.Web.HttpUtility.HtmlEncode(detailedtable.TableName)));
                        }
                    }
                }
            }

            sb.AppendLine(@"</div>");
        }

        /// <summary>
        /// Maps a group key to the icon shown beside its link. Any key not listed gets an empty
        /// src, so it shows no icon image.
        /// </summary>
        private string GetIconPathByGroupKey(int groupKey)
        {
            switch (groupKey)
            {
                case 0:     // Cycle signals
                    return TempFilesManager.SignalIconPath;
                case 1:     // Roundabouts
                    return TempFilesManager.RoundaboutIconPath;
                case 2:     // Movement results
                    return TempFilesManager.MovementsGreenIconPath;
                case 3:     // Lanes
                    return TempFilesManager.LegsLanesIconPath;
                // Keys 4 and 5 share the graph icon.
                case 4:
                case 5:
                    return TempFilesManager.GraphIconPath;
                case 6:     // Model settings
                    return TempFilesManager.ModelSettingsIconPath;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes each visible group as a named heading followed by its visible tables. Each table
        /// is a small heading table plus its text content in a pre block.
        /// </summary>
        private void CreateTableGroups(System.Text.StringBuilder sb)
        {
            var tableGroups = from table in Site.Outputset_Mostrecent.Outputset_detailedtables
                              group table by table.Groupid into newTableGroup
                              orderby newTableGroup.Key
                              select newTableGroup;

            foreach (var tableGroup in tableGroups)
            {
                // Uses the same group filter as CreateContents, so each "#group_N" link has a
                // target.
                if (UserSettingsManager.DetailedTablesOptions.Count(i => i.Showtable == true && i.GroupID == tableGroup.Key) != 0)   // Only show group if some table within it shows.
                {
                    sb.AppendLine(@"<p style=""margin:0px;"">&nbsp;</p>");

                    // The group's name is taken from its first table, so all tables in a group are
                    // expected to carry the same GroupName.
                    sb.AppendLine(string.Format(@"<p class=""styleDetailedOutputGroupName""><a name=""group_{0}"">{1}</a></p>", tableGroup.Key, System.Web.HttpUtility.HtmlEncode(tableGroup.First().GroupName)));

                    foreach (var detailedtable in tableGroup.OrderBy(i => i.Tableid))
                    {
                        // Uses the same per-table option lookup as the contents list. A table
                        // hidden there is also left out here, and a missing option throws the same
                        // way.
                        if (UserSettingsManager.DetailedTablesOptions.First(i => i.GroupID == tableGroup.Key && i.TableID == detailedtable.Tableid).Showtable)
                        {
                            sb.AppendLine(@"<p style=""margin:0px"">&nbsp;</p>");
                            sb.AppendLine(@"<table class=""styleDetailedOutputTable"" cellpadding=""0"" cellspacing=""0"">");
                            sb.AppendLine(@"<tr><td class=""styleDetailedOutputTableName"">");
                            // Anchor name uses the same Groupid * 100 + Tableid number as the
                            // contents link, for example "205" for group 2 table 5.
                            sb.AppendLine(string.Format(@"<a name=""{0}"">", detailedtable.Groupid * 100 + detailedtable.Tableid));
                            sb.AppendLine(string.Format(@"{0}<br />{1}{2}</a>", System.Web.HttpUtility.HtmlEncode(detailedtable.TableName), TryFindResource("reportHeaderSitePrefix"), System.Web.HttpUtility.HtmlEncode(Site.Name)));
                            sb.AppendLine(@"</td></tr>");
                            sb.AppendLine(@"<tr><td>");
                            sb.AppendLine(@"<pre class=""styleDetailedOutputPre"">");

                            // Table content is pre-formatted text. Encoding it inside pre keeps
                            // its spacing and line breaks while stopping any angle brackets from
                            // being read as tags.
                            sb.AppendLine(System.Web.HttpUtility.HtmlEncode(detailedtable.Content));

                            sb.AppendLine(@"</pre></td></tr></table>");
                            // Every table ends with a link back to the "tablelinks" anchor at the
                            // top of the contents block.
                            sb.AppendLine(@"<p class=""styleDetailedOutputGotoTopLink""><a href=""#tablelinks"">Go to Table Links (Top)</a></p>");
                        }
                    }
                }
            }
        }
        #endregion
    }
}
