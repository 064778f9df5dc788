// Stand-in for the vendor's ribbon controls (Syncfusion.Tools.WPF): a ribbon is a tab control whose
// tabs hold bars of buttons, galleries and combo boxes, with an application menu before the tabs.
// Only the members that the application uses.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

namespace Syncfusion.Windows
{
    /// <summary>
    /// The colour schemes a RibbonWindow can be painted in.
    /// </summary>
    public enum RibbonColorSchemeType
    {
        Silver
    }
}

namespace Syncfusion.Windows.Tools.Controls
{
    /// <summary>
    /// The window that holds a ribbon.
    /// </summary>
    public class RibbonWindow : Window
    {
        /// <summary>
        /// Paints the window background in the colours of the scheme.
        /// </summary>
        public void ChangeColorScheme(RibbonColorSchemeType scheme)
        {
            switch (scheme)
            {
                case RibbonColorSchemeType.Silver:
                    Background = new LinearGradientBrush(Color.FromRgb(0xF2, 0xF4, 0xF7), Color.FromRgb(0xD5, 0xDA, 0xE1), 90.0);
                    break;
            }
        }
    }

    /// <summary>
    /// A tab control of RibbonTabs, with the application menu shown before the tab headers.
    /// </summary>
    public class Ribbon : TabControl
    {
        public static readonly DependencyProperty ApplicationMenuProperty =
            DependencyProperty.Register("ApplicationMenu", typeof(ApplicationMenu), typeof(Ribbon), new PropertyMetadata(null));

        static Ribbon()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(typeof(Ribbon)));
        }

        public ApplicationMenu ApplicationMenu
        {
            get { return (ApplicationMenu)GetValue(ApplicationMenuProperty); }
            set { SetValue(ApplicationMenuProperty, value); }
        }
    }

    /// <summary>
    /// A button that opens a popup holding the application items (menu buttons, the recent files).
    /// </summary>
    public class ApplicationMenu : ItemsControl
    {
        public static readonly DependencyProperty IsPopupOpenProperty =
            DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(ApplicationMenu),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static ApplicationMenu()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ApplicationMenu), new FrameworkPropertyMetadata(typeof(ApplicationMenu)));
        }

        public bool IsPopupOpen
        {
            get { return (bool)GetValue(IsPopupOpenProperty); }
            set { SetValue(IsPopupOpenProperty, value); }
        }

        public ItemCollection ApplicationItems
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// A button of the application menu; a click closes the menu before the command runs.
    /// </summary>
    public class SimpleMenuButton : Button
    {
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(object), typeof(SimpleMenuButton), new PropertyMetadata(null, LabelChanged));

        public SimpleMenuButton()
        {
            HorizontalContentAlignment = HorizontalAlignment.Left;
            Padding = new Thickness(12, 4, 12, 4);
        }

        public object Label
        {
            get { return GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        protected override void OnClick()
        {
            ApplicationMenu menu = ItemsControl.ItemsControlFromItemContainer(this) as ApplicationMenu;
            if (menu != null)
            {
                menu.IsPopupOpen = false;
            }
            base.OnClick();
        }

        private static void LabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ContentControl)d).Content = e.NewValue;
        }
    }

    public class RibbonListBox : ListBox
    {
    }

    public class RibbonComboBox : ComboBox
    {
    }

    /// <summary>
    /// A tab of the ribbon; its content is a row of RibbonBars.
    /// </summary>
    [ContentProperty("Bars")]
    public class RibbonTab : TabItem
    {
        private readonly StackPanel _bars = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonTab()
        {
            Content = _bars;
        }

        public object Caption
        {
            get { return Header; }
            set { Header = value; }
        }

        public bool IsChecked
        {
            get { return IsSelected; }
            set { IsSelected = value; }
        }

        public UIElementCollection Bars
        {
            get { return _bars.Children; }
        }
    }

    /// <summary>
    /// A group of ribbon items with a caption below; large items stand full height, small ones
    /// three to a column. The launcher button beside the caption raises LauncherClick.
    /// </summary>
    [TemplatePart(Name = "PART_Launcher", Type = typeof(ButtonBase))]
    public class RibbonBar : HeaderedItemsControl
    {
        public static readonly DependencyProperty IsLauncherButtonVisibleProperty =
            DependencyProperty.Register("IsLauncherButtonVisible", typeof(bool), typeof(RibbonBar), new PropertyMetadata(false));

        public static readonly RoutedEvent LauncherClickEvent =
            EventManager.RegisterRoutedEvent("LauncherClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RibbonBar));

        static RibbonBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonBar), new FrameworkPropertyMetadata(typeof(RibbonBar)));
        }

        public bool IsLauncherButtonVisible
        {
            get { return (bool)GetValue(IsLauncherButtonVisibleProperty); }
            set { SetValue(IsLauncherButtonVisibleProperty, value); }
        }

        public event RoutedEventHandler LauncherClick
        {
            add { AddHandler(LauncherClickEvent, value); }
            remove { RemoveHandler(LauncherClickEvent, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ButtonBase launcher = GetTemplateChild("PART_Launcher") as ButtonBase;
            if (launcher != null)
            {
                launcher.Click += (sender, e) => RaiseEvent(new RoutedEventArgs(LauncherClickEvent, this));
            }
        }
    }

    public enum SizeForm
    {
        Large,
        Small
    }

    /// <summary>
    /// A ribbon button: a Large one stands the full height of its bar, a Small one a third of it.
    /// </summary>
    public class RibbonButton : Button
    {
        internal const double LargeHeight = 66.0;

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(object), typeof(RibbonButton), new PropertyMetadata(null, LabelChanged));

        public static readonly DependencyProperty SizeFormProperty =
            DependencyProperty.Register("SizeForm", typeof(SizeForm), typeof(RibbonButton), new PropertyMetadata(SizeForm.Large, SizeFormChanged));

        public RibbonButton()
        {
            Margin = new Thickness(1);
            ApplySizeForm();
        }

        public object Label
        {
            get { return GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public SizeForm SizeForm
        {
            get { return (SizeForm)GetValue(SizeFormProperty); }
            set { SetValue(SizeFormProperty, value); }
        }

        private void ApplySizeForm()
        {
            bool large = SizeForm == SizeForm.Large;
            Height = large ? LargeHeight - 2.0 : LargeHeight / 3.0 - 2.0;
            MinWidth = large ? 56.0 : 0.0;
            HorizontalContentAlignment = large ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }

        private static void LabelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ContentControl)d).Content = e.NewValue;
        }

        private static void SizeFormChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RibbonButton)d).ApplySizeForm();
        }
    }

    /// <summary>
    /// A gallery of items to pick from. A click on an item makes it the selected item, which raises
    /// SelectedItemChanged; the selection is then cleared (without an event), so the same item can
    /// be picked again.
    /// </summary>
    public class RibbonGallery : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(RibbonGalleryItem), typeof(RibbonGallery), new PropertyMetadata(null, SelectedItemPropertyChanged));

        static RibbonGallery()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGallery), new FrameworkPropertyMetadata(typeof(RibbonGallery)));
        }

        public event PropertyChangedCallback SelectedItemChanged;

        public RibbonGalleryItem SelectedItem
        {
            get { return (RibbonGalleryItem)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RibbonGalleryItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RibbonGalleryItem;
        }

        private static void SelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RibbonGallery gallery = (RibbonGallery)d;
            if (e.NewValue == null)
            {
                return;
            }
            if (gallery.SelectedItemChanged != null)
            {
                gallery.SelectedItemChanged(gallery, e);
            }
            gallery.SelectedItem = null;
        }
    }

    /// <summary>
    /// An item of a RibbonGallery; Content is the data item it shows.
    /// </summary>
    public class RibbonGalleryItem : ContentControl
    {
        static RibbonGalleryItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonGalleryItem), new FrameworkPropertyMetadata(typeof(RibbonGalleryItem)));
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            RibbonGallery gallery = ItemsControl.ItemsControlFromItemContainer(this) as RibbonGallery;
            if (gallery != null)
            {
                gallery.SelectedItem = this;
                e.Handled = true;
            }
        }
    }
}
