using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Linq;
using AlroVex.SI.Data;
using AlroVex.SI.UI;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.Windows;

namespace AlroVex.SI.UI.ProjectTree {
    /// <summary>
    /// Project tree item that represents a project and holds one item per site.
    /// </summary>
    public class TreeItemProject : TreeItemBase, ITreeItemParent {
        /// <summary>
        /// Identifies the Project dependency property.
        /// </summary>
        public static readonly DependencyProperty ProjectProperty =
            DependencyProperty.Register("Project", typeof(Project), typeof(TreeItemProject),
                new UIPropertyMetadata(null, new PropertyChangedCallback(ProjectPropertyChanged)));
        
        /// <summary>
        /// Used by WPF for change notification.
        /// </summary>
        private static void ProjectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as TreeItemProject).ProjectPropertyChanged(args);
        }

        /// <summary>
        /// Gets or sets the value of the dependency property that is mapped to this property.
        /// </summary>
        public Project Project {
            get { return (Project)GetValue(ProjectProperty); }
            set { SetValue(ProjectProperty, value); }
        }

        /// <summary>
        /// Indicates that the Project dependency property has changed.
        /// </summary>
        protected virtual void ProjectPropertyChanged(DependencyPropertyChangedEventArgs args) {
            // The old project's handlers are detached before new ones are attached. Otherwise a
            // replaced project would keep changing this item's Items through SitesChanged.
            if (args.OldValue != null) {
                Project oldProject = args.OldValue as Project;
                oldProject.SitesChanged -= Project_SitesChanged;
                oldProject.CurrentSiteChanged -= Project_CurrentSiteChanged;
                // Each child's Site is cleared before the children are dropped, so no child keeps
                // a reference into the old project.
                foreach (TreeItemSite item in this.Items) { item.Site = null; } // Remove all references
                this.Items.Clear(); // Clear TreeItemSite items
            }
            if (Project != null) {
                Binding newNameBinding = new Binding("Name") { Source = Project };
                BindingOperations.SetBinding(this, HeaderedItemsControl.HeaderProperty, newNameBinding);
                // Items are cleared even when there was no old project, so CreateChildTreeItems
                // never adds to leftover items.
                this.Items.Clear(); // Remove any pre-existing items
                this.IsExpanded = true; // Materialise the TreeItemProject item
                CreateChildTreeItems(); // Create a TreeItemSite item for each site
                // Handlers are attached only after the children exist. The index-based handling
                // below relies on Items keeping the same order as the project's sites.
                Project.SitesChanged += Project_SitesChanged; // To listen for changes to project.Sites (when sites are added or removed)
                Project.CurrentSiteChanged += Project_CurrentSiteChanged; // To listen for changes in which site is current
            }
        }

        /// <summary>
        /// Listens for changes of the current site; calls TreeItemSite.CheckCurrentSite() for each TreeItemSite in this project expansion.
        /// </summary>
        void Project_CurrentSiteChanged(object sender, System.EventArgs e) {
            foreach (TreeItemSite theTreeItemToBeChecked in this.Items) { theTreeItemToBeChecked.CheckCurrentSite(); }
        }

        /// <summary>
        /// Listens for project.Sites changes.
        /// </summary>
        private void Project_SitesChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {
            // Other change types, such as Reset or ItemChanged, are ignored and leave the tree
            // unchanged.
            switch (e.ListChangedType) {
                case System.ComponentModel.ListChangedType.ItemAdded:
                    TreeItemSite newTreeItem = new TreeItemSite();
                    // The new site is found by Projectposition equal to the new index. If none
                    // matches, Site stays null. If several match, the last one wins.
                    newTreeItem.Site = (sender as Project).Sites.Where(i => i.Projectposition == e.NewIndex).LastOrDefault();
                    this.Items.Insert(e.NewIndex, newTreeItem);
                    break;
                case System.ComponentModel.ListChangedType.ItemDeleted:
                    (this.Items[e.NewIndex] as TreeItemSite).Site = null; // Remove the reference
                    this.Items.RemoveAt(e.NewIndex);
                    break;
                case System.ComponentModel.ListChangedType.ItemMoved:
                    // A move is a remove then an insert, so NewIndex counts after the removal.
                    // Example: moving from 0 to 2 in [A,B,C] gives [B,C] and then [B,C,A].
                    TreeItemSite oldTreeItem = this.Items[e.OldIndex] as TreeItemSite;
                    this.Items.RemoveAt(e.OldIndex);
                    this.Items.Insert(e.NewIndex, oldTreeItem);
                    break;
            }
        }

        /// <summary>
        /// Initializes a new instance of the TreeItemProject class.
        /// </summary>
        public TreeItemProject() {
            // TryFindResource returns null for a missing key, so the icon or context menu is left
            // empty instead of throwing.
            this.LeftImageSource = Application.Current.TryFindResource("imageFolderIcon") as ImageSource;
            this.ContextMenu = Application.Current.TryFindResource("contextmenuTreeItemProject") as ContextMenu;
        }

        /// <summary>
        /// Creates a TreeItemSite item for each site in this project.
        /// </summary>
        public void CreateChildTreeItems() {
            // Requires a non-null Project. The order of SortedSites sets the initial order of
            // Items.
            foreach (Site item in Project.SortedSites) {
                TreeItemSite newTreeItem = new TreeItemSite();
                newTreeItem.Site = item;
                this.Items.Add(newTreeItem);
            }
        }
    }
}//::EOF
