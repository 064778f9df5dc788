/*
 * Records the selected parameter scale and an analysis status for one Outputset in
 * output_analysis_sensitivity, as a LINQ to SQL entity that is also a data contract. Members 1 to
 * 4 are serialized in that order. The Outputset navigation property has no DataMember, so only its
 * key crosses the wire. Changes flow through SendPropertyChanging and SendPropertyChanged, and the
 * association setter ties this row into the parent's Output_analysis_sensitivities collection.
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
	[Table(Name="output_analysis_sensitivity")]
	[DataContract]
	public class Output_analysis_sensitivity
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and reused so that no event args are allocated on each change; its property name
		/// is empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Output_analysis_sensitivity_id;
		
		private int _Outputset_id;
		
		/// <summary>
		/// Stored as Real, a single-precision type that matches the float used here.
		/// </summary>
		private float _Selected_parameter_scale;
		
		private int _Analysis_status;
		
		private EntityRef<Outputset> _Outputset;

        [field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		public Output_analysis_sensitivity()
		{
			Initialize();
		}
		
		[Column(Name="output_analysis_sensitivity_id", Storage="_Output_analysis_sensitivity_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Output_analysis_sensitivity_id
		{
			get
			{
				return this._Output_analysis_sensitivity_id;
			}
			set
			{
				if ((this._Output_analysis_sensitivity_id != value))
				{
					this.SendPropertyChanging();
					this._Output_analysis_sensitivity_id = value;
					this.SendPropertyChanged("Output_analysis_sensitivity_id");
				}
			}
		}
		
		/// <summary>
		/// The key is the only part of the parent link that is serialized, since the Outputset
		/// reference has no DataMember.
		/// </summary>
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
		
		[Column(Name="selected_parameter_scale", Storage="_Selected_parameter_scale", DbType="Real NOT NULL")]
		[DataMember(Order=3)]
		public float Selected_parameter_scale
		{
			get
			{
				return this._Selected_parameter_scale;
			}
			set
			{
				if ((this._Selected_parameter_scale != value))
				{
					this.SendPropertyChanging();
					this._Selected_parameter_scale = value;
					this.SendPropertyChanged("Selected_parameter_scale");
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

        /// <summary>
        /// Both sides stay linked: the old parent loses this row, the new one gains it, and the key
        /// follows the new parent.
        /// </summary>
        [Association(Name = "Outputset_Output_analysis_sensitivity", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull=true)]
		public Outputset Outputset
		{
			get
			{
				return this._Outputset.Entity;
			}
			set
			{
				Outputset previousValue = this._Outputset.Entity;
				// An unloaded reference always counts as a change, even when the value equals the
				// current Entity.
				if (((previousValue != value) 
							|| (this._Outputset.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Outputset.Entity = null;
						previousValue.Output_analysis_sensitivities.Remove(this);
					}
					this._Outputset.Entity = value;
					if ((value != null))
					{
						value.Output_analysis_sensitivities.Add(this);
						// Copied from the parent at assignment time; if the parent's key changes
						// later, this copy is not updated here.
						this._Outputset_id = value.Outputset_id;
					}
					else
					{
						this._Outputset_id = default(int);
					}
					this.SendPropertyChanged("Outputset");
				}
			}
		}
		
		/// <summary>
		/// Virtual, so a subclass can intercept change notification; each setter calls it before
		/// writing.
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
		
		private void Initialize()
		{
			// default(EntityRef) is an empty reference whose HasLoadedOrAssignedValue is false.
			this._Outputset = default(EntityRef<Outputset>);
		}

        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

	}
}
