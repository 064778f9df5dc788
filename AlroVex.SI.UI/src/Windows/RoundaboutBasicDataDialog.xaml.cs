/*
 * Moves between legs with keyboard shortcuts while editing basic per-leg roundabout data: Shift+F2
 * goes forward and F2 goes back. It moves without first checking for input errors.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Represents a dialog to edit the basic roundabout data of each leg.
    /// </summary>
    public partial class RoundaboutBasicDataDialog : MasterSiteBasedDialog
    {
        #region construction 

        public RoundaboutBasicDataDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region dialog events

        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            if(Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                selectorLeg.MoveToNext();
            }
            else
            {
                // Reached for every modifier mix except Shift alone, so Ctrl+F2 also steps back.
                if(e.Key == Key.F2)
                {
                    selectorLeg.MoveToPrevious();
                }
            }
        }

        #endregion
    }
}
