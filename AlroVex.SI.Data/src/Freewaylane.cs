/*
 * Maps one row of the freewaylane table to an object that both LINQ to SQL change tracking and the
 * DataContract serializer use. Each column setter writes only when the new value differs from the
 * stored one. It raises PropertyChanging before the write and PropertyChanged after it, which is
 * how the data context learns that the row needs updating. The Freeway association keeps both
 * sides in step: it moves the lane between freeways' Freewaylanes lists and copies the freeway's
 * key into Freeway_id. Initialize resets that association on every construction path and again
 * before deserialization.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// LINQ to SQL entity for one lane of a site's freeway, serialized with DataContract. Lanes are
    /// numbered across both directions of the freeway; Uplane tells the direction.
    /// </summary>
    [DataContract]
    [Table(Name = "freewaylane")]
    public class Freewaylane : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty name is passed for every PropertyChanging event, so
        /// listeners learn only that something is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Freewaylane_id;

        private int _Freeway_id;

        private int _Laneno;

        private bool _Uplane;

        private float _Width;

        private float _Length;

        private float _Grade;

        private float _Utilisation;

        private bool _Utilisation_user;

        private int _Basic_saturation_flow;

        /// <summary>
        /// The object side of the Freeway_id link; it holds nothing until the association is loaded
        /// or assigned.
        /// </summary>
        private EntityRef<Freeway> _Freeway;

        public Freewaylane()
        {
            this.Initialize();
        }

        /// <summary>
        /// A new lane with the model's defaults, given its number and direction.
        /// </summary>
        public Freewaylane(Model_freewaylane ModelFreewaylane, int laneno, bool uplane)
        {
            this.Initialize();
            // Initialize runs before the copy, so it cannot undo what the copy sets.
            ObjectReflector.Copy(typeof(Model_freewaylane), typeof(Freewaylane), ModelFreewaylane, this, true);
            // These are set after the copy, so the arguments win over any lane number or direction
            // the copy wrote; a lane made with laneno 4 and uplane false ends with exactly those
            // values whatever the model holds.
            this.Laneno = laneno;
            this.Uplane = uplane;
        }

        /// <summary>
        /// A copy of another lane's settings under a new number. The key and the freeway stay at
        /// their defaults until the lane is added to a freeway.
        /// </summary>
        public Freewaylane(Freewaylane template, int laneno)
        {
            // No listener can be subscribed while the constructor runs, so these setters only
            // store values and no event reaches anyone.
            this.Initialize();
            this.Laneno = laneno;
            this.Uplane = template.Uplane;
            this.Width = template.Width;
            this.Length = template.Length;
            this.Grade = template.Grade;
            this.Utilisation = template.Utilisation;
            this.Utilisation_user = template.Utilisation_user;
            // Freeway is not copied, so Freeway_id stays 0 and the new lane belongs to no freeway
            // until its Freeway property is set.
            this.Basic_saturation_flow = template.Basic_saturation_flow;
        }

        /// <summary>
        /// The database generates this key on insert and AutoSync reads it back; until then it is 0.
        /// </summary>
        [Column(Name = "freewaylane_id", Storage = "_Freewaylane_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Freewaylane_id
        {
            get
            {
                return this._Freewaylane_id;
            }
            set
            {
                // The equality guard means writing the value a property already holds raises no
                // events and so never marks the row as changed.
                if ((this._Freewaylane_id != value))
                {
                    // Changing is raised before the field is written so that the change tracker
                    // can keep the row's original values.
                    this.SendPropertyChanging();
                    this._Freewaylane_id = value;
                    this.SendPropertyChanged("Freewaylane_id");
                }
            }
        }

        [Column(Name = "freeway_id", Storage = "_Freeway_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Freeway_id
        {
            get
            {
                return this._Freeway_id;
            }
            set
            {
                // This changes only the key column and leaves _Freeway as it is; the Freeway
                // setter is the path that updates the object, the list and the key together.
                if ((this._Freeway_id != value))
                {
                    this.SendPropertyChanging();
                    this._Freeway_id = value;
                    this.SendPropertyChanged("Freeway_id");
                }
            }
        }

        [Column(Name = "laneno", Storage = "_Laneno", DbType = "Int NOT NULL")]
        [DataMember(Order = 3)]
        public int Laneno
        {
            get
            {
                return this._Laneno;
            }
            set
            {
                if ((this._Laneno != value))
                {
                    this.SendPropertyChanging();
                    this._Laneno = value;
                    this.SendPropertyChanged("Laneno");
                }
            }
        }

        [Column(Name = "uplane", Storage = "_Uplane", DbType = "Bit NOT NULL")]
        [DataMember(Order = 4)]
        public bool Uplane
        {
            get
            {
                return this._Uplane;
            }
            set
            {
                if ((this._Uplane != value))
                {
                    this.SendPropertyChanging();
                    this._Uplane = value;
                    this.SendPropertyChanged("Uplane");
                }
            }
        }

        [Column(Name = "width", Storage = "_Width", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                // Floats are compared exactly, so writing 3.5 over 3.5 is ignored, but any
                // difference in the last bit counts as a change.
                if ((this._Width != value))
                {
                    this.SendPropertyChanging();
                    this._Width = value;
                    this.SendPropertyChanged("Width");
                }
            }
        }

        [Column(Name = "length", Storage = "_Length", DbType = "Real NOT NULL")]
        [DataMember(Order = 6)]
        public float Length
        {
            get
            {
                return this._Length;
            }
            set
            {
                if ((this._Length != value))
                {
                    this.SendPropertyChanging();
                    this._Length = value;
                    this.SendPropertyChanged("Length");
                }
            }
        }

        [Column(Name = "grade", Storage = "_Grade", DbType = "Real NOT NULL")]
        [DataMember(Order = 7)]
        public float Grade
        {
            get
            {
                return this._Grade;
            }
            set
            {
                if ((this._Grade != value))
                {
                    this.SendPropertyChanging();
                    this._Grade = value;
                    this.SendPropertyChanged("Grade");
                }
            }
        }

        [Column(Name = "utilisation", Storage = "_Utilisation", DbType = "Real NOT NULL")]
        [DataMember(Order = 8)]
        public float Utilisation
        {
            get
            {
                return this._Utilisation;
            }
            set
            {
                if ((this._Utilisation != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation = value;
                    this.SendPropertyChanged("Utilisation");
                }
            }
        }

        [Column(Name = "utilisation_user", Storage = "_Utilisation_user", DbType = "Bit NOT NULL")]
        [DataMember(Order = 9)]
        public bool Utilisation_user
        {
            get
            {
                return this._Utilisation_user;
            }
            set
            {
                if ((this._Utilisation_user != value))
                {
                    this.SendPropertyChanging();
                    this._Utilisation_user = value;
                    this.SendPropertyChanged("Utilisation_user");
                }
            }
        }

        [Column(Name = "basic_saturation_flow", Storage = "_Basic_saturation_flow", DbType = "Int NOT NULL")]
        [DataMember(Order = 10)]
        public int Basic_saturation_flow
        {
            get
            {
                return this._Basic_saturation_flow;
            }
            set
            {
                if ((this._Basic_saturation_flow != value))
                {
                    this.SendPropertyChanging();
                    this._Basic_saturation_flow = value;
                    this.SendPropertyChanged("Basic_saturation_flow");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Freeway to null marks this row for deletion on the next
        /// SubmitChanges. It is not a DataMember, so only Freeway_id is serialized.
        /// </summary>
        [Association(Name = "Freeway_Freewaylane", Storage = "_Freeway", ThisKey = "Freeway_id", OtherKey = "Freeway_id", IsForeignKey = true, DeleteOnNull = true)]
        public Freeway Freeway
        {
            get
            {
                return this._Freeway.Entity;
            }
            set
            {
                Freeway previousValue = this._Freeway.Entity;
                // The second test lets the first assignment through even when it matches the
                // current value; setting Freeway to null on a new lane still runs and writes
                // Freeway_id 0.
                if (((previousValue != value)
                            || (this._Freeway.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before the lane leaves the old freeway's list, so any
                        // re-entry into this setter during Remove finds no previous freeway and
                        // stops at the guard.
                        this._Freeway.Entity = null;
                        previousValue.Freewaylanes.Remove(this);
                    }
                    this._Freeway.Entity = value;
                    if ((value != null))
                    {
                        // The lane joins the new freeway's list and takes its key; a freeway that
                        // has not been inserted yet still has key 0, so the lane gets 0 too.
                        value.Freewaylanes.Add(this);
                        this._Freeway_id = value.Freeway_id;
                    }
                    else
                    {
                        // Detaching resets the key to 0 rather than leaving the old freeway's key
                        // behind.
                        this._Freeway_id = default(int);
                    }
                    // The key field was written directly, so only the Freeway change is announced
                    // and no separate Freeway_id event is raised.
                    this.SendPropertyChanged("Freeway");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is virtual so a derived entity can extend it; the null test skips the call when
        /// nobody, the data context included, has subscribed.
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
                // Unlike the changing event, each changed event carries a new args object that
                // names the property.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void Initialize()
        {
            // A default EntityRef holds no entity and reports no loaded or assigned value, which
            // the Freeway setter's guard depends on.
            this._Freeway = default(EntityRef<Freeway>);
        }

        /// <summary>
        /// DataContract deserialization skips constructors, so the associations are reset here.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before the data members are read back, so Freeway_id comes back from the
            // stream while Freeway stays unassigned.
            this.Initialize();
        }
    }
}
