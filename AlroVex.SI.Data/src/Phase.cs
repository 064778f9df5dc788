/*
 * Phase is a LINQ to SQL entity mapped to the "phase" table and serialized through data contracts.
 * It holds a phase's timing columns, two child collections of pedestrian and vehicle phase
 * movements, and a reference to its parent Sequence. Every column setter raises PropertyChanging
 * before a real change and PropertyChanged after it, so a change tracker can record the edit. The
 * model-based constructor copies values in by reflection, and AddPhaseMovements fills the child
 * rows from the parent sequence's site, so Sequence must be set before that call. ApplyToSequence
 * and ApplyToIntersection push one named property's value to sibling phases.
 */
namespace AlroVex.SI.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System;

	/// <summary>
	/// Both mapping sets of attributes must stay in step: the Column and Association attributes
	/// drive the database mapping, and the DataMember orders fix the serialized member order.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="phase")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Phase : IApplyToSequence, IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This is the database identity key, so it stays 0 on a new phase until an insert writes
		/// back the generated value.
		/// </summary>
		private int _Phase_id;
		
		/// <summary>
		/// This is the foreign key behind the Sequence association; the Sequence setter writes this
		/// field directly, without raising events for Sequence_id.
		/// </summary>
		private int _Sequence_id;
		
		private bool _Optional;
		
		private string _Name;
		
		private int _Phase_time;
		
		private int _Yellow_time;
		
		private int _All_red_time;
		
		private bool _Has_dummy;
		
		private int _Dummy_minimum_green_time;
		
		private bool _Dummy_minimum_green_time_user;
		
		private int _Dummy_maximum_green_time;
		
		private bool _Dummy_maximum_green_time_user;
		
		private int _Sequence_position;
		
		private int _Maximum_time;
		
		private int _Minimum_time;
		
		/// <summary>
		/// This set and the vehicle set are created in Initialize with attach and detach callbacks,
		/// so they are never null after construction or deserialization.
		/// </summary>
		private EntitySet<Phasemovement_ped> _Phasemovement_peds;
		
		private EntitySet<Phasemovement_vehicle> _Phasemovement_vehicles;
		
		private EntityRef<Sequence> _Sequence;

		/// <summary>
		/// This is true only between OnSerializing and OnSerialized, and it changes what the two
		/// collection getters return.
		/// </summary>
		private bool serializing;

		/// <summary>
		/// Initialize runs first so the entity sets exist before the reflective copy or any
		/// property setter touches them. No Sequence is assigned here, so AddPhaseMovements cannot
		/// run until the phase is attached to a sequence.
		/// </summary>
		public Phase(AlroVex.SI.Resources.Model_phase ModelPhase ,string name)
		{
			this.Initialize();

			this.Name = name;
			ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_phase), typeof(Phase), ModelPhase, this, true);
		}

        /// <summary>
        /// This is a lazy filter over the vehicle rows that leaves out those whose movement is
        /// SoftBanned. It is evaluated again on each enumeration, so it reflects later changes to
        /// the flag.
        /// </summary>
        public IEnumerable<Phasemovement_vehicle> Phasemovement_vehicles_exists
        {
            get
            {
                return this.Phasemovement_vehicles.Where(i => !i.Movement_vehicle_ltr.SoftBanned);
            }
        }

		/// <summary>
		/// This dereferences Sequence.Site, so both must be non-null. Each Add fires
		/// attach_Phasemovement_* and sets the new row's Phase to this phase. The method adds rows
		/// without looking for existing ones, so a second call adds another full set.
		/// </summary>
		public void AddPhaseMovements()
		{
			foreach (Movement_vehicle_ltr movement in this.Sequence.Site.Movement_vehicle_ltrs)
			{
				this.Phasemovement_vehicles.Add(new Phasemovement_vehicle(movement));
			}
			foreach (Movement_ped movement in this.Sequence.Site.Movement_peds)
			{
				this.Phasemovement_peds.Add(new Phasemovement_ped(movement));
			}
		}

		/// <summary>
		/// The property is looked up by name at run time. An unknown name makes GetProperty return
		/// null and the next line throws. For example, if this phase has Yellow_time 4,
		/// ApplyToSequence("Yellow_time") sets every phase in the same sequence to 4. This phase is
		/// included in the loop, but its setter sees an equal value and raises no events.
		/// </summary>
		public void ApplyToSequence(string property)
		{
			PropertyInfo propertyInfo = typeof(Phase).GetProperty(property);
			object value = propertyInfo.GetValue(this, null);
			foreach (Phase phase in this.Sequence.Phases)
			{
				propertyInfo.SetValue(phase, value, null);
			}
		}

		/// <summary>
		/// This works like ApplyToSequence but reaches every phase of every sequence on the site,
		/// so one call can change phases outside this sequence.
		/// </summary>
		public void ApplyToIntersection(string property)
		{
			PropertyInfo propertyInfo = typeof(Phase).GetProperty(property);
			object value = propertyInfo.GetValue(this, null);
			foreach (Sequence sequence in this.Sequence.Site.Sequences)
			{
				foreach (Phase phase in sequence.Phases)
				{
					propertyInfo.SetValue(phase, value, null);
				}
			}
		}

        /// <summary>
        /// The parameterless constructor is used when LINQ to SQL builds the entity from a query
        /// row. It only creates the entity sets.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public Phase()
		{
			this.Initialize();
		}

		/// <summary>
		/// With AutoSync.OnInsert, LINQ to SQL reads the generated identity back into this property
		/// after the insert.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="phase_id", Storage="_Phase_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Phase_id
		{
			get
			{
				return this._Phase_id;
			}
			set
			{
				// Because of this equality guard, assigning the current value raises no events and
				// marks nothing as changed; every scalar setter below follows the same pattern.
				if ((this._Phase_id != value))
				{
					this.SendPropertyChanging();
					this._Phase_id = value;
					this.SendPropertyChanged("Phase_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="sequence_id", Storage="_Sequence_id", DbType="Int NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=2)]
		public int Sequence_id
		{
			get
			{
				return this._Sequence_id;
			}
			set
			{
				if ((this._Sequence_id != value))
				{
					this.SendPropertyChanging();
					this._Sequence_id = value;
					this.SendPropertyChanged("Sequence_id");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=3)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="optional", Storage="_Optional", DbType="Bit NOT NULL")]
		public bool Optional
		{
			get
			{
				return this._Optional;
			}
			set
			{
				if ((this._Optional != value))
				{
					this.SendPropertyChanging();
					this._Optional = value;
					this.SendPropertyChanged("Optional");
				}
			}
		}
		
		/// <summary>
		/// This is the only nullable column. Strings are compared by value here, so assigning an
		/// equal string counts as no change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="name", Storage="_Name", DbType="NVarChar(100)")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=4)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="phase_time", Storage="_Phase_time", DbType="Int NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=5)]
		public int Phase_time
		{
			get
			{
				return this._Phase_time;
			}
			set
			{
				if ((this._Phase_time != value))
				{
					this.SendPropertyChanging();
					this._Phase_time = value;
					this.SendPropertyChanged("Phase_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="yellow_time", Storage="_Yellow_time", DbType="Int NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=6)]
		public int Yellow_time
		{
			get
			{
				return this._Yellow_time;
			}
			set
			{
				if ((this._Yellow_time != value))
				{
					this.SendPropertyChanging();
					this._Yellow_time = value;
					this.SendPropertyChanged("Yellow_time");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=7)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="all_red_time", Storage="_All_red_time", DbType="Int NOT NULL")]
		public int All_red_time
		{
			get
			{
				return this._All_red_time;
			}
			set
			{
				if ((this._All_red_time != value))
				{
					this.SendPropertyChanging();
					this._All_red_time = value;
					this.SendPropertyChanged("All_red_time");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=8)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="has_dummy", Storage="_Has_dummy", DbType="Bit NOT NULL")]
		public bool Has_dummy
		{
			get
			{
				return this._Has_dummy;
			}
			set
			{
				if ((this._Has_dummy != value))
				{
					this.SendPropertyChanging();
					this._Has_dummy = value;
					this.SendPropertyChanged("Has_dummy");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=9)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dummy_minimum_green_time", Storage="_Dummy_minimum_green_time", DbType="Int NOT NULL")]
		public int Dummy_minimum_green_time
		{
			get
			{
				return this._Dummy_minimum_green_time;
			}
			set
			{
				if ((this._Dummy_minimum_green_time != value))
				{
					this.SendPropertyChanging();
					this._Dummy_minimum_green_time = value;
					this.SendPropertyChanged("Dummy_minimum_green_time");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=10)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dummy_minimum_green_time_user", Storage="_Dummy_minimum_green_time_user", DbType="Bit NOT NULL")]
		public bool Dummy_minimum_green_time_user
		{
			get
			{
				return this._Dummy_minimum_green_time_user;
			}
			set
			{
				if ((this._Dummy_minimum_green_time_user != value))
				{
					this.SendPropertyChanging();
					this._Dummy_minimum_green_time_user = value;
					this.SendPropertyChanged("Dummy_minimum_green_time_user");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=11)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dummy_maximum_green_time", Storage="_Dummy_maximum_green_time", DbType="Int NOT NULL")]
		public int Dummy_maximum_green_time
		{
			get
			{
				return this._Dummy_maximum_green_time;
			}
			set
			{
				if ((this._Dummy_maximum_green_time != value))
				{
					this.SendPropertyChanging();
					this._Dummy_maximum_green_time = value;
					this.SendPropertyChanged("Dummy_maximum_green_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="dummy_maximum_green_time_user", Storage="_Dummy_maximum_green_time_user", DbType="Bit NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=12)]
		public bool Dummy_maximum_green_time_user
		{
			get
			{
				return this._Dummy_maximum_green_time_user;
			}
			set
			{
				if ((this._Dummy_maximum_green_time_user != value))
				{
					this.SendPropertyChanging();
					this._Dummy_maximum_green_time_user = value;
					this.SendPropertyChanged("Dummy_maximum_green_time_user");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=13)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="sequence_position", Storage="_Sequence_position", DbType="Int NOT NULL")]
		public int Sequence_position
		{
			get
			{
				return this._Sequence_position;
			}
			set
			{
				if ((this._Sequence_position != value))
				{
					this.SendPropertyChanging();
					this._Sequence_position = value;
					this.SendPropertyChanged("Sequence_position");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="maximum_time", Storage="_Maximum_time", DbType="Int NOT NULL")]
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=14)]
		public int Maximum_time
		{
			get
			{
				return this._Maximum_time;
			}
			set
			{
				if ((this._Maximum_time != value))
				{
					this.SendPropertyChanging();
					this._Maximum_time = value;
					this.SendPropertyChanged("Maximum_time");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute(Order=15)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="minimum_time", Storage="_Minimum_time", DbType="Int NOT NULL")]
		public int Minimum_time
		{
			get
			{
				return this._Minimum_time;
			}
			set
			{
				if ((this._Minimum_time != value))
				{
					this.SendPropertyChanging();
					this._Minimum_time = value;
					this.SendPropertyChanged("Minimum_time");
				}
			}
		}
		
		/// <summary>
		/// The association joins on Phase_id. A child added before the phase is inserted gets its
		/// key only once the phase is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Phase_Phasemovement_ped", Storage="_Phasemovement_peds", ThisKey="Phase_id", OtherKey="Phase_id")]
		[DataMember(Order=16, EmitDefaultValue=false)]
		public EntitySet<Phasemovement_ped> Phasemovement_peds
		{
			get
			{
				// While serializing, an unloaded set returns null so that EmitDefaultValue=false
				// leaves the member out, instead of the serializer reading and loading the set.
				if ((this.serializing && (this._Phasemovement_peds.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Phasemovement_peds;
			}
			set
			{
				// Assign replaces the set's contents, and the attach and detach callbacks run for
				// the rows that are added or removed.
				this._Phasemovement_peds.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Phase_Phasemovement_vehicle", Storage="_Phasemovement_vehicles", ThisKey="Phase_id", OtherKey="Phase_id")]
		[DataMember(Order=17, EmitDefaultValue=false)]
		public EntitySet<Phasemovement_vehicle> Phasemovement_vehicles
		{
			get
			{
				if ((this.serializing && (this._Phasemovement_vehicles.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Phasemovement_vehicles;
			}
			set
			{
				this._Phasemovement_vehicles.Assign(value);
			}
		}
		
		/// <summary>
		/// With DeleteOnNull=true, setting Sequence to null marks this phase for deletion on the
		/// next submit, rather than leaving an orphan row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Sequence_Phase", Storage="_Sequence", ThisKey="Sequence_id", OtherKey="Sequence_id", IsForeignKey=true, DeleteOnNull=true)]
		public Sequence Sequence
		{
			get
			{
				return this._Sequence.Entity;
			}
			set
			{
				Sequence previousValue = this._Sequence.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment go through even when
				// both the old and new values are null.
				if (((previousValue != value) 
							|| (this._Sequence.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Entity is cleared before the old parent's Remove, so any call back into this
					// setter with null finds an equal value and returns without recursing.
					if ((previousValue != null))
					{
						this._Sequence.Entity = null;
						previousValue.Phases.Remove(this);
					}
					this._Sequence.Entity = value;
					if ((value != null))
					{
						// The new Entity is already set when Add runs, so a callback that assigns
						// this same sequence again is a no-op.
						value.Phases.Add(this);
						this._Sequence_id = value.Sequence_id;
					}
					else
					{
						// Clearing the reference resets the foreign key to 0, which matches the
						// unsaved state of Phase_id.
						this._Sequence_id = default(int);
					}
					this.SendPropertyChanged("Sequence");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This passes one shared args object with an empty property name, meaning that something
		/// on the entity is about to change, not which property.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when a row is added. It sets the row's back-reference so both
		/// sides of the association agree. The detach callbacks clear that reference.
		/// </summary>
		private void attach_Phasemovement_peds(Phasemovement_ped entity)
		{
			this.SendPropertyChanging();
			entity.Phase = this;
		}
		
		private void detach_Phasemovement_peds(Phasemovement_ped entity)
		{
			this.SendPropertyChanging();
			entity.Phase = null;
		}
		
		private void attach_Phasemovement_vehicles(Phasemovement_vehicle entity)
		{
			this.SendPropertyChanging();
			entity.Phase = this;
		}
		
		private void detach_Phasemovement_vehicles(Phasemovement_vehicle entity)
		{
			this.SendPropertyChanging();
			entity.Phase = null;
		}

		/// <summary>
		/// This is called from both constructors and from OnDeserializing, because
		/// DataContractSerializer does not run constructors and the sets would otherwise be null.
		/// Any earlier contents of the sets are discarded.
		/// </summary>
		private void Initialize()
		{
			this._Phasemovement_peds = new EntitySet<Phasemovement_ped>(new Action<Phasemovement_ped>(this.attach_Phasemovement_peds), new Action<Phasemovement_ped>(this.detach_Phasemovement_peds));
			this._Phasemovement_vehicles = new EntitySet<Phasemovement_vehicle>(new Action<Phasemovement_vehicle>(this.attach_Phasemovement_vehicles), new Action<Phasemovement_vehicle>(this.detach_Phasemovement_vehicles));
			this._Sequence = default(EntityRef<Sequence>);
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[OnDeserializing()]
		public void OnDeserializing(StreamingContext context)
		{
			this.Initialize();
		}

        /// <summary>
        /// This is static and shared by every instance and every call to SendPropertyChanging.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// This hook sets the flag before any member is read, so the collection getters can return
		/// null for unloaded sets.
		/// </summary>
		[OnSerializing()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			this.serializing = true;
		}
		
		/// <summary>
		/// This hook clears the flag after serialization, so ordinary reads get the real entity
		/// sets again.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[OnSerialized()]
		public void OnSerialized(StreamingContext context)
		{
			this.serializing = false;
		}
	}
}
