/*
 * Maps one row of the movementdisplaygroup table, which is the parent side of the link whose child
 * side is MovementDisplay.MovementDisplayGroup. Initialize creates the MovementDisplays set with
 * attach and detach callbacks. Adding a display to that set, or removing one, therefore also sets
 * or clears the display's own group reference and key. SortedMovementDisplays gives the same
 * displays ordered by Order. Mapped setters skip unchanged values and otherwise raise
 * PropertyChanging, store the value, then raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// A group of movement displays (the output tree shows them in Order).
    /// </summary>
    [Table(Name="movementdisplaygroup")]
    [DataContract]
    public partial class MovementDisplayGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _MovementDisplayGroup_id;
        private string _Name;
        private int _Order;
        /// <summary>
        /// Never null once Initialize has run, which happens both on construction and before
        /// deserialisation fills the members. Every access to the displays goes through this set.
        /// </summary>
        private EntitySet<MovementDisplay> _MovementDisplays;

        public MovementDisplayGroup()
        {
            this.Initialize();
        }

        [Column(Name="movementdisplaygroup_id", Storage="_MovementDisplayGroup_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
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

        [Column(Name="order", Storage="_Order", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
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

        /// <summary>
        /// Serialised with the group, while the back reference on MovementDisplay is not, so a
        /// group and its displays travel together as a single tree.
        /// </summary>
        [Association(Name="MovementDisplayGroup_MovementDisplay", Storage="_MovementDisplays", ThisKey="MovementDisplayGroup_id", OtherKey="MovementDisplayGroup_id")]
        [DataMember(Order=4, EmitDefaultValue=false)]
        public EntitySet<MovementDisplay> MovementDisplays
        {
            get
            {
                return this._MovementDisplays;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object
                // itself, so the attach and detach callbacks stay wired and run for the displays
                // that are added and removed.
                this._MovementDisplays.Assign(value);
            }
        }

        /// <summary>
        /// Has no Column or DataMember, so it is neither stored nor serialised. OrderBy is lazy and
        /// stable: the order is worked out again on each enumeration, and displays with equal Order
        /// keep their order in the set. For example, Orders 2, 1, 2 come out as 1 followed by the
        /// two 2s in their original order.
        /// </summary>
        public IEnumerable<MovementDisplay> SortedMovementDisplays
        {
            get
            {
                return this.MovementDisplays.OrderBy(i => i.Order);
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
        /// Called by the set when a display is added. Raising PropertyChanging on the group lets
        /// the tracker treat it as modified. Setting the display's group then moves the display out
        /// of any previous group's set and copies this group's key into it.
        /// </summary>
        private void attach_MovementDisplays(MovementDisplay entity)
        {
            this.SendPropertyChanging();
            entity.MovementDisplayGroup = this;
        }

        /// <summary>
        /// Called by the set when a display is removed. Clearing the display's group sets its key
        /// to 0, and because of DeleteOnNull the display's row is deleted on submit rather than
        /// left without a group.
        /// </summary>
        private void detach_MovementDisplays(MovementDisplay entity)
        {
            this.SendPropertyChanging();
            entity.MovementDisplayGroup = null;
        }

        private void Initialize()
        {
            // Built here and not only in the field initialiser, so that OnDeserializing can
            // rebuild it; without it the set would be null after deserialisation and the callbacks
            // would never run.
            this._MovementDisplays = new EntitySet<MovementDisplay>(new Action<MovementDisplay>(this.attach_MovementDisplays), new Action<MovementDisplay>(this.detach_MovementDisplays));
        }

        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
