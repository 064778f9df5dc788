/*
 * Maps one row of the opposingmovement_ped table to an object for LINQ to SQL and for
 * data-contract serialization, linking a Movement_vehicle_ltr to a pedestrian movement that
 * opposes it. Each column property raises PropertyChanging before and PropertyChanged after a real
 * change, which lets a change tracker record the edit. The Movement_vehicle_ltr association setter
 * keeps both sides in step: it moves this object between the parents' Opposingmovement_peds
 * collections and copies the parent's key into the foreign-key field. The pedestrian movement is
 * not a foreign key; it is found at read time by matching origin and stage among the parent site's
 * Movement_peds.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace AlroVex.SI.Data
{
    [DataContract]
    [Table(Name = "opposingmovement_ped")]
    public class Opposingmovement_ped : INotifyPropertyChanging , INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed to every PropertyChanging
        /// event, so subscribers learn that the object is changing but not which property, and no
        /// new args object is allocated per call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The database generates this identity key, and AutoSync.OnInsert reads the new value back
        /// into this field after an insert.
        /// </summary>
        private int _Opposingmovement_ped_id;

        /// <summary>
        /// Holds the key of the parent Movement_vehicle_ltr; the association setter overwrites this
        /// field directly whenever a parent is assigned or cleared.
        /// </summary>
        private int _Opposed_movement_vehicle_ltr_id;

        private bool _Opposing;

        private float _Proportionopposing;

        /// <summary>
        /// Origin and stage together identify the opposing pedestrian movement; see
        /// OpposingMovement_ped for how they are matched.
        /// </summary>
        private int _Opposingmovement_ped_origin;

        private int _Opposingmovement_ped_stage;

        /// <summary>
        /// Holds the parent entity, which is loaded or assigned through the association; the
        /// default value means nothing has been loaded or assigned yet.
        /// </summary>
        private EntityRef<Movement_vehicle_ltr> _Movement_vehicle_ltr;

        #region Parent/child relationship helpers

        public Movement_ped OpposingMovement_ped
        {
            // Returns the first Movement_ped on the parent's site whose Origin and Stage both
            // equal the stored values, or null if none matches; Movement_vehicle_ltr and its Site
            // must be set, or the property access throws.
            get { return Movement_vehicle_ltr.Site.Movement_peds.FirstOrDefault(mov => (mov.Origin == Opposingmovement_ped_origin) && (mov.Stage == Opposingmovement_ped_stage)); }
        }

        public Movement_vehicle_ltr OpposedMovement_vehicle_ltr
        {
            get { return Movement_vehicle_ltr; }
        }

        #endregion Parent/child relationship helpers


        public Opposingmovement_ped()
        {
            Initialize();
        }

        /// <summary>
        /// Order fixes the position of each member in the serialized data contract, counting up
        /// from 1 here to 6 for the stage column.
        /// </summary>
        [DataMember(Order=1)]
        [Column(Name="opposingmovement_ped_id", Storage="_Opposingmovement_ped_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Opposingmovement_ped_id
        {
            get
            {
                return this._Opposingmovement_ped_id;
            }

            set
            {
                // The comparison skips both events when the new value equals the current one, so
                // assigning an unchanged value does not mark the entity as modified.
                if ((this._Opposingmovement_ped_id != value))
                {
                    this.SendPropertyChanging();
                    this._Opposingmovement_ped_id = value;
                    this.SendPropertyChanged("Opposingmovement_ped_id");
                }
            }
        }

        [DataMember(Order=2)]
        [Column(Name="opposed_movement_vehicle_ltr_id", Storage="_Opposed_movement_vehicle_ltr_id", DbType="Int NOT NULL")]
        public int Opposed_movement_vehicle_ltr_id
        {
            get
            {
                return this._Opposed_movement_vehicle_ltr_id;
            }

            set
            {
                if ((this._Opposed_movement_vehicle_ltr_id != value))
                {
                    this.SendPropertyChanging();
                    this._Opposed_movement_vehicle_ltr_id = value;
                    this.SendPropertyChanged("Opposed_movement_vehicle_ltr_id");
                }
            }
        }

        [DataMember(Order=3)]
        [Column(Name="opposing", Storage="_Opposing", DbType="Bit NOT NULL")]
        public bool Opposing
        {
            get
            {
                return this._Opposing;
            }

            set
            {
                if ((this._Opposing != value))
                {
                    this.SendPropertyChanging();
                    this._Opposing = value;
                    this.SendPropertyChanged("Opposing");
                }
            }
        }

        [DataMember(Order=4)]
        [Column(Name="proportionopposing", Storage="_Proportionopposing", DbType="Real NOT NULL")]
        public float Proportionopposing
        {
            get
            {
                return this._Proportionopposing;
            }

            set
            {
                // The float is compared exactly, so any bitwise difference in value counts as a
                // change.
                if ((this._Proportionopposing != value))
                {
                    this.SendPropertyChanging();
                    this._Proportionopposing = value;
                    this.SendPropertyChanged("Proportionopposing");
                }
            }
        }

        [DataMember(Order=5)]
        [Column(Name="opposingmovement_ped_origin", Storage="_Opposingmovement_ped_origin", DbType="Int NOT NULL")]
        public int Opposingmovement_ped_origin
        {
            get
            {
                return this._Opposingmovement_ped_origin;
            }

            set
            {
                if ((this._Opposingmovement_ped_origin != value))
                {
                    this.SendPropertyChanging();
                    this._Opposingmovement_ped_origin = value;
                    this.SendPropertyChanged("Opposingmovement_ped_origin");
                }
            }
        }

        [DataMember(Order=6)]
        [Column(Name="opposingmovement_ped_stage", Storage="_Opposingmovement_ped_stage", DbType="Int NOT NULL")]
        public int Opposingmovement_ped_stage
        {
            get
            {
                return this._Opposingmovement_ped_stage;
            }

            set
            {
                if ((this._Opposingmovement_ped_stage != value))
                {
                    this.SendPropertyChanging();
                    this._Opposingmovement_ped_stage = value;
                    this.SendPropertyChanged("Opposingmovement_ped_stage");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull=true tells LINQ to SQL to delete this row on submit when the parent is set
        /// to null.
        /// </summary>
        [Association(Name="Movement_vehicle_ltr_Opposingmovement_ped", Storage="_Movement_vehicle_ltr", ThisKey="Opposed_movement_vehicle_ltr_id", OtherKey="Movement_vehicle_ltr_id", IsForeignKey=true, DeleteOnNull=true)]
        public Movement_vehicle_ltr Movement_vehicle_ltr
        {
            get
            {
                return this._Movement_vehicle_ltr.Entity;
            }

            set
            {
                Movement_vehicle_ltr previousValue = this._Movement_vehicle_ltr.Entity;
                // The setter also proceeds when nothing has been loaded or assigned yet, so a
                // first assignment always registers this object with the parent's collection, even
                // if the values compare equal.
                if (((previousValue != value) 
                            || (this._Movement_vehicle_ltr.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The old link is cleared before this object is removed from the old
                        // parent's collection, so the reference no longer points at that parent
                        // while the collection changes.
                        this._Movement_vehicle_ltr.Entity = null;
                        previousValue.Opposingmovement_peds.Remove(this);
                    }
                    this._Movement_vehicle_ltr.Entity = value;
                    if ((value != null))
                    {
                        value.Opposingmovement_peds.Add(this);
                        // The foreign key is copied from the new parent; for a parent whose
                        // Movement_vehicle_ltr_id is 7, this field becomes 7 without a separate
                        // change event for Opposed_movement_vehicle_ltr_id.
                        this._Opposed_movement_vehicle_ltr_id = value.Movement_vehicle_ltr_id;
                    }
                    else
                    {
                        // Clearing the parent resets the key to 0.
                        this._Opposed_movement_vehicle_ltr_id = default(int);
                    }
                    this.SendPropertyChanged("Movement_vehicle_ltr");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called before every field write so that listeners can capture the original state; being
        /// virtual, subclasses may override it.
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
        /// Shared by the constructor and OnDeserializing, because deserialization does not run the
        /// constructor, so the entity reference is reset on both paths.
        /// </summary>
        private void Initialize()
        {
            this._Movement_vehicle_ltr = default(EntityRef<Movement_vehicle_ltr>);
        }

        /// <summary>
        /// Runs before deserialized members are assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }
    }
}
