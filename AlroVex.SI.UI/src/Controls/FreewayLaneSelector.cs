/*
 * Lets the user pick a lane of the site's freeway and change the lane set through three routed
 * commands, bound once for the whole class in the static constructor. Each execute handler first
 * changes the data model, through the site's freeway or through the current lane's own freeway,
 * and then calls the inherited ItemsAddedOrDeleted on the selector. The lane to delete is the
 * current item of the default collection view over SelectableItems, so delete acts on whichever
 * lane that view holds as current.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Selector over the lanes of the site's freeway, with commands that add a lane in either
    /// direction and delete the current lane.
    /// </summary>
    public class FreewayLaneSelector : SiteBasedSelector
    {
        private static RoutedCommand _addUpLaneCommand;
        public static RoutedCommand AddUpLaneCommand
        {
            get { return _addUpLaneCommand; }
        }

        private static RoutedCommand _addDownLaneCommand;
        public static RoutedCommand AddDownLaneCommand
        {
            get { return _addDownLaneCommand; }
        }

        private static RoutedCommand _deleteLaneCommand;
        public static RoutedCommand DeleteLaneCommand
        {
            get { return _deleteLaneCommand; }
        }

        static FreewayLaneSelector()
        {
            // Makes WPF look for a style keyed by this type, not the base selector's style, when
            // applying the default template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(FreewayLaneSelector),
                new FrameworkPropertyMetadata(typeof(FreewayLaneSelector)));

            _addUpLaneCommand = new RoutedCommand("AddUpLane", typeof(FreewayLaneSelector));
            // A class command binding applies to every instance. The two add commands have no
            // CanExecute handler, so they count as enabled wherever they reach this control.
            CommandManager.RegisterClassCommandBinding(typeof(FreewayLaneSelector),
                new CommandBinding(_addUpLaneCommand, OnAddUpLaneExecuted));

            _addDownLaneCommand = new RoutedCommand("AddDownLane", typeof(FreewayLaneSelector));
            CommandManager.RegisterClassCommandBinding(typeof(FreewayLaneSelector),
                new CommandBinding(_addDownLaneCommand, OnAddDownLaneExecuted));

            _deleteLaneCommand = new RoutedCommand("DeleteLane", typeof(FreewayLaneSelector));
            CommandManager.RegisterClassCommandBinding(typeof(FreewayLaneSelector),
                new CommandBinding(_deleteLaneCommand, OnDeleteLaneExecuted, OnDeleteLaneCanExecute));
        }

        private static void OnAddUpLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as FreewayLaneSelector;
            selector.Site.Freeway.AddUpLane();
            // Runs after the model change, so the selector is told only once the lane already
            // exists.
            selector.ItemsAddedOrDeleted();
        }

        private static void OnAddDownLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as FreewayLaneSelector;
            selector.Site.Freeway.AddDownLane();
            selector.ItemsAddedOrDeleted();
        }

        private static void OnDeleteLaneExecuted(object sender, ExecutedRoutedEventArgs args)
        {
            var selector = sender as FreewayLaneSelector;
            // GetDefaultView gives the one default view shared by bindings to this collection, so
            // its CurrentItem matches the lane selected in the bound list.
            var lane = CollectionViewSource.GetDefaultView(selector.SelectableItems).CurrentItem as Freewaylane;
            lane.Freeway.DeleteLane(lane);
            selector.ItemsAddedOrDeleted();
        }

        /// <summary>
        /// The freeway keeps at least one lane.
        /// </summary>
        private static void OnDeleteLaneCanExecute(object sender, CanExecuteRoutedEventArgs args)
        {
            var selector = sender as FreewayLaneSelector;
            // If SelectableItems is null, CanExecute keeps its default false and delete stays
            // disabled.
            if (selector.SelectableItems != null)
            {
                var lane = CollectionViewSource.GetDefaultView(selector.SelectableItems).CurrentItem as Freewaylane;
                // For example, with two lanes and one current, the count 2 > 1 enables delete;
                // after deleting, the count 1 disables it. A missing current item, or one that is
                // not a Freewaylane, also disables it.
                args.CanExecute = lane != null && lane.Freeway.Freewaylanes.Count > 1;
            }
        }
    }
}
