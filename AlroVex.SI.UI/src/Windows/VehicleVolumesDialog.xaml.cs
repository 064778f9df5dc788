/*
 * Vehicle volumes dialog for a site that puts keyboard focus on the field matching the user's
 * volume entry method, lets F2 step through movements and accepts only when no input error is
 * reported.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using winformsUI = System.Windows.Forms;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Windows
{
    public partial class VehicleVolumesDialog : MasterSiteBasedDialog
    {
        public VehicleVolumesDialog()
        {
            InitializeComponent();

            // InitializeComponent must run first so the named fields exist; an unlisted entry
            // method leaves focus untouched.
            switch ((enumSIVolumeEntryMethods)UserSettingsManager.UserOptions.Volume_entry_method)
            {
                case enumSIVolumeEntryMethods.SeparateLVHV:
                    volumeLVSeparate.Focus();
                    break;
                case enumSIVolumeEntryMethods.TotalVehHVPercent:
                    Volume_totalveh_2.Focus();
                    break;
                case enumSIVolumeEntryMethods.TotalVehHVVeh:
                    Volume_totalveh_1.Focus();
                    break;
                default:
                    break;
            }
        }

        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // The Shift test comes first because plain F2 would also match the second branch; the
            // modifiers must be exactly Shift, so Ctrl+Shift+F2 steps back. Neither key moves
            // while an input error is reported.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                if (HasInputError(this))
                {
                    return;
                }
                selectorMovement.MoveToNext();
            }
            else if (e.Key == Key.F2)
            {
                if (HasInputError(this))
                {
                    return;
                }
                selectorMovement.MoveToPrevious();
            }
        }

        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }
    }
}
