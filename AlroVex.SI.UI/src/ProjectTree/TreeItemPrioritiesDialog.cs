/*
 * Project tree node that opens the priorities dialog. Its caption and icon come from application
 * resources, and CreateDialog returns a new PrioritiesDialog. CheckItemsSource adds one check
 * after the base class checks.
 */
using System.Linq;
using System.Windows.Media;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;
using Application = System.Windows.Application;

namespace AlroVex.SI.UI.ProjectTree
{
    internal class TreeItemPrioritiesDialog : TreeItemDialogBase
    {
        public TreeItemPrioritiesDialog()
        {
            Header = Application.Current.TryFindResource("dialogTitlePriorities") as string;
            LeftImageSource = Application.Current.TryFindResource("imageMovementsGrayInputIcon") as ImageSource;
        }


        #region Implementation of TreeItemDialogBase<Site,MasterSiteBasedControl<Site>>

        public override MasterSiteBasedDialog CreateDialog()
        {
            return new PrioritiesDialog();
        }

        #endregion

        protected override void CheckItemsSource()
        {
            base.CheckItemsSource();

            // Refuses a site with no vehicle movements by throwing an Exception whose message is
            // the localised resource text.
            if (Site.SortedMovement_vehicle_ltrs.Count() < 1)
                throw new System.Exception(Application.Current.TryFindResource("msgboxtextDialogOpenNoMovDataError") as string);
        }
    }
}
