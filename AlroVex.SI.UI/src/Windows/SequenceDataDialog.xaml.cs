using System.Linq;
using System.Windows;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for SequenceDataDialog.xaml
    /// </summary>
    public partial class SequenceDataDialog
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="SequenceDataDialog"/> class.
        /// </summary>
        public SequenceDataDialog()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Validates all changes made by the user since the dialog was first opened.
        /// </summary>
        /// <returns>
        /// true if all validations were successful; otherwise false;
        /// </returns>
        protected override bool DoValidateChanges()
        {
            return HasInputError(this) == false;
        }

        /// <summary>
        /// Handles the Click event of the buttonApplyCycleTimeToAll control.
        /// </summary>
        private void buttonApplyCycleTimeToAll_Click(object sender, RoutedEventArgs e)
        {
            // Copies to every other sequence of the same site. The current sequence is matched by
            // Sequence_id and left untouched.
            foreach (var sequence in Sequence.Site.Sequences.Where(m => (m.Sequence_id != Sequence.Sequence_id)))
            {
                // The optimisation mode is copied first. Only the settings used by that mode
                // follow, so the other sequences keep their values for the other modes.
                sequence.Cycle_time_optimisation = Sequence.Cycle_time_optimisation;
                switch (Sequence.Cycle_time_optimisation)
                {
                    // Mode 0 copies maximum cycle time and rounding.
                    case 0:
                        sequence.Cycle_time_maximum = Sequence.Cycle_time_maximum;
                        sequence.Cycle_rounding = Sequence.Cycle_rounding;
                        break;

                    // Mode 1 copies the optimum cycle time range, its user lower bound and its
                    // increment.
                    case 1:
                        sequence.Optimum_cycle_time_lower_user = Sequence.Optimum_cycle_time_lower_user;
                        sequence.Optimum_cycle_time_lower = Sequence.Optimum_cycle_time_lower;
                        sequence.Optimum_cycle_time_upper = Sequence.Optimum_cycle_time_upper;
                        sequence.Optimum_cycle_time_inc = Sequence.Optimum_cycle_time_inc;
                        break;

                    // Mode 2 copies only the user cycle time.
                    case 2:
                        sequence.Cycle_time_user = Sequence.Cycle_time_user;
                        break;

                    // Mode 3, like any unlisted value, copies nothing beyond the mode itself.
                    case 3:
                        // Nothing to do.
                        break;                   
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonApplyGreenSplitOptToAll control.
        /// </summary>
        private void buttonApplyGreenSplitOptToAll_Click(object sender, RoutedEventArgs e)
        {
            // Only sequences whose priority differs are written. The query runs lazily during the
            // loop, and an assignment never re-admits a sequence.
            var list = Sequence.Site.Sequences.Where(m => ((m.Sequence_id != Sequence.Sequence_id) && (m.Green_split_priority != Sequence.Green_split_priority)));
            foreach (var sequence in list)
                sequence.Green_split_priority = Sequence.Green_split_priority;            
        }   
    }
}
