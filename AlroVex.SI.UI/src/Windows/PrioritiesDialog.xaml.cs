using System.Windows;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for PrioritiesDialog.xaml
    /// </summary>
    public partial class PrioritiesDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrioritiesDialog"/> class.
        /// </summary>
        public PrioritiesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the SelectorItemClicked event of the selectorOpposingMovements control.
        /// </summary>
        private void selectorOpposingMovements_SelectorItemClicked(object sender, RoutedEventArgs e)
        {
            // A click on an opposing movement counts as an edit. The flag is set once and later
            // clicks leave it alone.
            if (DialogEdited == false)
                SetValue(DialogEditedProperty, true);
        }

        /// <summary>
        /// Handles the KeyDown event of the dialog control.
        /// Enables navigation between movements withing the movement vehicle selector control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F2 moves to the next movement and F2 alone to the previous one. Unlike the
            // timing dialog, no input error check blocks the move.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                selectorMovement.MoveToNext();
            }
            else if (e.Key == Key.F2)
            {
                selectorMovement.MoveToPrevious();
            }
        }
    }
}
