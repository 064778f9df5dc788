/*
 * Tree item for the intersection dialog whose icon and dialog image depend on whether the bound
 * site is a roundabout.
 */
using System.Windows;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemIntersectionDialog : TreeItemDialogBase
    {
        #region Constructor

        public TreeItemIntersectionDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitleIntersection") as string;
        }

        #endregion

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // The icon is refreshed on every site change, so a site becoming or ceasing to be a
            // roundabout swaps the image; with no site the previous icon stays.
            if (Site != null)
                LeftImageSource = Site.IsRoundabout ?
                    Application.Current.TryFindResource("imageRoundaboutDataIcon") as System.Windows.Media.ImageSource :
                    Application.Current.TryFindResource("imageIntersectionDataInputIcon") as System.Windows.Media.ImageSource;
        }

        #region Public methods

        /// <summary>
        /// Site is read without a null check, so a site must be bound before this is called; each
        /// call builds a new dialog.
        /// </summary>
        public override MasterSiteBasedDialog CreateDialog()
        {
            return new IntersectionDialog
                       {
                           DialogImageSource = Site.IsRoundabout ?
                               Application.Current.TryFindResource("drawingRoundaboutDataIcon") as System.Windows.Media.ImageSource :
                               Application.Current.TryFindResource("drawingIntersectionDataInputIcon") as System.Windows.Media.ImageSource
                       };
        }
        #endregion
    }
}
