/*
 * Holds, for each Outputset, the largest movement flow scale as a single-precision float plus an
 * integer status, stored in output_analysis_flow_scale. The row is exposed to LINQ to SQL change
 * tracking and to data-contract serialization. Property setters are the only path that raises
 * change events; the association setter's writes to the key field raise none of their own.
 * Assigning Outputset moves this row between parents' Output_analysis_flow_scales collections and
 * copies the parent's key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using AlroVex.SI.Resources;
namespace AlroVex.SI.Data
{
	[Table(Name="output_analysis_flow_scale")]
	[DataContract]
	public class Output_analysis_flow_scale
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Output_analysis_flow_scale_id;
		
		private int _Outputset_id;
		
		private float _Largest_movement_flow_scale;
		
		private int _Analysis_status;
		
		/// <summary>
		/// Empty until loaded or assigned; Initialize puts it back into this state.
		/// </summary>
		private EntityRef<Outputset> _Outputset;

        /// <summary>
        /// Marked NonSerialized so that subscribers are not carried along when the object is
        /// serialized by a formatter that includes fields.
        /// </summary>
        [field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		public Output_analysis_flow_scale()
		{
			Initialize();
		}
		
		/// <summary>
		/// Primary key generated as an identity column; AutoSync.OnInsert pulls the assigned value
		/// back after the insert.
		/// </summary>
		[Column(Name="output_analysis_flow_scale_id", Storage="_Output_analysis_flow_scale_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Output_analysis_flow_scale_id
		{
			get
			{
				return this._Output_analysis_flow_scale_id;
			}
			set
			{
				if ((this._Output_analysis_flow_scale_id != value))
				{
					this.SendPropertyChanging();
					this._Output_analysis_flow_scale_id = value;
					this.SendPropertyChanged("Output_analysis_flow_scale_id");
				}
			}
		}
		
		[Column(Name="outputset_id", Storage="_Outputset_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
		public int Outputset_id
		{
			get
			{
				return this._Outputset_id;
			}
			set
			{
				if ((this._Outputset_id != value))
				{
                    this.SendPropertyChanging();
					this._Outputset_id = value;
					this.SendPropertyChanged("Outputset_id");
				}
			}
		}
		
		[Column(Name="largest_movement_flow_scale", Storage="_Largest_movement_flow_scale", DbType="Real NOT NULL")]
		[DataMember(Order=3)]
		public float Largest_movement_flow_scale
		{
			get
			{
				return this._Largest_movement_flow_scale;
			}
			set
			{
				// Floats are compared with !=, so assigning NaN, which never equals itself, raises
				// both events every time.
				if ((this._Largest_movement_flow_scale != value))
				{
					this.SendPropertyChanging();
					this._Largest_movement_flow_scale = value;
					this.SendPropertyChanged("Largest_movement_flow_scale");
				}
			}
		}
		
        [Column(Name = "analysis_status", Storage = "_Analysis_status", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
		public int Analysis_status
		{
			get
			{
				return this._Analysis_status;
			}
			set
			{
				if ((this._Analysis_status != value))
				{
                    this.SendPropertyChanging();
					this._Analysis_status = value;
					this.SendPropertyChanged("Analysis_status");
				}
			}
		}

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        [Association(Name = "Outputset_Output_analysis_flow_scale", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull=true)]
		public Outputset Outputset
		{
			get
			{
				return this._Outputset.Entity;
			}
			set
			{
				Outputset previousValue = this._Outputset.Entity;
				// Skips the work only when the same parent is reassigned after a value was already
				// loaded or assigned.
				if (((previousValue != value) 
							|| (this._Outputset.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Outputset.Entity = null;
						previousValue.Output_analysis_flow_scales.Remove(this);
					}
					// Set before Add, so a call back into this setter from the collection with the
					// same parent sees no change.
					this._Outputset.Entity = value;
					if ((value != null))
					{
						value.Output_analysis_flow_scales.Add(this);
						this._Outputset_id = value.Outputset_id;
					}
					else
					{
						// With a null parent the key drops to 0, for example from 7 to 0, and with
						// DeleteOnNull the row is deleted on submit.
						this._Outputset_id = default(int);
					}
					this.SendPropertyChanged("Outputset");
				}
			}
		}
		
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
		
		private void Initialize()
		{
			this._Outputset = default(EntityRef<Outputset>);
		}

        /// <summary>
        /// Needed because the EntityRef is not a data member and the constructor does not run
        /// during data-contract deserialization.
        /// </summary>
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

	}
}
