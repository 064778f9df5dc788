/*
 * Lets the user pick a lane and add or delete lanes on that lane's leg through three routed
 * commands, bound once for the class in the static constructor. All three commands find their
 * target through CurrentLane, which is read from the default collection view of SelectableItems,
 * and then act on that lane's Leg. Each execute handler changes the model and then calls the
 * inherited ItemsAddedOrDeleted. Each CanExecute handler requires a current lane, and delete also
 * requires that the leg keep at least one lane.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Selector over the lanes of one leg, drawn with LaneSelectorElement, with commands that add
    /// an approach or an exit lane to the leg of the current lane and delete the current lane.
    /// </summary>
    public class LaneSelector : SiteBasedSelector
    {
        private static RoutedCommand _addApproachLaneCommand;
        public static RoutedCommand AddApproachLaneCommand
        {
            get { return _addApproachLaneCommand; }
        }

        private static RoutedCommand _addExitLaneCommand;
        public static RoutedCommand AddExitLaneCommand
        {
            get { return _addExitLaneCommand; }
        }

        private static RoutedCommand _deleteLaneCommand;
        public static RoutedCommand DeleteLaneCommand
        {
            get { return _deleteLaneCommand; }
        }

        static LaneSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LaneSelector),
                new FrameworkPropertyMetadata(typeof(LaneSelector)));

            _addApproachLaneCommand = new RoutedCommand("AddApproachLane", typeof(LaneSelector));
            // Both add commands share one CanExecute handler, because the leg to add to comes from
            // the current lane, so adding is disabled when there is none.
            CommandManager.RegisterClassCommandBinding(typeof(LaneSelector),
                new CommandBinding(_addApproachLaneCommand, OnAddApproachLaneExecuted, OnAddLaneCanExecute));

            _addExitLaneCommand = new RoutedCommand("AddExitLane", typeof(LaneSelector));
            CommandManager.RegisterClassCommandBinding(typeof(LaneSelector),
                new CommandBinding(_addExitLaneCommand, OnAddExitLaneExecuted, OnAddLaneCanExecute));

            _deleteLaneCommand = new RoutedCommand("DeleteLane", typeof(LaneSelector));
            CommandManager.RegisterClassCommandBinding(typeof(LaneSelector),
                new CommandBinding(_deleteLaneCommand, OnDeleteLaneExecuted, OnDeleteLaneCanExecute));
        }

        /// <summary>
        /// The current lane, whose leg the commands work on.
        /// </summary>
        private Lane CurrentLane
        {
            get
            {
                // Yields null when SelectableItems is null, when there is no current item, or when
                // the current item is not a Lane. The CanExecute handlers treat every one of these
                // cases as disabled.
                return SelectableItems == null ? null
                    : CollectionViewSource.GetDefaultView(SelectableItems).CurrentItem as Lane;
            }
        }

        private static void OnAddApproachLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as LaneSelector;
            // Precondition, set by OnAddLaneCanExecute: a current lane exists. The new lane goes
            // on the same leg as that lane.
            selector.CurrentLane.Leg.AddApproachLane();
            selector.ItemsAddedOrDeleted();
        }

        private static void OnAddExitLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as LaneSelector;
            selector.CurrentLane.Leg.AddExitLane();
            selector.ItemsAddedOrDeleted();
        }

        private static void OnAddLaneCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            // Writes CanExecute every time, true or false, unlike a handler that leaves it
            // untouched when items are null.
            args.CanExecute = (sender as LaneSelector).CurrentLane != null;
        }

        private static void OnDeleteLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as LaneSelector;
            // Reads CurrentLane once, so the lane passed to DeleteLane is the same one whose Leg
            // is used.
            var lane = selector.CurrentLane;
            lane.Leg.DeleteLane(lane);
            selector.ItemsAddedOrDeleted();
        }

        /// <summary>
        /// A leg keeps at least one lane.
        /// </summary>
        private static void OnDeleteLaneCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var lane = (sender as LaneSelector).CurrentLane;
            // For example, a leg with three lanes allows deletes until it has one lane left; then
            // the count 1 fails the > 1 test and delete is disabled.
            args.CanExecute = lane != null && lane.Leg.Lanes.Count > 1;
        }
    }
}
