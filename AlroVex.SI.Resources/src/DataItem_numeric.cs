/*
 * Maps a numeric input item to a LINQ to SQL entity that owns a set of DataItemRange_numeric rows.
 * The set is built with attach and detach callbacks. Adding or removing a range through the set,
 * or through its Assign setter, rewrites that range's DataItem_numeric reference and foreign key.
 * The range setter in turn updates this set, and each side returns early once the other already
 * matches.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A numeric input item (keyed by the name the input dialogs and reports use): whole number or
    /// floating point (enumSIDataItemDataType), and the decimals it is shown with at least.
    /// </summary>
    [Table(Name="dataitem_numeric")]
    [DataContract]
    public partial class DataItem_numeric : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _DataItem_numeric_id;
        private string _Name;
        private int _Datatype;
        private int _Min_display_precision;
        private EntitySet<DataItemRange_numeric> _DataItemRange_numerics;

        public DataItem_numeric()
        {
            this.Initialize();
        }

        /// <summary>
        /// IDENTITY key, 0 on a new item until SubmitChanges inserts it; AutoSync.OnInsert then
        /// copies the generated value back here.
        /// </summary>
        [Column(Name="dataitem_numeric_id", Storage="_DataItem_numeric_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int DataItem_numeric_id
        {
            get
            {
                return this._DataItem_numeric_id;
            }
            set
            {
                if ((this._DataItem_numeric_id != value))
                {
                    this.SendPropertyChanging();
                    this._DataItem_numeric_id = value;
                    this.SendPropertyChanged("DataItem_numeric_id");
                }
            }
        }

        [Column(Name="name", Storage="_Name", DbType="NVarChar(100)")]
        [DataMember(Order=2)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int; the setter accepts any value and does not check it against
        /// enumSIDataItemDataType.
        /// </summary>
        [Column(Name="datatype", Storage="_Datatype", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Datatype
        {
            get
            {
                return this._Datatype;
            }
            set
            {
                if ((this._Datatype != value))
                {
                    this.SendPropertyChanging();
                    this._Datatype = value;
                    this.SendPropertyChanged("Datatype");
                }
            }
        }

        [Column(Name="min_display_precision", Storage="_Min_display_precision", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Min_display_precision
        {
            get
            {
                return this._Min_display_precision;
            }
            set
            {
                if ((this._Min_display_precision != value))
                {
                    this.SendPropertyChanging();
                    this._Min_display_precision = value;
                    this.SendPropertyChanged("Min_display_precision");
                }
            }
        }

        [Association(Name="DataItem_numeric_DataItemRange_numeric", Storage="_DataItemRange_numerics", ThisKey="DataItem_numeric_id", OtherKey="DataItem_numeric_id")]
        [DataMember(Order=5, EmitDefaultValue=false)]
        public EntitySet<DataItemRange_numeric> DataItemRange_numerics
        {
            get
            {
                return this._DataItemRange_numerics;
            }
            set
            {
                // Assign replaces the set's contents with the given ranges: each range removed
                // goes through detach_DataItemRange_numerics and each one added through
                // attach_DataItemRange_numerics.
                this._DataItemRange_numerics.Assign(value);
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
        /// Called by the EntitySet when a range is added: raises PropertyChanging on this item,
        /// then points the range at it, which also copies this item's id into the range's foreign
        /// key.
        /// </summary>
        private void attach_DataItemRange_numerics(DataItemRange_numeric entity)
        {
            this.SendPropertyChanging();
            entity.DataItem_numeric = this;
        }

        /// <summary>
        /// Called when a range leaves the set: nulling its reference sets its foreign key to 0 and,
        /// through DeleteOnNull, marks the row for deletion on SubmitChanges.
        /// </summary>
        private void detach_DataItemRange_numerics(DataItemRange_numeric entity)
        {
            this.SendPropertyChanging();
            entity.DataItem_numeric = null;
        }

        private void Initialize()
        {
            this._DataItemRange_numerics = new EntitySet<DataItemRange_numeric>(new Action<DataItemRange_numeric>(this.attach_DataItemRange_numerics), new Action<DataItemRange_numeric>(this.detach_DataItemRange_numerics));
        }

        /// <summary>
        /// Rebuilds the EntitySet before DataContract fills the members. Deserialization bypasses
        /// the constructor, so without this the serialized ranges would have no set to go into.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
