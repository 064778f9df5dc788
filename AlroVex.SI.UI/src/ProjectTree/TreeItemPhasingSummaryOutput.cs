/*
 * Project tree leaf for the phasing summary output: it reads its header and signal output icon
 * from application resources and creates a fresh phasing summary tab item on each request.
 */
using System.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemPhasingSummaryOutput : TreeItemTabContentBase
    {
        #region Constructor
        public TreeItemPhasingSummaryOutput()
        {
            Header = Application.Current.TryFindResource("tabTitlePhasingSummary") as string;
            LeftImageSource = Application.Current.TryFindResource("imageSignalOutputIcon") as System.Windows.Media.ImageSource;
        }
        #endregion

        #region Public methods
        public override Controls.SiteBasedTabItem CreateTabContent()
        {
            return new TabItems.PhasingSummaryTabItem();
        }
        #endregion
    }
}
