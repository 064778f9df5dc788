/*
 * Shows the phases of a bound Sequence and offers routed commands for editing them: timing and
 * sequence-data dialogs, and adding, cloning, reordering, editing and deleting phases. The static
 * constructor registers the Sequence property and the default style key, then binds every command
 * at class level, so each handler is static and finds its control from the sender. The six phase
 * commands are also bound on MenuItem, and their handlers then walk from the menu item back to its
 * SequencePreviewer. Handlers acting on one phase read it from the DataContext of the element that
 * raised the command, and handlers that change the list refresh the default view of
 * SelectableItems before raising an inherited routed event.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// This control allows users to make various adjustments to phases in a sequence for 
    /// flow rate calculation
    /// </summary>
    public class SequencePreviewer : SiteBasedSelector
    {
        /// <summary>
        /// Runs once before the type is first used, so the property, style key and commands all
        /// exist before any instance is created.
        /// </summary>
        static SequencePreviewer()
        {
            SequenceProperty =
                DependencyProperty.Register("Sequence",
                                            typeof(Sequence),
                                            typeof(SequencePreviewer),
                                            new UIPropertyMetadata(null));

            // Makes WPF look up a default style keyed by this type instead of reusing the base
            // class's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SequencePreviewer),
                                                                      new FrameworkPropertyMetadata(typeof(SequencePreviewer)));

            // Fills the static command fields; until this has run, the public command properties
            // return null.
            InitialiseCommands();
        }

        /// <summary>
        /// Class command bindings apply to every instance of the named type with no per-instance
        /// setup. A binding with no CanExecute handler leaves its command always enabled; the
        /// others are enabled only when their check sets CanExecute.
        /// </summary>
        private static void InitialiseCommands()
        {
            _vehicleTimingSequenceCommand = new RoutedCommand("VehicleTimingSequence", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(VehicleTimingSequenceCommand, OnVehicleTimingSequenceExecuted));
   
            _pedTimingSequenceCommand = new RoutedCommand("PedTimingSequence", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(PedTimingSequenceCommand, OnPedTimingSequenceExecuted, OnPedTimingCanExecute));

            _sequenceDataCommand = new RoutedCommand("SequenceData", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(SequenceDataCommand, OnSequenceDataExecuted));

            // From here on the owner type given is PhasePreviewer; it is only recorded on the
            // command, and the bindings below decide which class handles it.
            _newPhaseCommand = new RoutedCommand("NewPhase", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(NewPhaseCommand, OnNewPhaseExecuted));
            // Binding on MenuItem as well means the command is handled at any MenuItem that raises
            // it, even when routing from the menu would not reach the SequencePreviewer; the
            // handler then recovers the control from the menu item.
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(NewPhaseCommand, OnNewPhaseExecuted));
            
            _clonePhaseCommand = new RoutedCommand("ClonePhase", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(ClonePhaseCommand, OnClonePhaseExecuted));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(ClonePhaseCommand, OnClonePhaseExecuted));
            
            _increaseSequencePositionCommand = new RoutedCommand("IncreaseSequencePosition", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(IncreaseSequencePositionCommand, OnIncreaseSequencePositionExecuted, OnIncreaseSequencePositionCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(IncreaseSequencePositionCommand, OnIncreaseSequencePositionExecuted, OnIncreaseSequencePositionCanExecute));

            _decreaseSequencePositionCommand = new RoutedCommand("DecreaseSequencePosition", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(DecreaseSequencePositionCommand, OnDecreaseSequencePositionExecuted, OnDecreaseSequencePositionCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(DecreaseSequencePositionCommand, OnDecreaseSequencePositionExecuted, OnDecreaseSequencePositionCanExecute));

            _deletePhaseCommand = new RoutedCommand("DeletePhase", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(DeletePhaseCommand, OnDeletePhaseExecuted, OnDeletePhaseCanExecute));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(DeletePhaseCommand, OnDeletePhaseExecuted, OnDeletePhaseCanExecute));

            _editPhaseCommand = new RoutedCommand("EditPhase", typeof(PhasePreviewer));
            CommandManager.RegisterClassCommandBinding(typeof(SequencePreviewer), new CommandBinding(EditPhaseCommand, OnEditPhaseExecuted));
            CommandManager.RegisterClassCommandBinding(typeof(MenuItem), new CommandBinding(EditPhaseCommand, OnEditPhaseExecuted));
        }

        // Commands
        private static RoutedCommand _vehicleTimingSequenceCommand;
        public static RoutedCommand VehicleTimingSequenceCommand
        {
            get { return _vehicleTimingSequenceCommand; }
        }

        private static RoutedCommand _pedTimingSequenceCommand;
        public static RoutedCommand PedTimingSequenceCommand
        {
            get { return _pedTimingSequenceCommand; }
        }

        private static RoutedCommand _sequenceDataCommand;
        public static RoutedCommand SequenceDataCommand
        {
            get { return _sequenceDataCommand; }
        }

        private static RoutedCommand _newPhaseCommand;
        public static RoutedCommand NewPhaseCommand
        {
            get { return _newPhaseCommand; }
        }

        private static RoutedCommand _clonePhaseCommand;
        public static RoutedCommand ClonePhaseCommand
        {
            get { return _clonePhaseCommand; }
        }

        private static RoutedCommand _increaseSequencePositionCommand;
        public static RoutedCommand IncreaseSequencePositionCommand
        {
            get { return _increaseSequencePositionCommand; }
        }

        private static RoutedCommand _decreaseSequencePositionCommand;
        public static RoutedCommand DecreaseSequencePositionCommand
        {
            get { return _decreaseSequencePositionCommand; }
        }

        private static RoutedCommand _deletePhaseCommand;
        public static RoutedCommand DeletePhaseCommand
        {
            get { return _deletePhaseCommand; }
        }

        private static RoutedCommand _editPhaseCommand;
        public static RoutedCommand EditPhaseCommand
        {
            get { return _editPhaseCommand; }
        }

        /// <summary>
        /// Opens the vehicle timing dialog modally for the bound sequence, owned by the enclosing
        /// dialog, and blocks until it closes. The sender is always a SequencePreviewer, because
        /// this command is bound only on that class.
        /// </summary>
        private static void OnVehicleTimingSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var sp = sender as SequencePreviewer;
            var dlg = new VehicleMovementTimingDialog {Sequence = sp.Sequence,
                                                 Owner = MasterDialog.GetParentDialog(sp)
                                                };
            dlg.ShowDialog();
        }

        private static void OnPedTimingSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var sp = sender as SequencePreviewer;
            var dlg = new PedMovementTimingDialog { Sequence = sp.Sequence,
                                                    Owner = MasterDialog.GetParentDialog(sp)
                                                  };
            dlg.ShowDialog();
        }

        /// <summary>
        /// Enables pedestrian timing only when the sequence has a site and that site reports
        /// running pedestrians; with no site the command stays disabled.
        /// </summary>
        private static void OnPedTimingCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var sq = sender as SequencePreviewer;
            var site = sq.Sequence.Site;
            args.CanExecute = (site != null && site.HasRunningPeds);
        }

        /// <summary>
        /// Same pattern as the timing handlers: a modal dialog for the sequence data, owned by the
        /// enclosing dialog.
        /// </summary>
        private static void OnSequenceDataExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var sp = sender as SequencePreviewer;
            var dlg = new SequenceDataDialog { Sequence = sp.Sequence,
                                               Owner = MasterDialog.GetParentDialog(sp)
                                             };
            dlg.ShowDialog();
        }

        private static void OnNewPhaseExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // When the command comes from a menu item, GetParentSelectorFromMenuItem finds the
            // SequencePreviewer the menu belongs to; otherwise the sender is the control itself.
            // The cast applies to whichever value the conditional yields.
            SequencePreviewer sp = ((sender is MenuItem)
                                    ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                                    : sender) as SequencePreviewer;

            // The new empty phase is built from the model phase of the site's model, so the
            // sequence needs a site with a model here.
            sp.Sequence.AddEmptyPhase(sp.Sequence.Site.Model.ModelPhase);

            // Force a refresh
            System.Windows.Data.CollectionViewSource.GetDefaultView(sp.SelectableItems).Refresh();
            // Raised after the refresh so listeners to the inherited add/delete event see the
            // updated list.
            sp.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }

        private static void OnClonePhaseExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // Holds the Phase to copy, taken from the DataContext of the element that raised the
            // command.
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Phase;

            SequencePreviewer sp = ((sender is MenuItem)
                                     ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                                     : sender) as SequencePreviewer;

            sp.Sequence.ClonePhase(sequence);

            // Force a refresh
            System.Windows.Data.CollectionViewSource.GetDefaultView(sp.SelectableItems).Refresh();
            sp.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }

        private static void OnIncreaseSequencePositionExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;
            // The neighbour is found before either position changes; once the phase is moved, both
            // would share a position and the lookup could pick the wrong one. The search relies on
            // positions running from 0 to Count - 1 without gaps, which the CanExecute bound also
            // assumes.
            var nextOrdP = phase.Sequence.Phases.FirstOrDefault(i => i.Sequence_position == phase.Sequence_position + 1);

            var sp = ((sender is MenuItem)
                      ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                      : sender) as SequencePreviewer;

            // Swaps the two positions. For phases at 0, 1 and 2, moving the one at 1 sets it to 2
            // and sets the old 2 to 1.
            phase.Sequence_position += 1;
            nextOrdP.Sequence_position -= 1;

            // Force a refresh
            System.Windows.Data.CollectionViewSource.GetDefaultView(sp.SelectableItems).Refresh();
            // The phase count is unchanged, so the selector-click event is raised instead of the
            // add/delete event.
            sp.RaiseEvent(new RoutedEventArgs(SelectorElementClickedEvent));
        }

        private static void OnIncreaseSequencePositionCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;
            // CanExecute stays at its default of false when the source has no phase or the phase
            // has no sequence.
            if (phase != null && phase.Sequence != null)
            {
                // The last position cannot move later: with 3 phases, position 2 is not below 2,
                // so the command is disabled.
                args.CanExecute = phase.Sequence_position < (phase.Sequence.Phases.Count - 1);
            }
        }

        private static void OnDecreaseSequencePositionExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;
            // Finds the phase one position earlier before anything changes, mirroring the increase
            // handler.
            var nextOrdP = phase.Sequence.Phases.FirstOrDefault(i => i.Sequence_position == phase.Sequence_position - 1);

            var sp = ((sender is MenuItem)
                      ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                      : sender) as SequencePreviewer;

            // Swap the sequence positions
            phase.Sequence_position -= 1;
            // With phases at 0, 1 and 2, moving the one at 2 sets it to 1 and sets the old 1 to 2.
            nextOrdP.Sequence_position += 1;

            // Force a refresh
            System.Windows.Data.CollectionViewSource.GetDefaultView(sp.SelectableItems).Refresh();
            // Only the order changed, so the click event is raised, as in the increase handler.
            sp.RaiseEvent(new RoutedEventArgs(SelectorElementClickedEvent));            
        }

        private static void OnDecreaseSequencePositionCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;
            if (phase != null && phase.Sequence != null)
            {
                // Only position 0 is excluded, so the first phase cannot move earlier; a missing
                // phase leaves the command disabled.
                args.CanExecute = phase.Sequence_position > 0;
            }
        }

        /// <summary>
        /// Opens the phase editor modally for the phase behind the command; no view refresh or
        /// event follows when it closes.
        /// </summary>
        private static void OnEditPhaseExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;

            var sp = ((sender is MenuItem)
                      ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                      : sender) as SequencePreviewer;

            var dialog = new PhaseEditorDialog
                             {
                                 Owner = MasterDialog.GetParentDialog(sp),
                                 Phase = phase
                             };

            dialog.ShowDialog();
        }

        private static void OnDeletePhaseExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;

            var sp = ((sender is MenuItem)
                      ? GetParentSelectorFromMenuItem(sender as MenuItem, typeof(SequencePreviewer))
                      : sender) as SequencePreviewer;

            // Deletion goes through the phase's own sequence, while the refresh below uses the
            // control's SelectableItems.
            phase.Sequence.DeletePhase(phase);

            // Force a refresh
            System.Windows.Data.CollectionViewSource.GetDefaultView(sp.SelectableItems).Refresh();
            sp.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));            
        }

        private static void OnDeletePhaseCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var phase = (args.OriginalSource as FrameworkElement).DataContext as Phase;
            if (phase != null && phase.Sequence != null)
            {
                // At least one phase must remain: with a single phase the count is 1 and delete is
                // disabled.
                args.CanExecute = phase.Sequence.Phases.Count() > 1;
            }
        }

        // Properties

        public static readonly DependencyProperty SequenceProperty;
        /// <summary>
        /// CLR wrapper over SequenceProperty; bindings and styles set the dependency property
        /// directly, so any logic added here would be skipped by them.
        /// </summary>
        public Sequence Sequence
        {
            get { return (Sequence)GetValue(SequenceProperty); }
            set { SetValue(SequenceProperty, value); }
        }
    }
}
