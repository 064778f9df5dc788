/*
 * Holds the single layout-version number of a project file as a LINQ to SQL entity, so it can be
 * read through a DataContext and sent through DataContract serialization. The setter raises
 * PropertyChanging before storing a new value and PropertyChanged after it. When the value is
 * equal it does nothing, so change tracking sees only real edits.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for the layout version of a project file (a single row). Files of a
    /// version above SIProjectDB.MaxSupportedVersionID are refused.
    /// </summary>
    [DataContract]
    [Table(Name = "version")]
    public class Version : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared, immutable args instance with an empty property name serves every
        /// PropertyChanging event of every Version, so no event allocates one. Listeners learn only
        /// that something is about to change, not what.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Version_id;

        public Version()
        {
            this.Initialize();
        }

        /// <summary>
        /// Not database-generated: the key is whatever the caller stores here, and it is 0 until
        /// set.
        /// </summary>
        [Column(Name = "version_id", Storage = "_Version_id", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public int Version_id
        {
            get
            {
                return this._Version_id;
            }
            set
            {
                if ((this._Version_id != value))
                {
                    this.SendPropertyChanging();
                    this._Version_id = value;
                    this.SendPropertyChanged("Version_id");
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
