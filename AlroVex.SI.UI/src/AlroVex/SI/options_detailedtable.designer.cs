using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Runtime.Serialization;
using System.Linq.Expressions;


namespace AlroVex.SI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="options_detailedtables")]
    [DataContract]
    public class Options_detailedtable : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private int _Options_detailedtables_id;
		
        private int _Detailed_table_id;
		
        private bool _Showtable;
		
		
    #region TABLE
        /// <summary>
        /// Returns the related record (DetailedTables)
        /// </summary>
        public Resources.DetailedTable SIResourcesDetailedTable
        {
            get
            {
                return Resources.SIResourceManager.Context.DetailedTables.FirstOrDefault(i => i.Detailed_table_id == Detailed_table_id);
            }
        }
        /// <summary>
        /// Returns the related record (DetailedTableGroup)
        /// </summary>
        public Resources.DetailedTableGroup SIResourcesDetailedTableGroup
        {
            get
            {
                return SIResourcesDetailedTable.DetailedTableGroup;
            }
        }
        #endregion
        #region FIELDS
        /// <summary>
        /// Returns the Option Checkboxes title field
        /// </summary>
        public string TableName
        {
            get
            {
                return SIResourcesDetailedTable.TableName;
            }
        }

        public string GroupName
        {
            get
            {
                return SIResourcesDetailedTableGroup.GroupName;
            }
        }

        public int TableID
        {
            get
            {
                return SIResourcesDetailedTable.Tableid;
            }
        }

        public int GroupID
        {
            get
            {
                return SIResourcesDetailedTable.Groupid;
            }
        }
        #endregion

        #region Control management - checkboxes
        private void OnShowtableChanged()
        {
        }
        #endregion        

		public Options_detailedtable()
		{
            Initialize();
		}
	
		// A method for additional initialisation, called both by the constructor
		// and by the OnDeserializing method

		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "options_detailedtables_id", Storage = "_Options_detailedtables_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Options_detailedtables_id
        {
            get
            {
                return this._Options_detailedtables_id;
            }
            set
            {
                if ((this._Options_detailedtables_id != value))
                {
                    this.SendPropertyChanging();
                    this._Options_detailedtables_id = value;
                    this.SendPropertyChanged("Options_detailedtables_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "detailed_table_id", Storage = "_Detailed_table_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Detailed_table_id
        {
            get
            {
                return this._Detailed_table_id;
            }
            set
            {
                if ((this._Detailed_table_id != value))
                {
                    this.SendPropertyChanging();
                    this._Detailed_table_id = value;
                    this.SendPropertyChanged("Detailed_table_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "showtable", Storage = "_Showtable", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Showtable
        {
            get
            {
                return this._Showtable;
            }
            set
            {
                if ((this._Showtable != value))
                {
                    this.SendPropertyChanging();
                    this._Showtable = value;
                    this.SendPropertyChanged("Showtable");
                    this.OnShowtableChanged();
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
        [OnDeserializing]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
	}
}
