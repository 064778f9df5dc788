/*
 * Provides a selector over a site's sequences with six routed commands for adding, deleting,
 * cloning, reordering and marking a sequence for analysis. The static constructor creates the
 * commands once and binds them at class level, so every SequenceSelector handles them through
 * static handlers that get the instance from sender. Each handler reaches the data through the
 * Sequence in the command source's DataContext, or through the current item of the default
 * collection view of SelectableItems, and edits it via that sequence's Site. After a change the
 * handlers refresh the shared view. Adding, cloning and deleting also raise
 * SelectableItemsAddDeleteEvent so listeners can react to the changed set.
 */
using Microsoft.Win32;
using AlroVex.SI.Data;
using System;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;


namespace AlroVex.SI.UI.Controls
{
    public class SequenceSelector : Selector
    {
        /// <summary>
        /// The static constructor fills these fields before any static member can be reached, so
        /// the getters below never return null.
        /// </summary>
        private static RoutedCommand _newSequenceCommand;
        public static RoutedCommand NewSequenceCommand
        {
            get
            {
                return _newSequenceCommand;
            }
        }

        private static RoutedCommand _deleteSequenceCommand;
        public static RoutedCommand DeleteSequenceCommand
        {
            get
            {
                return _deleteSequenceCommand;
            }
        }

        private static RoutedCommand _cloneSequenceCommand;
        public static RoutedCommand CloneSequenceCommand
        {
            get
            {
                return _cloneSequenceCommand;
            }
        }

        private static RoutedCommand _increaseSequenceNoCommand;
        public static RoutedCommand IncreaseSequenceNoCommand
        {
            get
            {
                return _increaseSequenceNoCommand;
            }
        }

        private static RoutedCommand _decreaseSequenceNoCommand;
        public static RoutedCommand DecreaseSequenceNoCommand
        {
            get
            {
                return _decreaseSequenceNoCommand;
            }
        }

        private static RoutedCommand _analyseSequenceCommand;
        public static RoutedCommand AnalyseSequenceCommand
        {
            get
            {
                return _analyseSequenceCommand;
            }
        }

        static SequenceSelector()
        {
            // Override and set default style
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SequenceSelector),
                new FrameworkPropertyMetadata(typeof(SequenceSelector)));

            // Initialise own commands
            InitialiseCommands();
        }

        /// <summary>
        /// Defines own commands
        /// </summary>
        private static void InitialiseCommands()
        {
            // Class command bindings apply to every instance. Delete and both reorder commands
            // also get CanExecute handlers, so bound controls are disabled when the action is not
            // allowed.
            _newSequenceCommand = new RoutedCommand("NewSequence", typeof(SequenceSelector));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_newSequenceCommand,
                new ExecutedRoutedEventHandler(OnNewSequenceExecuted)));

            _deleteSequenceCommand = new RoutedCommand("DeleteSequence", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_deleteSequenceCommand,
                new ExecutedRoutedEventHandler(OnDeleteSequenceExecuted), new CanExecuteRoutedEventHandler(OnDeleteSequenceCanExecute)));

            _cloneSequenceCommand = new RoutedCommand("CloneSequence", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_cloneSequenceCommand,
                new ExecutedRoutedEventHandler(OnCloneSequenceExecuted)));

            _increaseSequenceNoCommand = new RoutedCommand("IncreaseSequenceNo", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_increaseSequenceNoCommand,
                new ExecutedRoutedEventHandler(OnIncreaseSequenceNoExecuted), new CanExecuteRoutedEventHandler(OnIncreaseSequenceNoCanExecute)));

            _decreaseSequenceNoCommand = new RoutedCommand("DecreaseSequenceNo", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_decreaseSequenceNoCommand,
                new ExecutedRoutedEventHandler(OnDecreaseSequenceNoExecuted), new CanExecuteRoutedEventHandler(OnDecreaseSequenceNoCanExecute)));

            _analyseSequenceCommand = new RoutedCommand("AnalyseSequence", typeof(SequencePreviewer));
            CommandManager.RegisterClassCommandBinding(
                typeof(SequenceSelector), new CommandBinding(_analyseSequenceCommand,
                new ExecutedRoutedEventHandler(OnAnalyseSequenceExecuted)));
        }

        /// <summary>
        /// Command execution methods
        /// </summary>
        private static void OnNewSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            var selector = sender as SequenceSelector;
            var view = CollectionViewSource.GetDefaultView(selector.SelectableItems);
            // With no current item, the first one is made current so that there is a Sequence
            // through which to reach the Site.
            if (view.CurrentItem == null)
                view.MoveCurrentToFirst();
            var sequence = view.CurrentItem as Sequence;
            sequence.Site.AddEmptySequence();

            // Refresh makes the view pick up the sequence the Site has just added. The last item
            // in the view is then made current and scrolled into view.
            view.Refresh();
            view.MoveCurrentToLast();
            selector.ShowItem(view.CurrentItem);

            selector.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }

        private static void OnDeleteSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            // The owning dialog is disabled while the delete runs. OnDeleteSequenceCanExecute
            // enables it again when it is queried for a sequence numbered 0.
            var owner = (sender as SequenceSelector).GetUIParentCore();
            if (owner != null)
                (owner as MasterSiteBasedDialog).IsEnabled = false;

            Mouse.OverrideCursor = Cursors.Wait;
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;

            sequence.Site.DeleteSequence(sequence);

            CollectionViewSource.GetDefaultView((sender as SequenceSelector).SelectableItems).Refresh();
            (sender as SequenceSelector).RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }

        private static void OnDeleteSequenceCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;
            if (sequence != null && sequence.Site != null)
            {
                // Deletion is allowed only when the site has more than one sequence, so this
                // command cannot remove the last one. If the DataContext is not a Sequence with a
                // Site, CanExecute keeps its default of false.
                args.CanExecute = sequence.Site.Sequences.Count() > 1;
            }

            var owner = (sender as SequenceSelector).GetUIParentCore();
            if ((owner != null) && (sequence != null) && (sequence.Sequenceno == 0))
                (owner as MasterSiteBasedDialog).IsEnabled = true;
        }

        private static void OnCloneSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;

            sequence.Site.CloneSequence(sequence);

            var selector = sender as SequenceSelector;
            var view = CollectionViewSource.GetDefaultView(selector.SelectableItems);
            view.Refresh();
            // As with a new sequence, the view is refreshed and its last item is made current and
            // scrolled into view.
            view.MoveCurrentToLast();
            selector.ShowItem(view.CurrentItem);

            selector.RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }

        private static void OnIncreaseSequenceNoExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;
            // Reordering swaps numbers with the neighbour. For example, with sequences 0 to 2,
            // raising sequence 1 makes it 2 and turns the one that was 2 into 1, so the numbers
            // stay unique and contiguous. The CanExecute handler allows this only below the
            // highest number, where a neighbour one higher is expected.
            Sequence other = sequence.Site.Sequences.FirstOrDefault(i => i.Sequenceno == (sequence.Sequenceno + 1));
            sequence.Sequenceno += 1;
            other.Sequenceno -= 1;
            CollectionViewSource.GetDefaultView((sender as SequenceSelector).SelectableItems).Refresh();
        }

        private static void OnIncreaseSequenceNoCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;
            if (sequence != null && sequence.Site != null)
            {
                // Numbers run from 0 to Count - 1, so with three sequences only numbers 0 and 1
                // can move up.
                args.CanExecute = sequence.Sequenceno < sequence.Site.Sequences.Count - 1;
            }
        }

        private static void OnDecreaseSequenceNoExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;
            // Mirror of the increase: lowering sequence 2 makes it 1 and turns the one that was 1
            // into 2.
            Sequence other = sequence.Site.Sequences.FirstOrDefault(i => i.Sequenceno == (sequence.Sequenceno - 1));
            sequence.Sequenceno -= 1;
            other.Sequenceno += 1;
            CollectionViewSource.GetDefaultView((sender as SequenceSelector).SelectableItems).Refresh();
        }

        private static void OnDecreaseSequenceNoCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;
            if (sequence != null && sequence.Site != null)
            {
                // Only sequence 0 is excluded, since it has no lower neighbour to swap with.
                args.CanExecute = sequence.Sequenceno > 0;
            }
        }

        private static void OnAnalyseSequenceExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var sequence = (args.OriginalSource as FrameworkElement).DataContext as Sequence;

            // Choosing the sequence that is already marked does nothing, so no click event is
            // raised for it.
            if (sequence.Analyse)
                return;

            try
            {
                // The first sequence already marked for analysis is cleared before this one is
                // set, which keeps a single sequence marked. SelectorElementClickedEvent is then
                // raised from the selector, so the new choice is handled like a click.
                var oldsequence=sequence.Site.Sequences.FirstOrDefault(i => i.Analyse);
                if (oldsequence != null)
                    oldsequence.Analyse = false;
                sequence.Analyse = true;
                var selector = sender as SequenceSelector;
                selector.RaiseEvent(new RoutedEventArgs(SelectorElementClickedEvent));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Scrolls to a specific item in the list
        /// </summary>
        /// <param name="item">Item to display</param>
        private void ShowItem(object item)
        {
            // The ListBox is looked up by name in the applied control template. If the template
            // has no element of that name, no scrolling happens.
            var lb = Template.FindName("listboxSequences", this) as ListBox;
            if (lb != null)
                lb.ScrollIntoView(item);
        }
    }
}
