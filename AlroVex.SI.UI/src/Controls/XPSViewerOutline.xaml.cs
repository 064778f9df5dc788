/*
 * Shows an XPS file in a document viewer, with a tree of its outline beside it, and makes
 * hyperlinks inside pages move within the document. LoadXPS closes any earlier document and builds
 * the tree from the package's document structure part. It then hands the fixed document sequence
 * to the viewer and listens for page completion, so that FillLinks can wire click handlers onto
 * each produced page's linked elements. Link clicks and outline selections both end in GoToLink,
 * which reads a page number from the URL fragment, fetches that page and scrolls the element named
 * by the fragment into view.
 */
using System;
using System.Windows;
using System.Windows.Xps.Packaging;
using System.Windows.Documents;
using System.IO.Packaging;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Linq;
using System.Collections.Generic;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Interaction logic for XPSViewerOutline.xaml
    /// </summary>
    public partial class XPSViewerOutline : System.Windows.Controls.UserControl
    {
        public XPSViewerOutline()
        {
            InitializeComponent();
        }

        public bool IsXPSLoaded { get { return this._xpsLoaded; } }

        private bool _xpsLoaded = false;

        /// <summary>
        /// Kept so that the next LoadXPS call can close the previously opened package before it
        /// opens another.
        /// </summary>
        private XpsDocument _xpsDocument;

        private void OnGetPageComplete(object sender, GetPageCompletedEventArgs e)
        {
            // Pages that were cancelled or failed to load get no link handlers.
            if (e.Cancelled || e.Error != null)
                return;

            this.FillLinks(((FixedPage)(e.DocumentPage.Visual)).Children);
        }

        private void OnUrlMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only a single left click follows a link; double clicks and other buttons are
            // ignored.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left && e.ClickCount == 1)
            {
                var url = FixedPage.GetNavigateUri(sender as System.Windows.UIElement).ToString();
                this.GoToLink(url);
            }
        }

        private void OnOutlineTreeItemSelected(object sender, RoutedEventArgs e)
        {
            this.GoToLink((this.treeView1.SelectedItem as System.Windows.Controls.TreeViewItem).Tag as string);
        }

        public void LoadXPS(string fileName)
        {
            // Closing the old document first means the control holds one open package across
            // repeated loads.
            if (this._xpsDocument != null)
                this._xpsDocument.Close();
            XpsDocument xpsDoc = new XpsDocument(fileName, FileAccess.Read);
            // The outline is built before the viewer gets the document; the file name is parsed as
            // an absolute URI to look up the package, so a relative path throws here.
            this.LoadOutline(fileName);

            FixedDocumentSequence fixedDocSeq =
                xpsDoc.GetFixedDocumentSequence();
            // Link handlers are attached lazily: each time the paginator finishes a page,
            // FillLinks walks that page's elements.
            fixedDocSeq.DocumentPaginator.GetPageCompleted +=
                new GetPageCompletedEventHandler(OnGetPageComplete);

            this.documentViewer1.Document = fixedDocSeq;
            this._xpsDocument = xpsDoc;

            this._xpsLoaded = true;
        }

        /// <summary>
        /// Recursively attaches the click handler to every element that has a navigate URI,
        /// descending into Canvas children because fixed page content can be nested in canvases;
        /// other panel types are not searched.
        /// </summary>
        private void FillLinks(UIElementCollection collection)
        {
            foreach (UIElement element in collection)
            {
                Uri uri = FixedPage.GetNavigateUri(element);
                if (uri != null)
                {
                    element.PreviewMouseUp +=
                        new MouseButtonEventHandler(OnUrlMouseUp);
                }

                if (element is Canvas)
                    FillLinks((element as Canvas).Children);
            }
        }

        private void GoToLink(string url)
        {
            // Only the text after the last '#' names the target; a URL without '#' does nothing.
            var index = url.LastIndexOf('#');
            if (index != -1)
            {
                url = url.Substring(index + 1);

                // For the fragment PG_3_LNK_12, the lazy group 1 stops at the first _LNK_ and
                // captures "3", giving the zero-based page index 2; the whole fragment PG_3_LNK_12
                // is then the element name searched for on that page.
                var match = Regex.Match(url, /*PG_?*_LNK_?*/ "PG_(.*?)_LNK_(.*?)");

                if (match.Success)
                {
                    var pageNumber = System.Convert.ToInt32(match.Groups[1].Value) - 1;

                    DocumentPage dp =
                        (this.documentViewer1.Document as FixedDocumentSequence).DocumentPaginator.GetPage(pageNumber);

                    UIElement element = null;
                    element =
                        this.FindVisual(url, (dp.Visual as FixedPage).Children);

                    if (element != null)
                        (element as FrameworkElement).BringIntoView();
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first element in document order whose Name equals
        /// name, recursing into Canvas children, or null if none matches.
        /// </summary>
        private UIElement FindVisual(string name, UIElementCollection collection)
        {
            UIElement result = null;
            foreach (UIElement item in collection)
            {
                if ((item as FrameworkElement).Name == name)
                {
                    result = item;
                    break;
                }

                if (item is Canvas)
                {
                    var element = FindVisual(name, (item as Canvas).Children);
                    if (element != null)
                    {
                        result = element;
                        break;
                    }
                }
            }

            return result;
        }

        private void LoadOutline(string fileName)
        {
            // Clearing first means a reload replaces the previous outline; if the structure part
            // is missing, the tree stays empty.
            this.treeView1.Items.Clear();
            Package package = PackageStore.GetPackage(new Uri(fileName, UriKind.Absolute));
            // Only the structure part of the first document, at this fixed path, is read.
            if (package.PartExists(new Uri("/Documents/1/Structure/DocStructure.struct", UriKind.Relative)))
            {
                var part = package.GetPart(new Uri("/Documents/1/Structure/DocStructure.struct", UriKind.Relative));
                using (Stream stream = part.GetStream())
                {
                    // With XmlResolver set to null, no external entities or DTDs are fetched while
                    // parsing.
                    var xdoc = new XmlDocument { XmlResolver = null }; xdoc.Load(stream);

                    // Each OutlineEntry must carry the OutlineLevel, Description and OutlineTarget
                    // attributes, and OutlineLevel must parse as an integer.
                    var items = from x in xdoc.GetElementsByTagName("OutlineEntry").Cast<XmlElement>()
                                select new OutlineItem
                                {
                                    Level = System.Convert.ToInt32(x.Attributes["OutlineLevel"].Value),
                                    Description = x.Attributes["Description"].Value,
                                    Target = x.Attributes["OutlineTarget"].Value
                                };

                    this.FillTree(items);
                }
            }
        }

        /// <summary>
        /// Rebuilds nesting from a flat, ordered list of levels by remembering the previous item
        /// and its level; each item's Tag holds its target for GoToLink.
        /// </summary>
        private void FillTree(IEnumerable<OutlineItem> items)
        {
            TreeViewItem lastItem = null;

            Int32 lastLevel = 1;

            foreach (OutlineItem item in items)
            {
                var newTreeItem = new System.Windows.Controls.TreeViewItem();
                newTreeItem.Header = item.Description;
                newTreeItem.Tag = item.Target;
                newTreeItem.Selected += new RoutedEventHandler(this.OnOutlineTreeItemSelected);

                switch (item.Level)
                {
                    case 1:
                        {
                            this.treeView1.Items.Add(newTreeItem);
                            break;
                        }
                    default:
                        {
                            // A deeper level becomes a child of the previous item. Otherwise the
                            // walk starts at the previous item's parent and climbs one parent per
                            // level. After a level-3 item, a level-2 entry climbs once to the
                            // level-1 item and is added there, beside the earlier level-2 item. An
                            // equal level adds a sibling without climbing.
                            if (item.Level > lastLevel)
                                lastItem.Items.Add(newTreeItem);
                            else
                            {
                                var parent = (lastItem.Parent as System.Windows.Controls.TreeViewItem);
                                while (item.Level != lastLevel)
                                {
                                    parent = parent.Parent as System.Windows.Controls.TreeViewItem;
                                    lastLevel--;
                                }
                                parent.Items.Add(newTreeItem);
                            }
                            break;
                        }
                }

                // Recorded after placement so that the next entry is positioned relative to this
                // one.
                lastItem = newTreeItem;
                lastLevel = item.Level;
            }
        }
    }
}
