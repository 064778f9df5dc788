/*
 * Edits a Model's defaults through bindings and notes when any binding writes a value back. OK and
 * Apply validate the inputs, then save by giving the model a new signature and provenance, moving
 * linked repository sites to that signature, submitting the shared data context and storing the
 * signature in user options. Cancel reloads pending updates from the database.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for ModelDefaultsDialog.xaml
    /// </summary>
    public partial class ModelDefaultsDialog : GeneralPurposeModelDialog
    {
        /// <summary>
        /// Set by the first SourceUpdated event and never cleared, so after one edit Apply stays
        /// enabled and OK and Cancel always save or reload.
        /// </summary>
        private bool _hasChanges;

        #region Constructor

        public ModelDefaultsDialog()
        {
            InitializeComponent();
        }

        #endregion
        #region Properties

        public Model Model
        {
            get { return (Model)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
        /// <summary>
        /// Defaults to null; it must be set before OK or Apply runs, since AcceptChanges reads and
        /// writes its members.
        /// </summary>
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
          "Model", typeof(Model), typeof(ModelDefaultsDialog), new UIPropertyMetadata(null));

        #endregion

        #region EventHandlers

        private void dialog_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (!_hasChanges)
            {
                _hasChanges = true;
            }
        }
        private void commandOk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (DoValidateChanges())
            {
                // The window closes first; saving still runs afterward because Close does not end
                // this handler.
                Close();

                if (_hasChanges)
                {
                    AcceptChanges();
                }
            }
        }
        private void commandApply_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (DoValidateChanges())
            {
                AcceptChanges();
            }
        }
        private void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
            if (_hasChanges)
            {
                RejectChanges();
            }
        }
        private void commandHelp_Executed(object sender, ExecutedRoutedEventArgs e)
        {

        }

        private void commandApply_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = _hasChanges;
        }

        #endregion

        #region Helper methods

        private bool DoValidateChanges()
        {
            return !HasInputError(this);
        }

        private void AcceptChanges()
        {
            // Change signature
            var modelSignature = Model.Signature;
            // The old signature is kept so that UpdateRepositorySitesModelSignatures can find rows
            // still pointing at it and switch them to the new one.
            Model.Signature = Guid.NewGuid().ToString();

            // Update object's provenance
            Model.Lastmodifiedbycompany = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows NT\CurrentVersion", "RegisteredOrganization", "");
            // Provenance combines the machine's registered organization from the Windows registry,
            // the current Windows user name and local time.
            Model.Lastmodifiedbyname = Environment.UserName;
            Model.Lastmodifieddate = DateTime.Now;

            // Update model signatures in linked tables
            SIResourceManager.UpdateRepositorySitesModelSignatures(modelSignature, Model.Signature);

            // Update linked tables
            SIResourceManager.Context.SubmitChanges();

            // Persist signature
            Classes.UserSettingsManager.UserOptions.Model_signature = Model.Signature;
        }

        private void RejectChanges()
        {
            // Every pending update in the shared context is reloaded, not only this model's, while
            // pending inserts and deletes stay in the change set.
            var changeSet = SIResourceManager.Context.GetChangeSet();
            foreach (var change in changeSet.Updates)
            {
                SIResourceManager.Context.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, change);
            }
        }

        #endregion
    }
}
