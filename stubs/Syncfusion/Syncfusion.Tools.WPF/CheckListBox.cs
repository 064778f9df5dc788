// Stand-in for the vendor's check list box (Syncfusion.Tools.WPF): a plain WPF multi-selector whose
// items show check boxes; the checked items are its SelectedItems.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// A list whose items each have a check box; SelectedItems holds the checked items.
    /// </summary>
    public class CheckListBox : MultiSelector
    {
        static CheckListBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckListBox), new FrameworkPropertyMetadata(typeof(CheckListBox)));
        }

        public CheckListBox()
        {
            CanSelectMultipleItems = true;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new CheckListBoxItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is CheckListBoxItem;
        }
    }

    /// <summary>
    /// An item of a CheckListBox: its check box is bound to IsSelected.
    /// </summary>
    public class CheckListBoxItem : ListBoxItem
    {
        static CheckListBoxItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckListBoxItem), new FrameworkPropertyMetadata(typeof(CheckListBoxItem)));
        }
    }
}
