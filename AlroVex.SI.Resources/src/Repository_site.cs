/*
 * Maps one row of the repository_site table to a flat entity that has no associations to other
 * tables. Each mapped setter compares the new value with the current one and, when they differ,
 * raises PropertyChanging, stores the value and raises PropertyChanged with the property's name.
 * Through this, LINQ to SQL change tracking and data-bound views both follow edits. The class is
 * also a data contract whose members are written in their DataMember Order, so a row can travel as
 * XML as well as through the database. Initialize is empty, so construction and deserialisation
 * leave every field at its default.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A site kept as a template in the repository: the site serialised (DataContract XML, deflated),
    /// the model it was made with and its gallery (Type, as enumSITemplateTypes). User sites are
    /// the ones users added; the others came with a project added to the system templates.
    /// </summary>
    [Table(Name="repository_site")]
    [DataContract]
    public partial class Repository_site : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all PropertyChanging raises in this class, so raising the event allocates
        /// nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Repository_site_id;
        private string _Title;
        private string _Description;
        private int _Type;
        private string _Model_signature;
        private bool _User_site;
        private Binary _Site_object;

        public Repository_site()
        {
            this.Initialize();
        }

        /// <summary>
        /// Generated by the database; after SubmitChanges inserts the row, AutoSync.OnInsert copies
        /// the new key back. Until then a new site has 0 here.
        /// </summary>
        [Column(Name="repository_site_id", Storage="_Repository_site_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Repository_site_id
        {
            get
            {
                return this._Repository_site_id;
            }
            set
            {
                if ((this._Repository_site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Repository_site_id = value;
                    this.SendPropertyChanged("Repository_site_id");
                }
            }
        }

        [Column(Name="title", Storage="_Title", DbType="NVarChar(100)")]
        [DataMember(Order=2)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                // String != compares text, not references, so assigning equal text to Title,
                // Description or Model_signature raises no events.
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        [Column(Name="description", Storage="_Description", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Stored as a plain int; nothing in this class checks it against the gallery values.
        /// </summary>
        [Column(Name="type", Storage="_Type", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("Type");
                }
            }
        }

        [Column(Name="model_signature", Storage="_Model_signature", DbType="NVarChar(100)")]
        [DataMember(Order=5)]
        public string Model_signature
        {
            get
            {
                return this._Model_signature;
            }
            set
            {
                if ((this._Model_signature != value))
                {
                    this.SendPropertyChanging();
                    this._Model_signature = value;
                    this.SendPropertyChanged("Model_signature");
                }
            }
        }

        /// <summary>
        /// Defaults to false, so a new object counts as not a user site until this is set.
        /// </summary>
        [Column(Name="user_site", Storage="_User_site", DbType="Bit NOT NULL")]
        [DataMember(Order=6)]
        public bool User_site
        {
            get
            {
                return this._User_site;
            }
            set
            {
                if ((this._User_site != value))
                {
                    this.SendPropertyChanging();
                    this._User_site = value;
                    this.SendPropertyChanged("User_site");
                }
            }
        }

        /// <summary>
        /// The blob may be null. UpdateCheck.Never leaves this column out of the optimistic
        /// concurrency check, so saving other columns does not compare the large image column with
        /// the value in the database.
        /// </summary>
        [Column(Name="site_object", Storage="_Site_object", DbType="Image", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
        [DataMember(Order=7)]
        public Binary Site_object
        {
            get
            {
                return this._Site_object;
            }
            set
            {
                if ((this._Site_object != value))
                {
                    this.SendPropertyChanging();
                    this._Site_object = value;
                    this.SendPropertyChanged("Site_object");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns without doing anything when no handler is attached; derived classes can override
        /// how the event is raised.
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

        /// <summary>
        /// Has nothing to reset, because this entity holds no EntityRef or EntitySet.
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// Runs before the serializer fills the members, in place of the constructor that
        /// deserialisation skips.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
