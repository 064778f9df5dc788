/*
 * Maps one database row of numeric and flag settings to an object that LINQ to SQL can track and
 * that DataContractSerializer can serialize. Every mapped property setter follows the same path:
 * compare with the stored value, raise PropertyChanging, store the value, then raise
 * PropertyChanged with the property name. The class also keeps a foreign key to a parent
 * Model_movement_vehicle_ltr, and the association setter keeps three things in step: the key, the
 * EntityRef, and the parent's Model_movement_vehicle_ltr_roundabouts collection. Initialize resets
 * the EntityRef both in the constructor and before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
	/// <summary>
	/// With no Name given, LINQ to SQL maps this class to a table named after the class.
	/// </summary>
	[Table()]
    [DataContract]
    public class Model_movement_vehicle_ltr_roundabout
        : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is reused for every changing notification, so PropertyChanging listeners
        /// always receive an empty property name. Only PropertyChanged tells them which property
        /// was set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The database fills this value on insert. AutoSync.OnInsert reads it back into this field
        /// after the insert is submitted.
        /// </summary>
        private int _Model_movement_vehicle_ltr_roundabout_id;
        /// <summary>
        /// Holds the parent's Model_movement_vehicle_ltr1 value. The association setter writes this
        /// field directly when a parent is attached or detached.
        /// </summary>
        private int _Model_movement_vehicle_ltr_id;
        /// <summary>
        /// The column backing fields are value types and every column is NOT NULL. A field that is
        /// never set is stored as false or 0.
        /// </summary>
        private bool _Gap_acceptance_usergiven;
        private float _Minimum_departures;
        private float _Critical_gap_left;
        private float _Critical_gap_through;
        private float _Critical_gap_right;
        private float _Followup_headway_left;
        private float _Followup_headway_through;
        private float _Followup_headway_right;
        private float _Followup_headway_slip;
        private float _Critical_gap_slip;
        private float _Hv_equivalent;
        private int _Exit_flow_left;
        private int _Exit_flow_through;
        private int _Exit_flow_right;
        private int _Exit_flow_slip;
        private float _Practical_degree_of_saturation;
        private bool _Practical_degree_of_saturation_user;
        /// <summary>
        /// Not a DataMember, so the parent object is not serialized; only its key travels.
        /// HasLoadedOrAssignedValue on this reference decides whether the key setter may run.
        /// </summary>
        private EntityRef<Model_movement_vehicle_ltr> _Model_movement_vehicle_ltr;

        public Model_movement_vehicle_ltr_roundabout()
        {
            // Gives the association an empty, unloaded reference before any property is touched.
            this.Initialize();
        }
        
        [Column(Name="model_movement_vehicle_ltr_roundabout_id", Storage="_Model_movement_vehicle_ltr_roundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_movement_vehicle_ltr_roundabout_id
        {
            get
            {
                // Until the row is inserted and synced back, this reads 0.
                return this._Model_movement_vehicle_ltr_roundabout_id;
            }
            set
            {
                // Assigning the value already held raises no events, so the change tracker does
                // not record a modification.
                if ((this._Model_movement_vehicle_ltr_roundabout_id != value))
                {
                    // Changing must fire before the field changes, so a DataContext listening here
                    // can capture the original state.
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_roundabout_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_roundabout_id");
                }
            }
        }
        
        /// <summary>
        /// Changing this key directly is refused once the parent reference is loaded or assigned.
        /// The association setter is the path that keeps both in step.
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
                // The guard only runs for a different value, so assigning the current key again is
                // allowed even when a parent is attached.
                if ((this._Model_movement_vehicle_ltr_id != value))
                {
                    if (this._Model_movement_vehicle_ltr.HasLoadedOrAssignedValue)
                    {
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing the key here does not reload or reattach the parent. The EntityRef
                    // is still unloaded at this point, so it resolves the new key when it is first
                    // read.
                    this.SendPropertyChanging();
                    this._Model_movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Model_movement_vehicle_ltr_id");
                }
            }
        }
        
        /// <summary>
        /// Stored as a bit column; false is the unset state.
        /// </summary>
        [Column(Name="gap_acceptance_usergiven", Storage="_Gap_acceptance_usergiven", DbType="Bit NOT NULL")]
        [DataMember(Order=3)]
        public bool Gap_acceptance_usergiven
        {
            get
            {
                return this._Gap_acceptance_usergiven;
            }
            set
            {
                if ((this._Gap_acceptance_usergiven != value))
                {
                    this.SendPropertyChanging();
                    this._Gap_acceptance_usergiven = value;
                    this.SendPropertyChanged("Gap_acceptance_usergiven");
                }
            }
        }
        
        /// <summary>
        /// A Real column maps to a .NET float. The != test is a float comparison, so assigning NaN
        /// compares unequal to itself and raises both events every time.
        /// </summary>
        [Column(Name="minimum_departures", Storage="_Minimum_departures", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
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
        /// Same compare, notify, store, notify pattern as the other float columns; only the column
        /// name and DataMember order differ.
        /// </summary>
        [Column(Name="critical_gap_left", Storage="_Critical_gap_left", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Critical_gap_left
        {
            get
            {
                return this._Critical_gap_left;
            }
            set
            {
                if ((this._Critical_gap_left != value))
                {
                    this.SendPropertyChanging();
                    this._Critical_gap_left = value;
                    this.SendPropertyChanged("Critical_gap_left");
                }
            }
        }
        
        [Column(Name="critical_gap_through", Storage="_Critical_gap_through", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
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
        [DataMember(Order=7)]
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
        /// DataMember Order fixes the serialized element order independently of field declaration
        /// order. For example, Followup_headway_slip (11) is written before Critical_gap_slip (12).
        /// </summary>
        [Column(Name="followup_headway_left", Storage="_Followup_headway_left", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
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
        [DataMember(Order=9)]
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
        [DataMember(Order=10)]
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
        /// Although the slip fields are declared in a different order, the serialized order follows
        /// the Order values here.
        /// </summary>
        [Column(Name="followup_headway_slip", Storage="_Followup_headway_slip", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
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
        
        [Column(Name="critical_gap_slip", Storage="_Critical_gap_slip", DbType="Real NOT NULL")]
        [DataMember(Order=12)]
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
        /// A float column like the others; no range or sign is enforced by the setter.
        /// </summary>
        [Column(Name="hv_equivalent", Storage="_Hv_equivalent", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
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
        /// Int columns; negative values pass through the setter unchecked.
        /// </summary>
        [Column(Name="exit_flow_left", Storage="_Exit_flow_left", DbType="Int NOT NULL")]
        [DataMember(Order=14)]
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
        [DataMember(Order=15)]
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
        [DataMember(Order=16)]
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
        /// Order 17 places this after the other three exit flow values in serialized output.
        /// </summary>
        [Column(Name="exit_flow_slip", Storage="_Exit_flow_slip", DbType="Int NOT NULL")]
        [DataMember(Order=17)]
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
        /// The setter accepts any float, including 0 and negative values.
        /// </summary>
        [Column(Name="practical_degree_of_saturation", Storage="_Practical_degree_of_saturation", DbType="Real NOT NULL")]
        [DataMember(Order=18)]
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
        /// A separate bit column stored next to the float above. Neither setter reads or changes
        /// the other.
        /// </summary>
        [Column(Name="practical_degree_of_saturation_user", Storage="_Practical_degree_of_saturation_user", DbType="Bit NOT NULL")]
        [DataMember(Order=19)]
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
        /// ThisKey and OtherKey link Model_movement_vehicle_ltr_id to the parent's
        /// Model_movement_vehicle_ltr1. DeleteOnNull means that setting this property to null and
        /// submitting deletes the row rather than leaving it without a parent.
        /// </summary>
        [Association(Name="Model_movement_vehicle_ltr_Model_movement_vehicle_ltr_roundabout", Storage="_Model_movement_vehicle_ltr", ThisKey="Model_movement_vehicle_ltr_id", OtherKey="Model_movement_vehicle_ltr1", IsForeignKey=true, DeleteOnNull=true)]
        public Model_movement_vehicle_ltr Model_movement_vehicle_ltr
        {
            get
            {
                // Reading Entity on an unloaded reference can trigger a deferred load of the
                // parent through the DataContext that attached this object.
                return this._Model_movement_vehicle_ltr.Entity;
            }
            set
            {
                Model_movement_vehicle_ltr previousValue = this._Model_movement_vehicle_ltr.Entity;
                // The second condition lets a first assignment go through even when it equals the
                // current empty value. For example, assigning null to an unloaded reference still
                // marks it as assigned.
                if (((previousValue != value) 
                            || (this._Model_movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // Detaching comes first, so the object never sits in two parents' collections
                    // at once.
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the collection removal. If that removal
                        // calls back into this setter with null, previousValue is already null and
                        // the branch is not re-entered.
                        this._Model_movement_vehicle_ltr.Entity = null;
                        previousValue.Model_movement_vehicle_ltr_roundabouts.Remove(this);
                    }
                    // The reference is set before adding to the new parent's collection, so any
                    // callback from Add sees this object already pointing at value.
                    this._Model_movement_vehicle_ltr.Entity = value;
                    if ((value != null))
                    {
                        value.Model_movement_vehicle_ltr_roundabouts.Add(this);
                        // Writes the field, not the property. The key setter would throw here
                        // because the reference now has an assigned value, and this path raises no
                        // separate notification for the key. For example, a parent whose
                        // Model_movement_vehicle_ltr1 is 42 leaves this key at 42.
                        this._Model_movement_vehicle_ltr_id = value.Model_movement_vehicle_ltr1;
                    }
                    else
                    {
                        // Detaching resets the key to 0. With DeleteOnNull set, the row is then
                        // deleted on submit.
                        this._Model_movement_vehicle_ltr_id = default(int);
                    }
                    // Only the association name is reported, even though the key field also
                    // changed.
                    this.SendPropertyChanged("Model_movement_vehicle_ltr");
                }
            }
        }

        /// <summary>
        /// Raised before a change, always with the empty name from emptyChangingEventArgs.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can extend notification. Every setter calls it before storing a
        /// value.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers, for example an object never attached to a DataContext, nothing
            // is raised.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is built on each call because, unlike the changing event, it
                // carries the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by the constructor and OnDeserializing. Anything added here runs on both paths.
        /// </summary>
        private void Initialize()
        {
            // The default EntityRef has no entity and HasLoadedOrAssignedValue false. This
            // unblocks the key setter until a parent is assigned.
            this._Model_movement_vehicle_ltr = default(EntityRef<Model_movement_vehicle_ltr>);
        }

		/// <summary>
		/// Hidden from editor completion; the serializer calls it, not application code.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not run constructors, so this is the only point where a
            // deserialized object gets its empty association reference. It runs before the data
            // members are filled in, so the key setter is not blocked during deserialization.
            this.Initialize();
        }
    }
}
