/*
 * Maps a row of the options table to an object holding settings: a model signature, an integer
 * volume entry method and two flags. LINQ to SQL loads and tracks it through the Table and Column
 * attributes, and DataContractSerializer writes its five DataMember properties in the order 1 to
 * 5. Every setter follows one sequence: return if the value is unchanged, raise PropertyChanging,
 * store the field, then raise PropertyChanged with the property name. Subscribers therefore see
 * the old value during PropertyChanging and the new one during PropertyChanged.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI
{
    [Table(Name = "options")]
    [DataContract]
    public class Option : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This one instance, whose property name is empty, is passed to every PropertyChanging
        /// event, so listeners learn that the object will change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Options_id;

        private string _Model_signature;

        private int _Volume_entry_method;

        private bool _Open_last_project_at_startup;

        private bool _Auto_import_custom_models;

        public Option()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies the new value
        /// into _Options_id once the row is inserted.
        /// </summary>
        [DataMember(Order = 1), Column(Name = "options_id", Storage = "_Options_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Options_id
        {
            get
            {
                return this._Options_id;
            }
            set
            {
                if (this._Options_id != value)
                {
                    this.SendPropertyChanging();
                    this._Options_id = value;
                    this.SendPropertyChanged("Options_id");
                }
            }
        }

        /// <summary>
        /// Nullable column limited to 100 characters. The setter's != compares string contents, so
        /// assigning an equal string raises no events.
        /// </summary>
        [DataMember(Order = 2), Column(Name = "model_signature", Storage = "_Model_signature", DbType = "NVarChar(100)")]
        public string Model_signature
        {
            get
            {
                return this._Model_signature;
            }
            set
            {
                if (this._Model_signature != value)
                {
                    this.SendPropertyChanging();
                    this._Model_signature = value;
                    this.SendPropertyChanged("Model_signature");
                }
            }
        }

        /// <summary>
        /// Stored as an integer that cannot be null. A new Option holds 0 until this is set.
        /// </summary>
        [DataMember(Order = 3), Column(Name = "volume_entry_method", Storage = "_Volume_entry_method", DbType = "Int NOT NULL")]
        public int Volume_entry_method
        {
            get
            {
                return this._Volume_entry_method;
            }
            set
            {
                if (this._Volume_entry_method != value)
                {
                    this.SendPropertyChanging();
                    this._Volume_entry_method = value;
                    this.SendPropertyChanged("Volume_entry_method");
                }
            }
        }

        /// <summary>
        /// The Bit NOT NULL columns map to non-nullable bool, so a new Option starts with both
        /// flags false.
        /// </summary>
        [DataMember(Order = 4), Column(Name = "open_last_project_at_startup", Storage = "_Open_last_project_at_startup", DbType = "Bit NOT NULL")]
        public bool Open_last_project_at_startup
        {
            get
            {
                return this._Open_last_project_at_startup;
            }
            set
            {
                if (this._Open_last_project_at_startup != value)
                {
                    this.SendPropertyChanging();
                    this._Open_last_project_at_startup = value;
                    this.SendPropertyChanged("Open_last_project_at_startup");
                }
            }
        }

        [DataMember(Order = 5), Column(Name = "auto_import_custom_models", Storage = "_Auto_import_custom_models", DbType = "Bit NOT NULL")]
        public bool Auto_import_custom_models
        {
            get
            {
                return this._Auto_import_custom_models;
            }
            set
            {
                if (this._Auto_import_custom_models != value)
                {
                    this.SendPropertyChanging();
                    this._Auto_import_custom_models = value;
                    this.SendPropertyChanged("Auto_import_custom_models");
                }
            }
        }
    
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs before a field is written, so a listener can still read the old value. It does
        /// nothing when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event args on each call because each one carries the changed property's
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Runtime-invoked methods
        private void Initialize()
        {
        }

        /// <summary>
        /// DataContractSerializer creates the object without calling its constructor, so this hook
        /// runs Initialize before the members are filled in.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
           Initialize();
        }
        #endregion Runtime-invoked methods
    }

}
