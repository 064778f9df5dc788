/*
 * Maps one row of the model_modelsetting_roundabout_fhwa table to an object that LINQ to SQL can
 * track and a data contract serializer can write. Each column property raises PropertyChanging
 * before a real change and PropertyChanged after it, and a tracking context uses these events to
 * learn that the row needs an update. The Model_modelsetting_roundabout association keeps both
 * sides in step: assigning a parent copies its key into the foreign-key field and adds this row to
 * the parent's collection. Initialize runs from the constructor and again before deserialization,
 * because a serialized copy carries only the foreign key and not the parent object.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// FHWA 2000 roundabout model setting defaults (Site_modelsettings_roundabout_fhwa).
    /// </summary>
    [Table(Name="model_modelsetting_roundabout_fhwa")]
    [DataContract]
    public partial class Model_modelsetting_roundabout_fhwa : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Every PropertyChanging event shares this one argument object, so raising an event
        /// allocates nothing. Its property name is empty, which tells listeners only that something
        /// on this row is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_modelsetting_roundabout_fhwa_id;
        private int _Model_modelsetting_roundabout_id;
        private bool _Urban_compact;
        /// <summary>
        /// Holds the parent row once it is loaded or assigned. Its Entity and
        /// HasLoadedOrAssignedValue values drive the association setter below.
        /// </summary>
        private EntityRef<Model_modelsetting_roundabout> _Model_modelsetting_roundabout;

        public Model_modelsetting_roundabout_fhwa()
        {
            this.Initialize();
        }

        /// <summary>
        /// This is an identity primary key: the database assigns the value, and AutoSync.OnInsert
        /// reads it back into the field after the insert. A new object therefore reads 0 until it
        /// has been submitted.
        /// </summary>
        [Column(Name="model_modelsetting_roundabout_fhwa_id", Storage="_Model_modelsetting_roundabout_fhwa_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_modelsetting_roundabout_fhwa_id
        {
            get
            {
                return this._Model_modelsetting_roundabout_fhwa_id;
            }
            set
            {
                // Assigning the value already held does nothing, so no events fire and a tracking
                // context does not mark the row as changed.
                if ((this._Model_modelsetting_roundabout_fhwa_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_roundabout_fhwa_id = value;
                    this.SendPropertyChanged("Model_modelsetting_roundabout_fhwa_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the parent roundabout setting. Setting it here changes only the number
        /// and leaves the loaded Model_modelsetting_roundabout object as it was.
        /// </summary>
        [Column(Name="model_modelsetting_roundabout_id", Storage="_Model_modelsetting_roundabout_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_modelsetting_roundabout_id
        {
            get
            {
                return this._Model_modelsetting_roundabout_id;
            }
            set
            {
                if ((this._Model_modelsetting_roundabout_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_modelsetting_roundabout_id = value;
                    this.SendPropertyChanged("Model_modelsetting_roundabout_id");
                }
            }
        }

        [Column(Name="urban_compact", Storage="_Urban_compact", DbType="Bit NOT NULL")]
        [DataMember(Order=3)]
        public bool Urban_compact
        {
            get
            {
                return this._Urban_compact;
            }
            set
            {
                if ((this._Urban_compact != value))
                {
                    this.SendPropertyChanging();
                    this._Urban_compact = value;
                    this.SendPropertyChanged("Urban_compact");
                }
            }
        }

        /// <summary>
        /// This property has no DataMember attribute, so serialization carries only
        /// Model_modelsetting_roundabout_id. DeleteOnNull makes LINQ to SQL delete this row on
        /// submit once the parent is set to null, because the foreign key column cannot hold null.
        /// </summary>
        [Association(Name="Model_modelsetting_roundabout_Model_modelsetting_roundabout_fhwa", Storage="_Model_modelsetting_roundabout", ThisKey="Model_modelsetting_roundabout_id", OtherKey="Model_modelsetting_roundabout_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model_modelsetting_roundabout Model_modelsetting_roundabout
        {
            get
            {
                return this._Model_modelsetting_roundabout.Entity;
            }
            set
            {
                Model_modelsetting_roundabout previousValue = this._Model_modelsetting_roundabout.Entity;
                // The second test makes the first assignment always run. For example, assigning
                // null to a reference that was never loaded: the previous value null equals the
                // new value null, but HasLoadedOrAssignedValue is false, so the key is reset to 0
                // and the reference now counts as assigned.
                if (((previousValue != value)
                            || (this._Model_modelsetting_roundabout.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is changed,
                        // so while that collection changes, this row no longer points at the old
                        // parent.
                        this._Model_modelsetting_roundabout.Entity = null;
                        previousValue.Model_modelsetting_roundabout_fhwas.Remove(this);
                    }
                    this._Model_modelsetting_roundabout.Entity = value;
                    if ((value != null))
                    {
                        value.Model_modelsetting_roundabout_fhwas.Add(this);
                        // The key is written to the field, not through the property, so
                        // Model_modelsetting_roundabout_id raises no change event of its own. The
                        // single event for the association covers both changes.
                        this._Model_modelsetting_roundabout_id = value.Model_modelsetting_roundabout_id;
                    }
                    else
                    {
                        // Clearing the parent sets the key to 0. Together with DeleteOnNull, this
                        // leads to the row being deleted on submit.
                        this._Model_modelsetting_roundabout_id = default(int);
                    }
                    this.SendPropertyChanged("Model_modelsetting_roundabout");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before every field change. It passes the shared empty-named argument and does
        /// nothing when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Called after a change. It builds a new argument that names the property, so listeners
        /// can tell which value changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // Resets the reference to an empty EntityRef that has nothing loaded or assigned.
            this._Model_modelsetting_roundabout = default(EntityRef<Model_modelsetting_roundabout>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not call constructors, so this callback runs the same
            // Initialize the constructor uses, before the serialized members are filled in.
            this.Initialize();
        }
    }
}
