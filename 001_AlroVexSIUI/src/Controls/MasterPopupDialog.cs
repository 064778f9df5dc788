using System.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Sub-dialog opened from a site dialog (the phasing and timing dialog). It submits nothing of
    /// its own: its edits stay pending on the owner's project context, and it marks the owner
    /// edited so that the owner's accept or reject decides them.
    /// </summary>
    public class MasterPopupDialog : MasterDialog
    {
        public MasterPopupDialog()
        {
            SourceUpdated += MasterPopupDialog_SourceUpdated;
        }

        private void MasterPopupDialog_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            if (!DialogEdited)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        protected override void DoAcceptChanges()
        {
            MarkOwnerEdited();
        }

        protected override void DoRejectChanges()
        {
            MarkOwnerEdited();
        }

        private void MarkOwnerEdited()
        {
            if (DialogEdited && Owner is MasterDialog)
            {
                Owner.SetValue(DialogEditedProperty, true);
            }
        }
    }
}
