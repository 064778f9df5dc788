/*
 * Maps one row of model_movement_vehicle_ltr_signcontrolled under a parent
 * Model_movement_vehicle_ltr. Its scalar columns are arranged as three groups of five (critical
 * gap, follow-up headway and exit flow), each covering left, through, right, slip and majorroad.
 * Every scalar setter returns early on an equal value; otherwise it raises PropertyChanging,
 * stores the value, and raises PropertyChanged with its own name. The parent reference and
 * Model_movement_vehicle_ltr_id change together only through the association setter, which also
 * moves this object between parents' signcontrolleds sets and is called back by those sets' attach
 * and detach callbacks. Initialize runs from the constructor and again before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Vehicle movement defaults of sign-controlled sites (Movement_vehicle_ltr_signcontrolled):
    /// gap acceptance values for each turn, for slip lanes and for the major road.
    /// </summary>
    [Table(Name="model_movement_vehicle_ltr_signcontrolled")]
    [DataContract]
    public partial class Model_movement_vehicle_ltr_signcontrolled : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every PropertyChanging call. Its empty name means subscribers cannot tell
        /// which of the twenty-one mapped properties is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key, 0 on a new object until AutoSync.OnInsert writes back the database
        /// identity.
        /// </summary>
        private int _Model_movement_vehicle_ltr_signcontrolled_id;
        /// <summary>
        /// Holds the parent's Model_movement_vehicle_ltr1. The association setter keeps it in step
        /// with the reference, and it is 0 after the parent is cleared.
        /// </summary>
        private int _Model_movement_vehicle_ltr_id;
        private float _Minimum_departures;
        private float _Hv_equivalent;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        /// <summary>
        /// Critical gaps and follow-up headways are float (Real) fields, while the exit flows below
        /// are int. All three groups use the same five suffixes in the same order.
        /// </summary>
        private float _Critical_gap_left;
        private float _Critical_gap_through;
        private float _Critical_gap_right;
        private float _Critical_gap_slip;
        private float _Critical_gap_majorroad;
        private float _Followup_headway_left;
        private float _Followup_headway_through;
        private float _Followup_headway_right;
        private float _Followup_headway_slip;
        private float _Followup_headway_majorroad;
        /// <summary>
        /// Exit flows are the only int group among the three, so they compare by exact integer
        /// equality in their setters.
        /// </summary>
        private int _Exit_flow_left;
        private int _Exit_flow_through;
        private int _Exit_flow_right;
        private int _Exit_flow_slip;
        private int _Exit_flow_majorroad;
        /// <summary>
        /// Parent reference. It starts with HasLoadedOrAssignedValue false, so the first assignment
        /// runs even when the value is null.
        /// </summary>
        private EntityRef<Model_movement_vehicle_ltr> _Model_movement_vehicle_ltr;

        public Model_movement_vehicle_ltr_signcontrolled()
        {
            this.Initialize();
        }

        /// <summary>
        /// Because of IsDbGenerated, this value is not sent in the insert, and AutoSync.OnInsert
        /// then overwrites it with the identity the database generated.
        /// </summary>
        [Column(Name="model_movement_vehicle_ltr_signcontrolled_id", Storage="_Model_movement_vehicle_ltr_signcontrolled_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_vehicle_ltr_signcontrolled_id
        {
            get
            {
                return this._Model_movement_vehicle_ltr_signcontrolled_id;
            }
            set
            {
                if ((this._Model_movement_vehicle_ltr_signcontrolled_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_signcontrolled_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_signcontrolled_id");
                }
            }
        }

        /// <summary>
        /// Changing this directly leaves the parent reference and the parents' sets untouched. Use
        /// the association property to move the row to another parent.
        /// </summary>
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
                if ((this._Model_movement_vehicle_ltr_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_id");
                }
            }
        }

        /// <summary>
        /// A float column like the gaps. The setter takes any value, fractional or negative,
        /// without a range check.
        /// </summary>
        [Column(Name="minimum_departures", Storage="_Minimum_departures", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float Minimum_departures
        {
            get
            {
                return this._Minimum_departures;
            }
            set
            {
                if ((this._Minimum_departures != value))
                {
                    this.SendPropertyChanging();
                    this._Minimum_departures = value;
                    this.SendPropertyChanged("Minimum_departures");
                }
            }
        }

        /// <summary>
        /// A column of its own, separate from the Hv_equivalent of the awsc table, so changing one
        /// never changes the other.
        /// </summary>
        [Column(Name="hv_equivalent", Storage="_Hv_equivalent", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float Hv_equivalent
        {
            get
            {
                return this._Hv_equivalent;
            }
            set
            {
                if ((this._Hv_equivalent != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_equivalent = value;
                    this.SendPropertyChanged("Hv_equivalent");
                }
            }
        }

        /// <summary>
        /// Stored beside the _user flag that follows, but neither setter reads or changes the
        /// other.
        /// </summary>
        [Column(Name="practical_degree_of_saturation", Storage="_Practical_degree_of_saturation", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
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

        /// <summary>
        /// A Bit column mapped to bool. Setting true twice raises the events only once.
        /// </summary>
        [Column(Name="practical_degree_of_saturation_user", Storage="_Practical_degree_of_saturation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=6)]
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
        /// First of the five critical-gap columns. DataMember orders 7 to 11 run left, through,
        /// right, slip, majorroad; the headway and exit-flow groups repeat that order at 12 to 16
        /// and 17 to 21. Changing any Order value changes the element order in serialized output.
        /// </summary>
        [Column(Name="critical_gap_left", Storage="_Critical_gap_left", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float Critical_gap_left
        {
            get
            {
                return this._Critical_gap_left;
            }
            set
            {
                // Exact float comparison: setting 4.0f over 4.0f raises nothing, while NaN, which
                // never equals itself, raises both events on every assignment.
                if ((this._Critical_gap_left != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_left = value;
                    this.SendPropertyChanged("Critical_gap_left");
                }
            }
        }

        [Column(Name="critical_gap_through", Storage="_Critical_gap_through", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float Critical_gap_through
        {
            get
            {
                return this._Critical_gap_through;
            }
            set
            {
                if ((this._Critical_gap_through != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_through = value;
                    this.SendPropertyChanged("Critical_gap_through");
                }
            }
        }

        [Column(Name="critical_gap_right", Storage="_Critical_gap_right", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float Critical_gap_right
        {
            get
            {
                return this._Critical_gap_right;
            }
            set
            {
                if ((this._Critical_gap_right != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_right = value;
                    this.SendPropertyChanged("Critical_gap_right");
                }
            }
        }

        /// <summary>
        /// The slip values sit beside left, through and right as the fourth entry of each group,
        /// not in a table of their own.
        /// </summary>
        [Column(Name="critical_gap_slip", Storage="_Critical_gap_slip", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float Critical_gap_slip
        {
            get
            {
                return this._Critical_gap_slip;
            }
            set
            {
                if ((this._Critical_gap_slip != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_slip = value;
                    this.SendPropertyChanged("Critical_gap_slip");
                }
            }
        }

        /// <summary>
        /// Last critical-gap column, and the last entry in the five-suffix order that every group
        /// follows.
        /// </summary>
        [Column(Name="critical_gap_majorroad", Storage="_Critical_gap_majorroad", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
        public float Critical_gap_majorroad
        {
            get
            {
                return this._Critical_gap_majorroad;
            }
            set
            {
                if ((this._Critical_gap_majorroad != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_majorroad = value;
                    this.SendPropertyChanged("Critical_gap_majorroad");
                }
            }
        }

        /// <summary>
        /// Starts the follow-up headway group at order 12, in the same suffix order as the critical
        /// gaps above.
        /// </summary>
        [Column(Name="followup_headway_left", Storage="_Followup_headway_left", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
        public float Followup_headway_left
        {
            get
            {
                return this._Followup_headway_left;
            }
            set
            {
                if ((this._Followup_headway_left != value))
                {
                    this.SendPropertyChanging();
                    this._Followup_headway_left = value;
                    this.SendPropertyChanged("Followup_headway_left");
                }
            }
        }

        [Column(Name="followup_headway_through", Storage="_Followup_headway_through", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
        public float Followup_headway_through
        {
            get
            {
                return this._Followup_headway_through;
            }
            set
            {
                if ((this._Followup_headway_through != value))
                {
                    this.SendPropertyChanging();
                    this._Followup_headway_through = value;
                    this.SendPropertyChanged("Followup_headway_through");
                }
            }
        }

        [Column(Name="followup_headway_right", Storage="_Followup_headway_right", DbType="Real NOT NULL")]
        [DataMember(Order=14)]
        public float Followup_headway_right
        {
            get
            {
                return this._Followup_headway_right;
            }
            set
            {
                if ((this._Followup_headway_right != value))
                {
                    this.SendPropertyChanging();
                    this._Followup_headway_right = value;
                    this.SendPropertyChanged("Followup_headway_right");
                }
            }
        }

        /// <summary>
        /// Slip headway, with order 15, fourth in its group like Critical_gap_slip at order 10.
        /// </summary>
        [Column(Name="followup_headway_slip", Storage="_Followup_headway_slip", DbType="Real NOT NULL")]
        [DataMember(Order=15)]
        public float Followup_headway_slip
        {
            get
            {
                return this._Followup_headway_slip;
            }
            set
            {
                if ((this._Followup_headway_slip != value))
                {
                    this.SendPropertyChanging();
                    this._Followup_headway_slip = value;
                    this.SendPropertyChanged("Followup_headway_slip");
                }
            }
        }

        [Column(Name="followup_headway_majorroad", Storage="_Followup_headway_majorroad", DbType="Real NOT NULL")]
        [DataMember(Order=16)]
        public float Followup_headway_majorroad
        {
            get
            {
                return this._Followup_headway_majorroad;
            }
            set
            {
                if ((this._Followup_headway_majorroad != value))
                {
                    this.SendPropertyChanging();
                    this._Followup_headway_majorroad = value;
                    this.SendPropertyChanged("Followup_headway_majorroad");
                }
            }
        }

        /// <summary>
        /// Starts the int exit-flow group at order 17. Ints compare exactly, so each distinct value
        /// raises the events once.
        /// </summary>
        [Column(Name="exit_flow_left", Storage="_Exit_flow_left", DbType="Int NOT NULL")]
        [DataMember(Order=17)]
        public int Exit_flow_left
        {
            get
            {
                return this._Exit_flow_left;
            }
            set
            {
                if ((this._Exit_flow_left != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_flow_left = value;
                    this.SendPropertyChanged("Exit_flow_left");
                }
            }
        }

        [Column(Name="exit_flow_through", Storage="_Exit_flow_through", DbType="Int NOT NULL")]
        [DataMember(Order=18)]
        public int Exit_flow_through
        {
            get
            {
                return this._Exit_flow_through;
            }
            set
            {
                if ((this._Exit_flow_through != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_flow_through = value;
                    this.SendPropertyChanged("Exit_flow_through");
                }
            }
        }

        [Column(Name="exit_flow_right", Storage="_Exit_flow_right", DbType="Int NOT NULL")]
        [DataMember(Order=19)]
        public int Exit_flow_right
        {
            get
            {
                return this._Exit_flow_right;
            }
            set
            {
                if ((this._Exit_flow_right != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_flow_right = value;
                    this.SendPropertyChanged("Exit_flow_right");
                }
            }
        }

        /// <summary>
        /// Slip exit flow at order 20, matching the slip position used in the other two groups.
        /// </summary>
        [Column(Name="exit_flow_slip", Storage="_Exit_flow_slip", DbType="Int NOT NULL")]
        [DataMember(Order=20)]
        public int Exit_flow_slip
        {
            get
            {
                return this._Exit_flow_slip;
            }
            set
            {
                if ((this._Exit_flow_slip != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_flow_slip = value;
                    this.SendPropertyChanged("Exit_flow_slip");
                }
            }
        }

        /// <summary>
        /// Last mapped column, with order 21, the highest DataMember order in this class.
        /// </summary>
        [Column(Name="exit_flow_majorroad", Storage="_Exit_flow_majorroad", DbType="Int NOT NULL")]
        [DataMember(Order=21)]
        public int Exit_flow_majorroad
        {
            get
            {
                return this._Exit_flow_majorroad;
            }
            set
            {
                if ((this._Exit_flow_majorroad != value))
                {
                    this.SendPropertyChanging();
                    this._Exit_flow_majorroad = value;
                    this.SendPropertyChanged("Exit_flow_majorroad");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, once the parent becomes null, directly or by removal from the
        /// parent's signcontrolleds set, the next submit deletes this row. There is no DataMember,
        /// so after deserialization only the key remains.
        /// </summary>
        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_signcontrolled", Storage="_Model_movement_vehicle_ltr", ThisKey="Model_movement_vehicle_ltr_id", OtherKey="Model_movement_vehicle_ltr1", IsForeignKey=true, DeleteOnNull=true)]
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
                // new object still writes 0 into the key and raises both events.
                if (((previousValue != value)
                            || (this._Model_movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove, because Remove calls the parent's
                        // detach_Model_movement_vehicle_ltr_signcontrolleds, which raises the
                        // parent's PropertyChanging and then sets this property to null. The
                        // reference is already null and assigned, so that nested call stops at the
                        // guard.
                        this._Model_movement_vehicle_ltr.Entity = null;
                        previousValue.Model_movement_vehicle_ltr_signcontrolleds.Remove(this);
                    }
                    this._Model_movement_vehicle_ltr.Entity = value;
                    if ((value != null))
                    {
                        // Add calls the parent's
                        // attach_Model_movement_vehicle_ltr_signcontrolleds, which assigns this
                        // same parent back. Since the reference already equals value, the nested
                        // call returns at once.
                        value.Model_movement_vehicle_ltr_signcontrolleds.Add(this);
                        // For example, a parent whose Model_movement_vehicle_ltr1 is 7 gives this
                        // row 7. A parent not yet inserted still has 0, because its identity is
                        // written back only on insert.
                        this._Model_movement_vehicle_ltr_id = value.Model_movement_vehicle_ltr1;
                    }
                    else
                    {
                        // A cleared parent leaves key 0, and through DeleteOnNull the row is
                        // deleted on the next submit.
                        this._Model_movement_vehicle_ltr_id = default(int);
                    }
                    this.SendPropertyChanged("Model_movement_vehicle_ltr");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived class can observe every change. It does nothing when there are no
        /// subscribers.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new args on each call so that subscribers receive the name each setter passes.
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
            // Leaves no parent loaded or assigned, so the association setter's guard lets the
            // first assignment through.
            this._Model_movement_vehicle_ltr = default(EntityRef<Model_movement_vehicle_ltr>);
        }

        /// <summary>
        /// Runs before members are read in, because the data contract serializer creates the object
        /// without calling the constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
