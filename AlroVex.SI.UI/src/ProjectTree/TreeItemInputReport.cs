/*
 * Project tree leaf for the input report: it takes its header and icon from application resources
 * and, on each request, creates a new input report tab item.
 */
using System.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemInputReport : TreeItemTabContentBase
    {
        #region Constructor

        public TreeItemInputReport()
        {
            Header = Application.Current.TryFindResource("tabTitleInputReport") as string;
            LeftImageSource = Application.Current.TryFindResource("imageTableGreenIcon") as System.Windows.Media.ImageSource;
        }

        #endregion

        #region Public methods

        public override Controls.SiteBasedTabItem CreateTabContent()
        {
            return new TabItems.InputReportTabItem();
        }
        #endregion
    }
}
