/*
 * A project-tree entry for roundabout FHWA model data. Its header and icon come from application
 * resources, and each CreateDialog call returns a new FHWAModelDataDialog.
 */
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    class TreeItemRoundaboutFHWA2000ModelDataDialog : TreeItemDialogBase
    {
        public TreeItemRoundaboutFHWA2000ModelDataDialog()
        {
            // TryFindResource yields null for a missing key, and the as casts yield null for a
            // wrong type, so the header or icon can end up empty.
            Header = System.Windows.Application.Current.TryFindResource("dialogTitleFHWAModelData") as string;
            LeftImageSource = System.Windows.Application.Current.TryFindResource("imageRoundaboutInputIcon") as System.Windows.Media.ImageSource;
        }

        public override MasterSiteBasedDialog CreateDialog()
        {
            return new FHWAModelDataDialog();
        }
    }
}
