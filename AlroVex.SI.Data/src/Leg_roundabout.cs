/*
 * Maps one row of the leg_roundabout table to a LINQ to SQL entity holding the roundabout settings
 * of a single leg, and serves it through DataContract serialization. Property setters raise
 * changing and changed notifications so a DataContext can track edits. Two child collections and a
 * parent Leg reference are kept in step through the EntitySet attach and detach callbacks and the
 * Leg setter. Initialize must build the collections before anything touches them, so it runs in
 * both constructors and before deserialization. A serializing flag, set by the serialization
 * hooks, hides child sets that were never loaded.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;

	[Table(Name="leg_roundabout")]
	[DataContract]
	public class Leg_roundabout : IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Identity key made by the database; AutoSync.OnInsert copies the new value back here
		/// after insert.
		/// </summary>
		private int _Leg_roundabout_id;

		/// <summary>
		/// Foreign key to Leg, rewritten by the Leg setter.
		/// </summary>
		private int _Leg_id;

		private float _Island_diameter;

		private int _Num_circulating_lanes;

		private int _Entry_circ_adj;

		private float _Environment_factor;

		private float _Circulating_width;

		/// <summary>
		/// Created in Initialize with callbacks that set or clear each child's back-reference.
		/// </summary>
		private EntitySet<Leg_roundabout_fhwa> _Leg_roundabout_fhwas;

		private EntitySet<Leg_roundabout_nchrp572> _Leg_roundabout_nchrp572s;

		/// <summary>
		/// Starts unloaded after Initialize, so Leg returns null until assigned or loaded.
		/// </summary>
		private EntityRef<Leg> _Leg;

		/// <summary>
		/// True only between OnSerializing and OnSerialized.
		/// </summary>
		private bool serializing;

		/// <summary>
		/// Builds a new row from a model. Initialize comes first because the Add calls below need
		/// the sets; each Add runs the attach callback, pointing the child back at this row.
		/// </summary>
		public Leg_roundabout(Model_leg_roundabout ModelLegRoundabout)
		{
			Initialize();

			// Leg is not yet assigned here, so the lane-count setter raises no geometry event.
			Island_diameter = ModelLegRoundabout.Island_diameter;
			Num_circulating_lanes = ModelLegRoundabout.Num_circulating_lanes;
			Environment_factor = ModelLegRoundabout.Environment_factor;
			Entry_circ_adj = ModelLegRoundabout.Entry_circ_adj;
			Circulating_width = ModelLegRoundabout.Circulating_width;
			Leg_roundabout_fhwas.Add(new Leg_roundabout_fhwa(ModelLegRoundabout.ModelLegRoundaboutFHWA));
			Leg_roundabout_nchrp572s.Add(new Leg_roundabout_nchrp572(ModelLegRoundabout.ModelLegRoundaboutNCHRP572));
    }

    /// <summary>
    /// Null when the set is empty; the model constructor always adds exactly one child.
    /// </summary>
    public Leg_roundabout_fhwa LegFHWA
    {
      get { return Leg_roundabout_fhwas.FirstOrDefault(); }
    }

		public Leg_roundabout_nchrp572 LegNCHRP572
		{
			get { return Leg_roundabout_nchrp572s.FirstOrDefault(); }
		}

		// Called when property Num_circulating_lanes is changed
		private void OnNum_circulating_lanesChanged()
		{
			// An unattached row has no site to notify; an attached one assumes Leg.Site is set.
			if (Leg != null)
        Leg.Site.OnGeometryChanged(new EventArgs());
		}

    //============================================================================
    // Apply to all legs of the intersection
    //============================================================================
    public void ApplyToIntersection(string property)
    {
      // Finds the property by name, so an unknown name gives null and the next line throws. For
      // example, ApplyToIntersection("Island_diameter") with 30 writes 30 to the LegRoundabout of
      // every leg of the site, this one included, and each setter raises its own notifications.
      var propertyInfo = typeof(Leg_roundabout).GetProperty(property);
      var value = propertyInfo.GetValue(this, null);

      foreach (var leg in Leg.Site.Legs)
      {
        propertyInfo.SetValue(leg.LegRoundabout, value, null);
      }
    }

		/// <summary>
		/// Leaves all columns at zero and the sets empty.
		/// </summary>
		public Leg_roundabout()
		{
			Initialize();
		}

		[DataMember(Order = 1)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="leg_roundabout_id", Storage="_Leg_roundabout_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Leg_roundabout_id
		{
			get
			{
				return this._Leg_roundabout_id;
			}
			set
			{
				// Writes only on a real change; changing is raised before the write and changed
				// after, so a tracker can capture the old state first.
				if ((this._Leg_roundabout_id != value))
				{
          this.SendPropertyChanging();
					this._Leg_roundabout_id = value;
          this.SendPropertyChanged("Leg_roundabout_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="leg_id", Storage="_Leg_id", DbType="Int NOT NULL")]
		[DataMember(Order = 2)]
		public int Leg_id
		{
			get
			{
				return this._Leg_id;
			}
			set
			{
				if ((this._Leg_id != value))
				{
          this.SendPropertyChanging();
					this._Leg_id = value;
          this.SendPropertyChanged("Leg_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="island_diameter", Storage="_Island_diameter", DbType="Real NOT NULL")]
		[DataMember(Order = 3)]
		public float Island_diameter
		{
			get
			{
				return this._Island_diameter;
			}
			set
			{
				// Float values are compared exactly, so any difference counts as a change.
				if ((this._Island_diameter != value))
				{
          this.SendPropertyChanging();
					this._Island_diameter = value;
          this.SendPropertyChanged("Island_diameter");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="num_circulating_lanes", Storage="_Num_circulating_lanes", DbType="Int NOT NULL")]
		[DataMember(Order = 4)]
		public int Num_circulating_lanes
		{
			get
			{
				return this._Num_circulating_lanes;
			}
			set
			{
				if ((this._Num_circulating_lanes != value))
				{
          this.SendPropertyChanging();
					this._Num_circulating_lanes = value;
          this.SendPropertyChanged("Num_circulating_lanes");
					// Runs after the changed notification, so the site sees the new lane count.
					this.OnNum_circulating_lanesChanged();
        }
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="entry_circ_adj", Storage="_Entry_circ_adj", DbType="Int NOT NULL")]
		[DataMember(Order = 5)]
		public int Entry_circ_adj
		{
			get
			{
				return this._Entry_circ_adj;
			}
			set
			{
				if ((this._Entry_circ_adj != value))
				{
          this.SendPropertyChanging();
					this._Entry_circ_adj = value;
          this.SendPropertyChanged("Entry_circ_adj");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="environment_factor", Storage="_Environment_factor", DbType="Real NOT NULL")]
		[DataMember(Order = 6)]
		public float Environment_factor
		{
			get
			{
				return this._Environment_factor;
			}
			set
			{
				if ((this._Environment_factor != value))
				{
          this.SendPropertyChanging();
					this._Environment_factor = value;
          this.SendPropertyChanged("Environment_factor");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="circulating_width", Storage="_Circulating_width", DbType="Real NOT NULL")]
		[DataMember(Order = 7)]
		public float Circulating_width
		{
			get
			{
				return this._Circulating_width;
			}
			set
			{
				if ((this._Circulating_width != value))
				{
          this.SendPropertyChanging();
					this._Circulating_width = value;
          this.SendPropertyChanged("Circulating_width");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Leg_roundabout_Leg_roundabout_fhwa", Storage="_Leg_roundabout_fhwas", ThisKey="Leg_roundabout_id", OtherKey="Leg_roundabout_id")]
		[DataMember(Order = 8, EmitDefaultValue = false)]
		public EntitySet<Leg_roundabout_fhwa> Leg_roundabout_fhwas
		{
			get
			{
				// While serializing, a set never loaded or assigned returns null; with
				// EmitDefaultValue false it is left out of the output instead of being fetched.
				if (serializing && !_Leg_roundabout_fhwas.HasLoadedOrAssignedValues)
					return null;
				return this._Leg_roundabout_fhwas;
			}
			set
			{
				// Assign replaces the contents, running detach for removed children and attach for
				// added ones.
				this._Leg_roundabout_fhwas.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Leg_roundabout_Leg_roundabout_nchrp572", Storage="_Leg_roundabout_nchrp572s", ThisKey="Leg_roundabout_id", OtherKey="Leg_roundabout_id")]
		[DataMember(Order = 9, EmitDefaultValue = false)]
		public EntitySet<Leg_roundabout_nchrp572> Leg_roundabout_nchrp572s
		{
			get
			{
				if (serializing && !_Leg_roundabout_nchrp572s.HasLoadedOrAssignedValues)
					return null;
				return this._Leg_roundabout_nchrp572s;
			}
			set
			{
				this._Leg_roundabout_nchrp572s.Assign(value);
			}
		}

		/// <summary>
		/// DeleteOnNull lets LINQ to SQL delete this row when its Leg is set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Leg_Leg_roundabout", Storage="_Leg", ThisKey="Leg_id", OtherKey="Leg_id", IsForeignKey=true, DeleteOnNull=true)]
		public Leg Leg
		{
			get
			{
				return this._Leg.Entity;
			}
			set
			{
				Leg previousValue = this._Leg.Entity;
				// Also runs when the reference was never loaded or assigned, even if the value
				// matches.
				if (((previousValue != value) 
							|| (this._Leg.HasLoadedOrAssignedValue == false)))
				{
          this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before this row leaves the old parent's set, so
						// both sides stay consistent.
						this._Leg.Entity = null;
						previousValue.Leg_roundabouts.Remove(this);
					}
					this._Leg.Entity = value;
					if ((value != null))
					{
						value.Leg_roundabouts.Add(this);
						// Keeps the foreign key in step with the new parent; clearing the parent
						// resets it to 0.
						this._Leg_id = value.Leg_id;
					}
					else
					{
						this._Leg_id = default(int);
					}
          this.SendPropertyChanged("Leg");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// One shared instance with an empty name, meaning no single property is named.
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
		/// Called by the EntitySet when a child is added; the back-reference is set after this row
		/// reports the change.
		/// </summary>
		private void attach_Leg_roundabout_fhwas(Leg_roundabout_fhwa entity)
		{
			this.SendPropertyChanging();
			entity.Leg_roundabout = this;
		}

		/// <summary>
		/// Called when a child is removed; clears its back-reference.
		/// </summary>
		private void detach_Leg_roundabout_fhwas(Leg_roundabout_fhwa entity)
		{
			this.SendPropertyChanging();
			entity.Leg_roundabout = null;
		}

		private void attach_Leg_roundabout_nchrp572s(Leg_roundabout_nchrp572 entity)
		{
			this.SendPropertyChanging();
			entity.Leg_roundabout = this;
		}

		private void detach_Leg_roundabout_nchrp572s(Leg_roundabout_nchrp572 entity)
		{
			this.SendPropertyChanging();
			entity.Leg_roundabout = null;
		}
		
		/// <summary>
		/// Static and shared by all instances, so SendPropertyChanging allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private void Initialize()
		{
			// Replaces both sets and resets Leg, dropping any children already held, so it runs
			// only at construction and before deserialization.
			this._Leg_roundabout_fhwas = new EntitySet<Leg_roundabout_fhwa>(new Action<Leg_roundabout_fhwa>(this.attach_Leg_roundabout_fhwas), new Action<Leg_roundabout_fhwa>(this.detach_Leg_roundabout_fhwas));
			this._Leg_roundabout_nchrp572s = new EntitySet<Leg_roundabout_nchrp572>(new Action<Leg_roundabout_nchrp572>(this.attach_Leg_roundabout_nchrp572s), new Action<Leg_roundabout_nchrp572>(this.detach_Leg_roundabout_nchrp572s));
			this._Leg = default(EntityRef<Leg>);
		}
		
		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			// DataContract deserialization skips constructors, so without this the sets would be
			// null.
			Initialize();
		}
		
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerializing()]
		public void OnSerializing(StreamingContext context)
		{
			// Makes the collection getters hide unloaded sets until OnSerialized clears the flag.
			serializing = true;
		}
		
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnSerialized()]
		public void OnSerialized(StreamingContext context)
		{
			serializing = false;
		}
	}
}
