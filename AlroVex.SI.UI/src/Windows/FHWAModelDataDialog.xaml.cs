/*
 * Dialog where Shift+F2 and F2 step selectorLeg forward and back, and where validation fails while
 * HasInputError reports an error for the dialog.
 */
#region Using directives

using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Resources;
using System.Windows;
using System.Windows.Input;

#endregion Using directives

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for FHWAModelDataDialog.xaml
    /// </summary>
    public partial class FHWAModelDataDialog : MasterSiteBasedDialog
    {
        public FHWAModelDataDialog()
        {
            InitializeComponent();
        }

        #region Keyboard and mouse event processing

        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F2 must be tested first, because the plain F2 check ignores modifiers; without
            // the return on this path, both moves would run.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                // No move happens while HasInputError reports an error for this dialog.
                if (HasInputError(this)) return;
                selectorLeg.MoveToNext();
                return;
            }
            
            if (e.Key == Key.F2)
            {
                if (HasInputError(this)) return;
                selectorLeg.MoveToPrevious();
            }
        }

        #endregion Keyboard and mouse event processing

        #region Data structure changed event processing ---------------------

        /// <summary>
        /// Passes only when HasInputError finds no error on the dialog.
        /// </summary>
        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }

        #endregion Data structure changed event processing ------------------------
    }
}
