using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Base of the graphical selectors: a templated control over SelectableItems whose template
    /// draws SelectorElement children. A click on an element goes to OnSelectorElementClicked,
    /// which raises SelectorItemClicked for the dialog; adding or deleting items raises
    /// SelectableItemsAddDelete. The current item is the current item of the default view of
    /// SelectableItems.
    /// </summary>
    public class Selector : Control
    {
        public static readonly DependencyProperty SelectableItemsProperty =
            DependencyProperty.Register("SelectableItems", typeof(IEnumerable), typeof(Selector),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(Selector),
            new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Raised after a click on an element has been handled, and by the selectors themselves
        /// when an edit changes no item count (e.g. a reordering).
        /// </summary>
        public static readonly RoutedEvent SelectorElementClickedEvent =
            EventManager.RegisterRoutedEvent("SelectorItemClicked", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(Selector));

        public static readonly RoutedEvent SelectableItemsAddDeleteEvent =
            EventManager.RegisterRoutedEvent("SelectableItemsAddDelete", RoutingStrategy.Bubble,
            typeof(RoutedEventHandler), typeof(Selector));

        public IEnumerable SelectableItems
        {
            get { return (IEnumerable)GetValue(SelectableItemsProperty); }
            set { SetValue(SelectableItemsProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public event RoutedEventHandler SelectorItemClicked
        {
            add { AddHandler(SelectorElementClickedEvent, value); }
            remove { RemoveHandler(SelectorElementClickedEvent, value); }
        }

        public event RoutedEventHandler SelectableItemsAddDelete
        {
            add { AddHandler(SelectableItemsAddDeleteEvent, value); }
            remove { RemoveHandler(SelectableItemsAddDeleteEvent, value); }
        }

        /// <summary>
        /// The first SelectorElement at or above obj in the visual tree, or null.
        /// </summary>
        public static DependencyObject GetSelectorElementParent(DependencyObject obj)
        {
            while (obj != null && !(obj is SelectorElement))
            {
                obj = (obj is Visual) ? VisualTreeHelper.GetParent(obj) : LogicalTreeHelper.GetParent(obj);
            }
            return obj;
        }

        /// <summary>
        /// The selector of the given type that a context menu item belongs to: the menu's
        /// placement target or one of its visual ancestors.
        /// </summary>
        public static Selector GetParentSelectorFromMenuItem(MenuItem menuItem, Type selectorType)
        {
            DependencyObject obj = menuItem;
            while (obj != null && !(obj is ContextMenu))
            {
                obj = LogicalTreeHelper.GetParent(obj) ?? VisualTreeHelper.GetParent(obj);
            }
            obj = (obj == null) ? null : (obj as ContextMenu).PlacementTarget;
            while (obj != null && !selectorType.IsInstanceOfType(obj))
            {
                obj = VisualTreeHelper.GetParent(obj);
            }
            return obj as Selector;
        }

        /// <summary>
        /// Makes the next item current, wrapping round from the last to the first.
        /// </summary>
        public void MoveToNext()
        {
            if (SelectableItems == null) return;
            DoSelectionChange(CollectionViewSource.GetDefaultView(SelectableItems), SelectableItems.OfType<object>().Count(), false);
        }

        /// <summary>
        /// Makes the previous item current, wrapping round from the first to the last.
        /// </summary>
        public void MoveToPrevious()
        {
            if (SelectableItems == null) return;
            DoSelectionChange(CollectionViewSource.GetDefaultView(SelectableItems), SelectableItems.OfType<object>().Count(), true);
        }

        /// <summary>
        /// Moves the current item of view one step back (up) or forward among count items.
        /// </summary>
        protected void DoSelectionChange(ICollectionView view, int count, bool up)
        {
            if (view == null || count == 0) return;
            int position = Math.Max(view.CurrentPosition, 0);
            view.MoveCurrentToPosition(up ? (position + count - 1) % count : (position + 1) % count);
        }

        /// <summary>
        /// A click on one of this selector's own elements (not those of a selector nested in it)
        /// is reported when the button is released, after a list in the template has made the
        /// element's item current.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            SelectorElement element = GetSelectorElementParent(e.OriginalSource as DependencyObject) as SelectorElement;
            DependencyObject owner = element;
            while (owner != null && !(owner is Selector))
            {
                owner = VisualTreeHelper.GetParent(owner);
            }
            if (element != null && owner == this)
            {
                OnSelectorElementClicked(new RoutedEventArgs(SelectorElementClickedEvent, element));
            }
        }

        /// <summary>
        /// Called with the clicked SelectorElement as the event source. The base tells the dialog
        /// through SelectorItemClicked; derived selectors act on the element's DataContext.
        /// </summary>
        protected virtual void OnSelectorElementClicked(RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(SelectorElementClickedEvent, this));
        }
    }
}
