/*
 * Restricts how a site-based selector of pedestrian movements changes its current item. A click
 * moves the current item of the shared default collection view to the clicked element, unless that
 * element is a stage-1 movement whose sibling does not exist. The mouse wheel steps the selection
 * through the base class's DoSelectionChange only while the current item is such a movement.
 */
using AlroVex.SI.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlroVex.SI.UI.Controls
{
    public class PedSelector : SiteBasedSelector
    {
        static PedSelector()
        {
            // Override and set default style
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PedSelector),
                new FrameworkPropertyMetadata(typeof(PedSelector)));
        }

        protected override void OnSelectorElementClicked(RoutedEventArgs e)
        {
            base.OnSelectorElementClicked(e);
            var item = (e.OriginalSource as SelectorElement).DataContext as Movement_ped;
            // The base handler has already run; for a stage-1 movement without an existing sibling
            // the current item is left as it was.
            if (item.Stage == 1 && !item.SiblingMovement.Exists)
                return;
            var view = CollectionViewSource.GetDefaultView(SelectableItems);
            view.MoveCurrentTo((e.OriginalSource as SelectorElement).DataContext);
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            base.OnPreviewMouseWheel(e);
            var view = CollectionViewSource.GetDefaultView(SelectableItems);
            if (view == null) return;
            var mvt = view.CurrentItem as Movement_ped;
            if (mvt != null && mvt.Stage == 1 && !mvt.SiblingMovement.Exists)
                DoSelectionChange(view, SelectableItems.OfType<object>().Count(), (e.Delta > 0));
        }
    }
}
