/*
 * Turns a site tree item into the opener of a docked tab. Return or a double-click creates the tab
 * on first use through CreateTabContent, binds its site and header, adds it to the main window's
 * docking manager as a document and activates it. Later openings reuse the same tab, restoring it
 * if it was hidden. When the item's site is cleared, the tab is hidden, unbound, removed and
 * dropped, so the next opening builds a fresh one. Opening is refused with a warning when
 * unlicensed.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using AlroVex.SI.Licensing;   // Licensing
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.TabItems;
using AlroVex.SI.UI.Windows;

using Syncfusion.Windows.Tools.Controls;

namespace AlroVex.SI.UI.ProjectTree
{
    public abstract class TreeItemTabContentBase : TreeItemSiteBase
    {
        /*
         * Dependency properties 
         */
        public static readonly DependencyProperty TabContentProperty =
                DependencyProperty.Register("TabContent", typeof(SiteBasedTabItem), typeof(TreeItemTabContentBase),
                new UIPropertyMetadata(null, TabContentPropertyChanged));

        /// <summary>
        /// Read-only from outside; only this class sets it, through SetValue on the registered
        /// property.
        /// </summary>
        public SiteBasedTabItem TabContent
        {
            get { return (SiteBasedTabItem)GetValue(TabContentProperty); }
        }


        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // The flag set when the tab was opened makes focus move into the tab's content once,
            // and only if the tab is visible; ordinary focus changes leave it alone.
            if (_isAfterDoubleClicked && TabContent != null && TabContent.IsVisible)
            {
                _isAfterDoubleClicked = false;
                TabContent.FocusOnContent();
            }
        }

        private static void TabContentPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemTabContentBase).TabContentPropertyChanged(args);

        }

        public abstract SiteBasedTabItem CreateTabContent();

        protected virtual void TabContentPropertyChanged(DependencyPropertyChangedEventArgs args)
        {

        }

        protected DockingManager dockingmanager
        {
            // The main window must be a MainWindow for this to return its docking manager.
            get { return (Application.Current.MainWindow as MainWindow).dockingmanager; }
        }

        protected virtual void DoBindings()
        {
            Binding SiteBind = new Binding();
            // With a Source and no path, the tab's Site binds to this site object itself; this
            // must run after TabContent is set.
            SiteBind.Source = this.Site;
            BindingOperations.SetBinding(TabContent, SiteBasedTabItem.SiteProperty, SiteBind);

            Binding TabHeaderBind = new Binding("TabHeaderString");
            TabHeaderBind.Source = this.TabContent;
            // The docking manager's header for the tab follows the tab's own TabHeaderString.
            BindingOperations.SetBinding(TabContent, DockingManager.HeaderProperty, TabHeaderBind);
        }

        /*
         * TabContentTreeItem Item Events
         */

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowTabContent();
                // Marking the key handled stops Return from going on to other handlers once the
                // tab is shown.
                e.Handled = true;
            }
        }

        bool _isAfterDoubleClicked;
        
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ShowTabContent();
            e.Handled = true;
        }

        private void ShowTabContent()
        {
            if (SILicenseManager.Instance.IsLicensed)
            {

                _isAfterDoubleClicked = true;

                
                // is the TabContent there? If not create it and subscribe to the TabItemClosing event.
                if (TabContent == null)
                {
                    this.SetValue(TabContentProperty, CreateTabContent());
                    // The tab is named after this item, unless it named itself; the name heads
                    // the tab, before the site name.
                    if (string.IsNullOrEmpty(TabContent.TabName))
                        TabContent.TabName = Header as string;
                    DoBindings();
                    // The docked state is set before the tab is added, so it joins the manager as
                    // a document tab.
                    DockingManager.SetState(TabContent, DockState.Document);
                    dockingmanager.Children.Add(TabContent);
                }

                // is the TabContent hidden? bring it back as a Document.
                if (DockingManager.GetState(TabContent) == DockState.Hidden)
                {
                    DockingManager.SetState(TabContent, DockState.Document);
                }

                dockingmanager.ActiveWindow = TabContent;

                // Detailed output tabs rebuild their report every time they are shown, not only
                // when first created.
                if (TabContent is DetailedOutputTabItem)
                {
                    (TabContent as DetailedOutputTabItem).CreateReport();
                }
            }
            else
                MessageBox.Show(Application.Current.MainWindow, TryFindResource("msgboxtextUnlicensedCannotInputOutputDataWarning") as string,
                    TryFindResource("msgboxtextWarningCaption") as string, System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Exclamation);       
        }   
     
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // The base handling of child items runs before this tab is torn down.
            base.SitePropertyChanged(args);
            if (Site == null && TabContent != null)
            {
                // Hiding, clearing bindings and removing the tab from the manager detaches it
                // fully; setting the property to null makes the next opening create a new tab.
                DockingManager.SetState(TabContent, DockState.Hidden);
                System.Windows.Data.BindingOperations.ClearAllBindings(TabContent);
                dockingmanager.Children.Remove(TabContent);
                SetValue(TabContentProperty, null);
            }
        }
    }
}
