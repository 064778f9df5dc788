using System.Windows;
using System.Windows.Input;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for VehicleMovementTimingDialog.xaml
    /// </summary>
    public partial class VehicleMovementTimingDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VehicleMovementTimingDialog"/> class.
        /// </summary>
        public VehicleMovementTimingDialog()
        {
            // The dialog is defined in XAML with four numeric timing fields under the movement
            // selector.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the KeyDown event of the dialog control.
        /// Enables navigation between movements withing the movement vehicle selector control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // This test must come first, because the plain F2 branch below matches F2 with any
            // modifiers. Shift+F2 moves to the next movement, F2 alone to the previous one, and
            // Ctrl+Shift+F2 falls through to previous.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                // Check for data input errors before moving to next access (required for keyboard access only - not for mouse).
                if (HasInputError(this))
                    return;

                selectorMovement.MoveToNext();
            }
            else if (e.Key == Key.F2)
            {
                // Check for data input errors before moving to next access (required for keyboard access only - not for mouse).
                if (HasInputError(this))
                    return;

                selectorMovement.MoveToPrevious();
            }
        }

        /// <summary>
        /// Validates all changes made by the user since the dialog was first opened.
        /// </summary>
        /// <returns>
        /// true if all validations were successful; otherwise false;
        /// </returns>
        protected override bool DoValidateChanges()
        {
            // Succeeds only when no input inside the dialog reports an error.
            return HasInputError(this) == false;
        }
    }
}
