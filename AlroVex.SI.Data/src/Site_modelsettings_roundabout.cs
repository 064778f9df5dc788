/*
 * A LINQ to SQL entity for the site_modelsettings_roundabout table that can also be serialized
 * through DataContract. It holds a site's roundabout settings (LOS method, capacity model and four
 * model flags), two child sets of FHWA and NCHRP 572 settings, and a reference to its parent
 * Site_modelsetting. Each column setter raises PropertyChanging before and PropertyChanged after a
 * real change, which is how a DataContext and bound views learn of edits. During serialization a
 * flag makes each child-set getter return null if that set was never loaded or assigned, so the
 * serializer omits it instead of enumerating it. The constructor that takes a
 * Model_modelsetting_roundabout copies those defaults and adds one child of each kind.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data {
    [DataContract]
    [Table(Name = "site_modelsettings_roundabout")]
    public class Site_modelsettings_roundabout : INotifyPropertyChanging, INotifyPropertyChanged {
        /// <summary>
        /// Identity primary key filled in by the database; AutoSync.OnInsert copies the generated
        /// value back after insert, so it stays 0 on a new, unsaved object.
        /// </summary>
        private int _Site_modelsettings_roundabout_id;

        /// <summary>
        /// Foreign key to the parent; the Site_modelsetting setter keeps it in step, but writing
        /// this property directly does not change the parent reference.
        /// </summary>
        private int _Site_modelsettings_id;

        private int _Los_method;

        private bool _Fhwa_2000_model;

        private bool _Naasra_1986_model;

        private bool _German_model;

        private bool _Hcm_2000_model;

        private int _Capacity_model;

        /// <summary>
        /// Created in Initialize with attach and detach callbacks, so adding or removing a child
        /// also sets or clears that child's back reference.
        /// </summary>
        private EntitySet<Site_modelsettings_roundabout_fhwa> _Site_modelsettings_roundabout_fhwas;

        private EntitySet<Site_modelsettings_roundabout_nchrp572> _Site_modelsettings_roundabout_nchrp572s;

        /// <summary>
        /// Starts as the default EntityRef, which holds no entity and reports that nothing has been
        /// loaded or assigned.
        /// </summary>
        private EntityRef<Site_modelsetting> _Site_modelsetting;

        /// <summary>
        /// True only between OnSerializing and OnSerialized; it changes what the child-set getters
        /// return.
        /// </summary>
        bool serializing;

        #region Class constructors

        /// <summary>
        /// Initialize must run here so both EntitySets exist before any property or callback
        /// touches them.
        /// </summary>
        public Site_modelsettings_roundabout() {
            Initialize();
        }

        #endregion Class constructors

        #region Properties

        [DataMember(Order = 1)]
        [Column(Name = "site_modelsettings_roundabout_id", Storage = "_Site_modelsettings_roundabout_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Site_modelsettings_roundabout_id {
            get { return _Site_modelsettings_roundabout_id; }
            // The inequality check means assigning the current value raises no events, so the
            // context does not see a change.
            set { if (_Site_modelsettings_roundabout_id != value) { SendPropertyChanging(); _Site_modelsettings_roundabout_id = value; SendPropertyChanged("Site_modelsettings_roundabout_id"); } }
        }

        [DataMember(Order = 2)]
        [Column(Name = "site_modelsettings_id", Storage = "_Site_modelsettings_id", DbType = "Int NOT NULL")]
        public int Site_modelsettings_id {
            get { return _Site_modelsettings_id; }
            set { if (_Site_modelsettings_id != value) { SendPropertyChanging(); _Site_modelsettings_id = value; SendPropertyChanged("Site_modelsettings_id"); } }
        }

        [DataMember(Order = 3)]
        [Column(Name = "los_method", Storage = "_Los_method", DbType = "Int NOT NULL")]
        public int Los_method {
            get { return _Los_method; }
            set { if (_Los_method != value) { SendPropertyChanging(); _Los_method = value; SendPropertyChanged("Los_method"); } }
        }

        [DataMember(Order = 4)]
        [Column(Name = "fhwa_2000_model", Storage = "_Fhwa_2000_model", DbType = "Bit NOT NULL")]
        public bool Fhwa_2000_model {
            get { return _Fhwa_2000_model; }
            set { if (_Fhwa_2000_model != value) { SendPropertyChanging(); _Fhwa_2000_model = value; SendPropertyChanged("Fhwa_2000_model"); } }
        }

        [DataMember(Order = 5)]
        [Column(Name = "naasra_1986_model", Storage = "_Naasra_1986_model", DbType = "Bit NOT NULL")]
        public bool Naasra_1986_model {
            get { return _Naasra_1986_model; }
            set { if (_Naasra_1986_model != value) { SendPropertyChanging(); _Naasra_1986_model = value; SendPropertyChanged("Naasra_1986_model"); } }
        }

        [DataMember(Order = 6)]
        [Column(Name = "german_model", Storage = "_German_model", DbType = "Bit NOT NULL")]
        public bool German_model {
            get { return _German_model; }
            set { if (_German_model != value) { SendPropertyChanging(); _German_model = value; SendPropertyChanged("German_model"); } }
        }

        [DataMember(Order = 7)]
        [Column(Name = "hcm_2000_model", Storage = "_Hcm_2000_model", DbType = "Bit NOT NULL")]
        public bool Hcm_2000_model {
            get { return _Hcm_2000_model; }
            set { if (_Hcm_2000_model != value) { SendPropertyChanging(); _Hcm_2000_model = value; SendPropertyChanged("Hcm_2000_model"); } }
        }

        [DataMember(Order = 8)]
        [Column(Name = "capacity_model", Storage = "_Capacity_model", DbType = "Int NOT NULL")]
        public int Capacity_model {
            get { return _Capacity_model; }
            set { if (_Capacity_model != value) { SendPropertyChanging(); _Capacity_model = value; SendPropertyChanged("Capacity_model"); } }
        }

        [DataMember(Order = 9, EmitDefaultValue = false)]
        [Association(Name = "Site_modelsettings_roundabout_Site_modelsettings_roundabout_fhwa", Storage = "_Site_modelsettings_roundabout_fhwas", ThisKey = "Site_modelsettings_roundabout_id", OtherKey = "Site_modelsettings_roundabout_id")]
        public EntitySet<Site_modelsettings_roundabout_fhwa> Site_modelsettings_roundabout_fhwas {
            // While serializing, an unloaded, unassigned set yields null, and EmitDefaultValue =
            // false then leaves it out of the output; at all other times the set itself is
            // returned.
            get { return serializing && !(_Site_modelsettings_roundabout_fhwas.HasLoadedOrAssignedValues) ? null : _Site_modelsettings_roundabout_fhwas; }
            // Assign replaces the set's contents, and each entity added goes through
            // attach_Site_modelsettings_roundabout_fhwas.
            set { _Site_modelsettings_roundabout_fhwas.Assign(value); }
        }

        [DataMember(Order = 10, EmitDefaultValue = false)]
        [Association(Name = "Site_modelsettings_roundabout_Site_modelsettings_roundabout_nchrp572", Storage = "_Site_modelsettings_roundabout_nchrp572s", ThisKey = "Site_modelsettings_roundabout_id", OtherKey = "Site_modelsettings_roundabout_id")]
        public EntitySet<Site_modelsettings_roundabout_nchrp572> Site_modelsettings_roundabout_nchrp572s {
            get { return serializing && !(_Site_modelsettings_roundabout_nchrp572s.HasLoadedOrAssignedValues) ? null : _Site_modelsettings_roundabout_nchrp572s; }
            set { _Site_modelsettings_roundabout_nchrp572s.Assign(value); }
        }

        [Association(Name = "Site_modelsetting_Site_modelsettings_roundabout", Storage = "_Site_modelsetting", ThisKey = "Site_modelsettings_id", OtherKey = "Site_modelsettings_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site_modelsetting Site_modelsetting {
            get { return _Site_modelsetting.Entity; }
            set
            {
                Site_modelsetting previousValue = _Site_modelsetting.Entity;
                // The second test lets the first assignment run even when both values are null, so
                // the reference counts as assigned afterwards.
                if (((previousValue != value) || (_Site_modelsetting.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The entity is cleared before Remove so that the parent set's detach
                        // callback, which sets this property to null, finds it already null and
                        // assigned and stops without recursing.
                        _Site_modelsetting.Entity = null;
                        previousValue.Site_modelsettings_roundabouts.Remove(this);
                    }
                    _Site_modelsetting.Entity = value;
                    if ((value != null))
                    {
                        // Add runs the parent set's attach callback, which sets this property to
                        // value again; because Entity already equals value, that nested call does
                        // nothing.
                        value.Site_modelsettings_roundabouts.Add(this);
                        _Site_modelsettings_id = value.Site_modelsettings_id;
                    }
                    else
                    {
                        // With DeleteOnNull = true, LINQ to SQL removes this row on SubmitChanges
                        // once it is detached from its parent; the key is reset to 0.
                        _Site_modelsettings_id = default(int);
                    }
                    SendPropertyChanged("Site_modelsetting");
                }
            }
        }
        #endregion Properties

        #region Event Handlers

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The change is reported with one shared argument whose property name is empty, not with
        /// the name of the member being changed.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName) {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the FHWA set when a child is added; the child's setter then copies this
        /// object's key into its own foreign key.
        /// </summary>
        private void attach_Site_modelsettings_roundabout_fhwas(Site_modelsettings_roundabout_fhwa entity) {
            SendPropertyChanging();
            entity.Site_modelsettings_roundabout = this;
        }

        /// <summary>
        /// Called by the FHWA set on removal; clearing the child's reference detaches it from this
        /// object.
        /// </summary>
        private void detach_Site_modelsettings_roundabout_fhwas(Site_modelsettings_roundabout_fhwa entity) {
            SendPropertyChanging();
            entity.Site_modelsettings_roundabout = null;
        }

        /// <summary>
        /// Same role as the FHWA attach callback, for the NCHRP 572 set.
        /// </summary>
        private void attach_Site_modelsettings_roundabout_nchrp572s(Site_modelsettings_roundabout_nchrp572 entity) {
            SendPropertyChanging();
            entity.Site_modelsettings_roundabout = this;
        }

        /// <summary>
        /// Same role as the FHWA detach callback, for the NCHRP 572 set.
        /// </summary>
        private void detach_Site_modelsettings_roundabout_nchrp572s(Site_modelsettings_roundabout_nchrp572 entity) {
            SendPropertyChanging();
            entity.Site_modelsettings_roundabout = null;
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Created once and shared by every SendPropertyChanging call, so raising the event
        /// allocates nothing.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion Methods

        #region Class initialisation

        /// <summary>
        /// Shared by both constructors and OnDeserializing, because DataContractSerializer does not
        /// run constructors and the sets would otherwise be null.
        /// </summary>
        private void Initialize() {
            this._Site_modelsettings_roundabout_fhwas = new EntitySet<Site_modelsettings_roundabout_fhwa>(attach_Site_modelsettings_roundabout_fhwas, detach_Site_modelsettings_roundabout_fhwas);
            this._Site_modelsettings_roundabout_nchrp572s = new EntitySet<Site_modelsettings_roundabout_nchrp572>(attach_Site_modelsettings_roundabout_nchrp572s, detach_Site_modelsettings_roundabout_nchrp572s);
            this._Site_modelsetting = default(EntityRef<Site_modelsetting>);
        }

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) {
            // Runs before members are filled in, so deserialized child sets are added into new
            // EntitySets that have their callbacks wired up.
            this.Initialize();
        }

        [OnSerializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerializing(StreamingContext context) {
            // Set before any member is read, so the child-set getters can return null for unloaded
            // sets.
            serializing = true;
        }
        [OnSerialized]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnSerialized(StreamingContext context) {
            // Resets the flag so normal access returns the sets again.
            serializing = false;
        }

        #endregion Class initialisation

        #region Custom properties

        /// <summary>
        /// Gets FHWA model settings associated with the current roundabout model settings.
        /// </summary>
        public Site_modelsettings_roundabout_fhwa ModelSettingsRoundaboutFHWA {
            // Only the first child is exposed and null comes back if the set is empty; reading it
            // may cause the set to load.
            get { return Site_modelsettings_roundabout_fhwas.FirstOrDefault(); }
        }

        /// <summary>
        /// Gets NCHRP 572 model settings associated with the current roundabout model settings.
        /// </summary>
        public Site_modelsettings_roundabout_nchrp572 ModelSettingsRoundaboutNCHRP572 {
            // Works the same way for the NCHRP 572 set.
            get { return Site_modelsettings_roundabout_nchrp572s.FirstOrDefault(); }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="defaultsModelSettingsRoundabout"></param>
        public Site_modelsettings_roundabout(Model_modelsetting_roundabout defaultsModelSettingsRoundabout) {

            // Initialise object
            Initialize();

            // Populate properties
            Los_method = defaultsModelSettingsRoundabout.Los_method;
            // These go through the property setters, so only values that differ from the field
            // defaults of 0 and false raise change events.
            Capacity_model = defaultsModelSettingsRoundabout.Capacity_model;
            Fhwa_2000_model = defaultsModelSettingsRoundabout.Fhwa_2000_model;
            Naasra_1986_model = defaultsModelSettingsRoundabout.Naasra_1986_model;
            German_model = defaultsModelSettingsRoundabout.German_model;
            Hcm_2000_model = defaultsModelSettingsRoundabout.Hcm_2000_model;

            // Add default child settings
            Site_modelsettings_roundabout_fhwas.Add(new Site_modelsettings_roundabout_fhwa(defaultsModelSettingsRoundabout.Model_modelsetting_roundabout_fhwas.First()));
            // First() throws if the defaults have no child of that kind; each Add runs the attach
            // callback, so the new child is linked back to this object.
            Site_modelsettings_roundabout_nchrp572s.Add(new Site_modelsettings_roundabout_nchrp572(defaultsModelSettingsRoundabout.Model_modelsetting_roundabout_nchrp572s.First()));
        }

        public string stringLOSMethod {
            // The resource key is built from the number, so Los_method 2 looks up
            // "enumSIRoundaboutLOSMethods_2"; the result is null if no such resource exists or it
            // is not a string.
            get { return System.Windows.Application.Current.TryFindResource("enumSIRoundaboutLOSMethods_" + Los_method) as string; }
        }

        public string stringCapacityModel {
            // Works like stringLOSMethod but with the capacity model prefix, so Capacity_model 1
            // looks up "enumSIRoundaboutCapacityMethod_1".
            get { return System.Windows.Application.Current.TryFindResource("enumSIRoundaboutCapacityMethod_" + Capacity_model) as string; }
        }

        #region Custom refresh

        /// <summary>
        /// Refresh properties selectively.
        /// </summary>
        /// <param name="modifiedMembers"></param>
        public void DoCustomRefresh(string[] modifiedMembers) {
            // Raises PropertyChanged once for each given name, for example names from
            // GetModifiedMembers, so bindings reread only those members.
            foreach (string member in modifiedMembers)
            {
                SendPropertyChanged(member);
            }
        }

        /// <summary>
        /// Return a list of the modified members of an entity object.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public string[] GetModifiedMembers(SIProjectDB context) {
            // Asks the context's table which members differ from their original values and returns
            // just their names, such as "Los_method", in a form DoCustomRefresh accepts.
            return context.Site_modelsettings_roundabouts.GetModifiedMembers(this).Select(m => m.Member.Name).ToArray();
        }

        #endregion Custom refresh

        #endregion Custom properties
    }
}
