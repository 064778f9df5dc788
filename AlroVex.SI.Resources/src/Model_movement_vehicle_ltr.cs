/*
 * Maps one row of model_movement_vehicle_ltr through LINQ to SQL and the data contract serializer.
 * The row links upward to a Model by Model_id and downward to four child tables whose rows point
 * back through Model_movement_vehicle_ltr_id. Every mapped setter follows the same order: return
 * if the value is unchanged, raise PropertyChanging, store, then raise PropertyChanged, so a
 * change tracker sees the object before it is modified. The child sets are built in Initialize
 * with attach and detach callbacks that set each child's back-reference, and the child's own
 * setter then copies this row's key into its foreign key. Initialize must run both from the
 * constructor and before deserialization, because the sets and the reference have to exist before
 * anything touches them.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Vehicle movement defaults of a model (Movement_vehicle_ltr), with the defaults of each
    /// control type as children. The origin, turn and type come from the site being built.
    /// </summary>
    [Table(Name="model_movement_vehicle_ltr")]
    [DataContract]
    public partial class Model_movement_vehicle_ltr : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every PropertyChanging call. The empty property name tells listeners only that
        /// something on this object is about to change, and reusing one instance avoids an
        /// allocation on each setter call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field of the primary key. It stays 0 on a new object until an insert, when
        /// AutoSync.OnInsert writes back the identity the database generated.
        /// </summary>
        private int _Model_movement_vehicle_ltr1;
        /// <summary>
        /// Foreign key to the owning Model. The Model setter keeps it in step with _Model by
        /// copying the parent's key, or by resetting it to 0 when the parent is cleared.
        /// </summary>
        private int _Model_id;
        private int _Signcontrol_slip;
        private float _Vehicle_length_lv;
        private float _Vehicle_length_hv;
        private float _Queue_space_lv;
        private float _Queue_space_hv;
        /// <summary>
        /// Each of the four child sets holds rows whose Model_movement_vehicle_ltr_id equals this
        /// row's Model_movement_vehicle_ltr1. They are created in Initialize rather than by field
        /// initializers, so the same code rebuilds them during deserialization.
        /// </summary>
        private EntitySet<Model_movement_vehicle_ltr_signalised> _Model_movement_vehicle_ltr_signaliseds;
        private EntitySet<Model_movement_vehicle_ltr_roundabout> _Model_movement_vehicle_ltr_roundabouts;
        private EntitySet<Model_movement_vehicle_ltr_signcontrolled> _Model_movement_vehicle_ltr_signcontrolleds;
        private EntitySet<Model_movement_vehicle_ltr_awsc> _Model_movement_vehicle_ltr_awscs;
        /// <summary>
        /// The default value of this reference has HasLoadedOrAssignedValue false, and the Model
        /// setter treats that as a reason to run even when the new value is null.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_movement_vehicle_ltr()
        {
            // Builds the child sets with their callbacks and clears the parent reference before
            // any property can be read.
            this.Initialize();
        }

        /// <summary>
        /// Database identity column. Changing it by hand does not touch the children, because their
        /// foreign keys were copied when they were attached.
        /// </summary>
        [Column(Name="model_movement_vehicle_ltr_id", Storage="_Model_movement_vehicle_ltr1", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_vehicle_ltr1
        {
            get
            {
                return this._Model_movement_vehicle_ltr1;
            }
            set
            {
                // Equal values return early, so setting the same key again raises no events and
                // does not mark the object as changed.
                if ((this._Model_movement_vehicle_ltr1 != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr1 = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr1");
                }
            }
        }

        /// <summary>
        /// Setting this property directly changes only the stored key and leaves _Model as it is.
        /// Assigning through the Model property keeps the key and the reference in step.
        /// </summary>
        [Column(Name="model_id", Storage="_Model_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_id
        {
            get
            {
                return this._Model_id;
            }
            set
            {
                if ((this._Model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
                }
            }
        }

        /// <summary>
        /// A plain integer column, written with no range check like the other scalar properties, so
        /// any int, including a negative one, is stored as given.
        /// </summary>
        [Column(Name="signcontrol_slip", Storage="_Signcontrol_slip", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Signcontrol_slip
        {
            get
            {
                return this._Signcontrol_slip;
            }
            set
            {
                if ((this._Signcontrol_slip != value))
                {
                    this.SendPropertyChanging();
                    this._Signcontrol_slip = value;
                    this.SendPropertyChanged("Signcontrol_slip");
                }
            }
        }

        /// <summary>
        /// Real columns map to float, and the setter compares exactly. A value that differs only in
        /// the last bit still raises both events, and NaN, which never equals itself, raises them
        /// on every assignment.
        /// </summary>
        [Column(Name="vehicle_length_lv", Storage="_Vehicle_length_lv", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Vehicle_length_lv
        {
            get
            {
                return this._Vehicle_length_lv;
            }
            set
            {
                if ((this._Vehicle_length_lv != value))
                {
                    this.SendPropertyChanging();
                    this._Vehicle_length_lv = value;
                    this.SendPropertyChanged("Vehicle_length_lv");
                }
            }
        }

        [Column(Name="vehicle_length_hv", Storage="_Vehicle_length_hv", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Vehicle_length_hv
        {
            get
            {
                return this._Vehicle_length_hv;
            }
            set
            {
                if ((this._Vehicle_length_hv != value))
                {
                    this.SendPropertyChanging();
                    this._Vehicle_length_hv = value;
                    this.SendPropertyChanged("Vehicle_length_hv");
                }
            }
        }

        [Column(Name="queue_space_lv", Storage="_Queue_space_lv", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Queue_space_lv
        {
            get
            {
                return this._Queue_space_lv;
            }
            set
            {
                if ((this._Queue_space_lv != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_space_lv = value;
                    this.SendPropertyChanged("Queue_space_lv");
                }
            }
        }

        [Column(Name="queue_space_hv", Storage="_Queue_space_hv", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Queue_space_hv
        {
            get
            {
                return this._Queue_space_hv;
            }
            set
            {
                if ((this._Queue_space_hv != value))
                {
                    this.SendPropertyChanging();
                    this._Queue_space_hv = value;
                    this.SendPropertyChanged("Queue_space_hv");
                }
            }
        }

        /// <summary>
        /// Assigning to this property keeps the existing set object. Assign empties that set and
        /// adds the given items, so the detach and attach callbacks run for each item. With
        /// EmitDefaultValue false, the member is left out of serialized output only when it is
        /// null.
        /// </summary>
        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_signalised", Storage="_Model_movement_vehicle_ltr_signaliseds", ThisKey="Model_movement_vehicle_ltr1", OtherKey="Model_movement_vehicle_ltr_id")]
        [DataMember(Order=8, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_ltr_signalised> Model_movement_vehicle_ltr_signaliseds
        {
            get
            {
                return this._Model_movement_vehicle_ltr_signaliseds;
            }
            set
            {
                this._Model_movement_vehicle_ltr_signaliseds.Assign(value);
            }
        }

        /// <summary>
        /// Uses the same key pairing as the signalised set: this row's Model_movement_vehicle_ltr1
        /// is matched against each roundabout child's Model_movement_vehicle_ltr_id.
        /// </summary>
        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_roundabout", Storage="_Model_movement_vehicle_ltr_roundabouts", ThisKey="Model_movement_vehicle_ltr1", OtherKey="Model_movement_vehicle_ltr_id")]
        [DataMember(Order=9, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_ltr_roundabout> Model_movement_vehicle_ltr_roundabouts
        {
            get
            {
                return this._Model_movement_vehicle_ltr_roundabouts;
            }
            set
            {
                this._Model_movement_vehicle_ltr_roundabouts.Assign(value);
            }
        }

        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_signcontrolled", Storage="_Model_movement_vehicle_ltr_signcontrolleds", ThisKey="Model_movement_vehicle_ltr1", OtherKey="Model_movement_vehicle_ltr_id")]
        [DataMember(Order=10, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_ltr_signcontrolled> Model_movement_vehicle_ltr_signcontrolleds
        {
            get
            {
                return this._Model_movement_vehicle_ltr_signcontrolleds;
            }
            set
            {
                this._Model_movement_vehicle_ltr_signcontrolleds.Assign(value);
            }
        }

        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_awsc", Storage="_Model_movement_vehicle_ltr_awscs", ThisKey="Model_movement_vehicle_ltr1", OtherKey="Model_movement_vehicle_ltr_id")]
        [DataMember(Order=11, EmitDefaultValue=false)]
        public EntitySet<Model_movement_vehicle_ltr_awsc> Model_movement_vehicle_ltr_awscs
        {
            get
            {
                return this._Model_movement_vehicle_ltr_awscs;
            }
            set
            {
                this._Model_movement_vehicle_ltr_awscs.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey marks Model_id as the key this reference controls. DeleteOnNull means that
        /// setting Model to null and then submitting deletes this row, rather than leaving it
        /// without a parent. The property has no DataMember, so after deserialization it is unset
        /// while Model_id still carries the key.
        /// </summary>
        [Association(Name="Model_Model_movement_vehicle_ltr", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // Runs when the parent really changes, and also on the first assignment to a fresh
                // reference, so that even assigning null resets Model_id and raises the events.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the removal from the old parent's set.
                        // If that removal calls back into this setter with null, the guard finds
                        // nothing left to change and the call stops there.
                        this._Model.Entity = null;
                        previousValue.Model_movement_vehicle_ltrs.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        // The reference already holds value at this point. A callback that assigns
                        // the same Model back therefore meets previousValue equal to value on a
                        // loaded reference, and it returns without looping.
                        value.Model_movement_vehicle_ltrs.Add(this);
                        // The key is copied at this moment. A parent whose Model_id is 12 leaves
                        // this row with Model_id 12, and the null branch below leaves 0.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        /// <summary>
        /// Returns the first signalised child, or null when the set is empty, and ignores any
        /// further children. Reading it enumerates the set, which loads the children from the
        /// database if the object is attached to a DataContext and they are not loaded yet.
        /// </summary>
        public Model_movement_vehicle_ltr_signalised ModelMovementVehicleLTRSignalised
        {
            get
            {
                return this.Model_movement_vehicle_ltr_signaliseds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first roundabout child or null; a second child in the set is never returned.
        /// </summary>
        public Model_movement_vehicle_ltr_roundabout ModelMovementVehicleLTRRoundabout
        {
            get
            {
                return this.Model_movement_vehicle_ltr_roundabouts.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first sign-controlled child or null when none is attached.
        /// </summary>
        public Model_movement_vehicle_ltr_signcontrolled ModelMovementVehicleLTRSigncontrolled
        {
            get
            {
                return this.Model_movement_vehicle_ltr_signcontrolleds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the first awsc child or null, with the same first-only rule as the other three
        /// shortcuts.
        /// </summary>
        public Model_movement_vehicle_ltr_awsc ModelMovementVehicleLTRAWSC
        {
            get
            {
                return this.Model_movement_vehicle_ltr_awscs.FirstOrDefault();
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can hook every change. With no subscribers the call does
        /// nothing, and its args never name the property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike SendPropertyChanging, this creates new args on each call so that subscribers
        /// learn which property changed from the name passed in.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The signalised set calls this when a child is added. It first marks this row as changing
        /// so a change tracker records it, then sets the child's back-reference.
        /// </summary>
        private void attach_Model_movement_vehicle_ltr_signaliseds(Model_movement_vehicle_ltr_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = this;
        }

        /// <summary>
        /// Runs when a child leaves the signalised set, and clears that child's back-reference.
        /// </summary>
        private void detach_Model_movement_vehicle_ltr_signaliseds(Model_movement_vehicle_ltr_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = null;
        }

        /// <summary>
        /// Same pattern as for signalised children, applied to the roundabout set.
        /// </summary>
        private void attach_Model_movement_vehicle_ltr_roundabouts(Model_movement_vehicle_ltr_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = this;
        }

        /// <summary>
        /// Clears the back-reference of a roundabout child that was removed from the set.
        /// </summary>
        private void detach_Model_movement_vehicle_ltr_roundabouts(Model_movement_vehicle_ltr_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = null;
        }

        /// <summary>
        /// Sets the back-reference of a sign-controlled child. The child's setter then copies this
        /// row's Model_movement_vehicle_ltr1 into the child's Model_movement_vehicle_ltr_id.
        /// </summary>
        private void attach_Model_movement_vehicle_ltr_signcontrolleds(Model_movement_vehicle_ltr_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = this;
        }

        /// <summary>
        /// Setting the child's reference to null makes its setter reset the child's foreign key to
        /// 0. Because the child's association has DeleteOnNull, the next submit deletes that child
        /// row.
        /// </summary>
        private void detach_Model_movement_vehicle_ltr_signcontrolleds(Model_movement_vehicle_ltr_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = null;
        }

        /// <summary>
        /// Sets the back-reference of an awsc child. Because the child's setter already finds this
        /// row in place when the set's Add triggered this call, it does not add the child a second
        /// time.
        /// </summary>
        private void attach_Model_movement_vehicle_ltr_awscs(Model_movement_vehicle_ltr_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = this;
        }

        /// <summary>
        /// Clearing the reference resets the awsc child's foreign key to 0, and its DeleteOnNull
        /// association deletes that row on the next submit.
        /// </summary>
        private void detach_Model_movement_vehicle_ltr_awscs(Model_movement_vehicle_ltr_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Model_movement_vehicle_ltr = null;
        }

        /// <summary>
        /// Wiring the attach and detach callbacks here keeps each child's back-reference in step
        /// with set membership. Resetting the EntityRef to its default leaves no parent counted as
        /// loaded or assigned.
        /// </summary>
        private void Initialize()
        {
            this._Model_movement_vehicle_ltr_signaliseds = new EntitySet<Model_movement_vehicle_ltr_signalised>(new Action<Model_movement_vehicle_ltr_signalised>(this.attach_Model_movement_vehicle_ltr_signaliseds), new Action<Model_movement_vehicle_ltr_signalised>(this.detach_Model_movement_vehicle_ltr_signaliseds));
            this._Model_movement_vehicle_ltr_roundabouts = new EntitySet<Model_movement_vehicle_ltr_roundabout>(new Action<Model_movement_vehicle_ltr_roundabout>(this.attach_Model_movement_vehicle_ltr_roundabouts), new Action<Model_movement_vehicle_ltr_roundabout>(this.detach_Model_movement_vehicle_ltr_roundabouts));
            this._Model_movement_vehicle_ltr_signcontrolleds = new EntitySet<Model_movement_vehicle_ltr_signcontrolled>(new Action<Model_movement_vehicle_ltr_signcontrolled>(this.attach_Model_movement_vehicle_ltr_signcontrolleds), new Action<Model_movement_vehicle_ltr_signcontrolled>(this.detach_Model_movement_vehicle_ltr_signcontrolleds));
            this._Model_movement_vehicle_ltr_awscs = new EntitySet<Model_movement_vehicle_ltr_awsc>(new Action<Model_movement_vehicle_ltr_awsc>(this.attach_Model_movement_vehicle_ltr_awscs), new Action<Model_movement_vehicle_ltr_awsc>(this.detach_Model_movement_vehicle_ltr_awscs));
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// The data contract serializer creates the object without running its constructor. This
        /// hook rebuilds the sets and the reference before members are read in; without it the
        /// child set fields would still be null.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
