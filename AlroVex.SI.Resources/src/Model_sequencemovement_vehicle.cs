/*
 * Holds the vehicle counterpart of the pedestrian movement row, mapped to
 * model_sequencemovement_vehicle, with the same notify-on-change setters and the same two-way link
 * to the parent Model through its Model_sequencemovement_vehicles collection. It has no crossing
 * or walk columns, only the loss, gain and green time values and their user flags. The Model
 * setter is the only place where the reference and the model_id key are changed together.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Vehicle movement timing defaults of a sequence (Sequencemovement_vehicle).
    /// </summary>
    [Table(Name="model_sequencemovement_vehicle")]
    [DataContract]
    public partial class Model_sequencemovement_vehicle : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every PropertyChanging notice; the empty name tells listeners nothing about
        /// which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _Model_sequencemovement_vehicle_id;
        private int _Model_id;
        private int _Start_loss;
        private int _End_gain;
        private int _Minimum_green_time;
        private int _Maximum_green_time;
        private bool _Maximum_green_time_user;
        private bool _Minimum_green_time_user;
        /// <summary>
        /// Empty until the Model setter assigns it or LINQ to SQL loads it.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_sequencemovement_vehicle()
        {
            this.Initialize();
        }

        /// <summary>
        /// Identity key filled in by the database; it reads 0 until the row has been inserted and
        /// synced back.
        /// </summary>
        [Column(Name="model_sequencemovement_vehicle_id", Storage="_Model_sequencemovement_vehicle_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sequencemovement_vehicle_id
        {
            get
            {
                return this._Model_sequencemovement_vehicle_id;
            }
            set
            {
                // An equal value returns without any event, so repeated assignments of the same
                // number are silent.
                if ((this._Model_sequencemovement_vehicle_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_sequencemovement_vehicle_id = value;
                    this.SendPropertyChanged("Model_sequencemovement_vehicle_id");
                }
            }
        }

        /// <summary>
        /// Writing this property leaves the Model reference untouched; only the Model setter
        /// updates both.
        /// </summary>
        [Column(Name="model_id", Storage="_Model_id", DbType="Int NOT NULL")]
        [DataMember(Order=2)]
        public int Model_id
        {
            get
            {
                return this._Model_id;
            }
            set
            {
                if ((this._Model_id != value))
                {
                    this.SendPropertyChanging();
                    this._Model_id = value;
                    this.SendPropertyChanged("Model_id");
                }
            }
        }

        [Column(Name="start_loss", Storage="_Start_loss", DbType="Int NOT NULL")]
        [DataMember(Order=3)]
        public int Start_loss
        {
            get
            {
                return this._Start_loss;
            }
            set
            {
                if ((this._Start_loss != value))
                {
                    this.SendPropertyChanging();
                    this._Start_loss = value;
                    this.SendPropertyChanged("Start_loss");
                }
            }
        }

        [Column(Name="end_gain", Storage="_End_gain", DbType="Int NOT NULL")]
        [DataMember(Order=4)]
        public int End_gain
        {
            get
            {
                return this._End_gain;
            }
            set
            {
                if ((this._End_gain != value))
                {
                    this.SendPropertyChanging();
                    this._End_gain = value;
                    this.SendPropertyChanged("End_gain");
                }
            }
        }

        [Column(Name="minimum_green_time", Storage="_Minimum_green_time", DbType="Int NOT NULL")]
        [DataMember(Order=5)]
        public int Minimum_green_time
        {
            get
            {
                return this._Minimum_green_time;
            }
            set
            {
                if ((this._Minimum_green_time != value))
                {
                    this.SendPropertyChanging();
                    this._Minimum_green_time = value;
                    this.SendPropertyChanged("Minimum_green_time");
                }
            }
        }

        [Column(Name="maximum_green_time", Storage="_Maximum_green_time", DbType="Int NOT NULL")]
        [DataMember(Order=6)]
        public int Maximum_green_time
        {
            get
            {
                return this._Maximum_green_time;
            }
            set
            {
                if ((this._Maximum_green_time != value))
                {
                    this.SendPropertyChanging();
                    this._Maximum_green_time = value;
                    this.SendPropertyChanged("Maximum_green_time");
                }
            }
        }

        /// <summary>
        /// DataMember Order fixes the serialized sequence, so this flag comes before
        /// Minimum_green_time_user even though the minimum flag is listed after it.
        /// </summary>
        [Column(Name="maximum_green_time_user", Storage="_Maximum_green_time_user", DbType="Bit NOT NULL")]
        [DataMember(Order=7)]
        public bool Maximum_green_time_user
        {
            get
            {
                return this._Maximum_green_time_user;
            }
            set
            {
                if ((this._Maximum_green_time_user != value))
                {
                    this.SendPropertyChanging();
                    this._Maximum_green_time_user = value;
                    this.SendPropertyChanged("Maximum_green_time_user");
                }
            }
        }

        [Column(Name="minimum_green_time_user", Storage="_Minimum_green_time_user", DbType="Bit NOT NULL")]
        [DataMember(Order=8)]
        public bool Minimum_green_time_user
        {
            get
            {
                return this._Minimum_green_time_user;
            }
            set
            {
                if ((this._Minimum_green_time_user != value))
                {
                    this.SendPropertyChanging();
                    this._Minimum_green_time_user = value;
                    this.SendPropertyChanged("Minimum_green_time_user");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Model to null marks this row for deletion when changes are
        /// submitted.
        /// </summary>
        [Association(Name="Model_Model_sequencemovement_vehicle", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                return this._Model.Entity;
            }
            set
            {
                Model previousValue = this._Model.Entity;
                // The body runs on a real change, or on the first assignment of a never-loaded
                // reference even if it equals the current null.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Nulling the reference first means a re-entrant call from the collection
                        // removal sees no parent to detach.
                        this._Model.Entity = null;
                        previousValue.Model_sequencemovement_vehicles.Remove(this);
                    }
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_sequencemovement_vehicles.Add(this);
                        // The key is copied from the new parent, so if that parent's Model_id is 7
                        // this row's model_id becomes 7.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // Detaching leaves the key at 0.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared empty-name args, and only when a handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh args object is built for each notice so that it carries the changed property's
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the constructor and by OnDeserializing.
        /// </summary>
        private void Initialize()
        {
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// Needed because deserialization skips the constructor; the Model reference is not
        /// serialized.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
