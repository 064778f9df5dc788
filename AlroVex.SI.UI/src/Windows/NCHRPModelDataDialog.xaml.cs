/*
 * Moves between legs with keyboard shortcuts while editing per-leg model values. Input errors
 * anywhere in the dialog stop both the move to another leg and the acceptance of changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Represents a dialog to edit the NCHRP model parameters of each leg.
    /// </summary>
    public partial class NCHRPModelDataDialog : MasterSiteBasedDialog
    {
        #region construction 

        public NCHRPModelDataDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region dialog events

        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F2 steps forward and plain F2 steps back. Any other modifier mix with F2, such
            // as Ctrl+F2, falls to the backward branch.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                // Stays on the current leg while invalid input remains, so errors cannot be left
                // behind unnoticed.
                if (HasInputError(this))
                {
                    return;
                }
                selectorLeg.MoveToNext();
            }
            else
            {
                if (e.Key == Key.F2)
                {
                    if (HasInputError(this))
                    {
                        return;
                    }
                    selectorLeg.MoveToPrevious();
                }
            }
        }

        #endregion

        #region overridden methods

        /// <summary>
        /// Returns false while any input error exists.
        /// </summary>
        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }

        #endregion
    }
}
