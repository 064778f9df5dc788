/*
 * Keeps a user model as one row of a project database and turns it back into a Model object.
 * GetModel wraps the stored bytes in a MemoryStream, inflates them with DeflateStream and reads
 * the XML with a DataContractSerializer for Model, so whatever fills Model_stream must use raw
 * deflate and the same Model data contract. The other members follow the usual tracked-entity
 * pattern: a setter ignores an equal value and otherwise raises PropertyChanging, stores the
 * value, then raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for a user model embedded in a project file, so that the project opens
    /// where the model is not installed. Model_stream holds the model as deflated DataContract XML
    /// (ProjectDBHelper.AddUserModel).
    /// </summary>
    [DataContract]
    [Table(Name = "repository_model_custom")]
    public class Repository_model_custom : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty name serves every setter, since the changing event
        /// says only that something is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Repository_model_custom_id;

        private string _Modelsignature;

        private int _Base_model_id;

        private string _Displayname;

        /// <summary>
        /// Binary compares by content, so the setter's != treats a new Binary holding the same
        /// bytes as no change and raises nothing.
        /// </summary>
        private Binary _Model_stream;

        public Repository_model_custom()
        {
            this.Initialize();
        }

        /// <summary>
        /// Reads the embedded model back: inflates the stream and deserializes it.
        /// </summary>
        public Model GetModel()
        {
            // ToArray copies the bytes out of the Binary. The model_stream column allows null, and
            // a null Model_stream makes this line throw before any reading starts.
            using (var streamIn = new MemoryStream(this.Model_stream.ToArray()))
            using (var decompress = new DeflateStream(streamIn, CompressionMode.Decompress))
            {
                // Built on each call; it matches the root element name and namespace of the Model
                // contract, so data written under another contract name won't read.
                var ser = new DataContractSerializer(typeof(Model));
                // Returns a new Model on each call, so two calls give two separate objects;
                // corrupt or truncated data throws here rather than yielding a partial model.
                return (Model)ser.ReadObject(decompress);
            }
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "repository_model_custom_id", Storage = "_Repository_model_custom_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Repository_model_custom_id
        {
            get
            {
                return this._Repository_model_custom_id;
            }
            set
            {
                if ((this._Repository_model_custom_id != value))
                {
                    this.SendPropertyChanging();
                    this._Repository_model_custom_id = value;
                    this.SendPropertyChanged("Repository_model_custom_id");
                }
            }
        }

        /// <summary>
        /// The column is NOT NULL and holds at most 50 characters, but the setter checks neither,
        /// so a null or longer value meets only the database's own checks when changes are
        /// submitted.
        /// </summary>
        [Column(Name = "modelsignature", Storage = "_Modelsignature", DbType = "NVarChar(50) NOT NULL")]
        [DataMember(Order = 2)]
        public string Modelsignature
        {
            get
            {
                return this._Modelsignature;
            }
            set
            {
                if ((this._Modelsignature != value))
                {
                    this.SendPropertyChanging();
                    this._Modelsignature = value;
                    this.SendPropertyChanged("Modelsignature");
                }
            }
        }

        [Column(Name = "base_model_id", Storage = "_Base_model_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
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

        /// <summary>
        /// Nullable NVarChar(100), unlike Modelsignature, so a model can be stored without a
        /// display name.
        /// </summary>
        [Column(Name = "displayname", Storage = "_Displayname", DbType = "NVarChar(100)")]
        [DataMember(Order = 4)]
        public string Displayname
        {
            get
            {
                return this._Displayname;
            }
            set
            {
                if ((this._Displayname != value))
                {
                    this.SendPropertyChanging();
                    this._Displayname = value;
                    this.SendPropertyChanged("Displayname");
                }
            }
        }

        /// <summary>
        /// UpdateCheck.Never keeps this large blob out of the concurrency check in the UPDATE's
        /// WHERE clause, so an update compares the other columns only.
        /// </summary>
        [Column(Name = "model_stream", Storage = "_Model_stream", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 5)]
        public Binary Model_stream
        {
            get
            {
                return this._Model_stream;
            }
            set
            {
                if ((this._Model_stream != value))
                {
                    this.SendPropertyChanging();
                    this._Model_stream = value;
                    this.SendPropertyChanged("Model_stream");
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

        /// <summary>
        /// Empty because no field needs a start-up value; any field that does belongs here, so that
        /// both the constructor and OnDeserializing set it.
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
