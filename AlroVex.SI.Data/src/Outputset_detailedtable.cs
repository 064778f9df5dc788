/*
 * LINQ to SQL entity for one row of outputset_detailedtable, also serialisable through its ordered
 * data members. Each column setter raises PropertyChanging before and PropertyChanged after a real
 * change, which is what the change tracker and bindings follow. The Outputset association keeps
 * Outputset_id and the parent's Outputset_detailedtables collection in step. TableName and
 * GroupName are not stored; each read looks the table up in the resources by Groupid and Tableid.
 */
using System.Linq;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// One detailed output table of an output set, as the engine wrote it: its group and table id
    /// and its content (markup, with the resource tokens already replaced).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "outputset_detailedtable")]
    [DataContract()]
    public class Outputset_detailedtable : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _Outputset_detailedtable_id;
        private int _Outputset_id;
        private int _Tableid;
        private int _Groupid;
        private string _Content;
        private EntityRef<Outputset> _Outputset;
        /// <summary>
        /// Shared by every PropertyChanging call; its empty name signals that the entity is about
        /// to change without naming which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// Initialize is also run by OnDeserializing, so both paths start with an empty Outputset
        /// link.
        /// </summary>
        public Outputset_detailedtable() { Initialize(); }

        /// <summary>
        /// The description of this table in the resources (matched on group and table id); null
        /// when the resources do not list it.
        /// </summary>
        private DetailedTable DetailedTable
        {
            // The lookup is not cached, so it runs on every read; if several entries match,
            // FirstOrDefault returns the first.
            get { return SIResourceManager.Context.DetailedTables.FirstOrDefault(i => i.Groupid == Groupid && i.Tableid == Tableid); }
        }

        public string TableName
        {
            // The property is read into a local so the resource lookup runs once per call.
            get { DetailedTable table = DetailedTable; return table == null ? null : table.TableName; }
        }

        public string GroupName
        {
            get { DetailedTable table = DetailedTable; return table == null ? null : table.DetailedTableGroup.GroupName; }
        }

        /// <summary>
        /// The database assigns the identity, and AutoSync.OnInsert copies it back after insert;
        /// until then the field holds whatever was set, 0 by default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "outputset_detailedtable_id", Storage = "_Outputset_detailedtable_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Outputset_detailedtable_id
        {
            get { return this._Outputset_detailedtable_id; }
            // Equal values return early, so reassigning the same id raises no events and leaves
            // the entity unchanged for submit.
            set { if ((this._Outputset_detailedtable_id != value)) { this.SendPropertyChanging(); this._Outputset_detailedtable_id = value; this.SendPropertyChanged("Outputset_detailedtable_id"); } }
        }

        /// <summary>
        /// The Outputset setter writes _Outputset_id directly, so changing the link raises no
        /// Outputset_id notification.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "outputset_id", Storage = "_Outputset_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Outputset_id
        {
            get { return this._Outputset_id; }
            set { if ((this._Outputset_id != value)) { this.SendPropertyChanging(); this._Outputset_id = value; this.SendPropertyChanged("Outputset_id"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "tableid", Storage = "_Tableid", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Tableid
        {
            get { return this._Tableid; }
            set { if ((this._Tableid != value)) { this.SendPropertyChanging(); this._Tableid = value; this.SendPropertyChanged("Tableid"); } }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "groupid", Storage = "_Groupid", DbType = "Int NOT NULL")]
        [DataMember(Order = 4)]
        public int Groupid
        {
            get { return this._Groupid; }
            set { if ((this._Groupid != value)) { this.SendPropertyChanging(); this._Groupid = value; this.SendPropertyChanged("Groupid"); } }
        }

        /// <summary>
        /// UpdateCheck.Never leaves the NText content out of the optimistic concurrency comparison
        /// on update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "content", Storage = "_Content", DbType = "NText", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public string Content
        {
            get { return this._Content; }
            set { if ((this._Content != value)) { this.SendPropertyChanging(); this._Content = value; this.SendPropertyChanged("Content"); } }
        }

        /// <summary>
        /// Keeps both ends of the link in step. Assigning null resets the key to 0, and DeleteOnNull
        /// makes LINQ to SQL delete the orphaned row on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Outputset_Outputset_detailedtable", Storage = "_Outputset", ThisKey = "Outputset_id", OtherKey = "Outputset_id", IsForeignKey = true, DeleteOnNull = true)]
        public Outputset Outputset { get { return this._Outputset.Entity; } set { Outputset previousValue = this._Outputset.Entity; if (((previousValue != value) || (this._Outputset.HasLoadedOrAssignedValue == false))) { this.SendPropertyChanging(); if ((previousValue != null)) { this._Outputset.Entity = null; previousValue.Outputset_detailedtables.Remove(this); } this._Outputset.Entity = value; if ((value != null)) { value.Outputset_detailedtables.Add(this); this._Outputset_id = value.Outputset_id; } else { this._Outputset_id = default(int); } this.SendPropertyChanged("Outputset"); } } }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() { if ((this.PropertyChanging != null)) { this.PropertyChanging(this, emptyChangingEventArgs); } }

        protected virtual void SendPropertyChanged(string propertyName) { if ((this.PropertyChanged != null)) { this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); } }

        /// <summary>
        /// A default EntityRef has no loaded or assigned value, so the first assignment to
        /// Outputset runs the setter body even when the value is null.
        /// </summary>
        private void Initialize() { this._Outputset = default(EntityRef<Outputset>); }

        /// <summary>
        /// DataContract deserialisation does not run the constructor, so this hook sets up the
        /// EntityRef that the constructor would.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializing()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context) { Initialize(); }
    }
}
