/*
 * A LINQ to SQL entity for the site_modelsettings_roundabout_fhwa table, holding one bit setting
 * and a foreign key to a parent Site_modelsettings_roundabout. Both constructors run Initialize,
 * and the one taking a Model_modelsetting_roundabout_fhwa then fills this instance through
 * ObjectReflector.Copy. Each setter acts only when the value differs, raising PropertyChanging
 * before the field is stored and PropertyChanged after it. The association setter keeps the
 * parent's Site_modelsettings_roundabout_fhwas collection and the foreign key field in step. The
 * DataMember orders make the class serializable as a data contract, and OnDeserializing resets the
 * association before members are read.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

#endregion

namespace AlroVex.SI.Data
{
    [DataContract, Table(Name = "site_modelsettings_roundabout_fhwa")]
    public class Site_modelsettings_roundabout_fhwa : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Chains to the parameterless constructor, so the association field is reset before
        /// ObjectReflector.Copy writes the given defaults into this instance.
        /// </summary>
        public Site_modelsettings_roundabout_fhwa(Model_modelsetting_roundabout_fhwa defaultsModelSettingsFHWA)
            : this()
        {
            ObjectReflector.Copy(typeof(Model_modelsetting_roundabout_fhwa), typeof(Site_modelsettings_roundabout_fhwa), defaultsModelSettingsFHWA, this, true);
        }

        public Site_modelsettings_roundabout_fhwa()
        {
            Initialize();
        }

        private int _Site_modelsettings_roundabout_fhwa_id;

        private int _Site_modelsettings_roundabout_id;

        private bool _Urban_compact;

        private EntityRef<Site_modelsettings_roundabout> _Site_modelsettings_roundabout;

        /// <summary>
        /// The database identity supplies this key; AutoSync.OnInsert reads the generated value
        /// back into the field after an insert.
        /// </summary>
        [DataMember(Order = 1), Column(Storage = "_Site_modelsettings_roundabout_fhwa_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, Name = "site_modelsettings_roundabout_fhwa_id")]
        public int Site_modelsettings_roundabout_fhwa_id
        {
            get
            {
                return _Site_modelsettings_roundabout_fhwa_id;
            }
            set
            {
                if ((_Site_modelsettings_roundabout_fhwa_id != value))
                {
                    this.SendPropertyChanging();
                    _Site_modelsettings_roundabout_fhwa_id = value;
                    this.SendPropertyChanged("Site_modelsettings_roundabout_fhwa_id");
                }
            }
        }

        /// <summary>
        /// The setter changes only the id field and leaves the loaded parent entity as it is, while
        /// the association setter below writes this field directly.
        /// </summary>
        [DataMember(Order = 2), Column(Storage = "_Site_modelsettings_roundabout_id", DbType = "Int NOT NULL", Name = "site_modelsettings_roundabout_id")]
        public int Site_modelsettings_roundabout_id
        {
            get
            {
                return _Site_modelsettings_roundabout_id;
            }
            set
            {
                if ((_Site_modelsettings_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    _Site_modelsettings_roundabout_id = value;
                    this.SendPropertyChanged("Site_modelsettings_roundabout_id");
                }
            }
        }

        [DataMember(Order = 3), Column(Storage = "_Urban_compact", DbType = "Bit NOT NULL", Name = "urban_compact")]
        public bool Urban_compact
        {
            get
            {
                return _Urban_compact;
            }
            set
            {
                if ((_Urban_compact != value))
                {
                    this.SendPropertyChanging();
                    _Urban_compact = value;
                    this.SendPropertyChanged("Urban_compact");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull set, setting the parent to null marks this row for deletion rather
        /// than leaving an orphan.
        /// </summary>
        [Association(Storage = "_Site_modelsettings_roundabout", ThisKey = "Site_modelsettings_roundabout_id", OtherKey = "Site_modelsettings_roundabout_id", Name = "Site_modelsettings_roundabout_Site_modelsettings_roundabout_fhwa", IsForeignKey = true, DeleteOnNull = true)]
        public Site_modelsettings_roundabout Site_modelsettings_roundabout
        {
            get
            {
                return _Site_modelsettings_roundabout.Entity;
            }
            set
            {
                Site_modelsettings_roundabout previousValue = _Site_modelsettings_roundabout.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment through even when it
                // equals the current value, such as null, so the reference then counts as
                // assigned.
                if (((previousValue != value) || (_Site_modelsettings_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before the Remove call, so any code that reads this
                        // property while the old parent's collection changes sees no parent.
                        _Site_modelsettings_roundabout.Entity = null;
                        previousValue.Site_modelsettings_roundabout_fhwas.Remove(this);
                    }
                    _Site_modelsettings_roundabout.Entity = value;
                    if ((value != null))
                    {
                        value.Site_modelsettings_roundabout_fhwas.Add(this);
                        // The parent's key is copied into the field without the property setter,
                        // so no second pair of change events is raised; a parent with id 7 leaves
                        // this field at 7.
                        _Site_modelsettings_roundabout_id = value.Site_modelsettings_roundabout_id;
                    }
                    else
                    {
                        // With no parent, the foreign key falls back to 0.
                        _Site_modelsettings_roundabout_id = default(int);
                    }
                    this.SendPropertyChanged("Site_modelsettings_roundabout");
                }
            }
        }

        /// <summary>
        /// A single shared instance with an empty property name announces a pending change without
        /// naming the property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        // Used in this and inherited classes
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        // Used in this and inherited classes
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// A default EntityRef has neither a loaded nor an assigned value, so the parent is fetched
        /// or set later.
        /// </summary>
        private void Initialize()
        {
            this._Site_modelsettings_roundabout = default(EntityRef<Site_modelsettings_roundabout>);
        }

        /// <summary>
        /// Data contract deserialization runs no constructor, so this hook performs the reset that
        /// the constructors would otherwise do.
        /// </summary>
        [OnDeserializing, EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}
