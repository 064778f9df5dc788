/*
 * Maps one row of output_analysis_design_life, a selected future year and a status for one
 * Outputset, to an object that LINQ to SQL can track and DataContractSerializer can carry. Each
 * column setter ignores a value equal to the current one. Otherwise it raises PropertyChanging,
 * stores the value, then raises PropertyChanged naming the property. The Outputset setter keeps
 * the reference, the Outputset_id key and the parent's collection in step. Deserialization skips
 * the constructor, so an OnDeserializing hook repeats the constructor's reset.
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
	[Table(Name="output_analysis_design_life")]
	[DataContract]
	public class Output_analysis_design_life
		: INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance shared by all objects, with an empty name, so PropertyChanging never says
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Output_analysis_design_life_id;
		
		private int _Outputset_id;
		
		private int _Selected_future_year;
		
		private int _Analysis_status;
		
		private EntityRef<Outputset> _Outputset;

        [field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		public Output_analysis_design_life()
		{
			Initialize();
		}
		
		/// <summary>
		/// Filled by the database on insert and read back by LINQ to SQL; until then it holds
		/// whatever was set, by default 0.
		/// </summary>
		[Column(Name="output_analysis_design_life_id", Storage="_Output_analysis_design_life_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		[DataMember(Order=1)]
		public int Output_analysis_design_life_id
		{
			get
			{
				return this._Output_analysis_design_life_id;
			}
			set
			{
				if ((this._Output_analysis_design_life_id != value))
				{
                    this.SendPropertyChanging();
					this._Output_analysis_design_life_id = value;
                    this.SendPropertyChanged("Output_analysis_design_life_id");
				}
			}
		}
		
		/// <summary>
		/// Changes only the key; an Outputset reference that is already loaded is left as it is.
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
		
		[Column(Name="selected_future_year", Storage="_Selected_future_year", DbType="Int NOT NULL")]
		[DataMember(Order=3)]
		public int Selected_future_year
		{
			get
			{
				return this._Selected_future_year;
			}
			set
			{
				if ((this._Selected_future_year != value))
				{
                    this.SendPropertyChanging();
					this._Selected_future_year = value;
					this.SendPropertyChanged("Selected_future_year");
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
        /// With DeleteOnNull, LINQ to SQL deletes this row on submit when the reference is set to
        /// null.
        /// </summary>
        [Association(Name = "Outputset_Output_analysis_design_life", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull=true)]
		public Outputset Outputset
		{
			get
			{
				return this._Outputset.Entity;
			}
			set
			{
				Outputset previousValue = this._Outputset.Entity;
				// The second test lets the first assignment through even when old and new are both
				// null, so the reference becomes assigned and the key gets set.
				if (((previousValue != value) 
							|| (this._Outputset.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove so that, if removal re-enters this setter with
						// null, the setter finds nothing to change and returns.
						this._Outputset.Entity = null;
						previousValue.Output_analysis_design_lifes.Remove(this);
					}
					this._Outputset.Entity = value;
					if ((value != null))
					{
						value.Output_analysis_design_lifes.Add(this);
						// For example, a parent with Outputset_id 7 makes this key 7; the field is
						// written directly, so no Outputset_id event is raised.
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
        /// The serializer builds the object without calling the constructor, so Initialize runs
        /// here before the members are filled.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

	}
}
