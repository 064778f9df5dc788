/*
 * Checks the site's metered roundabout signal settings before the dialog accepts changes.
 * DoValidateChanges first rejects any input error in the dialog. It then requires each phase's
 * minimum time to exceed that phase's yellow plus all-red time. It then runs further checks chosen
 * by the cycle time optimisation option. The first failing check shows a localised warning through
 * showErrorMessage and returns false. Adding or deleting items in the selector marks the dialog as
 * edited.
 */
using System.Windows;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.Localisation;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// The RoundaboutMeteringSignalsDialog collects parameters
    /// used for the metering signal performance model analysis.
    /// </summary>
    public partial class RoundaboutMeteringSignalsDialog : MasterSiteBasedDialog
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RoundaboutMeteringSignalsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Provides an opportunity for the dialog to validate its inputs
        /// in the event that MIMEVIA Solutions is opening or switching models
        /// that might have been created in a different version.
        /// </summary>
        protected override bool DoValidateChanges()
        {
            // Binding errors anywhere in the dialog end validation before any timing rule is
            // evaluated.
            if (HasInputError(this)) { return false; }

            // The test is strict: with yellow 3 and all-red 2, a minimum of 5 is rejected and 6 is
            // accepted.
            if ( Site.SiteMeteredRoundabout.BlankPhase.Minimum_time  <=
                Site.SiteMeteredRoundabout.BlankPhase.Yellow_time + Site.SiteMeteredRoundabout.BlankPhase.All_red_time)
            {
                {
                    showErrorMessage(TryFindResource("msgboxtextMinBlankPhaseTimeError") as string);
                    return false;
                }
            }

            // The red phase gets the same strict rule as the blank phase.
            if (Site.SiteMeteredRoundabout.RedPhase.Minimum_time  <=
                Site.SiteMeteredRoundabout.RedPhase.Yellow_time + Site.SiteMeteredRoundabout.RedPhase.All_red_time)
            {
                {
                    showErrorMessage(TryFindResource("msgboxtextMinRedPhaseTimeError") as string);
                    return false;
                }
            }

            // Check for user settings consistency

            switch (Site.SiteMeteredRoundabout.MeteredSequence.Cycle_time_optimisation)
            {
                        // The user cycle may not be shorter than the two phase minimums combined;
                        // with minimums 10 and 8, a cycle of 17 fails and 18 passes. Option values
                        // matching neither case skip all cycle-time checks.
                        case (int)CycleTimeOption.MaxGreenTimesUserGivenCycleTime:

                            if (Site.SiteMeteredRoundabout.MeteredSequence.Cycle_time_user <
                                Site.SiteMeteredRoundabout.BlankPhase.Minimum_time +
                                Site.SiteMeteredRoundabout.RedPhase.Minimum_time)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenCycleTimeError") as string);
                                return false;
                            }
                            break;

                        // Each checked rule returns on its first failure, so only one message is
                        // shown even when several settings are inconsistent.
                        case (int)CycleTimeOption.UserGivenGreenTimes:

                            if ( Site.SiteMeteredRoundabout.BlankPhase.Phase_time <=
                                Site.SiteMeteredRoundabout.BlankPhase.Yellow_time + Site.SiteMeteredRoundabout.BlankPhase.All_red_time)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenBlankPhaseTimeError") as string);
                                return false;
                            }
                            if (Site.SiteMeteredRoundabout.RedPhase.Phase_time <=
                                Site.SiteMeteredRoundabout.RedPhase.Yellow_time + Site.SiteMeteredRoundabout.RedPhase.All_red_time)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenRedPhaseTimeError") as string);
                                return false;
                            }

                            // Here a phase time equal to the minimum is accepted, unlike the
                            // strict intermission test above.
                            if (Site.SiteMeteredRoundabout.BlankPhase.Phase_time < Site.SiteMeteredRoundabout.BlankPhase.Minimum_time)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenMinBlankPhaseTimeError") as string);
                                return false;
                            }
                            if (Site.SiteMeteredRoundabout.RedPhase.Phase_time < Site.SiteMeteredRoundabout.RedPhase.Minimum_time)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenMinRedPhaseTimeError") as string);
                                return false;
                            }

                            // The blank phase's effective time must be at least 1: phase time,
                            // minus yellow, minus all-red, minus start loss, plus end gain. For
                            // example, 12 − 3 − 2 − 2 + 1 = 6, which passes.
                            if (Site.SiteMeteredRoundabout.BlankPhase.Phase_time -
                                Site.SiteMeteredRoundabout.BlankPhase.Yellow_time -
                                Site.SiteMeteredRoundabout.BlankPhase.All_red_time -
                                Site.SiteMeteredRoundabout.Metered_start_loss +
                                Site.SiteMeteredRoundabout.Metered_end_gain < 1)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenPhaseTimeMinBlankTimeError") as string);
                                return false;
                            }
                            // This sum adds the red phase time to the blank phase's yellow and
                            // all-red times, adds the start loss and subtracts the end gain. For
                            // example, 8 + 3 + 2 + 2 − 1 = 14, which passes; the result must be at
                            // least 1.
                            if (Site.SiteMeteredRoundabout.RedPhase.Phase_time +
                                (Site.SiteMeteredRoundabout.BlankPhase.Yellow_time + Site.SiteMeteredRoundabout.BlankPhase.All_red_time) +
                                Site.SiteMeteredRoundabout.Metered_start_loss -
                                Site.SiteMeteredRoundabout.Metered_end_gain < 1)
                            {
                                showErrorMessage(
                                    TryFindResource("msgboxtextUserGivenPhaseTimeMinRedTimeError") as string);
                                return false;
                            }

                            break;
                    }

            // Reaching this line means every check that applies to the selected option has passed.
            return true;
        }

        /// <summary>
        /// Adding or deleting selectable items marks the dialog as edited; the property is set only
        /// while it is still false.
        /// </summary>
        private void selectorroundaboutmetering_SelectableItemsAddDelete(object sender, RoutedEventArgs e)
        {
            if (!DialogEdited)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        private void showErrorMessage(string msg)
        {
             // The message text and the caption both come from TryFindResource, which gives null
             // for a missing key.
             MessageBox.Show(msg,
                    TryFindResource("msgboxtextWarningCaption") as string,
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}
