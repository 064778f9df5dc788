/*
 * A LINQ to SQL and DataContract entity for a project row that owns an ordered set of sites and a
 * WPF collection view tracking which site is selected. Add, clone and convert each start a worker
 * thread that makes two blocking dispatcher calls: the first raises a "starting" ProjectEvent, the
 * second builds the site, appends it at the end, raises the list-change events and selects it. The
 * "finished" event sits in a finally block, so it is raised even when building fails.
 * Projectposition values form a 0-based sequence that drives SortedSites; DeleteSite renumbers
 * them and MoveSite swaps two of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Threading;

using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// Maps to the "project" table; only members marked DataMember (Project_id, Name, Sites) take
    /// part in DataContract serialization.
    /// </summary>
    [Table(Name = "project")]
    [DataContract]
    public class Project : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Relays the list-change arguments from OnSitesChanged, after the view has been refreshed.
        /// </summary>
        public event ListChangedEventHandler SitesChanged;
        public event EventHandler CurrentSiteChanged;
        public delegate void ProjectEventHandler(object sender, ProjectEventArgs e);
        /// <summary>
        /// Carries paired start and finish notifications (e.g. SiteAdding then SiteAdded) with the
        /// site's title or name.
        /// </summary>
        public event ProjectEventHandler ProjectEvent;
        /// <summary>
        /// Default view over SortedSites; null until the first ItemAdded change or OnLoaded, and
        /// CurrentSite reads and writes through it.
        /// </summary>
        protected ICollectionView _sitesview;

        private int _Project_id;
        private string _Name;
        private EntitySet<Site> _Sites;

        /// <summary>
        /// Matches the NVarChar(100) column; OnNameChanged truncates longer names to this length.
        /// </summary>
        public const int MAX_NAME_LENGTH = 100;

        internal virtual void OnProjectEvent(ProjectEventArgs e)
        {
            if (ProjectEvent != null)
                ProjectEvent(this, e);
        }
        /// <summary>
        /// Any change type other than ItemAdded requires the view to exist already.
        /// </summary>
        internal virtual void OnSitesChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded && _sitesview == null)
            {
                // The view is moved to the first item before the handler is attached, so this
                // initial selection raises no CurrentSiteChanged.
                _sitesview = CollectionViewSource.GetDefaultView(SortedSites);
                _sitesview.MoveCurrentToFirst();
                _sitesview.CurrentChanged += new EventHandler(_sitesview_CurrentChanged);
            }
            // Refresh makes the view enumerate SortedSites again, so new or reordered positions
            // show up in the view.
            _sitesview.Refresh();

            // HasSites is computed rather than stored, so bindings only update through this
            // explicit notification.
            SendPropertyChanged("HasSites");

            if (SitesChanged != null)
                SitesChanged(this, e);
        }
        protected virtual void OnCurrentSiteChanged(EventArgs e)
        {
            if (CurrentSiteChanged != null)
                CurrentSiteChanged(this, e);
        }

        /// <summary>
        /// Deferred OrderBy, evaluated on each enumeration; it is stable, so sites with equal
        /// positions keep their set order.
        /// </summary>
        public IEnumerable<Site> SortedSites
        {
            get { return Sites.OrderBy(site => site.Projectposition); }
        }
        /// <summary>
        /// Yields null while no view exists, and the setter is ignored then; moving the current
        /// item raises CurrentSiteChanged through _sitesview_CurrentChanged.
        /// </summary>
        public Site CurrentSite
        {
            get { return _sitesview != null ? _sitesview.CurrentItem as Site : null; }
            set { if (_sitesview != null) _sitesview.MoveCurrentTo(value); }
        }

        public bool HasSites
        {
            get { return Sites.Count() > 0; }
        }

        /// <summary>
        /// Changes no data; it raises ItemChanged at the site's position so the view refreshes and
        /// listeners see an edited name.
        /// </summary>
        public void InvalidateSitename(Site site)
        {
            OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, site.Projectposition));
        }
        /// <summary>
        /// Returns at once. Because Dispatcher.Invoke blocks the worker until each delegate
        /// finishes, the SiteAdding notice, at Render priority, always completes before the
        /// Background work starts.
        /// </summary>
        public void AddSiteFromRepository(Repository_site repositorysite)
        {
            void processSiteData() 
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() =>
                {
                    OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteAdding, repositorysite.Title));
                }));

                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                {
                    try
                    {
                        var model = SIResourceManager.GetModel(repositorysite.Model_signature);

                        // A user model is embedded in the project database only once; the
                        // HasEmbeddedUserModel check stops a second site with the same signature
                        // from adding it again.
                        if (model.Usermodel && !ProjectDBHelper.HasEmbeddedUserModel(model.Signature))
                            ProjectDBHelper.AddUserModel(model);

                        var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(AlroVex.SI.Data.Site));
                        var stream = SIResourceManager.GetDecompressedRepositorySiteStream(repositorysite.Site_object);
                        // Rewinds the decompressed stream so ReadObject reads from its start.
                        stream.Position = 0;
                        var site = (AlroVex.SI.Data.Site)serializer.ReadObject(stream);

                        // The repository record's signature replaces the deserialized one, and
                        // stored outputs are dropped before the site joins the project.
                        site.Modelsignature = repositorysite.Model_signature;
                        site.Outputsets.Clear();
                        // Appends at the end: with sites at positions 0, 1 and 2, the new site
                        // gets 3.
                        site.Projectposition = Sites.Count();
                        Sites.Add(site);

                        OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemAdded, site.Projectposition));

                        // For the very first site, the view was just created with that site as its
                        // current item, so this assignment finds it already selected.
                        CurrentSite = site;
                    }
                    finally
                    {
                        // Raised in finally, so listeners that pair SiteAdding with SiteAdded
                        // still receive the closing event if loading throws.
                        OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteAdded, repositorysite.Title));
                    }
                }));
            }

            (new Thread(processSiteData) { Priority = ThreadPriority.AboveNormal }).Start();
        }
        /// <summary>
        /// Same worker and dispatcher sequence as AddSiteFromRepository, but the site is built from
        /// the template and model instead of being deserialized.
        /// </summary>
        public void AddNewSite(string name, Template_site template, AlroVex.SI.Resources.Model model, int majorroadorientation)
        {
            void processSiteData() 
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() =>
                {
                    OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteAdding, name));
                }));

                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                {
                    try
                    {
                        if (model.Usermodel && !ProjectDBHelper.HasEmbeddedUserModel(model.Signature))
                            ProjectDBHelper.AddUserModel(model);

                        var site = new AlroVex.SI.Data.Site(name, template, model, majorroadorientation);

                        site.Projectposition = Sites.Count();
                        Sites.Add(site);

                        OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemAdded, site.Projectposition));

                        CurrentSite = site;
                    }
                    finally
                    {
                        OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteAdded, name));
                    }
                }));
            }

            (new Thread(processSiteData) { Priority = ThreadPriority.AboveNormal }).Start();
        }
        /// <summary>
        /// Runs synchronously on the caller's thread; unlike the other adds it raises no SiteAdding
        /// event and does not change the selection.
        /// </summary>
        public void AddExternalSite(Site site)
        {
            site.Projectposition = Sites.Count();
            Sites.Add(site);

            OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemAdded, site.Projectposition));
            OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteAdded, site.Title));
        }

        /// <summary>
        /// The selection target is worked out before removal. Deleting the last of four (position
        /// 3) selects position 2; deleting position 1 keeps index 1, which after renumbering is the
        /// old position 2. Deleting the only site gives -1, which leaves no current item.
        /// </summary>
        public void DeleteSite(Site site)
        {
            OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteDeleting, site.Name));

            // Find a neighbouring one to select at the end
            int currentPosition = site.Projectposition;
            if (currentPosition == Sites.Count - 1)
                currentPosition = currentPosition - 1;

            Sites.Remove(site);

            // Iterate through remaining ones to correct positions
            int count = 0;
            // Closes the gap left by the removal: remaining positions 0, 2, 3 become 0, 1, 2.
            foreach (var si in SortedSites)
                si.Projectposition = count++;

            // If no remaining site shares the removed site's signature, its custom model record is
            // marked for deletion. DeleteOnSubmit only marks the record; the row goes at the
            // context's next SubmitChanges. Exceptions here are swallowed, so the site removal
            // still completes.
            if (site.Isusermodel)
            {
                try
                {
                    if (Sites.FirstOrDefault(s => s.Modelsignature == site.Modelsignature) == null)
                    {
                        var umodel = ProjectDBHelper.Context.Repository_model_customs.FirstOrDefault(m => m.Modelsignature == site.Modelsignature);
                        if (umodel != null)
                            ProjectDBHelper.Context.Repository_model_customs.DeleteOnSubmit(umodel);
                    }
                }
                catch { }
            }

            // The removed site was not renumbered, so this still carries its old position.
            OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemDeleted, site.Projectposition));
            OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteDeleted, site.Name));

            // Moving the view's current item raises CurrentSiteChanged.
            _sitesview.MoveCurrentToPosition(currentPosition);  // should auto select next
        }
        /// <summary>
        /// The copy has no output. Its name comes from a string resource template with the original
        /// name as {0}, while both events carry the original name.
        /// </summary>
        public void CloneSite(Site site)
        {
            void processSiteData() 
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() =>
                {
                    OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteCloning, site.Name));
                }));

                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                {
                    try
                    {
                        var newsite = site.CloneAndRemoveOutput();
                        newsite.Name = string.Format(SIResourceManager.GetStringResource("stringCloneOfTemplate"), site.Name);
                        newsite.Projectposition = Sites.Count();
                        Sites.Add(newsite);

                        OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemAdded, newsite.Projectposition));

                        CurrentSite = newsite;
                    }
                    finally
                    {
                        OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteCloned, site.Name));
                    }
                }));
            }

            (new Thread(processSiteData) { Priority = ThreadPriority.AboveNormal }).Start();
        }
        public void ConvertSite(Site site, int targetsitetype, int majorroadorientation)
        {
            void processSiteData() 
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() =>
                {
                    OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteConverting, site.Name));
                }));

                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() =>
                {
                    try
                    {
                        var newsite = site.CloneAndRemoveOutput();
                        // Works on a copy and leaves the original site in the project. The name
                        // template comes from application resources, not SIResourceManager.
                        newsite.Name = string.Format(Application.Current.TryFindResource("stringConversionOfTemplate") as string, site.Name);
                        newsite.ConvertSite(targetsitetype, majorroadorientation);
                        newsite.Projectposition = Sites.Count();
                        Sites.Add(newsite);

                        OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemAdded, newsite.Projectposition));

                        CurrentSite = newsite;
                    }
                    finally
                    {
                        OnProjectEvent(new ProjectEventArgs(enumSIProjectEventType.SiteConverted, site.Name));
                    }
                }));
            }

            (new Thread(processSiteData) { Priority = ThreadPriority.AboveNormal }).Start();
        }

        /// <summary>
        /// Swaps positions with the neighbour above or below. At either end no neighbour exists, so
        /// the method returns without raising anything. Moving position 2 up swaps it with position
        /// 1.
        /// </summary>
        public void MoveSite(Site site, bool moveup)
        {
            int positionstart = site.Projectposition;
            int movedposition = moveup ? positionstart - 1 : positionstart + 1;
            var site2 = Sites.FirstOrDefault(i => i.Projectposition == movedposition);
            if (site2 == null)
                return;

            site2.Projectposition = positionstart;
            site.Projectposition = movedposition;

            // The event carries both swapped positions so listeners can update; the moved site
            // then stays selected.
            OnSitesChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemMoved, positionstart, movedposition));
            CurrentSite = site;
        }

        public void Process()
        {
        }

        /// <summary>
        /// Called after the Name setter has notified. Truncating goes through the setter again,
        /// which notifies again and calls this once more; the name is then within the limit, so
        /// nothing further happens.
        /// </summary>
        void OnNameChanged()
        {
            if (this.Name.Length > MAX_NAME_LENGTH)
                this.Name = this.Name.Substring(0, MAX_NAME_LENGTH);
        }
        /// <summary>
        /// Unlike OnSitesChanged, this subscribes before MoveCurrentToFirst, so the initial
        /// selection does raise CurrentSiteChanged. Calling it again replaces any existing view.
        /// </summary>
        void OnLoaded()
        {
            _sitesview = CollectionViewSource.GetDefaultView(SortedSites);
            _sitesview.CurrentChanged += new EventHandler(_sitesview_CurrentChanged);
            _sitesview.MoveCurrentToFirst();
        }
        void _sitesview_CurrentChanged(object sender, EventArgs e)
        {
            OnCurrentSiteChanged(e);
        }

        /// <summary>
        /// Initialize must run before Sites is used, because the EntitySet is created there.
        /// </summary>
        public Project()
        {
            Initialize();
        }

        /// <summary>
        /// Identity primary key generated by the database and read back after insert.
        /// </summary>
        [Column(Name="project_id", Storage="_Project_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
        public int Project_id
        {
            get
            {
                return this._Project_id;
            }
            set
            {
                // The equality guard keeps unchanged assignments from raising change
                // notifications.
                if ((this._Project_id != value))
                {
                    this.SendPropertyChanging();
                    this._Project_id = value;
                    this.SendPropertyChanged("Project_id");
                }
            }
        }
        
        [Column(Name="name", Storage="_Name", DbType="NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    this.OnNameChanged();
                }
            }
        }

        /// <summary>
        /// EmitDefaultValue=false together with the getter's null during serialization means a set
        /// that has never been loaded or assigned is left out of the output.
        /// </summary>
        [Association(Name="Project_Site", Storage="_Sites", ThisKey="Project_id", OtherKey="Project_id")]
        [DataMember(Order = 3, EmitDefaultValue = false)]
        public EntitySet<Site> Sites
        {
            get
            {
                if (serializing && !this._Sites.HasLoadedOrAssignedValues)
                    return null;
                return this._Sites;
            }
            set
            {
                // Assign replaces the set's contents, and its attach and detach callbacks update
                // each site's back reference.
                this._Sites.Assign(value);
            }
        }

        #region PropertyChanging, PropertyChanged

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// A single shared instance whose empty property name signals a change to an unspecified
        /// property.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Notifies before changing anything so change tracking can record the prior state, then
        /// points the added site back to this project.
        /// </summary>
        private void attach_Sites(Site entity)
        {
            this.SendPropertyChanging();
            entity.Project = this;
        }

        private void detach_Sites(Site entity)
        {
            this.SendPropertyChanging();
            entity.Project = null;
        }

        /// <summary>
        /// Also run from OnDeserializing, because DataContractSerializer does not call constructors
        /// and _Sites would otherwise stay null.
        /// </summary>
        private void Initialize()
        {
            this._Sites = new EntitySet<Site>(new Action<Site>(this.attach_Sites), new Action<Site>(this.detach_Sites));
        }

        [System.Runtime.Serialization.OnDeserializing]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// True only between the OnSerializing and OnSerialized callbacks; the Sites getter reads
        /// it.
        /// </summary>
        private bool serializing;

        [System.Runtime.Serialization.OnSerializing]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = true;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerialized]
        public void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.serializing = false;
        }
    }
}
