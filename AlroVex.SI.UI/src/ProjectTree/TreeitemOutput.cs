/*
 * Acts as the tree node that groups a site's output reports. CreateChildTreeItems adds a fixed
 * list of child nodes, plus metering, phasing and graph nodes chosen from the site's flags and its
 * most recent output set. When the Site property changes, the OutputsetChanged subscription moves
 * from the old site to the new one. On each change, the handler adds or removes the graphs node as
 * graph tuples appear or vanish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace AlroVex.SI.UI.ProjectTree
{
    /// <summary>
    /// Output tree item.
    /// </summary>
    public class TreeItemOutput : TreeItemSiteBase, ITreeItemParent
    {
        /// <summary>
        /// Initialises a new instance.
        /// </summary>
        public TreeItemOutput()
        {
            Header = Application.Current.TryFindResource("nodeOutput") as string;
            LeftImageSource = Application.Current.TryFindResource("imageFolderIcon") as System.Windows.Media.ImageSource;
        }

        /// <summary>
        /// Override.
        /// </summary>
        /// <param name="args">Event properties.</param>
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // The base handling runs first, so Site already holds the new value when the
            // subscription below is attached.
            base.SitePropertyChanged(args);

            // Detaching from the old site stops it from calling back into this node after the node
            // has moved to another site.
            if (args.OldValue != null)
                ((Data.Site)args.OldValue).OutputsetChanged -= new EventHandler(Site_OutputsetChanged);
            // When Site is cleared to null, the node is left with no subscription at all.
            if (Site != null)
                Site.OutputsetChanged += new EventHandler(Site_OutputsetChanged);
        }

        /// <summary>
        /// Handle change if new output is run.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void Site_OutputsetChanged(object sender, EventArgs e)
        {
            // Invoke runs the body on this node's dispatcher thread and blocks the caller until it
            // finishes; Items may only be changed on that thread.
            Dispatcher.Invoke(DispatcherPriority.Normal,
                new Action(() =>
                {
                    // Looks for an existing graphs node so that a repeated event does not add a
                    // second one.
                    var nodeGraphs = Items.OfType<TreeItemGraphs>().FirstOrDefault();

                    if (Site.Outputset_Mostrecent.Output_graph_tuples.Count > 0)
                    {
                        if (nodeGraphs == null)
                        {
                            nodeGraphs = new TreeItemGraphs();
                            nodeGraphs.Site = Site;
                            Items.Add(nodeGraphs);
                        }
                    }
                    else
                    {
                        if (nodeGraphs != null)
                        {
                            nodeGraphs.Site = null;
                            Items.Remove(nodeGraphs);
                        }
                    }
                }));
        }

        /// <summary>
        /// Create output child tree items.
        /// </summary>
        public void CreateChildTreeItems()
        {
            // The order of these Add calls sets the order in which the children appear in the
            // tree.
            Items.Add(new TreeItemDetailedOutput());
            Items.Add(new TreeItemIntersectionSummaryOutput());
            Items.Add(new TreeItemMovementSummaryOutput());
            Items.Add(new TreeItemLaneSummaryOutput());

            if (Site.IsRoundaboutMetered)
                Items.Add(new TreeItemRoundaboutMeteringAnalysisOutput());

            if (Site.IsSignals)
                Items.Add(new TreeItemPhasingSummaryOutput());

            Items.Add(new TreeItemFlowDisplays());
            Items.Add(new TreeItemMovementDisplays());

            // This needs a non-null Site with a most recent output set; unlike the event handler,
            // it does not set Site on the graphs node it creates.
            if (Site.Outputset_Mostrecent.Output_graph_tuples.Count > 0)
                Items.Add(new TreeItemGraphs());
        }
    }
}
