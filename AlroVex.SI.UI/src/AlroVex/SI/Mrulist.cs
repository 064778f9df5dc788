/*
 * Maps one row of the mrulist table to an object that LINQ to SQL can load, track and insert, and
 * that DataContractSerializer can write and read. Each mapped setter does nothing if the new value
 * equals the stored field. Otherwise it raises PropertyChanging, writes the field, then raises
 * PropertyChanged with the property's name. Filename_LenLimited derives a short display name from
 * Filename and is neither stored nor serialized.
 */
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI
{
    [Table(Name = "mrulist")]
    [DataContract]
    public class Mrulist : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// This one instance, whose property name is empty, is shared by every changing
        /// notification, so PropertyChanging never says which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        private int _Mrulist_id;

        private string _Filename;

        public Mrulist()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert copies the generated
        /// value back into _Mrulist_id after an insert.
        /// </summary>
        [DataMember(Order = 1), Column(Name = "mrulist_id", Storage = "_Mrulist_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Mrulist_id
        {
            get
            {
                return this._Mrulist_id;
            }
            set
            {
                if (this._Mrulist_id != value)
                {
                    this.SendPropertyChanging();
                    this._Mrulist_id = value;
                    this.SendPropertyChanged("Mrulist_id");
                }
            }
        }

        [DataMember(Order = 2), Column(Name = "filename", Storage = "_Filename", DbType = "NVarChar(1024)")]
        public string Filename
        {
            get
            {
                return this._Filename;
            }
            set
            {
                if (this._Filename != value)
                {
                    this.SendPropertyChanging();
                    this._Filename = value;
                    this.SendPropertyChanged("Filename");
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
        /// DataContractSerializer does not run the constructor, so this hook repeats the Initialize
        /// call that the constructor makes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
           Initialize();
        }

        #endregion Runtime-invoked methods

        /// <summary>
        /// Keeps only the file-name part of Filename and caps it at 50 characters. A 60-character
        /// name becomes its first 47 characters plus "...", 50 characters in all. A null or empty
        /// Filename gives an empty string.
        /// </summary>
        public string Filename_LenLimited => string.IsNullOrEmpty(this.Filename) ? "" :
            System.IO.Path.GetFileName(this.Filename).Length <= 50 ? System.IO.Path.GetFileName(this.Filename) : System.IO.Path.GetFileName(this.Filename).Substring(0, 47) + "...";

    }

}
