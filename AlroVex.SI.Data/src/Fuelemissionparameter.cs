namespace AlroVex.SI.Data {
    using AlroVex.SI.Resources;
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// Represents a cached fuel emission parameter for a <code>Site</code> object: we are using 
	/// custom serialization here because we need to support model's renaming of properties to avoid conflicts.
	/// </summary>
	[DataContract]
	[Table(Name = "fuelemissionparameters")]
	public class Fuelemissionparameter : INotifyPropertyChanging, INotifyPropertyChanged {
		#region Serialization...

		private int _Site_id;

		private float _Idle;

		private float _Beta1;

		private float _Beta2;

		private int _Fuelemissionparameters_id;

		private int _Vehicle_class;

		private int _Emission_class;

		private float _A;

		private float _B;

		private EntityRef<Site> _Site;

		/// <summary>
		/// Creates a new (cached) instance that maps to a (serializable) model instance.
		/// </summary>
		/// <param name="ModelFuelEmissionParameters">The model instance.</param>
		public Fuelemissionparameter(Model_fuelemissionparameter ModelFuelEmissionParameters) {
			// Initialize runs before the copy so the Site reference starts empty and cannot reset
			// what the copy sets.
			Initialize();
			ObjectReflector.Copy(typeof(Model_fuelemissionparameter), typeof(Fuelemissionparameter), ModelFuelEmissionParameters, this, true);
		}
		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public Fuelemissionparameter() {
			Initialize();
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 1)]
		[Column(Name = "site_id", Storage = "_Site_id", DbType="Int NOT NULL")]
		public int Site_id {
			// DataMember Order fixes the element sequence of serialized data, so renumbering
			// breaks reading data written before.
			get {
				return this._Site_id;
			}
			set {
				// Notifications fire only on a real change, so LINQ to SQL change tracking records
				// no update when an equal value is assigned.
				if ((this._Site_id != value)) {
					if (this._Site.HasLoadedOrAssignedValue) {
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Site_id = value;
					this.SendPropertyChanged("Site_id");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 2)]
		[Column(Name = "idle", Storage = "_Idle", DbType = "Real NOT NULL")]
		public float Idle {
			get {
				return this._Idle;
			}
			set {
				if ((this._Idle != value)) {
					this.SendPropertyChanging();
					this._Idle = value;
					this.SendPropertyChanged("Idle");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 3)]
		[Column(Name = "beta1", Storage = "_Beta1", DbType = "Real NOT NULL")]
		public float Beta1 {
			get {
				return this._Beta1;
			}
			set {
				if ((this._Beta1 != value)) {
					this.SendPropertyChanging();
					this._Beta1 = value;
					this.SendPropertyChanged("Beta1");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 4)]
		[Column(Name = "beta2", Storage = "_Beta2", DbType = "Real NOT NULL")]
		public float Beta2 {
			get {
				return this._Beta2;
			}
			set {
				if ((this._Beta2 != value)) {
					this.SendPropertyChanging();
					this._Beta2 = value;
					this.SendPropertyChanged("Beta2");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 5)]
		[Column(Name = "fuelemissionparameters_id", Storage = "_Fuelemissionparameters_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int Fuelemissionparameters_id {
			// The database assigns this identity on insert and AutoSync copies it back, so a value
			// set beforehand is not what gets stored.
			get {
				return this._Fuelemissionparameters_id;
			}
			set {
				if ((this._Fuelemissionparameters_id != value)) {
					this.SendPropertyChanging();
					this._Fuelemissionparameters_id = value;
					this.SendPropertyChanged("Fuelemissionparameters_id");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 6)]
		[Column(Name = "vehicle_class", Storage = "_Vehicle_class", DbType = "Int NOT NULL")]
		public int Vehicle_class {
			get {
				return this._Vehicle_class;
			}
			set {
				if ((this._Vehicle_class != value)) {
					this.SendPropertyChanging();
					this._Vehicle_class = value;
					this.SendPropertyChanged("Vehicle_class");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 7)]
		[Column(Name = "emission_class", Storage = "_Emission_class", DbType = "Int NOT NULL")]
		public int Emission_class {
			get {
				return this._Emission_class;
			}
			set {
				if ((this._Emission_class != value)) {
					this.SendPropertyChanging();
					this._Emission_class = value;
					this.SendPropertyChanged("Emission_class");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 8)]
		[Column(Name = "a", Storage = "_A", DbType = "Real NOT NULL")]
		public float A {
			get {
				return this._A;
			}
			set {
				if ((this._A != value)) {
					this.SendPropertyChanging();
					this._A = value;
					this.SendPropertyChanged("A");
				}
			}
		}

		/// <summary>
		/// This Property is called during serialization.
		/// </summary>
		[DataMember(Order = 9)]
		[Column(Name = "b", Storage = "_B", DbType = "Real NOT NULL")]
		public float B {
			get {
				return this._B;
			}
			set {
				if ((this._B != value)) {
					this.SendPropertyChanging();
					this._B = value;
					this.SendPropertyChanged("B");
				}
			}
		}

		/// <summary>
		/// DeleteOnNull means setting Site to null marks this row for deletion on SubmitChanges
		/// rather than leaving it without a site.
		/// </summary>
		[Association(Name = "Site_Fuelemissionparameter", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull=true)]
		public Site Site {
			get {
				return this._Site.Entity;
			}
			set {
				Site previousValue = this._Site.Entity;
				// The second test lets the first assignment wire up both sides even when the value
				// equals the unloaded default.
				if (((previousValue != value) 
							|| (this._Site.HasLoadedOrAssignedValue == false))) {
					SendPropertyChanging();
					// Both sides are kept in step: the row leaves the old site's collection before
					// joining the new one.
					if ((previousValue != null)) {
						this._Site.Entity = null;
						previousValue.Fuelemissionparameters.Remove(this);
					}
					this._Site.Entity = value;
					if ((value != null)) {
						value.Fuelemissionparameters.Add(this);
						// The key is written to the field directly, so no separate Site_id
						// notification is raised. It becomes 0 when the site is cleared.
						this._Site_id = value.Site_id;
					}
					else {
						this._Site_id = default(int);
					}
					this.SendPropertyChanged("Site");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				// One shared args instance serves every changing notification.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// This Method is called as the object is being deserialized.
		/// Types like EntityRefs need to be initialized before the datamodel is executed.
		/// </summary>
		[OnDeserializing]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context) {
			// Constructors do not run during data contract deserialization, so the EntityRef must
			// be reset here.
			this.Initialize();
		}

		/// <summary>
		/// Initializes all Member Variables.
		/// </summary>
		private void Initialize() {
			this._Site = default(EntityRef<Site>);
		}
		#endregion
	}
}
#pragma warning restore 1591
