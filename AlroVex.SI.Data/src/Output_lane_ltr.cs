/*
 * Maps one row of the output_lane_ltr table as a LINQ to SQL entity that can also be sent as a WCF
 * data contract, with members serialized in the order given by each DataMember. Every column
 * setter skips equal values; otherwise it raises PropertyChanging, stores the field, then raises
 * PropertyChanged, so a DataContext change tracker can note the old state before the edit. The
 * Output_lane association keeps both sides in step by moving this row between parents'
 * Output_lane_ltrs collections and copying the parent's key into the foreign key field. Initialize
 * sets up the association reference both at construction and before deserialization.
 */
namespace AlroVex.SI.Data
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="output_lane_ltr")]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class Output_lane_ltr : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One static instance with an empty property name is shared by every entity, so
        /// PropertyChanging handlers are never told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _Output_lane_ltr_id;
        
        private int _Output_lane_id;
        
        private float _Crit_gap;
        
        private float _Foll_up_hdwy;
        
        private float _Flow_tlr;
        
        private bool _Subdom_eq_dom;

        private int _Turndesignation;
        
        private bool _Shortlane_overflow;
        
        /// <summary>
        /// Holds the parent row, loaded on demand or assigned directly; the default value has no
        /// entity and reports HasLoadedOrAssignedValue as false.
        /// </summary>
        private EntityRef<Output_lane> _Output_lane;

        public Output_lane_ltr()
        {
            this.Initialize();
        }
        
        /// <summary>
        /// The database generates this identity key; AutoSync.OnInsert reads the generated value
        /// back into the property after the insert is submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_lane_ltr_id", Storage="_Output_lane_ltr_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int Output_lane_ltr_id
        {
            get
            {
                return this._Output_lane_ltr_id;
            }
            set
            {
                // Assigning the value already held raises no events, so the entity is not marked
                // as modified.
                if ((this._Output_lane_ltr_id != value))
                {
                    // PropertyChanging must fire before the field is overwritten, or a listener
                    // could not capture the old value.
                    this.SendPropertyChanging();
                    this._Output_lane_ltr_id = value;
                    this.SendPropertyChanged("Output_lane_ltr_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the parent; the Output_lane setter writes the backing field directly, so
        /// changes made that way raise notifications for Output_lane only, not for this property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_lane_id", Storage="_Output_lane_id", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int Output_lane_id
        {
            get
            {
                return this._Output_lane_id;
            }
            set
            {
                if ((this._Output_lane_id != value))
                {
                    this.SendPropertyChanging();
                    this._Output_lane_id = value;
                    this.SendPropertyChanged("Output_lane_id");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="crit_gap", Storage="_Crit_gap", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public float Crit_gap
        {
            get
            {
                return this._Crit_gap;
            }
            set
            {
                // Float comparison treats NaN as unequal to itself, so assigning NaN always raises
                // both events even when the field already holds NaN.
                if ((this._Crit_gap != value))
                {
                    this.SendPropertyChanging();
                    this._Crit_gap = value;
                    this.SendPropertyChanged("Crit_gap");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="foll_up_hdwy", Storage="_Foll_up_hdwy", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public float Foll_up_hdwy
        {
            get
            {
                return this._Foll_up_hdwy;
            }
            set
            {
                if ((this._Foll_up_hdwy != value))
                {
                    this.SendPropertyChanging();
                    this._Foll_up_hdwy = value;
                    this.SendPropertyChanged("Foll_up_hdwy");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="flow_tlr", Storage="_Flow_tlr", DbType="Real NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public float Flow_tlr
        {
            get
            {
                return this._Flow_tlr;
            }
            set
            {
                if ((this._Flow_tlr != value))
                {
                    this.SendPropertyChanging();
                    this._Flow_tlr = value;
                    this.SendPropertyChanged("Flow_tlr");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="subdom_eq_dom", Storage="_Subdom_eq_dom", DbType="Bit NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool Subdom_eq_dom
        {
            get
            {
                return this._Subdom_eq_dom;
            }
            set
            {
                if ((this._Subdom_eq_dom != value))
                {
                    this.SendPropertyChanging();
                    this._Subdom_eq_dom = value;
                    this.SendPropertyChanged("Subdom_eq_dom");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="turndesignation", Storage="_Turndesignation", DbType="Int NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int Turndesignation
        {
            get
            {
                return this._Turndesignation;
            }
            set
            {
                if ((this._Turndesignation != value))
                {
                    this.SendPropertyChanging();
                    this._Turndesignation = value;
                    this.SendPropertyChanged("Turndesignation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="shortlane_overflow", Storage="_Shortlane_overflow", DbType="Bit NOT NULL")]
        [global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool Shortlane_overflow
        {
            get
            {
                return this._Shortlane_overflow;
            }
            set
            {
                if ((this._Shortlane_overflow != value))
                {
                    this.SendPropertyChanging();
                    this._Shortlane_overflow = value;
                    this.SendPropertyChanged("Shortlane_overflow");
                }
            }
        }

        /// <summary>
        /// Joins this row's Output_lane_id to the parent's Output_lane_id; DeleteOnNull means
        /// clearing the parent and submitting deletes this row instead of leaving it orphaned. No
        /// DataMember is set, so the parent is not serialized.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Output_lane_Output_lane_ltr", Storage="_Output_lane", ThisKey="Output_lane_id", OtherKey="Output_lane_id", IsForeignKey=true, DeleteOnNull=true)]
        public Output_lane Output_lane
        {
            get
            {
                return this._Output_lane.Entity;
            }
            set
            {
                Output_lane previousValue = this._Output_lane.Entity;
                // The second test lets the first assignment run even when it repeats the current
                // value; for example, assigning null to an unloaded reference still stores null
                // and sets the key to 0.
                if (((previousValue != value) 
                            || (this._Output_lane.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Detaching from the old parent first ensures its Output_lane_ltrs no
                        // longer lists this row before the new parent is set.
                        this._Output_lane.Entity = null;
                        previousValue.Output_lane_ltrs.Remove(this);
                    }
                    this._Output_lane.Entity = value;
                    if ((value != null))
                    {
                        // The parent's collection gains this row and the key is copied from it; a
                        // parent with Output_lane_id 7 leaves _Output_lane_id at 7.
                        value.Output_lane_ltrs.Add(this);
                        this._Output_lane_id = value.Output_lane_id;
                    }
                    else
                    {
                        // Without a parent the key falls back to 0, which under DeleteOnNull marks
                        // this row for deletion on the next submit.
                        this._Output_lane_id = default(int);
                    }
                    this.SendPropertyChanged("Output_lane");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a subclass can change or extend how change notifications are raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, each changed event gets fresh arguments carrying the
                // property's name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        private void Initialize()
        {
            // Replaces the reference with an empty EntityRef, dropping any parent held before.
            this._Output_lane = default(EntityRef<Output_lane>);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this hook calls Initialize before
        /// the data members are filled in.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(global::System.Runtime.Serialization.StreamingContext context)
        {
            this.Initialize();
        }
    }
}
