/*
 * Maps a group of detailed output tables to a LINQ to SQL entity holding the DetailedTable rows
 * that share its Groupid. The DetailedTables set is built with attach and detach callbacks. Adding
 * or removing a table there sets or clears that table's DetailedTableGroup reference, and through
 * it the table's Groupid.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A group of the detailed output tables the analysis engine writes.
    /// </summary>
    [Table(Name="detailedtablegroup")]
    [DataContract]
    public partial class DetailedTableGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Groupid;
        private string _GroupName;
        private EntitySet<DetailedTable> _DetailedTables;

        public DetailedTableGroup()
        {
            this.Initialize();
        }

        /// <summary>
        /// Not database-generated: the caller chooses the group number, and DetailedTable rows link
        /// to this value, not to a surrogate id.
        /// </summary>
        [Column(Name="groupid", Storage="_Groupid", DbType="Int NOT NULL", IsPrimaryKey=true)]
        [DataMember(Order=1)]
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

        [Column(Name="groupname", Storage="_GroupName", DbType="NVarChar(100)")]
        [DataMember(Order=2)]
        public string GroupName
        {
            get
            {
                return this._GroupName;
            }
            set
            {
                if ((this._GroupName != value))
                {
                    this.SendPropertyChanging();
                    this._GroupName = value;
                    this.SendPropertyChanged("GroupName");
                }
            }
        }

        [Association(Name="DetailedTableGroup_DetailedTable", Storage="_DetailedTables", ThisKey="Groupid", OtherKey="Groupid")]
        [DataMember(Order=3, EmitDefaultValue=false)]
        public EntitySet<DetailedTable> DetailedTables
        {
            get
            {
                return this._DetailedTables;
            }
            set
            {
                // Assign replaces the contents: tables dropped go through detach_DetailedTables,
                // new ones through attach_DetailedTables.
                this._DetailedTables.Assign(value);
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
        /// Raises PropertyChanging on the group first, then points the table here, which copies
        /// this Groupid into it.
        /// </summary>
        private void attach_DetailedTables(DetailedTable entity)
        {
            this.SendPropertyChanging();
            entity.DetailedTableGroup = this;
        }

        /// <summary>
        /// Clearing the table's reference sets its Groupid to 0, and DeleteOnNull makes the row a
        /// deletion on the next SubmitChanges.
        /// </summary>
        private void detach_DetailedTables(DetailedTable entity)
        {
            this.SendPropertyChanging();
            entity.DetailedTableGroup = null;
        }

        private void Initialize()
        {
            this._DetailedTables = new EntitySet<DetailedTable>(new Action<DetailedTable>(this.attach_DetailedTables), new Action<DetailedTable>(this.detach_DetailedTables));
        }

        /// <summary>
        /// Deserialization skips the constructor, so the set and its callbacks are built here
        /// before the serialized tables are added.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
