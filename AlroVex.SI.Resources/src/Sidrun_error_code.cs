/*
 * Maps one row of the sidrun_error_code table to an entity that can be tracked by LINQ to SQL and
 * serialised as a data contract. The mapped setters skip unchanged values; otherwise they raise
 * PropertyChanging, store the value and raise PropertyChanged. CompletionClassString is computed
 * on each read from Error_class and the string resources, and it is neither stored nor serialised.
 * Initialize is empty.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A completion code of the analysis engine: its class (enumSIResourcesSIDRUNCompletionClass),
    /// the number of arguments it reports and the message, a format string that takes them.
    /// </summary>
    [Table(Name="sidrun_error_code")]
    [DataContract]
    public partial class Sidrun_error_code : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Error_code;
        private int _Error_class;
        private int _Num_arguments;
        private string _ErrorString;

        public Sidrun_error_code()
        {
            this.Initialize();
        }

        /// <summary>
        /// The key is not generated by the database, so whoever creates a row must supply a code
        /// that no other row uses.
        /// </summary>
        [Column(Name="error_code", Storage="_Error_code", DbType="Int NOT NULL", IsPrimaryKey=true)]
        [DataMember(Order=1)]
        public int Error_code
        {
            get
            {
                return this._Error_code;
            }
            set
            {
                if ((this._Error_code != value))
                {
                    this.SendPropertyChanging();
                    this._Error_code = value;
                    this.SendPropertyChanged("Error_code");
                }
            }
        }

        /// <summary>
        /// Only the number is stored here; its text comes from CompletionClassString.
        /// </summary>
        [Column(Name="error_class", Storage="_Error_class", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Error_class
        {
            get
            {
                return this._Error_class;
            }
            set
            {
                if ((this._Error_class != value))
                {
                    this.SendPropertyChanging();
                    this._Error_class = value;
                    this.SendPropertyChanged("Error_class");
                }
            }
        }

        /// <summary>
        /// Stored as given; no member of this class compares it with the placeholders in
        /// ErrorString.
        /// </summary>
        [Column(Name="num_arguments", Storage="_Num_arguments", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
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

        [Column(Name="errorstring", Storage="_ErrorString", DbType="NVarChar(100)")]
        [DataMember(Order=4)]
        public string ErrorString
        {
            get
            {
                return this._ErrorString;
            }
            set
            {
                if ((this._ErrorString != value))
                {
                    this.SendPropertyChanging();
                    this._ErrorString = value;
                    this.SendPropertyChanged("ErrorString");
                }
            }
        }

        /// <summary>
        /// The name of the completion class, from the string resources.
        /// </summary>
        public string CompletionClassString
        {
            // Builds the resource key from the class number; for example, Error_class 2 looks up
            // "enumSIResourcesSIDRUNCompletionClass_2". The key is built again on every read, so
            // it always follows the current Error_class.
            get
            {
                return SIResourceManager.GetStringResource(String.Format("enumSIResourcesSIDRUNCompletionClass_{0}", this.Error_class));
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns without doing anything when no handler is attached.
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
        }

        /// <summary>
        /// Runs before the serializer fills the members, because deserialisation does not call the
        /// constructor.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
