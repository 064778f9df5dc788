using System.Linq;

using System.Windows;

using Syncfusion.Windows.Tools.Controls;

using AlroVex.SI.Data;

namespace AlroVex.SI.UI.ProjectTree
{
    public abstract class TreeItemSiteBase: TreeItemBase   // Derive your TreeItems from this abstract base class
    {
        /*
         * Dependency Properties
         */

        public static readonly DependencyProperty SiteProperty =
                DependencyProperty.Register("Site", typeof(Site), typeof(TreeItemSiteBase),
                    new UIPropertyMetadata(null, SitePropertyChanged));

        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }

        private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemSiteBase).SitePropertyChanged(args);

        }
                
        /// <summary>
        /// Site flows down the tree: setting it on a parent item rebuilds its children and passes
        /// the same Site to each of them.
        /// </summary>
        protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {

            // Why is this in the TreeItemSiteBase class; it would be better off somewhere else. 
            // However, I'm going to assume that TreeItemSiteBase already is invariably parent to the classes that are parent to this class... .
            
            // Does the object implement the ITreeItemParent interface? If it does it will have child TreeItems 
            if (this is ITreeItemParent)
            {
                // Children are given a null Site before the list is cleared, so that each child,
                // and any tab content it owns, is torn down in turn.
                if (Site == null)
                {
                    //there's no Site so we set all the Sites of children items to null
                    foreach (TreeItemSiteBase item in Items)
                    {
                        item.Site = null;
                    }
                    //and then remove all of them
                    Items.Clear();
                }
                else
                {
                    //there's a Site so we create the child items.
                    (this as ITreeItemParent).CreateChildTreeItems();

                    //then set the Site for all the child items
                    foreach (TreeItemSiteBase item in Items)
                    {
                        item.Site = Site;
                    }
                }
            }
        }
    }
}
