/*
 * Tree node for one project site. Assigning Site binds the header two-way to the site's Name and
 * IsProcessing to the site's flag. It also picks an icon from the site type, records whether this
 * is the project's current site, and listens for ChangesSubmitted so the Output child is added or
 * removed as output sets appear or vanish. CreateChildTreeItems builds the fixed child entries and
 * has to be called separately. Pressing a mouse button on the node or inside it makes its site the
 * project's current site.
 */
namespace AlroVex.SI.UI.ProjectTree
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using AlroVex.SI.UI.TabItems;

    public class TreeItemSite : TreeItemSiteBase, ITreeItemParent
    {
        /// <summary>
        /// Exposed read-only through its wrapper, but registered as an ordinary property so the
        /// binding to the site's IsProcessing can set it; defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsProcessingProperty
            = DependencyProperty.Register("IsProcessing", typeof(bool), typeof(TreeItemSite), new UIPropertyMetadata(false, IsProcessingPropertyChanged));
        /// <summary>
        /// Set only in code, through SetValue, when Site changes or CheckCurrentSite runs; it does
        /// not follow later changes to the project's current site by itself.
        /// </summary>
        public static readonly DependencyProperty IsCurrentSiteProperty
            = DependencyProperty.Register("IsCurrentSite", typeof(bool), typeof(TreeItemSite), new UIPropertyMetadata(false, IsCurrentSitePropertyChanged));

        //Dependency Property Changed
        private static void IsProcessingPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemSite).IsProcessingPropertyChanged(args);
        }

        //Dependency Property Changed
        private static void IsCurrentSitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemSite).IsCurrentSitePropertyChanged(args);
        }

        static TreeItemSite()
        {
            // Points the default style key at this type, so the theme style keyed by TreeItemSite
            // applies instead of the base class style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
              typeof(TreeItemSite),
              new FrameworkPropertyMetadata(typeof(TreeItemSite)));
        }

        protected TreeItemOutput treeitemOutput
        {
            get
            {
                // Looked up again on every access: the first Output child, or null when there is
                // none.
                return Items.OfType<TreeItemOutput>().FirstOrDefault();
            }
        }
        
        public bool IsProcessing
        {
            get { return (bool)GetValue(IsProcessingProperty); }
        }

        public bool IsCurrentSite
        {
            get { return (bool)GetValue(IsCurrentSiteProperty); }
        }

        /// <summary>
        /// Recomputes the flag after the project's current site has changed; when Site or its
        /// project is null the previous value stays.
        /// </summary>
        public void CheckCurrentSite()
        {
            if (Site != null && Site.Project != null)
            {
                SetValue(IsCurrentSiteProperty, Site.Project.CurrentSite == Site);
            }
        }
        #region Protected methods
        protected virtual void IsProcessingPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }
        protected virtual void IsCurrentSitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }
        protected override void OnHeaderChanged(object oldHeader, object newHeader)
        {
            base.OnHeaderChanged(oldHeader, newHeader);

            // The first header value arrives from null when the Name binding is set, so only a
            // later rename reaches InvalidateSitename. For example, binding a site named A changes
            // null to A with no call, and editing A to B calls it.
            if (oldHeader != null)
            {
                Site.Project.InvalidateSitename(Site);
            }
        }
        
        /// <summary>
        /// Preview events tunnel from the root down to the source, so a press on any child entry of
        /// this site also passes through here and makes this site current.
        /// </summary>
        protected override void OnPreviewMouseDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseDown(e);
            
        	Site.Project.CurrentSite = Site;
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);
            // A right-button press selects the node as well, so selection follows the node under
            // the pointer.
            IsSelected = true;
        }

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // Detaches from the previous site so that it no longer refreshes this node's output
            // entries.
            if (args.OldValue != null)
            {
                (args.OldValue as AlroVex.SI.Data.Site).ChangesSubmitted -= Site_ChangesSubmitted;
            }

            if (Site == null)
                return;

            // TwoWay lets an edit of the header write the new name back to the site, which then
            // triggers OnHeaderChanged.
            var bindingName = new Binding("Name") { Source = Site, Mode = BindingMode.TwoWay };
            BindingOperations.SetBinding(this, HeaderedItemsControl.HeaderProperty, bindingName);

            // No mode is given, so it uses the property's default mode.
            Binding bindingIsProcessing = new Binding("IsProcessing") { Source = Site };
            BindingOperations.SetBinding(this, IsProcessingProperty, bindingIsProcessing);

            SetValue(IsCurrentSiteProperty, Site.Project.CurrentSite == Site);

            // The icon is chosen once per Site assignment; a later change of the site type does
            // not replace it.
            LeftImageSource = GetSitetypeImage();

            Site.ChangesSubmitted += new EventHandler(Site_ChangesSubmitted);
        }

        /// <summary>
        /// Runs after the site submits changes, which may create or remove output sets.
        /// </summary>
        void Site_ChangesSubmitted(object sender, EventArgs e)
        {
            RefreshOutputItems();
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// PriorityControlled shares the stop icon; a site type outside the listed cases throws,
        /// and that exception leaves SitePropertyChanged.
        /// </summary>
        private ImageSource GetSitetypeImage()
        {
            switch ((AlroVex.SI.Data.enumSIIntersectionTypes)this.Site.Sitetype)
            {
                case AlroVex.SI.Data.enumSIIntersectionTypes.SignalisedIntersection:
                    return Application.Current.TryFindResource("imageSignalIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.RoundaboutSignalised:
                    return Application.Current.TryFindResource("imageRoundaboutIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.GiveWay:
                    return Application.Current.TryFindResource("imageGiveWayIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.Stop:
                    return Application.Current.TryFindResource("imageStopIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.PriorityControlled:
                    return Application.Current.TryFindResource("imageStopIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.Pedestrian:
                    return Application.Current.TryFindResource("imagePedestrianSignalisedIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.SignalisedFreeway:
                    return Application.Current.TryFindResource("imageFreewaySignalisedIcon") as ImageSource;
                case AlroVex.SI.Data.enumSIIntersectionTypes.RoundaboutMetering:
                    return Application.Current.TryFindResource("imageRoundaboutMeteringIcon") as ImageSource;
                default:
                    throw (new Exception());
            }
        }

        private void RefreshOutputItems()
        {
            // Only two states change anything: output sets with no Output child add one, and no
            // output sets with an Output child remove it. For example, 2 sets and no child adds
            // the child, and 0 sets with a child removes it.
            if (Site.Outputsets.Count() > 0 && treeitemOutput == null)
            {
                TreeItemOutput toi = new TreeItemOutput();
                Items.Add(toi);

                toi.Site = Site;
            }
            else if (Site.Outputsets.Count() == 0 && treeitemOutput != null)
            {
                // Site is cleared before the child is removed, so the child drops its site while
                // it is still in the tree.
                treeitemOutput.Site = null;
                Items.Remove(treeitemOutput);
            }
        }

        /// <summary>
        /// Appends the geometry, data summary and input entries in a fixed order, then Output only
        /// when output sets exist; items are not cleared first, so each call adds another set.
        /// </summary>
        public void CreateChildTreeItems()
        {
            if (Site == null)
                return;

            Items.Add(new TreeItemGeometryLayout());
            Items.Add(new TreeItemDataSummary());
            
            Items.Add(new TreeItemInput());

            if (Site.Outputsets.Count() > 0)
            Items.Add(new TreeItemOutput());
        }
        #endregion
    }
}
