/*
 * Maps one row of the sidrun_warning_code table to an entity with LINQ to SQL column mapping and
 * data-contract serialisation. It has the same shape as Sidrun_error_code, but with no class
 * column and no resource lookup. Setters skip unchanged values and otherwise raise
 * PropertyChanging before storing and PropertyChanged after.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A warning code of the analysis engine: the number of arguments it reports and the message.
    /// </summary>
    [Table(Name="sidrun_warning_code")]
    [DataContract]
    public partial class Sidrun_warning_code : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Warning_code;
        private int _Num_arguments;
        private string _WarningString;

        public Sidrun_warning_code()
        {
            this.Initialize();
        }

        /// <summary>
        /// The caller supplies this key, because it is not database-generated, and it must be
        /// unique within the table.
        /// </summary>
        [Column(Name="warning_code", Storage="_Warning_code", DbType="Int NOT NULL", IsPrimaryKey=true)]
        [DataMember(Order=1)]
        public int Warning_code
        {
            get
            {
                return this._Warning_code;
            }
            set
            {
                if ((this._Warning_code != value))
                {
                    this.SendPropertyChanging();
                    this._Warning_code = value;
                    this.SendPropertyChanged("Warning_code");
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here checks it against the message text.
        /// </summary>
        [Column(Name="num_arguments", Storage="_Num_arguments", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Num_arguments
        {
            get
            {
                return this._Num_arguments;
            }
            set
            {
                if ((this._Num_arguments != value))
                {
                    this.SendPropertyChanging();
                    this._Num_arguments = value;
                    this.SendPropertyChanged("Num_arguments");
                }
            }
        }

        [Column(Name="warningstring", Storage="_WarningString", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string WarningString
        {
            get
            {
                return this._WarningString;
            }
            set
            {
                // String != compares text, so assigning equal text leaves the entity unchanged and
                // raises nothing.
                if ((this._WarningString != value))
                {
                    this.SendPropertyChanging();
                    this._WarningString = value;
                    this.SendPropertyChanged("WarningString");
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
        }

        /// <summary>
        /// Stands in for the constructor, which deserialisation skips; it runs before the members
        /// are filled.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
