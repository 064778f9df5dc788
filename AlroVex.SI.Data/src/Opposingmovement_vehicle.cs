/*
 * Maps one row of the opposingmovement_vehicle table for LINQ to SQL and data-contract
 * serialization, linking a parent Movement_vehicle_ltr to a second movement at the same site. The
 * parent is held in an EntityRef. Its setter keeps the parent's Opposingmovement_vehicles
 * collection and the stored foreign key in step. The opposing movement is not stored as a
 * reference; it is looked up on each read by matching origin and turn designation among the
 * movements of the parent's site. Each mapped setter raises PropertyChanging before a real change
 * and PropertyChanged after it, which is what LINQ to SQL change tracking listens for.
 */
namespace AlroVex.SI.Data
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System;
    using System.Linq;

    /// <summary>
    /// Only members marked DataMember are serialized, so the association and the two computed
    /// movement properties are left out of the payload.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name="opposingmovement_vehicle")]
    [DataContract]
    public class Opposingmovement_vehicle : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private int _Opposingmovement_vehicle_id;

		private int _Opposed_movement_vehicle_ltr_id;
        
		private bool _Opposing;
        
		private float _Proportionopposing;

        private int _Opposingmovement_vehicle_origin;

        private int _Opposingmovement_vehicle_turndesignation;

        /// <summary>
        /// Its default value reports no loaded or assigned entity, and the association setter tests
        /// for exactly that state.
        /// </summary>
        private EntityRef<Movement_vehicle_ltr> _Movement_vehicle_ltr;

        /// <summary>
        /// One shared instance with an empty property name is sent for every PropertyChanging event
        /// from every instance, so handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Requires Movement_vehicle_ltr and its Site to be non-null, or the dereference throws.
        /// Each read scans the site's movements and returns the first one whose Origin and
        /// Turn_designation equal the two stored values, or null when none match. For example,
        /// origin 3 with turn designation 2 picks the first site movement that has Origin 3 and
        /// Turn_designation 2.
        /// </summary>
        public Movement_vehicle_ltr OpposingMovement_vehicle_ltr
        {
            get
            {
                return Movement_vehicle_ltr.Site.Movement_vehicle_ltrs.FirstOrDefault(
                    mov => mov.Origin == Opposingmovement_vehicle_origin && 
                           mov.Turn_designation == Opposingmovement_vehicle_turndesignation);
            }
        }

        /// <summary>
        /// Returns the same object as the association property, with no lookup.
        /// </summary>
        public Movement_vehicle_ltr OpposedMovement_vehicle_ltr
        {
            get
            {
                return Movement_vehicle_ltr;
            }
        }

		public Opposingmovement_vehicle()
		{
            Initialize();
		}
		
		/// <summary>
		/// The database assigns this identity on insert and AutoSync copies it back afterwards, so
		/// a value set before insert is not the one stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="opposingmovement_vehicle_id", Storage="_Opposingmovement_vehicle_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order = 1)]
        public int Opposingmovement_vehicle_id
		{
			get
			{
				return this._Opposingmovement_vehicle_id;
			}
			set
			{
				if ((this._Opposingmovement_vehicle_id != value))
				{
                    this.SendPropertyChanging();
					this._Opposingmovement_vehicle_id = value;
                    this.SendPropertyChanged("Opposingmovement_vehicle_id");
				}
			}
		}
		
		/// <summary>
		/// Assigning this key leaves the Movement_vehicle_ltr reference unchanged, while setting
		/// that reference rewrites this field without raising events for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="opposed_movement_vehicle_ltr_id", Storage="_Opposed_movement_vehicle_ltr_id", DbType="Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Opposed_movement_vehicle_ltr_id
		{
			get
			{
				return this._Opposed_movement_vehicle_ltr_id;
			}
			set
			{
				if ((this._Opposed_movement_vehicle_ltr_id != value))
				{
                    this.SendPropertyChanging();
					this._Opposed_movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Opposed_movement_vehicle_ltr_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="opposing", Storage="_Opposing", DbType="Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Opposing
		{
			get
			{
				return this._Opposing;
			}
			set
			{
				if ((this._Opposing != value))
				{
                    this.SendPropertyChanging();
					this._Opposing = value;
                    this.SendPropertyChanged("Opposing");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="proportionopposing", Storage="_Proportionopposing", DbType="Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Proportionopposing
		{
			get
			{
				return this._Proportionopposing;
			}
			set
			{
				// Because the comparison uses !=, assigning NaN always counts as a change, since
				// NaN never equals itself.
				if ((this._Proportionopposing != value))
				{
                    this.SendPropertyChanging();
					this._Proportionopposing = value;
                    this.SendPropertyChanged("Proportionopposing");
				}
			}
		}

        /// <summary>
        /// Together with the turn designation below, this value is the search key used by
        /// OpposingMovement_vehicle_ltr, so changing either one changes what that property returns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="opposingmovement_vehicle_origin", Storage="_Opposingmovement_vehicle_origin", DbType="Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Opposingmovement_vehicle_origin
		{
			get
			{
				return this._Opposingmovement_vehicle_origin;
			}
			set
			{
				if ((this._Opposingmovement_vehicle_origin != value))
				{
                    this.SendPropertyChanging();
					this._Opposingmovement_vehicle_origin = value;
                    this.SendPropertyChanged("Opposingmovement_vehicle_origin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="opposingmovement_vehicle_turndesignation", Storage="_Opposingmovement_vehicle_turndesignation", DbType="Int NOT NULL")]
        [DataMember(Order = 6)]
        public int Opposingmovement_vehicle_turndesignation
		{
			get
			{
				return this._Opposingmovement_vehicle_turndesignation;
			}
			set
			{
				if ((this._Opposingmovement_vehicle_turndesignation != value))
				{
                    this.SendPropertyChanging();
					this._Opposingmovement_vehicle_turndesignation = value;
                    this.SendPropertyChanged("Opposingmovement_vehicle_turndesignation");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting this to null and then submitting deletes the row instead of
		/// leaving it without a parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Movement_vehicle_ltr_Opposingmovement_vehicle", Storage="_Movement_vehicle_ltr", ThisKey="Opposed_movement_vehicle_ltr_id", OtherKey="Movement_vehicle_ltr_id", IsForeignKey=true, DeleteOnNull=true)]
        public Movement_vehicle_ltr
            Movement_vehicle_ltr
		{
			get
			{
				return this._Movement_vehicle_ltr.Entity;
			}
			set
			{
				Movement_vehicle_ltr previousValue = this._Movement_vehicle_ltr.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment run even when it
				// equals the unloaded default, for example null on a new object.
				if (((previousValue != value) 
							|| (this._Movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
				{
                    this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove runs, so this row no longer
						// points at the old parent while that parent's collection is being
						// updated.
						this._Movement_vehicle_ltr.Entity = null;
                        previousValue.Opposingmovement_vehicles.Remove(this);
					}
					this._Movement_vehicle_ltr.Entity = value;
					if ((value != null))
					{
                        // Adding to the new parent's collection and copying its key keep both
                        // sides consistent. An unsaved parent's key is copied exactly as it
                        // stands.
                        value.Opposingmovement_vehicles.Add(this);
						this._Opposed_movement_vehicle_ltr_id = value.Movement_vehicle_ltr_id;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._Opposed_movement_vehicle_ltr_id = default(int);
					}
                    this.SendPropertyChanged("Movement_vehicle_ltr");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Puts the EntityRef back into its empty default state. It is called from both entry
        /// points because deserialization bypasses the constructor.
        /// </summary>
        private void Initialize()
        {
            this._Movement_vehicle_ltr = default(EntityRef<Movement_vehicle_ltr>);
        }

        /// <summary>
        /// Runs before the serializer fills fields, so the association starts in a defined empty
        /// state. It is hidden from editor completion.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            Initialize();
        }
	}
}
