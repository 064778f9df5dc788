// Stand-in for the vendor's wizard (Syncfusion.Tools.WPF): a plain WPF control that shows one of its
// pages at a time, with Back, Next, Cancel and Finish buttons. Only the members that the application
// uses.

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// Shows the WizardPage items of a WizardControl one at a time by collapsing every other item,
    /// and enables the template's Back and Next buttons when a target page exists. Next moves to
    /// the page's NextPage or to the following item, and pushes the current page on a stack; Back
    /// moves to PreviousPage or to the top of that stack, and pops it. Before a move, the target
    /// page raises a Selecting event that a handler can cancel, and after the move it raises
    /// Selected. Setting NextPage or PreviousPage on a page refreshes the buttons of the wizard
    /// that holds it.
    /// </summary>
    public delegate void CancelRoutedEventHandler(object sender, CancelRoutedEventArgs e);

    /// <summary>
    /// Routed event data that a handler can cancel.
    /// </summary>
    public class CancelRoutedEventArgs : RoutedEventArgs
    {
        public CancelRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }

        public bool Cancel { get; set; }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            ((CancelRoutedEventHandler)genericHandler)(genericTarget, this);
        }
    }

    public enum WizardPageType
    {
        Exterior,
        Interior
    }

    /// <summary>
    /// A page of a WizardControl. An Interior page shows its Title and Description above it. The
    /// page raises Selecting before it is shown (a handler may cancel) and Selected once it is.
    /// </summary>
    public class WizardPage : ContentControl
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(WizardPage), new PropertyMetadata(null));

        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register("Description", typeof(string), typeof(WizardPage), new PropertyMetadata(null));

        public static readonly DependencyProperty PageTypeProperty =
            DependencyProperty.Register("PageType", typeof(WizardPageType), typeof(WizardPage), new PropertyMetadata(WizardPageType.Exterior));

        public static readonly DependencyProperty BackVisibleProperty =
            DependencyProperty.Register("BackVisible", typeof(bool), typeof(WizardPage), new PropertyMetadata(true));

        public static readonly DependencyProperty CancelVisibleProperty =
            DependencyProperty.Register("CancelVisible", typeof(bool), typeof(WizardPage), new PropertyMetadata(true));

        public static readonly DependencyProperty FinishVisibleProperty =
            DependencyProperty.Register("FinishVisible", typeof(bool), typeof(WizardPage), new PropertyMetadata(false));

        public static readonly DependencyProperty NextPageProperty =
            DependencyProperty.Register("NextPage", typeof(WizardPage), typeof(WizardPage), new PropertyMetadata(null, NavigationChanged));

        public static readonly DependencyProperty PreviousPageProperty =
            DependencyProperty.Register("PreviousPage", typeof(WizardPage), typeof(WizardPage), new PropertyMetadata(null, NavigationChanged));

        public static readonly RoutedEvent SelectingEvent =
            EventManager.RegisterRoutedEvent("Selecting", RoutingStrategy.Direct, typeof(CancelRoutedEventHandler), typeof(WizardPage));

        public static readonly RoutedEvent SelectedEvent =
            EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(WizardPage));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public WizardPageType PageType
        {
            get { return (WizardPageType)GetValue(PageTypeProperty); }
            set { SetValue(PageTypeProperty, value); }
        }

        public bool BackVisible
        {
            get { return (bool)GetValue(BackVisibleProperty); }
            set { SetValue(BackVisibleProperty, value); }
        }

        public bool CancelVisible
        {
            get { return (bool)GetValue(CancelVisibleProperty); }
            set { SetValue(CancelVisibleProperty, value); }
        }

        public bool FinishVisible
        {
            get { return (bool)GetValue(FinishVisibleProperty); }
            set { SetValue(FinishVisibleProperty, value); }
        }

        public WizardPage NextPage
        {
            get { return (WizardPage)GetValue(NextPageProperty); }
            set { SetValue(NextPageProperty, value); }
        }

        public WizardPage PreviousPage
        {
            get { return (WizardPage)GetValue(PreviousPageProperty); }
            set { SetValue(PreviousPageProperty, value); }
        }

        public event CancelRoutedEventHandler Selecting
        {
            add { AddHandler(SelectingEvent, value); }
            remove { RemoveHandler(SelectingEvent, value); }
        }

        public event RoutedEventHandler Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        private static void NavigationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WizardControl wizard = ItemsControl.ItemsControlFromItemContainer(d) as WizardControl;
            if (wizard != null)
            {
                wizard.UpdateButtons();
            }
        }
    }

    /// <summary>
    /// Shows one page at a time, the first one to begin with. Next goes to the page's NextPage, or
    /// else to the page after it; Back goes to its PreviousPage, or else to the page it was reached
    /// from. Cancel and Finish issue ApplicationCommands.Close, which the dialog holding the wizard
    /// handles.
    /// </summary>
    [TemplatePart(Name = "PART_Back", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_Next", Type = typeof(ButtonBase))]
    [TemplatePart(Name = "PART_Header", Type = typeof(FrameworkElement))]
    public class WizardControl : ItemsControl
    {
        private static readonly DependencyPropertyKey SelectedWizardPagePropertyKey =
            DependencyProperty.RegisterReadOnly("SelectedWizardPage", typeof(WizardPage), typeof(WizardControl), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedWizardPageProperty = SelectedWizardPagePropertyKey.DependencyProperty;

        private readonly Stack<WizardPage> _visited = new Stack<WizardPage>();
        private ButtonBase _back;
        private ButtonBase _next;
        private FrameworkElement _header;

        static WizardControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WizardControl), new FrameworkPropertyMetadata(typeof(WizardControl)));
        }

        public WizardPage SelectedWizardPage
        {
            get { return (WizardPage)GetValue(SelectedWizardPageProperty); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _back = GetTemplateChild("PART_Back") as ButtonBase;
            _next = GetTemplateChild("PART_Next") as ButtonBase;
            _header = GetTemplateChild("PART_Header") as FrameworkElement;
            if (_back != null)
            {
                _back.Click += (sender, e) => GoBack();
            }
            if (_next != null)
            {
                _next.Click += (sender, e) => GoNext();
            }
            UpdateButtons();
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            if (SelectedWizardPage == null && Items.Count > 0)
            {
                Show(Items[0] as WizardPage);
            }
        }

        protected override void OnItemsChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            foreach (object item in Items)
            {
                UIElement page = item as UIElement;
                if (page != null)
                {
                    page.Visibility = page == SelectedWizardPage ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        internal void UpdateButtons()
        {
            if (_back != null)
            {
                _back.IsEnabled = BackTarget() != null;
            }
            if (_next != null)
            {
                _next.IsEnabled = NextTarget() != null;
            }
            if (_header != null)
            {
                WizardPage page = SelectedWizardPage;
                _header.Visibility = page != null && page.PageType == WizardPageType.Interior ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private WizardPage NextTarget()
        {
            WizardPage page = SelectedWizardPage;
            if (page == null)
            {
                return null;
            }
            if (page.NextPage != null)
            {
                return page.NextPage;
            }
            int index = Items.IndexOf(page);
            return index >= 0 && index + 1 < Items.Count ? Items[index + 1] as WizardPage : null;
        }

        private WizardPage BackTarget()
        {
            WizardPage page = SelectedWizardPage;
            if (page == null)
            {
                return null;
            }
            if (page.PreviousPage != null)
            {
                return page.PreviousPage;
            }
            return _visited.Count > 0 ? _visited.Peek() : null;
        }

        private void GoNext()
        {
            WizardPage page = NextTarget();
            if (MayShow(page))
            {
                _visited.Push(SelectedWizardPage);
                Show(page);
            }
        }

        private void GoBack()
        {
            WizardPage page = BackTarget();
            if (MayShow(page))
            {
                if (_visited.Count > 0)
                {
                    _visited.Pop();
                }
                Show(page);
            }
        }

        /// <summary>
        /// Raises Selecting on the page; false when there is no page or a handler cancels.
        /// </summary>
        private static bool MayShow(WizardPage page)
        {
            if (page == null)
            {
                return false;
            }
            CancelRoutedEventArgs selecting = new CancelRoutedEventArgs(WizardPage.SelectingEvent, page);
            page.RaiseEvent(selecting);
            return !selecting.Cancel;
        }

        private void Show(WizardPage page)
        {
            SetValue(SelectedWizardPagePropertyKey, page);
            foreach (object item in Items)
            {
                UIElement element = item as UIElement;
                if (element != null)
                {
                    element.Visibility = element == page ? Visibility.Visible : Visibility.Collapsed;
                }
            }
            UpdateButtons();
            if (page != null)
            {
                page.RaiseEvent(new RoutedEventArgs(WizardPage.SelectedEvent, page));
            }
        }
    }
}
