/*
 * Maps one row of model_movement_vehicle_ltr_awsc, a child row of scalar values that sits under a
 * parent Model_movement_vehicle_ltr. Each scalar setter returns early on an equal value; otherwise
 * it raises PropertyChanging, stores the value, then raises PropertyChanged. The parent reference
 * and Model_movement_vehicle_ltr_id are kept in step through the association setter, which also
 * moves this object between the parents' awscs sets. The parent's attach and detach callbacks call
 * back into that same setter. Initialize runs from the constructor and again before
 * deserialization, so the reference always starts unset.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Vehicle movement defaults of all-way stop sites (Movement_vehicle_ltr_awsc).
    /// </summary>
    [Table(Name="model_movement_vehicle_ltr_awsc")]
    [DataContract]
    public partial class Model_movement_vehicle_ltr_awsc : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty name, so PropertyChanging never says which property is
        /// about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key, 0 until an insert writes back the identity the database generated.
        /// </summary>
        private int _Model_movement_vehicle_ltr_awsc_id;
        /// <summary>
        /// Holds the parent's Model_movement_vehicle_ltr1. The association setter sets it to the
        /// parent's key, or to 0 when the parent is cleared.
        /// </summary>
        private int _Model_movement_vehicle_ltr_id;
        private float _Hv_equivalent;
        /// <summary>
        /// This value and the _user flag below are separate columns, and nothing in this class
        /// links them, so setting one leaves the other as it was.
        /// </summary>
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        /// <summary>
        /// Parent reference. It starts with HasLoadedOrAssignedValue false, which lets the first
        /// assignment run even with null.
        /// </summary>
        private EntityRef<Model_movement_vehicle_ltr> _Model_movement_vehicle_ltr;

        public Model_movement_vehicle_ltr_awsc()
        {
            this.Initialize();
        }

        [Column(Name="model_movement_vehicle_ltr_awsc_id", Storage="_Model_movement_vehicle_ltr_awsc_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_vehicle_ltr_awsc_id
        {
            get
            {
                return this._Model_movement_vehicle_ltr_awsc_id;
            }
            set
            {
                if ((this._Model_movement_vehicle_ltr_awsc_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_awsc_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_awsc_id");
                }
            }
        }

        [Column(Name="model_movement_vehicle_ltr_id", Storage="_Model_movement_vehicle_ltr_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_movement_vehicle_ltr_id
        {
            get
            {
                return this._Model_movement_vehicle_ltr_id;
            }
            set
            {
                // Setting the key directly neither changes the reference nor moves this object to
                // another parent's set; only the association property does both.
                if ((this._Model_movement_vehicle_ltr_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_id");
                }
            }
        }

        [Column(Name="hv_equivalent", Storage="_Hv_equivalent", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Hv_equivalent
        {
            get
            {
                return this._Hv_equivalent;
            }
            set
            {
                // A float compared exactly: assigning 1.5f when the field already holds 1.5f
                // raises no events.
                if ((this._Hv_equivalent != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_equivalent = value;
                    this.SendPropertyChanged("Hv_equivalent");
                }
            }
        }

        [Column(Name="practical_degree_of_saturation", Storage="_Practical_degree_of_saturation", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Practical_degree_of_saturation
        {
            get
            {
                return this._Practical_degree_of_saturation;
            }
            set
            {
                if ((this._Practical_degree_of_saturation != value))
                {
                    this.SendPropertyChanging();
                    this._Practical_degree_of_saturation = value;
                    this.SendPropertyChanged("Practical_degree_of_saturation");
                }
            }
        }

        [Column(Name="practical_degree_of_saturation_user", Storage="_Practical_degree_of_saturation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=5)]
        public bool Practical_degree_of_saturation_user
        {
            get
            {
                return this._Practical_degree_of_saturation_user;
            }
            set
            {
                if ((this._Practical_degree_of_saturation_user != value))
                {
                    this.SendPropertyChanging();
                    this._Practical_degree_of_saturation_user = value;
                    this.SendPropertyChanged("Practical_degree_of_saturation_user");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, once the parent becomes null, whether set directly or through removal
        /// from the parent's awscs set, the next submit deletes this row. There is no DataMember,
        /// so only the key survives serialization.
        /// </summary>
        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_awsc", Storage="_Model_movement_vehicle_ltr", ThisKey="Model_movement_vehicle_ltr_id", OtherKey="Model_movement_vehicle_ltr1", IsForeignKey=true, DeleteOnNull=true)]
        public Model_movement_vehicle_ltr Model_movement_vehicle_ltr
        {
            get
            {
                return this._Model_movement_vehicle_ltr.Entity;
            }
            set
            {
                Model_movement_vehicle_ltr previousValue = this._Model_movement_vehicle_ltr.Entity;
                // Also runs on the first assignment to an unset reference, so assigning null to a
                // new object still writes 0 into the key and raises the events.
                if (((previousValue != value)
                            || (this._Model_movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared first because Remove on the old parent's set calls
                        // detach_Model_movement_vehicle_ltr_awscs, which sets this property to
                        // null. With the reference already null and marked assigned, that nested
                        // call stops at the guard.
                        this._Model_movement_vehicle_ltr.Entity = null;
                        previousValue.Model_movement_vehicle_ltr_awscs.Remove(this);
                    }
                    this._Model_movement_vehicle_ltr.Entity = value;
                    if ((value != null))
                    {
                        // Add calls the parent's attach_Model_movement_vehicle_ltr_awscs, which
                        // assigns this same parent back. Since previousValue now equals value, the
                        // nested call does nothing.
                        value.Model_movement_vehicle_ltr_awscs.Add(this);
                        // Copied at this moment. A parent not yet inserted still has key 0,
                        // because its identity is written back only on insert, so this field also
                        // gets 0 here.
                        this._Model_movement_vehicle_ltr_id = value.Model_movement_vehicle_ltr1;
                    }
                    else
                    {
                        this._Model_movement_vehicle_ltr_id = default(int);
                    }
                    this.SendPropertyChanged("Model_movement_vehicle_ltr");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when there are no subscribers, and always passes the nameless shared args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args on each call, carrying the property name given by the setter.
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
            // Leaves no parent loaded or assigned, which the association setter's guard depends on
            // for its first run.
            this._Model_movement_vehicle_ltr = default(EntityRef<Model_movement_vehicle_ltr>);
        }

        /// <summary>
        /// Called before members are read in, because the data contract serializer skips the
        /// constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
