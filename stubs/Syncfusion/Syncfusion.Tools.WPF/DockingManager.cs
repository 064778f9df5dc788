// Stand-in for the vendor's docking manager (Syncfusion.Tools.WPF): plain WPF panels that show each
// child by its attached State: docked at the left or right, as a tab among the documents, in a
// floating window, or not at all. Only the members that the application uses.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// The library's DockState also has an AutoHidden state; this stub offers only these four, so a
    /// child cannot be auto-hidden to an edge here.
    /// </summary>
    public enum DockState
    {
        Dock,
        Float,
        Hidden,
        Document
    }

    /// <summary>
    /// The library also docks children at Top and Bottom, among other sides; this stub has only a
    /// left and a right column.
    /// </summary>
    public enum DockSide
    {
        Left,
        Right
    }

    public delegate void ElementHiddenEventHandler(object sender);

    /// <summary>
    /// Shows its Children by their attached State: Dock in a column at the SideInDockedMode side,
    /// Document as a tab in the middle, Float in a window of its own, Hidden nowhere. A docked pane
    /// or a document tab with CanClose has a close button, which hides the child; ElementHidden
    /// tells of each child that was shown and is hidden. ActiveWindow is the child last brought
    /// forward, by code or by the user.
    /// </summary>
    [ContentProperty("Children")]
    public class DockingManager : Control
    {
        private const double SideWidth = 240.0;

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.RegisterAttached("Header", typeof(object), typeof(DockingManager), new PropertyMetadata(null));

        public static readonly DependencyProperty StateProperty =
            DependencyProperty.RegisterAttached("State", typeof(DockState), typeof(DockingManager), new PropertyMetadata(DockState.Dock, PlacementChanged));

        public static readonly DependencyProperty SideInDockedModeProperty =
            DependencyProperty.RegisterAttached("SideInDockedMode", typeof(DockSide), typeof(DockingManager), new PropertyMetadata(DockSide.Left, PlacementChanged));

        public static readonly DependencyProperty CanCloseProperty =
            DependencyProperty.RegisterAttached("CanClose", typeof(bool), typeof(DockingManager), new PropertyMetadata(true));

        public static readonly DependencyProperty ActiveWindowProperty =
            DependencyProperty.Register("ActiveWindow", typeof(UIElement), typeof(DockingManager), new PropertyMetadata(null, ActiveWindowPropertyChanged));

        public static readonly DependencyProperty UseDocumentContainerProperty =
            DependencyProperty.Register("UseDocumentContainer", typeof(bool), typeof(DockingManager), new PropertyMetadata(false));

        // The manager that shows a child.
        private static readonly DependencyProperty OwnerProperty =
            DependencyProperty.RegisterAttached("Owner", typeof(DockingManager), typeof(DockingManager), new PropertyMetadata(null));

        private static readonly BooleanToVisibilityConverter VisibleIfTrue = new BooleanToVisibilityConverter();

        private readonly ObservableCollection<UIElement> _children = new ObservableCollection<UIElement>();
        private readonly List<UIElement> _known = new List<UIElement>();
        private readonly Dictionary<UIElement, FrameworkElement> _hosts = new Dictionary<UIElement, FrameworkElement>();
        private readonly Grid _root = new Grid();
        private readonly UniformGrid _left = new UniformGrid { Columns = 1 };
        private readonly UniformGrid _right = new UniformGrid { Columns = 1 };
        private readonly TabControl _documents = new TabControl();

        public DockingManager()
        {
            Focusable = false;
            foreach (GridLength width in new[] { new GridLength(0), GridLength.Auto, new GridLength(1, GridUnitType.Star), GridLength.Auto, new GridLength(0) })
            {
                _root.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
            }
            AddToColumn(_left, 0);
            AddToColumn(new GridSplitter { Width = 4, HorizontalAlignment = HorizontalAlignment.Stretch, ResizeBehavior = GridResizeBehavior.PreviousAndNext }, 1);
            AddToColumn(_documents, 2);
            AddToColumn(new GridSplitter { Width = 4, HorizontalAlignment = HorizontalAlignment.Stretch, ResizeBehavior = GridResizeBehavior.PreviousAndNext }, 3);
            AddToColumn(_right, 4);
            _documents.SelectionChanged += Documents_SelectionChanged;
            AddLogicalChild(_root);
            AddVisualChild(_root);
            _children.CollectionChanged += Children_CollectionChanged;
            UpdateColumns();
        }

        public event PropertyChangedCallback ActiveWindowChanged;

        public event ElementHiddenEventHandler ElementHidden;

        public ObservableCollection<UIElement> Children
        {
            get { return _children; }
        }

        public UIElement ActiveWindow
        {
            get { return (UIElement)GetValue(ActiveWindowProperty); }
            set { SetValue(ActiveWindowProperty, value); }
        }

        /// <summary>
        /// Documents are always shown as tabs of one container; the flag is kept as set.
        /// </summary>
        public bool UseDocumentContainer
        {
            get { return (bool)GetValue(UseDocumentContainerProperty); }
            set { SetValue(UseDocumentContainerProperty, value); }
        }

        public static object GetHeader(DependencyObject element)
        {
            return element.GetValue(HeaderProperty);
        }

        public static void SetHeader(DependencyObject element, object value)
        {
            element.SetValue(HeaderProperty, value);
        }

        public static DockState GetState(DependencyObject element)
        {
            return (DockState)element.GetValue(StateProperty);
        }

        public static void SetState(DependencyObject element, DockState value)
        {
            element.SetValue(StateProperty, value);
        }

        public static DockSide GetSideInDockedMode(DependencyObject element)
        {
            return (DockSide)element.GetValue(SideInDockedModeProperty);
        }

        public static void SetSideInDockedMode(DependencyObject element, DockSide value)
        {
            element.SetValue(SideInDockedModeProperty, value);
        }

        public static bool GetCanClose(DependencyObject element)
        {
            return (bool)element.GetValue(CanCloseProperty);
        }

        public static void SetCanClose(DependencyObject element, bool value)
        {
            element.SetValue(CanCloseProperty, value);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _root;
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { _root }.GetEnumerator(); }
        }

        private void AddToColumn(UIElement element, int column)
        {
            Grid.SetColumn(element, column);
            _root.Children.Add(element);
        }

        private void Children_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Compared with the list of known children, since a Reset gives no old items.
            foreach (UIElement element in _known.ToArray())
            {
                if (!_children.Contains(element))
                {
                    _known.Remove(element);
                    Unplace(element);
                    element.ClearValue(OwnerProperty);
                    if (ActiveWindow == element)
                    {
                        ActivateShownDocument();
                    }
                }
            }
            foreach (UIElement element in _children)
            {
                if (!_known.Contains(element))
                {
                    _known.Add(element);
                    element.SetValue(OwnerProperty, this);
                    Place(element);
                }
            }
        }

        private static void PlacementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DockingManager manager = d.GetValue(OwnerProperty) as DockingManager;
            if (manager != null)
            {
                manager.Place((UIElement)d);
            }
        }

        /// <summary>
        /// Shows the child where its State and side say, after taking it from where it was.
        /// </summary>
        private void Place(UIElement element)
        {
            bool wasShown = _hosts.ContainsKey(element);
            Unplace(element);
            switch (GetState(element))
            {
                case DockState.Document:
                    TabItem tab = new TabItem { Header = NewHeader(element), Content = element };
                    tab.PreviewMouseDown += (sender, e) => ActiveWindow = element;
                    _hosts[element] = tab;
                    _documents.Items.Add(tab);
                    break;

                case DockState.Dock:
                    DockPanel pane = new DockPanel();
                    Border bar = new Border { Background = SystemColors.ControlBrush, Padding = new Thickness(4, 2, 2, 2), Child = NewHeader(element) };
                    DockPanel.SetDock(bar, Dock.Top);
                    pane.Children.Add(bar);
                    pane.Children.Add(element);
                    pane.PreviewMouseDown += (sender, e) => ActiveWindow = element;
                    pane.PreviewGotKeyboardFocus += (sender, e) => ActiveWindow = element;
                    _hosts[element] = pane;
                    (GetSideInDockedMode(element) == DockSide.Right ? _right : _left).Children.Add(pane);
                    break;

                case DockState.Float:
                    FloatWindow window = new FloatWindow(this, element);
                    _hosts[element] = window;
                    window.Owner = Window.GetWindow(this);
                    window.Show();
                    break;

                case DockState.Hidden:
                    break;
            }
            UpdateColumns();
            if (GetState(element) == DockState.Hidden)
            {
                if (ActiveWindow == element)
                {
                    ActivateShownDocument();
                }
                if (wasShown && ElementHidden != null)
                {
                    ElementHidden(element);
                }
            }
        }

        private void Unplace(UIElement element)
        {
            FrameworkElement host;
            if (!_hosts.TryGetValue(element, out host))
            {
                return;
            }
            _hosts.Remove(element);
            if (host is TabItem)
            {
                ((TabItem)host).Content = null;
                _documents.Items.Remove(host);
            }
            else if (host is FloatWindow)
            {
                ((FloatWindow)host).Release();
            }
            else
            {
                ((Panel)host).Children.Remove(element);
                ((Panel)host.Parent).Children.Remove(host);
            }
        }

        /// <summary>
        /// The header of a pane or tab: the child's Header, and a close button while CanClose.
        /// </summary>
        private FrameworkElement NewHeader(UIElement element)
        {
            DockPanel header = new DockPanel();
            Button close = new Button { Content = "\u00D7", Padding = new Thickness(4, 0, 4, 0), Margin = new Thickness(6, 0, 0, 0), Focusable = false };
            close.SetBinding(VisibilityProperty, new Binding { Source = element, Path = new PropertyPath(CanCloseProperty), Converter = VisibleIfTrue });
            close.Click += (sender, e) => SetState(element, DockState.Hidden);
            DockPanel.SetDock(close, Dock.Right);
            header.Children.Add(close);
            ContentPresenter text = new ContentPresenter { VerticalAlignment = VerticalAlignment.Center };
            text.SetBinding(ContentPresenter.ContentProperty, new Binding { Source = element, Path = new PropertyPath(HeaderProperty) });
            header.Children.Add(text);
            return header;
        }

        private void UpdateColumns()
        {
            ShowSide(_left, 0, 1);
            ShowSide(_right, 4, 3);
        }

        private void ShowSide(Panel side, int column, int splitterColumn)
        {
            ColumnDefinition definition = _root.ColumnDefinitions[column];
            bool used = side.Children.Count > 0;
            if (!used)
            {
                definition.Width = new GridLength(0);
            }
            else if (definition.Width.Value == 0)
            {
                definition.Width = new GridLength(SideWidth);
            }
            _root.ColumnDefinitions[splitterColumn].Width = used ? GridLength.Auto : new GridLength(0);
        }

        private void Documents_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes of selectors inside the documents bubble up here too.
            if (e.OriginalSource != _documents)
            {
                return;
            }
            TabItem tab = _documents.SelectedItem as TabItem;
            if (tab != null && tab.Content is UIElement)
            {
                ActiveWindow = (UIElement)tab.Content;
            }
        }

        private void ActivateShownDocument()
        {
            TabItem tab = _documents.SelectedItem as TabItem;
            ActiveWindow = tab != null ? tab.Content as UIElement : null;
        }

        private static void ActiveWindowPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DockingManager manager = (DockingManager)d;
            UIElement element = e.NewValue as UIElement;
            FrameworkElement host;
            if (element != null && manager._hosts.TryGetValue(element, out host))
            {
                if (host is TabItem)
                {
                    manager._documents.SelectedItem = host;
                }
                else if (host is Window)
                {
                    ((Window)host).Activate();
                }
            }
            if (manager.ActiveWindowChanged != null)
            {
                manager.ActiveWindowChanged(manager, e);
            }
        }

        /// <summary>
        /// The window of a floating child. Closing it by hand hides the child.
        /// </summary>
        private class FloatWindow : Window
        {
            private readonly UIElement _element;
            private bool _closed;

            public FloatWindow(DockingManager manager, UIElement element)
            {
                _element = element;
                Width = 640;
                Height = 480;
                ShowInTaskbar = false;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
                SetBinding(TitleProperty, new Binding { Source = element, Path = new PropertyPath(HeaderProperty) });
                Content = element;
                Activated += (sender, e) => manager.ActiveWindow = element;
            }

            /// <summary>
            /// Gives the child back to the manager and closes the window.
            /// </summary>
            public void Release()
            {
                Content = null;
                if (!_closed)
                {
                    _closed = true;
                    Close();
                }
            }

            protected override void OnClosed(EventArgs e)
            {
                bool byHand = !_closed;
                _closed = true;
                base.OnClosed(e);
                if (byHand)
                {
                    SetState(_element, DockState.Hidden);
                }
            }
        }
    }
}
