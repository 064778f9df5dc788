using System;
using System.Data.Linq;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The signal sequences of the site with the phases of the current one. The sequence
    /// selector must be the dialog's content: its commands disable and enable the dialog as its
    /// logical parent.
    /// </summary>
    public partial class PhasingTimingDialog : MasterSiteBasedDialog
    {
        public PhasingTimingDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sequence commands show the wait cursor; it goes once the changed lists are laid
        /// out again.
        /// </summary>
        private void dialog_LayoutUpdated(object sender, EventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// The selector commands and the phase dialogs change the site without a bound field, so
        /// any pending change marks the dialog edited: accept then submits it and reject takes
        /// it back.
        /// </summary>
        protected override void DoAcceptChanges()
        {
            MarkEditedWhenChanged();
            base.DoAcceptChanges();
        }

        protected override void DoRejectChanges()
        {
            MarkEditedWhenChanged();
            base.DoRejectChanges();
        }

        private void MarkEditedWhenChanged()
        {
            ChangeSet changes = ProjectContext.GetChangeSet();
            if (changes.Inserts.Count + changes.Updates.Count + changes.Deletes.Count > 0)
            {
                SetValue(DialogEditedProperty, true);
            }
        }
    }
}
