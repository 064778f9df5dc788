/*
 * Handles keyboard navigation and validation for a dialog that edits a site's vehicle LTR movement
 * records. The F2 keys step the movement selector only while the dialog reports no input errors.
 * The DoValidateChanges override rejects changes when any movement's vehicle length exceeds its
 * queue space.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Data;
using AlroVex.SI.UI;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for VehicleLTRMovementDataDialog.xaml
    /// </summary>
    public partial class VehicleLTRMovementDataDialog : MasterSiteBasedDialog
    {
        public VehicleLTRMovementDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shift+F2 moves forward, and F2 with any other modifier state (none, Ctrl, and so on)
        /// moves back; both stop while input errors remain.
        /// </summary>
        private void dialog_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                if (HasInputError(this))
                    return;

                selectorLTRMovements.MoveToNext();
            }
            else if (e.Key == Key.F2)
            {
                if (HasInputError(this))
                    return;

                selectorLTRMovements.MoveToPrevious();
            }
        }

        /// <summary>
        /// The caption comes from a resource lookup and is null if the key is missing.
        /// </summary>
        private void showErrorMessage(string msg)
        {
            //Show message
            MessageBox.Show(
                msg,
                TryFindResource("msgboxtextWarningCaption") as string,
                MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Walks the movements in SortedMovement_vehicle_ltrs order and returns at the first
        /// failure, so each attempt shows one message; within a movement, LV is checked before HV.
        /// </summary>
        protected override bool DoValidateChanges()
        {
            //Check for input errors
            bool inputError = HasInputError(this);
            if (inputError)
                return false;

            foreach (Movement_vehicle_ltr mvltr in Site.SortedMovement_vehicle_ltrs)
            {
                //LV length vs. queue space
                if (mvltr.Vehicle_length_lv > mvltr.Queue_space_lv)
                {
                    string msg1 = TryFindResource("msgboxtextVehLengthGreaterQueueSpaceError") as string;
                    // {0} is the origin as an enumSILegOrientationsUpperCase member name, {1} is
                    // the text for this turn designation, and {2} is the LV label.
                    string msg2 = String.Format(msg1, 
                        (enumSILegOrientationsUpperCase)mvltr.Origin, 
                        TryFindResource("dialogtextLTRMovementTurnDesignation_" + mvltr.Turn_designation) as string,
                        TryFindResource("msgboxtextLVError") as string);                           
                    showErrorMessage(msg2);
                    return false;
                }

                //HV length vs. queue space
                if (mvltr.Vehicle_length_hv > mvltr.Queue_space_hv)
                {
                    string msg1 = TryFindResource("msgboxtextVehLengthGreaterQueueSpaceError") as string;
                    string msg2 = String.Format(msg1,
                        (enumSILegOrientationsUpperCase)mvltr.Origin,
                        TryFindResource("dialogtextLTRMovementTurnDesignation_" + mvltr.Turn_designation) as string,
                        TryFindResource("msgboxtextHVError") as string);
                    showErrorMessage(msg2);
                    return false;
                }
            }

            return true;
        }
    }
}
