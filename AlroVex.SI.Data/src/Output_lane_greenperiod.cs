/*
 * Stores the results for one green period of an output lane, mapped to output_lane_greenperiod.
 * These are capacity, start and end times, full and reduced saturation flows, a short-lane flag
 * and a period number. Each setter compares, raises PropertyChanging, stores, then raises
 * PropertyChanged, so a LINQ to SQL context can track the row. The Output_lane association setter
 * keeps this child in the parent's Output_lane_greenperiods collection and copies Output_lane_id
 * from the parent. The EntityRef is reset both in the constructor and before data-contract
 * deserialization, which skips the constructor.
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
	[Table(Name="output_lane_greenperiod")]
	[DataContract]
	public class Output_lane_greenperiod
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Output_lane_greenperiod_id;
		
		private int _Output_lane_id;
		
		private float _Capacity;
		
		/// <summary>
		/// No check ties this to Green_end_time; any pair of ints is stored as given.
		/// </summary>
		private int _Green_start_time;
		
		private int _Green_end_time;
		
		private float _Satflow_full;
		
		private float _Satflow_reduced;
		
		private bool _Shortlane_effect;
		
		private int _Greenperiod;
		
		/// <summary>
		/// Link to the owning Output_lane; empty until loaded by a query or set through the
		/// Output_lane property.
		/// </summary>
		private EntityRef<Output_lane> _Output_lane;

        [field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		public Output_lane_greenperiod()
		{
			Initialize();
		}
		
        /// <summary>
        /// Identity primary key set by the database; AutoSync.OnInsert copies it back into this
        /// field after the insert.
        /// </summary>
        [Column(Name = "output_lane_greenperiod_id", Storage = "_Output_lane_greenperiod_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order=1)]
		public int Output_lane_greenperiod_id
		{
			get
			{
				return this._Output_lane_greenperiod_id;
			}
			set
			{
				if ((this._Output_lane_greenperiod_id != value))
				{
					this.SendPropertyChanging();
					this._Output_lane_greenperiod_id = value;
					this.SendPropertyChanged("Output_lane_greenperiod_id");
				}
			}
		}
		
		[Column(Name="output_lane_id", Storage="_Output_lane_id", DbType="Int NOT NULL")]
		[DataMember(Order=2)]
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
		
		[Column(Name="capacity", Storage="_Capacity", DbType="Real NOT NULL")]
		[DataMember(Order=3)]
		public float Capacity
		{
			get
			{
				return this._Capacity;
			}
			set
			{
				// A float compare: a change from 0.0 to -0.0 counts as equal and raises nothing,
				// while NaN always counts as a change.
				if ((this._Capacity != value))
				{
					this.SendPropertyChanging();
					this._Capacity = value;
					this.SendPropertyChanged("Capacity");
				}
			}
		}
		
		[Column(Name="green_start_time", Storage="_Green_start_time", DbType="Int NOT NULL")]
		[DataMember(Order=4)]
		public int Green_start_time
		{
			get
			{
				return this._Green_start_time;
			}
			set
			{
				if ((this._Green_start_time != value))
				{
					this.SendPropertyChanging();
					this._Green_start_time = value;
					this.SendPropertyChanged("Green_start_time");
				}
			}
		}
		
		[Column(Name="green_end_time", Storage="_Green_end_time", DbType="Int NOT NULL")]
		[DataMember(Order=5)]
		public int Green_end_time
		{
			get
			{
				return this._Green_end_time;
			}
			set
			{
				if ((this._Green_end_time != value))
				{
					this.SendPropertyChanging();
					this._Green_end_time = value;
					this.SendPropertyChanged("Green_end_time");
				}
			}
		}
		
		[Column(Name="satflow_full", Storage="_Satflow_full", DbType="Real NOT NULL")]
		[DataMember(Order=6)]
		public float Satflow_full
		{
			get
			{
				return this._Satflow_full;
			}
			set
			{
				if ((this._Satflow_full != value))
				{
					this.SendPropertyChanging();
					this._Satflow_full = value;
					this.SendPropertyChanged("Satflow_full");
				}
			}
		}
		
		[Column(Name="satflow_reduced", Storage="_Satflow_reduced", DbType="Real NOT NULL")]
		[DataMember(Order=7)]
		public float Satflow_reduced
		{
			get
			{
				return this._Satflow_reduced;
			}
			set
			{
				if ((this._Satflow_reduced != value))
				{
					this.SendPropertyChanging();
					this._Satflow_reduced = value;
					this.SendPropertyChanged("Satflow_reduced");
				}
			}
		}
		
		/// <summary>
		/// Bit column mapped to bool; only a real flip of the value raises events.
		/// </summary>
		[Column(Name="shortlane_effect", Storage="_Shortlane_effect", DbType="Bit NOT NULL")]
		[DataMember(Order=8)]
		public bool Shortlane_effect
		{
			get
			{
				return this._Shortlane_effect;
			}
			set
			{
				if ((this._Shortlane_effect != value))
				{
					this.SendPropertyChanging();
					this._Shortlane_effect = value;
					this.SendPropertyChanged("Shortlane_effect");
				}
			}
		}
		
		/// <summary>
		/// Plain int stored as given; its range is not checked here.
		/// </summary>
		[Column(Name="greenperiod", Storage="_Greenperiod", DbType="Int NOT NULL")]
		[DataMember(Order=9)]
		public int Greenperiod
		{
			get
			{
				return this._Greenperiod;
			}
			set
			{
				if ((this._Greenperiod != value))
				{
					this.SendPropertyChanging();
					this._Greenperiod = value;
					this.SendPropertyChanged("Greenperiod");
				}
			}
		}

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With DeleteOnNull, LINQ to SQL deletes this green period on submit when Output_lane is
        /// set to null.
        /// </summary>
        [Association(Name = "Output_lane_Output_lane_greenperiod", Storage = "_Output_lane", ThisKey = "Output_lane_id", OtherKey = "Output_lane_id", IsForeignKey = true, DeleteOnNull=true)]
		public Output_lane Output_lane
		{
			get
			{
				return this._Output_lane.Entity;
			}
			set
			{
				Output_lane previousValue = this._Output_lane.Entity;
				// Reassigning the same lane is a no-op once a value is loaded or assigned; an
				// unloaded reference always proceeds.
				if (((previousValue != value) 
							|| (this._Output_lane.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the row leaves the old lane's collection, so a re-entrant
						// null assignment stops at the equality check.
						this._Output_lane.Entity = null;
						previousValue.Output_lane_greenperiods.Remove(this);
					}
					this._Output_lane.Entity = value;
					if ((value != null))
					{
						value.Output_lane_greenperiods.Add(this);
						// For example, a lane with Output_lane_id 12 sets this key to 12; the
						// write bypasses the Output_lane_id setter, so no event names the key.
						this._Output_lane_id = value.Output_lane_id;
					}
					else
					{
						// A null lane resets the key to its default of 0.
						this._Output_lane_id = default(int);
					}
					this.SendPropertyChanged("Output_lane");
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
		
		/// <summary>
		/// Allocates new args on each call because, unlike the changing event, each one carries the
		/// property name.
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
			this._Output_lane = default(EntityRef<Output_lane>);
		}

        /// <summary>
        /// Without this hook the EntityRef field would not be reset, because the serializer
        /// bypasses the constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

	}
}
