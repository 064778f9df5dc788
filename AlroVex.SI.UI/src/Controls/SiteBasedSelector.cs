using System.Windows;
using System.Windows.Data;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Selector over the items of one Site; the template reads the site for the drawing around
    /// the items (legs, orientation, drive side).
    /// </summary>
    public class SiteBasedSelector : Selector
    {
        public static readonly DependencyProperty SiteProperty =
            DependencyProperty.Register("Site", typeof(Site), typeof(SiteBasedSelector),
            new UIPropertyMetadata(null));

        static SiteBasedSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SiteBasedSelector),
                new FrameworkPropertyMetadata(typeof(SiteBasedSelector)));
        }

        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }

        /// <summary>
        /// After items were added or deleted: shows the new set of items with a current item and
        /// tells the dialog of the change.
        /// </summary>
        protected void ItemsAddedOrDeleted()
        {
            var view = CollectionViewSource.GetDefaultView(SelectableItems);
            view.Refresh();
            if (view.CurrentItem == null)
            {
                view.MoveCurrentToFirst();
            }
            RaiseEvent(new RoutedEventArgs(SelectableItemsAddDeleteEvent));
        }
    }
}
