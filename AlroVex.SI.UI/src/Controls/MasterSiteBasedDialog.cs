/*
 * Adds the edited Site to the project-database dialog: the window title gets the site name, and
 * after accept or reject the site is told that its edits were submitted or rejected. When
 * _delOutputRequired is set, accepting also queues all of the site's output sets for deletion in
 * the same submit.
 */
using AlroVex.SI.Data;
using System;
using System.Windows;
using System.Windows.Controls;

using winformsUI = System.Windows.Forms;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    public class MasterSiteBasedDialog : MasterSIProjectDBBasedDialog
    {
        public MasterSiteBasedDialog()
        {
            SourceUpdated += MasterSiteBasedDialog_SourceUpdated;
        }

        private void MasterSiteBasedDialog_SourceUpdated(object sender, 
                                System.Windows.Data.DataTransferEventArgs e)
        {
          
        }

        public Site Site
        {
            get { return (Site)GetValue(MasterDialog.SiteProperty); }
            set { SetValue(MasterDialog.SiteProperty, value); }
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            // Names longer than 30 characters are cut to their first 30, so a title "Volumes" and
            // a 45-character name give "Volumes - " plus 30 characters.
            string name = Site.Name.Length > 30 ? Site.Name.Remove(30) : Site.Name;
            Title = Title + " - " + name; 
        }

        protected override bool DoValidateChanges()
        {
            return true;
        }

        protected override void DoAcceptChanges()
        {
            // The flag is captured before the base call because a successful base submit clears
            // DialogEdited.
            bool edited = false;
            if (DialogEdited)
            {
                if (_delOutputRequired)
                {
                    ProjectContext.Outputsets.DeleteAllOnSubmit(Site.Outputsets);
                }
                edited = true;
            }

            base.DoAcceptChanges();

            if (edited)
            {
                Site.NofityChangesSubmitted();
            }
        }

        protected override void DoRejectChanges()
        {
            base.DoRejectChanges();
            if (DialogEdited)
            {
                Site.NotifyChangesRejected();
            }
        }
    }
}
