/*
 * Maps one designlife row, keyed by a generated Designlife_id and attached to an analysis through
 * Analysis_id. Every setter notifies listeners before and after a real change. The Analysi setter
 * is the only place that keeps the Analysi reference, Analysis_id and that Analysi's Designlifes
 * collection consistent with one another. Instances are built empty, from a Model_designlife via
 * ObjectReflector.Copy, or by DataContract deserialization, with Initialize run first in each
 * case.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for the design life settings of an analysis, serialized with DataContract:
    /// the target the analysis seeks, the traffic growth model and the number of years.
    /// </summary>
    [DataContract]
    [Table(Name = "designlife")]
    public class Designlife : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One nameless args object is shared by all changing events across all instances, because
        /// it is static.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Designlife_id;

        private int _Analysis_id;

        private int _Target;

        private int _Growth_model;

        private int _Years;

        /// <summary>
        /// Holds the linked Analysi; its default has nothing loaded, which lets the first Analysi
        /// assignment pass the setter's check.
        /// </summary>
        private EntityRef<Analysi> _Analysi;

        public Designlife()
        {
            this.Initialize();
        }

        public Designlife(Model_designlife ModelDesignlife)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_designlife), typeof(Designlife), ModelDesignlife, this, true);
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "designlife_id", Storage = "_Designlife_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Designlife_id
        {
            get
            {
                return this._Designlife_id;
            }
            set
            {
                // Writing the generated key by hand still goes through the same comparison and
                // raises both events.
                if ((this._Designlife_id != value))
                {
                    this.SendPropertyChanging();
                    this._Designlife_id = value;
                    this.SendPropertyChanged("Designlife_id");
                }
            }
        }

        /// <summary>
        /// Changing this key does not move the object to another Analysi's Designlifes collection;
        /// only the Analysi setter does that.
        /// </summary>
        [Column(Name = "analysis_id", Storage = "_Analysis_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Analysis_id
        {
            get
            {
                return this._Analysis_id;
            }
            set
            {
                if ((this._Analysis_id != value))
                {
                    this.SendPropertyChanging();
                    this._Analysis_id = value;
                    this.SendPropertyChanged("Analysis_id");
                }
            }
        }

        [Column(Name = "target", Storage = "_Target", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Target
        {
            get
            {
                return this._Target;
            }
            set
            {
                // Int equality decides notification: writing 4 when 4 is held is silent, while
                // writing 4 over 5 raises both events.
                if ((this._Target != value))
                {
                    this.SendPropertyChanging();
                    this._Target = value;
                    this.SendPropertyChanged("Target");
                }
            }
        }

        [Column(Name = "growth_model", Storage = "_Growth_model", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Growth_model
        {
            get
            {
                return this._Growth_model;
            }
            set
            {
                // Stored as a plain int, with no mapping or check here.
                if ((this._Growth_model != value))
                {
                    this.SendPropertyChanging();
                    this._Growth_model = value;
                    this.SendPropertyChanged("Growth_model");
                }
            }
        }

        [Column(Name = "years", Storage = "_Years", DbType = "Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Years
        {
            get
            {
                return this._Years;
            }
            set
            {
                // There is no range check, so 0 or a negative number of years is stored as given.
                if ((this._Years != value))
                {
                    this.SendPropertyChanging();
                    this._Years = value;
                    this.SendPropertyChanged("Years");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Analysi to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Analysis_id is serialized.
        /// </summary>
        [Association(Name = "Analysi_Designlife", Storage = "_Analysi", ThisKey = "Analysis_id", OtherKey = "Analysis_id", IsForeignKey = true, DeleteOnNull = true)]
        public Analysi Analysi
        {
            get
            {
                return this._Analysi.Entity;
            }
            set
            {
                Analysi previousValue = this._Analysi.Entity;
                // A fresh object passes this test on its first assignment even with null, because
                // nothing has been loaded or assigned yet.
                if (((previousValue != value)
                            || (this._Analysi.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulling the link before Remove lets any re-entry into this setter from
                        // Remove stop at the check above.
                        this._Analysi.Entity = null;
                        previousValue.Designlifes.Remove(this);
                    }
                    this._Analysi.Entity = value;
                    if ((value != null))
                    {
                        value.Designlifes.Add(this);
                        // The key comes from the new Analysi and is written to the field, so no
                        // Analysis_id event fires: an Analysi with Analysis_id 7 sets Analysis_id
                        // to 7.
                        this._Analysis_id = value.Analysis_id;
                    }
                    else
                    {
                        // With no Analysi the key becomes 0, the same value a new object starts
                        // with.
                        this._Analysis_id = default(int);
                    }
                    // Sent last, once the collections and the key agree.
                    this.SendPropertyChanged("Analysi");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // Invoked only when a handler is attached; raising through a null delegate would
                // throw.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Each changed event gets new args naming the property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // The default EntityRef holds no Analysi, so construction and deserialization both
            // begin unlinked.
            this._Analysi = default(EntityRef<Analysi>);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
