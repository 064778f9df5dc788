// Stand-in for the vendor's tree view (Syncfusion.Tools.WPF): a plain WPF tree whose items carry an
// image left of the header, expand and collapse, are selected one at a time, and edit their header
// in place. Only the members that the application uses.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// The tree: its items are TreeViewItemAdv, and one item at a time is selected.
    /// </summary>
    public class TreeViewAdv : ItemsControl
    {
        private TreeViewItemAdv _selected;

        static TreeViewAdv()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeViewAdv), new FrameworkPropertyMetadata(typeof(TreeViewAdv)));
        }

        internal void ItemSelected(TreeViewItemAdv item)
        {
            if (_selected != null && _selected != item)
            {
                _selected.IsSelected = false;
            }
            _selected = item;
        }
    }

    /// <summary>
    /// An item of the tree. A left click selects it; IsInEditMode swaps the header for a text box
    /// whose text becomes the header on Return or when focus leaves it, and is dropped on Escape.
    /// </summary>
    [TemplatePart(Name = "PART_Editor", Type = typeof(TextBox))]
    public class TreeViewItemAdv : HeaderedItemsControl
    {
        public static readonly DependencyProperty LeftImageSourceProperty =
            DependencyProperty.Register("LeftImageSource", typeof(ImageSource), typeof(TreeViewItemAdv), new PropertyMetadata(null));

        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(TreeViewItemAdv),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(TreeViewItemAdv),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsSelectedPropertyChanged));

        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(bool), typeof(TreeViewItemAdv), new PropertyMetadata(false, IsInEditModePropertyChanged));

        private TextBox _editor;

        static TreeViewItemAdv()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeViewItemAdv), new FrameworkPropertyMetadata(typeof(TreeViewItemAdv)));
        }

        public TreeViewItemAdv()
        {
        }

        public TreeViewItemAdv(object header)
        {
            Header = header;
        }

        public ImageSource LeftImageSource
        {
            get { return (ImageSource)GetValue(LeftImageSourceProperty); }
            set { SetValue(LeftImageSourceProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_editor != null)
            {
                _editor.KeyDown -= Editor_KeyDown;
                _editor.LostKeyboardFocus -= Editor_LostKeyboardFocus;
            }
            _editor = GetTemplateChild("PART_Editor") as TextBox;
            if (_editor != null)
            {
                _editor.KeyDown += Editor_KeyDown;
                _editor.LostKeyboardFocus += Editor_LostKeyboardFocus;
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // The innermost item under the mouse takes the click; the items around it do not.
            if (!e.Handled)
            {
                IsSelected = true;
                Focus();
                e.Handled = true;
            }
        }

        private static void IsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewItemAdv item = (TreeViewItemAdv)d;
            if ((bool)e.NewValue)
            {
                DependencyObject parent = item;
                while (parent != null && !(parent is TreeViewAdv))
                {
                    parent = ItemsControl.ItemsControlFromItemContainer(parent);
                }
                if (parent != null)
                {
                    ((TreeViewAdv)parent).ItemSelected(item);
                }
            }
        }

        private static void IsInEditModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TreeViewItemAdv item = (TreeViewItemAdv)d;
            if ((bool)e.NewValue && item._editor != null)
            {
                item._editor.Text = item.Header == null ? string.Empty : item.Header.ToString();
                // The text box shows through a template trigger, so it is focused once laid out.
                item.Dispatcher.BeginInvoke(new System.Action(delegate
                {
                    item._editor.Focus();
                    item._editor.SelectAll();
                }), System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                EndEdit(true);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                EndEdit(false);
                e.Handled = true;
            }
        }

        private void Editor_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            EndEdit(true);
        }

        private void EndEdit(bool commit)
        {
            if (!IsInEditMode)
            {
                return;
            }
            IsInEditMode = false;
            // SetCurrentValue keeps a binding on Header, and a two-way one passes the text on.
            if (commit && _editor.Text != (Header == null ? string.Empty : Header.ToString()))
            {
                SetCurrentValue(HeaderProperty, _editor.Text);
            }
            Focus();
        }
    }
}
