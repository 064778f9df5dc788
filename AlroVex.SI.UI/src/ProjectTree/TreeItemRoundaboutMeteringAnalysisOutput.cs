using System.Windows;
using System.Windows.Media;
using AlroVex.SI.UI.TabItems;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Project tree item that opens the roundabout metering analysis output tab.
    /// </summary>
    internal class TreeItemRoundaboutMeteringAnalysisOutput : TreeItemTabContentBase {
        /// <summary>
        /// Initializes a new instance of the TreeItemRoundaboutMeteringAnalysisOutput class.
        /// </summary>
        public TreeItemRoundaboutMeteringAnalysisOutput() {
            // Header and icon come from application resources. A missing key yields null instead
            // of an exception.
            this.Header = Application.Current.TryFindResource("tabTitleRoundaboutMeteringAnalysis") as string;
            this.LeftImageSource = Application.Current.TryFindResource("imageTableGreenOutputIcon") as ImageSource;
        }

        /// <summary>
        /// Creates the TabItem for this object.
        /// </summary>
        public override SiteBasedTabItem CreateTabContent() {
            // Returns a new tab item on every call; nothing is cached here.
            return new RoundaboutMeteringAnalysisTabItem();
        }              
    }
}//::EOF
