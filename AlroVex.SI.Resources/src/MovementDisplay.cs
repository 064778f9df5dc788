/*
 * Maps one row of the movementdisplay table to an object that LINQ to SQL can track and
 * DataContractSerializer can write. Every mapped setter does nothing when the value is unchanged;
 * otherwise it raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property's name. The MovementDisplayGroup property is the child side of a one-to-many link whose
 * parent side is MovementDisplayGroup.MovementDisplays. Its setter and the group's attach and
 * detach callbacks call each other, which keeps the reference, the group's set and the
 * MovementDisplayGroup_id key in step. Initialize runs from the constructor and from
 * OnDeserializing, because deserialisation creates the object without running the constructor.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A movement display: the measure it shows for every movement of a site
    /// (Displaytype, as enumSIResourcesMovementDisplays).
    /// </summary>
    [Table(Name="movementdisplay")]
    [DataContract]
    public partial class MovementDisplay : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance is shared by every PropertyChanging raise in this class, whichever property
        /// is about to change, so raising the event allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _MovementDisplay_id;
        private int _MovementDisplayGroup_id;
        private string _Title;
        private int _Order;
        private int _Displaytype;
        /// <summary>
        /// Holds the parent group and is the storage behind the association below, while
        /// _MovementDisplayGroup_id holds the same link as a plain key.
        /// </summary>
        private EntityRef<MovementDisplayGroup> _MovementDisplayGroup;

        public MovementDisplay()
        {
            this.Initialize();
        }

        /// <summary>
        /// The database generates this key on insert, and AutoSync.OnInsert reads it back after
        /// SubmitChanges, so a new display has 0 here until it is saved.
        /// </summary>
        [Column(Name="movementdisplay_id", Storage="_MovementDisplay_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int MovementDisplay_id
        {
            get
            {
                return this._MovementDisplay_id;
            }
            set
            {
                // An equal value returns early, so no events fire and no change is tracked; every
                // setter below follows the same pattern.
                if ((this._MovementDisplay_id != value))
                {
                    // Raised before the field changes, so a listener such as the DataContext
                    // change tracker can still read the old value.
                    this.SendPropertyChanging();
                    this._MovementDisplay_id = value;
                    this.SendPropertyChanged("MovementDisplay_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the group. The association setter below also writes this backing field
        /// directly, and raises no events for this property when it does.
        /// </summary>
        [Column(Name="movementdisplaygroup_id", Storage="_MovementDisplayGroup_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int MovementDisplayGroup_id
        {
            get
            {
                return this._MovementDisplayGroup_id;
            }
            set
            {
                if ((this._MovementDisplayGroup_id != value))
                {
                    this.SendPropertyChanging();
                    this._MovementDisplayGroup_id = value;
                    this.SendPropertyChanged("MovementDisplayGroup_id");
                }
            }
        }

        [Column(Name="title", Storage="_Title", DbType="NVarChar(100)")]
        [DataMember(Order=3)]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                if ((this._Title != value))
                {
                    this.SendPropertyChanging();
                    this._Title = value;
                    this.SendPropertyChanged("Title");
                }
            }
        }

        [Column(Name="order", Storage="_Order", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int Order
        {
            get
            {
                return this._Order;
            }
            set
            {
                if ((this._Order != value))
                {
                    this.SendPropertyChanging();
                    this._Order = value;
                    this.SendPropertyChanged("Order");
                }
            }
        }

        [Column(Name="displaytype", Storage="_Displaytype", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Displaytype
        {
            get
            {
                return this._Displaytype;
            }
            set
            {
                if ((this._Displaytype != value))
                {
                    this.SendPropertyChanging();
                    this._Displaytype = value;
                    this.SendPropertyChanged("Displaytype");
                }
            }
        }

        /// <summary>
        /// There is no DataMember here, so a serialised display does not carry its group, while the
        /// group does serialise its displays and the graph has no cycle. Because of DeleteOnNull,
        /// setting the group to null makes LINQ to SQL delete this row on submit.
        /// </summary>
        [Association(Name="MovementDisplayGroup_MovementDisplay", Storage="_MovementDisplayGroup", ThisKey="MovementDisplayGroup_id", OtherKey="MovementDisplayGroup_id", IsForeignKey=true, DeleteOnNull=true)]
        public MovementDisplayGroup MovementDisplayGroup
        {
            get
            {
                return this._MovementDisplayGroup.Entity;
            }
            set
            {
                MovementDisplayGroup previousValue = this._MovementDisplayGroup.Entity;
                // The second test lets a first assignment run even when the value equals the
                // current reference. For example, take a new display whose MovementDisplayGroup_id
                // was set to 5 by hand and then set MovementDisplayGroup = null: previousValue and
                // value are both null, yet the block still runs and the key becomes 0.
                if (((previousValue != value)
                            || (this._MovementDisplayGroup.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before Remove because Remove calls the group's detach callback,
                        // which sets this property to null again; that nested call finds the
                        // reference already null and assigned, so it does nothing.
                        this._MovementDisplayGroup.Entity = null;
                        previousValue.MovementDisplays.Remove(this);
                    }
                    // Stored before Add for the same reason: Add calls the group's attach
                    // callback, which assigns this same group again, finds it already in place and
                    // returns.
                    this._MovementDisplayGroup.Entity = value;
                    if ((value != null))
                    {
                        value.MovementDisplays.Add(this);
                        // Copies the group's current key, which is still 0 for a group that has
                        // not yet been inserted.
                        this._MovementDisplayGroup_id = value.MovementDisplayGroup_id;
                    }
                    else
                    {
                        this._MovementDisplayGroup_id = default(int);
                    }
                    this.SendPropertyChanged("MovementDisplayGroup");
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
            // Leaves the reference empty, with nothing loaded or assigned, so a deserialised
            // object starts with no group.
            this._MovementDisplayGroup = default(EntityRef<MovementDisplayGroup>);
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
