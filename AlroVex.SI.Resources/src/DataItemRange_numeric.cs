/*
 * Maps one row of numeric input limits to a LINQ to SQL entity and keeps it linked both ways to
 * its numeric item. Every scalar setter raises PropertyChanging, stores the value, then raises
 * PropertyChanged, and skips all three when the new value equals the old one. The DataItem_numeric
 * reference and the DataItem_numeric_id column are two views of one link. Assigning the reference
 * rewrites the id and moves this row between the parents' DataItemRange_numerics sets, whose
 * callbacks call back into the same setter.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// The valid range and the units (a string resource key) of a numeric input item for a base model and
    /// a site control type; -1 in either stands for all.
    /// </summary>
    [Table(Name="dataitemrange_numeric")]
    [DataContract]
    public partial class DataItemRange_numeric : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every instance; the empty property name says only that some property will
        /// change. LINQ to SQL's change tracker listens to this event to copy the original values
        /// before the first edit.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _DataItemRange_numeric_id;
        private int _DataItem_numeric_id;
        private int _Base_model_id;
        private int _Sitecontroltype;
        private float _Minimum;
        private float _Maximum;
        private string _Units_resource;
        /// <summary>
        /// Holds the parent item. It is not a DataMember, so a serialized range carries only
        /// DataItem_numeric_id while the parent serializes its ranges, which keeps the graph free
        /// of cycles.
        /// </summary>
        private EntityRef<DataItem_numeric> _DataItem_numeric;

        public DataItemRange_numeric()
        {
            this.Initialize();
        }

        /// <summary>
        /// Assigned by the IDENTITY column: it stays 0 on a new range until SubmitChanges inserts
        /// the row, and AutoSync.OnInsert then writes the database value back here.
        /// </summary>
        [Column(Name="dataitemrange_numeric_id", Storage="_DataItemRange_numeric_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int DataItemRange_numeric_id
        {
            get
            {
                return this._DataItemRange_numeric_id;
            }
            set
            {
                if ((this._DataItemRange_numeric_id != value))
                {
                    this.SendPropertyChanging();
                    this._DataItemRange_numeric_id = value;
                    this.SendPropertyChanged("DataItemRange_numeric_id");
                }
            }
        }

        [Column(Name="dataitem_numeric_id", Storage="_DataItem_numeric_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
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

        [Column(Name="base_model_id", Storage="_Base_model_id", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Base_model_id
        {
            get
            {
                return this._Base_model_id;
            }
            set
            {
                if ((this._Base_model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Base_model_id = value;
                    this.SendPropertyChanged("Base_model_id");
                }
            }
        }

        [Column(Name="sitecontroltype", Storage="_Sitecontroltype", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Sitecontroltype
        {
            get
            {
                return this._Sitecontroltype;
            }
            set
            {
                if ((this._Sitecontroltype != value))
                {
                    this.SendPropertyChanging();
                    this._Sitecontroltype = value;
                    this.SendPropertyChanged("Sitecontroltype");
                }
            }
        }

        [Column(Name="minimum", Storage="_Minimum", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float Minimum
        {
            get
            {
                return this._Minimum;
            }
            set
            {
                // Floats compare by value here, so a NaN never equals a stored NaN, and setting
                // NaN again still raises both events.
                if ((this._Minimum != value))
                {
                    this.SendPropertyChanging();
                    this._Minimum = value;
                    this.SendPropertyChanged("Minimum");
                }
            }
        }

        [Column(Name="maximum", Storage="_Maximum", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float Maximum
        {
            get
            {
                return this._Maximum;
            }
            set
            {
                if ((this._Maximum != value))
                {
                    this.SendPropertyChanging();
                    this._Maximum = value;
                    this.SendPropertyChanged("Maximum");
                }
            }
        }

        /// <summary>
        /// Nullable column of up to 100 characters. Strings compare by content, so assigning an
        /// equal but distinct string raises no events.
        /// </summary>
        [Column(Name="units_resource", Storage="_Units_resource", DbType="NVarChar(100)")]
        [DataMember(Order=7)]
        public string Units_resource
        {
            get
            {
                return this._Units_resource;
            }
            set
            {
                if ((this._Units_resource != value))
                {
                    this.SendPropertyChanging();
                    this._Units_resource = value;
                    this.SendPropertyChanged("Units_resource");
                }
            }
        }

        [Association(Name="DataItem_numeric_DataItemRange_numeric", Storage="_DataItem_numeric", ThisKey="DataItem_numeric_id", OtherKey="DataItem_numeric_id", IsForeignKey=true, DeleteOnNull=true)]
        public DataItem_numeric DataItem_numeric
        {
            get
            {
                return this._DataItem_numeric.Entity;
            }
            set
            {
                DataItem_numeric previousValue = this._DataItem_numeric.Entity;
                // Runs on a real change, or on the first assignment while the EntityRef has not
                // yet been loaded or assigned, even if that assignment is the same value or null.
                if (((previousValue != value)
                            || (this._DataItem_numeric.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove. Remove calls the parent's detach
                        // callback, which sets this property to null again; finding null already
                        // stored and assigned, that inner call returns at once instead of
                        // recursing.
                        this._DataItem_numeric.Entity = null;
                        previousValue.DataItemRange_numerics.Remove(this);
                    }
                    this._DataItem_numeric.Entity = value;
                    if ((value != null))
                    {
                        // Add calls the parent's attach callback, which sets this property to
                        // value; since value is already stored, that inner call does nothing.
                        value.DataItemRange_numerics.Add(this);
                        // Keeps the foreign key in step: moving a range from item 7 to item 9
                        // removes it from item 7's set, adds it to item 9's and sets
                        // DataItem_numeric_id to 9.
                        this._DataItem_numeric_id = value.DataItem_numeric_id;
                    }
                    else
                    {
                        // Clearing the link leaves the id 0. With DeleteOnNull on the association,
                        // LINQ to SQL deletes this range row on the next SubmitChanges rather than
                        // saving an orphan.
                        this._DataItem_numeric_id = default(int);
                    }
                    this.SendPropertyChanged("DataItem_numeric");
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
            // Resets the link to an empty, unloaded EntityRef. OnDeserializing calls it too,
            // because DataContract deserialization creates the object without running the
            // constructor.
            this._DataItem_numeric = default(EntityRef<DataItem_numeric>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
