/*
 * Maps one detailed output table to a LINQ to SQL entity linked to its DetailedTableGroup through
 * the Groupid column, which is the group's own primary key rather than a generated id. Assigning
 * DetailedTableGroup rewrites Groupid and moves the table between the groups' DetailedTables sets.
 * The group's attach and detach callbacks call back into the same setter, which returns early once
 * both sides agree.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A detailed output table the analysis engine writes, known by its group and table numbers.
    /// </summary>
    [Table(Name="detailedtable")]
    [DataContract]
    public partial class DetailedTable : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Detailed_table_id;
        private int _Groupid;
        private int _Tableid;
        private string _TableName;
        /// <summary>
        /// The parent group; not a DataMember, so a serialized table carries only Groupid.
        /// </summary>
        private EntityRef<DetailedTableGroup> _DetailedTableGroup;

        public DetailedTable()
        {
            this.Initialize();
        }

        /// <summary>
        /// IDENTITY key filled by the database on insert and copied back by AutoSync.OnInsert; 0
        /// before that.
        /// </summary>
        [Column(Name="detailed_table_id", Storage="_Detailed_table_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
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

        /// <summary>
        /// Setting Groupid alone changes the column but not the DetailedTableGroup reference or any
        /// group's table set.
        /// </summary>
        [Column(Name="groupid", Storage="_Groupid", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Groupid
        {
            get
            {
                return this._Groupid;
            }
            set
            {
                if ((this._Groupid != value))
                {
                    this.SendPropertyChanging();
                    this._Groupid = value;
                    this.SendPropertyChanged("Groupid");
                }
            }
        }

        /// <summary>
        /// Number of the table inside its group; nothing here keeps Groupid and Tableid unique as a
        /// pair.
        /// </summary>
        [Column(Name="tableid", Storage="_Tableid", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Tableid
        {
            get
            {
                return this._Tableid;
            }
            set
            {
                if ((this._Tableid != value))
                {
                    this.SendPropertyChanging();
                    this._Tableid = value;
                    this.SendPropertyChanged("Tableid");
                }
            }
        }

        [Column(Name="tablename", Storage="_TableName", DbType="NVarChar(100)")]
        [DataMember(Order=4)]
        public string TableName
        {
            get
            {
                return this._TableName;
            }
            set
            {
                if ((this._TableName != value))
                {
                    this.SendPropertyChanging();
                    this._TableName = value;
                    this.SendPropertyChanged("TableName");
                }
            }
        }

        [Association(Name="DetailedTableGroup_DetailedTable", Storage="_DetailedTableGroup", ThisKey="Groupid", OtherKey="Groupid", IsForeignKey=true, DeleteOnNull=true)]
        public DetailedTableGroup DetailedTableGroup
        {
            get
            {
                return this._DetailedTableGroup.Entity;
            }
            set
            {
                DetailedTableGroup previousValue = this._DetailedTableGroup.Entity;
                // Proceeds on a changed group, or on any first assignment while the EntityRef is
                // still unloaded, even of the same group.
                if (((previousValue != value)
                            || (this._DetailedTableGroup.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove makes the nested call from
                        // detach_DetailedTables find null already stored and stop, instead of
                        // recursing.
                        this._DetailedTableGroup.Entity = null;
                        previousValue.DetailedTables.Remove(this);
                    }
                    this._DetailedTableGroup.Entity = value;
                    if ((value != null))
                    {
                        // Add triggers attach_DetailedTables, which assigns this same group back
                        // here; the call does nothing because that group is already stored.
                        value.DetailedTables.Add(this);
                        // For example, moving a table from group 3 to group 5 removes it from
                        // group 3's set, adds it to group 5's and sets Groupid to 5.
                        this._Groupid = value.Groupid;
                    }
                    else
                    {
                        // With no group, Groupid becomes 0, and DeleteOnNull makes LINQ to SQL
                        // delete the table row on the next SubmitChanges.
                        this._Groupid = default(int);
                    }
                    this.SendPropertyChanged("DetailedTableGroup");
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

        private void Initialize()
        {
            this._DetailedTableGroup = default(EntityRef<DetailedTableGroup>);
        }

        /// <summary>
        /// Runs before DataContract fills the members; deserialization skips the constructor, so
        /// the EntityRef is reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
