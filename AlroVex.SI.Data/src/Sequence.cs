/*
 * Maps one row of the "sequence" table as a LINQ to SQL entity that can also be serialized with
 * DataContractSerializer. Each column setter raises PropertyChanging before and PropertyChanged
 * after a real change, so the change tracker and any bound UI see every edit. Four child
 * collections are EntitySets whose attach/detach callbacks set each child's back-reference to this
 * sequence, and the Site reference keeps both ends of its association in step. A serializing flag
 * makes child sets that were never loaded read as null, so the serializer leaves them out. Helper
 * members build, clone, delete and renumber phases, and expose filtered, sorted views of the
 * movement collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    [Table(Name = "sequence")]
    [DataContract]
    public class Sequence : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Cycle_time_optimisation under the names of the .DAT import (values of
        /// enumSICycleTimeOption).
        /// </summary>
        public enum Optimisation_types
        {
            /// <summary>
            /// Each member takes its value from enumSICycleTimeOption, so casting the integer
            /// stored in Cycle_time_optimisation to this enum gives the matching name when the
            /// column holds one of these two values.
            /// </summary>
            None = enumSICycleTimeOption.MINIMUM,
            Cycletime = enumSICycleTimeOption.OPTIMUM,
        }

        /// <summary>
        /// A single shared instance is passed on every PropertyChanging raise, so no new args
        /// object is created per setter call, and listeners are not told which property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(string.Empty);

        private int _Sequence_id;
        private int _Site_id;
        private string _Name;
        private int _Cycle_rounding;
        private int _Cycle_time_maximum;
        private bool _Green_split_priority;
        private int _Cycle_time_optimisation;
        private int _Optimum_cycle_time_lower;
        private bool _Optimum_cycle_time_lower_user;
        private int _Optimum_cycle_time_upper;
        private int _Optimum_cycle_time_inc;
        private int _Cycle_time_user;
        private bool _Analyse;
        private int _Sequenceno;
        /// <summary>
        /// These EntitySets are created in Initialize, which runs from both constructors and from
        /// OnDeserializing, so the fields are not null once an instance exists.
        /// </summary>
        private EntitySet<Phase> _Phases;
        private EntitySet<Sequence_actuatedsignal> _Sequence_actuatedsignals;
        private EntitySet<Sequencemovement_ped> _Sequencemovement_peds;
        private EntitySet<Sequencemovement_vehicle> _Sequencemovement_vehicles;
        private EntityRef<Site> _Site;
        /// <summary>
        /// True only between OnSerializing and OnSerialized; while true, the collection getters
        /// return null for sets that hold nothing loaded or assigned.
        /// </summary>
        private bool serializing;

        public Sequence()
        {
            Initialize();
        }

        /// <summary>
        /// Builds a new sequence from a template. Initialize runs first so that
        /// Sequence_actuatedsignals exists before anything is added to it. If the template carries
        /// an actuated signal, it becomes the single entry that SequenceActuatedSignal later
        /// returns.
        /// </summary>
        public Sequence(Model_sequence modelSequence, string name)
        {
            Initialize();
            Name = name;
            ObjectReflector.Copy(typeof(Model_sequence), typeof(Sequence), modelSequence, this, true);
            if (modelSequence.ModelSequenceActuatedSignal != null)
            {
                Sequence_actuatedsignals.Add(new Sequence_actuatedsignal(modelSequence.ModelSequenceActuatedSignal));
            }
        }

        /// <summary>
        /// Database identity key: with IsDbGenerated and AutoSync.OnInsert, LINQ to SQL writes the
        /// generated value back here after insert, and every child association joins on it. Like
        /// every column setter, it does nothing when the value is unchanged, and it raises
        /// PropertyChanging before assigning so the change tracker can keep the original values.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sequence_id", Storage = "_Sequence_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sequence_id
        {
            get
            {
                return _Sequence_id;
            }
            set
            {
                if (_Sequence_id != value)
                {
                    SendPropertyChanging();
                    _Sequence_id = value;
                    SendPropertyChanged("Sequence_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to Site. The Site setter writes _Site_id directly, so changing Site does not
        /// raise a Site_id notification.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        public int Site_id
        {
            get
            {
                return _Site_id;
            }
            set
            {
                if (_Site_id != value)
                {
                    SendPropertyChanging();
                    _Site_id = value;
                    SendPropertyChanged("Site_id");
                }
            }
        }

        [DataMember(Order = 3)]
        [Column(Name = "name", Storage = "_Name", DbType = "NVarChar(100)")]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Name = "cycle_rounding", Storage = "_Cycle_rounding", DbType = "Int NOT NULL")]
        public int Cycle_rounding
        {
            get
            {
                return _Cycle_rounding;
            }
            set
            {
                if (_Cycle_rounding != value)
                {
                    SendPropertyChanging();
                    _Cycle_rounding = value;
                    SendPropertyChanged("Cycle_rounding");
                }
            }
        }

        [DataMember(Order = 5)]
        [Column(Name = "cycle_time_maximum", Storage = "_Cycle_time_maximum", DbType = "Int NOT NULL")]
        public int Cycle_time_maximum
        {
            get
            {
                return _Cycle_time_maximum;
            }
            set
            {
                if (_Cycle_time_maximum != value)
                {
                    SendPropertyChanging();
                    _Cycle_time_maximum = value;
                    SendPropertyChanged("Cycle_time_maximum");
                }
            }
        }

        [DataMember(Order = 6)]
        [Column(Name = "green_split_priority", Storage = "_Green_split_priority", DbType = "Bit NOT NULL")]
        public bool Green_split_priority
        {
            get
            {
                return _Green_split_priority;
            }
            set
            {
                if (_Green_split_priority != value)
                {
                    SendPropertyChanging();
                    _Green_split_priority = value;
                    SendPropertyChanged("Green_split_priority");
                }
            }
        }

        [DataMember(Order = 7)]
        [Column(Name = "cycle_time_optimisation", Storage = "_Cycle_time_optimisation", DbType = "Int NOT NULL")]
        public int Cycle_time_optimisation
        {
            get
            {
                return _Cycle_time_optimisation;
            }
            set
            {
                if (_Cycle_time_optimisation != value)
                {
                    SendPropertyChanging();
                    _Cycle_time_optimisation = value;
                    SendPropertyChanged("Cycle_time_optimisation");
                }
            }
        }

        [DataMember(Order = 8)]
        [Column(Name = "optimum_cycle_time_lower", Storage = "_Optimum_cycle_time_lower", DbType = "Int NOT NULL")]
        public int Optimum_cycle_time_lower
        {
            get
            {
                return _Optimum_cycle_time_lower;
            }
            set
            {
                if (_Optimum_cycle_time_lower != value)
                {
                    SendPropertyChanging();
                    _Optimum_cycle_time_lower = value;
                    SendPropertyChanged("Optimum_cycle_time_lower");
                }
            }
        }

        [DataMember(Order = 9)]
        [Column(Name = "optimum_cycle_time_lower_user", Storage = "_Optimum_cycle_time_lower_user", DbType = "Bit NOT NULL")]
        public bool Optimum_cycle_time_lower_user
        {
            get
            {
                return _Optimum_cycle_time_lower_user;
            }
            set
            {
                if (_Optimum_cycle_time_lower_user != value)
                {
                    SendPropertyChanging();
                    _Optimum_cycle_time_lower_user = value;
                    SendPropertyChanged("Optimum_cycle_time_lower_user");
                }
            }
        }

        [DataMember(Order = 10)]
        [Column(Name = "optimum_cycle_time_upper", Storage = "_Optimum_cycle_time_upper", DbType = "Int NOT NULL")]
        public int Optimum_cycle_time_upper
        {
            get
            {
                return _Optimum_cycle_time_upper;
            }
            set
            {
                if (_Optimum_cycle_time_upper != value)
                {
                    SendPropertyChanging();
                    _Optimum_cycle_time_upper = value;
                    SendPropertyChanged("Optimum_cycle_time_upper");
                }
            }
        }

        [DataMember(Order = 11)]
        [Column(Name = "optimum_cycle_time_inc", Storage = "_Optimum_cycle_time_inc", DbType = "Int NOT NULL")]
        public int Optimum_cycle_time_inc
        {
            get
            {
                return _Optimum_cycle_time_inc;
            }
            set
            {
                if (_Optimum_cycle_time_inc != value)
                {
                    SendPropertyChanging();
                    _Optimum_cycle_time_inc = value;
                    SendPropertyChanged("Optimum_cycle_time_inc");
                }
            }
        }

        [DataMember(Order = 12)]
        [Column(Name = "cycle_time_user", Storage = "_Cycle_time_user", DbType = "Int NOT NULL")]
        public int Cycle_time_user
        {
            get
            {
                return _Cycle_time_user;
            }
            set
            {
                if (_Cycle_time_user != value)
                {
                    SendPropertyChanging();
                    _Cycle_time_user = value;
                    SendPropertyChanged("Cycle_time_user");
                }
            }
        }

        [DataMember(Order = 13)]
        [Column(Name = "analyse", Storage = "_Analyse", DbType = "Bit NOT NULL")]
        public bool Analyse
        {
            get
            {
                return _Analyse;
            }
            set
            {
                if (_Analyse != value)
                {
                    SendPropertyChanging();
                    _Analyse = value;
                    SendPropertyChanged("Analyse");
                }
            }
        }

        [DataMember(Order = 14)]
        [Column(Name = "sequenceno", Storage = "_Sequenceno", DbType = "Int NOT NULL")]
        public int Sequenceno
        {
            get
            {
                return _Sequenceno;
            }
            set
            {
                if (_Sequenceno != value)
                {
                    SendPropertyChanging();
                    _Sequenceno = value;
                    SendPropertyChanged("Sequenceno");
                }
            }
        }

        /// <summary>
        /// EmitDefaultValue=false together with the null return while serializing means a set with
        /// nothing loaded or assigned is left out of the output. The set is not enumerated, which
        /// would start a deferred load.
        /// </summary>
        [DataMember(Order = 15, EmitDefaultValue = false)]
        [Association(Name = "Sequence_Phase", Storage = "_Phases", ThisKey = "Sequence_id", OtherKey = "Sequence_id")]
        public EntitySet<Phase> Phases
        {
            get
            {
                if (serializing && !_Phases.HasLoadedOrAssignedValues)
                    return null;
                return _Phases;
            }
            set
            {
                // Assign replaces the set's contents. The attach and detach callbacks fire for the
                // items involved, so their Sequence back-references follow. During deserialization
                // this setter runs on the set created in OnDeserializing.
                _Phases.Assign(value);
            }
        }

        [DataMember(Order = 16, EmitDefaultValue = false)]
        [Association(Name = "Sequence_Sequence_actuatedsignal", Storage = "_Sequence_actuatedsignals", ThisKey = "Sequence_id", OtherKey = "Sequence_id")]
        public EntitySet<Sequence_actuatedsignal> Sequence_actuatedsignals
        {
            get
            {
                if (serializing && !_Sequence_actuatedsignals.HasLoadedOrAssignedValues)
                    return null;
                return _Sequence_actuatedsignals;
            }
            set
            {
                _Sequence_actuatedsignals.Assign(value);
            }
        }

        [DataMember(Order = 17, EmitDefaultValue = false)]
        [Association(Name = "Sequence_Sequencemovement_ped", Storage = "_Sequencemovement_peds", ThisKey = "Sequence_id", OtherKey = "Sequence_id")]
        public EntitySet<Sequencemovement_ped> Sequencemovement_peds
        {
            get
            {
                if (serializing && !_Sequencemovement_peds.HasLoadedOrAssignedValues)
                    return null;
                return _Sequencemovement_peds;
            }
            set
            {
                _Sequencemovement_peds.Assign(value);
            }
        }

        [DataMember(Order = 18, EmitDefaultValue = false)]
        [Association(Name = "Sequence_Sequencemovement_vehicle", Storage = "_Sequencemovement_vehicles", ThisKey = "Sequence_id", OtherKey = "Sequence_id")]
        public EntitySet<Sequencemovement_vehicle> Sequencemovement_vehicles
        {
            get
            {
                if (serializing && !_Sequencemovement_vehicles.HasLoadedOrAssignedValues)
                    return null;
                return _Sequencemovement_vehicles;
            }
            set
            {
                _Sequencemovement_vehicles.Assign(value);
            }
        }

        /// <summary>
        /// DeleteOnNull=true tells LINQ to SQL to delete this sequence row on submit when Site is
        /// set to null. The setter also runs when the reference has never been loaded or assigned,
        /// even if the value is the same.
        /// </summary>
        [Association(Name = "Site_Sequence", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return _Site.Entity;
            }
            set
            {
                Site previousValue = _Site.Entity;
                if (((previousValue != value)
                                || (_Site.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removal from the old site's Sequences.
                        // If that removal sets this property again, the setter then sees no
                        // previous site left to undo.
                        _Site.Entity = null;
                        previousValue.Sequences.Remove(this);
                    }
                    _Site.Entity = value;
                    if ((value != null))
                    {
                        // Adds this sequence to the new site's collection and copies its key, so
                        // both sides of the association and the foreign key column stay in step.
                        value.Sequences.Add(this);
                        _Site_id = value.Site_id;
                    }
                    else
                    {
                        // Clearing Site sets the foreign key to 0.
                        _Site_id = default(int);
                    }
                    SendPropertyChanged("Site");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called before each change, and also from the attach/detach callbacks, so the parent is
        /// marked as changing when its children move.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike SendPropertyChanging, a new args object is made on each call so that it can carry
        /// the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// EntitySet invokes this when a Phase is added to Phases. Setting the child's Sequence
        /// gives it this sequence's back-reference. The detach counterpart sets it to null when the
        /// phase is removed. The same pattern repeats for the other three collections.
        /// </summary>
        private void attach_Phases(Phase entity)
        {
            SendPropertyChanging();
            entity.Sequence = this;
        }

        private void detach_Phases(Phase entity)
        {
            SendPropertyChanging();
            entity.Sequence = null;
        }

        private void attach_Sequence_actuatedsignals(Sequence_actuatedsignal entity)
        {
            SendPropertyChanging();
            entity.Sequence = this;
        }

        private void detach_Sequence_actuatedsignals(Sequence_actuatedsignal entity)
        {
            SendPropertyChanging();
            entity.Sequence = null;
        }

        private void attach_Sequencemovement_peds(Sequencemovement_ped entity)
        {
            SendPropertyChanging();
            entity.Sequence = this;
        }

        private void detach_Sequencemovement_peds(Sequencemovement_ped entity)
        {
            SendPropertyChanging();
            entity.Sequence = null;
        }

        private void attach_Sequencemovement_vehicles(Sequencemovement_vehicle entity)
        {
            SendPropertyChanging();
            entity.Sequence = this;
        }

        private void detach_Sequencemovement_vehicles(Sequencemovement_vehicle entity)
        {
            SendPropertyChanging();
            entity.Sequence = null;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors. Without the call from OnDeserializing,
        /// the EntitySet fields would be null when the deserializer calls the collection setters,
        /// and Assign would throw.
        /// </summary>
        private void Initialize()
        {
            _Phases = new EntitySet<Phase>(new Action<Phase>(attach_Phases), new Action<Phase>(detach_Phases));
            _Sequence_actuatedsignals = new EntitySet<Sequence_actuatedsignal>(new Action<Sequence_actuatedsignal>(attach_Sequence_actuatedsignals), new Action<Sequence_actuatedsignal>(detach_Sequence_actuatedsignals));
            _Sequencemovement_peds = new EntitySet<Sequencemovement_ped>(new Action<Sequencemovement_ped>(attach_Sequencemovement_peds), new Action<Sequencemovement_ped>(detach_Sequencemovement_peds));
            _Sequencemovement_vehicles = new EntitySet<Sequencemovement_vehicle>(new Action<Sequencemovement_vehicle>(attach_Sequencemovement_vehicles), new Action<Sequencemovement_vehicle>(detach_Sequencemovement_vehicles));
            // Resets Site to an empty reference, so HasLoadedOrAssignedValue is false until Site
            // is assigned or loaded.
            _Site = default(EntityRef<Site>);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerializing]
        public void OnSerializing(StreamingContext context)
        {
            // From here until OnSerialized, the collection getters may return null instead of an
            // empty, unloaded set.
            serializing = true;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnSerialized]
        public void OnSerialized(StreamingContext context)
        {
            serializing = false;
        }

        /// <summary>
        /// Returns null when the sequence has no actuated signal.
        /// </summary>
        public Sequence_actuatedsignal SequenceActuatedSignal => Sequence_actuatedsignals.FirstOrDefault();

        /// <summary>
        /// The query is deferred, so each enumeration sorts the phases present at that moment by
        /// Sequence_position.
        /// </summary>
        public IEnumerable<Phase> SortedPhases =>
            (from Phase phase in Phases orderby phase.Sequence_position select phase);

        /// <summary>
        /// Each movement's Movement_vehicle_ltr must be non-null, or the filter throws. Results are
        /// ordered by Origin, then Turn_designation.
        /// </summary>
        public IEnumerable<Sequencemovement_vehicle> SelectableSortedSequencemovement_vehicles =>
            (from Sequencemovement_vehicle mov in Sequencemovement_vehicles
             where mov.Movement_vehicle_ltr.SoftBanned == false &&
                    mov.Movement_vehicle_ltr.Type != 2 // Non-selectable (ie unmatched) ltrs
             orderby mov.Movement_vehicle_ltr.Origin, mov.Movement_vehicle_ltr.Turn_designation
             select mov);


        public IEnumerable<Movement_vehicle_ltr> SelectableSorted_Movement_vehicle_ltr =>
            (from Sequencemovement_vehicle mov in SelectableSortedSequencemovement_vehicles select mov.Movement_vehicle_ltr);

        /// <summary>
        /// This filter ignores SoftBanned. A soft-banned movement whose Type is not 2 therefore
        /// appears in neither this list nor the selectable one.
        /// </summary>
        public IEnumerable<Sequencemovement_vehicle> UnselectableSortedSequencemovement_vehicles =>
            (from Sequencemovement_vehicle mov in Sequencemovement_vehicles
             where mov.Movement_vehicle_ltr.Type == 2 // Non-selectable (ie unmatched) ltrs
             orderby mov.Movement_vehicle_ltr.Origin, mov.Movement_vehicle_ltr.Turn_designation
             select mov);



        public IEnumerable<Movement_vehicle_ltr> UnselectableSorted_Movement_vehicle_ltr =>
            (from Sequencemovement_vehicle mov in UnselectableSortedSequencemovement_vehicles select mov.Movement_vehicle_ltr);

        /// <summary>
        /// Keeps only pedestrian movements whose Movement_ped.Exists is true, ordered by Origin,
        /// then Stage.
        /// </summary>
        public IEnumerable<Sequencemovement_ped> SelectableSortedSequencemovement_peds =>
            (from Sequencemovement_ped mov in Sequencemovement_peds
             where mov.Movement_ped.Exists == true
             orderby mov.Movement_ped.Origin, mov.Movement_ped.Stage
             select mov);


        public IEnumerable<Movement_ped> SelectableSorted_Movement_peds =>
            (from Sequencemovement_ped mov in SelectableSortedSequencemovement_peds select mov.Movement_ped);

        // Add all movements to newly created sequence
        public void AddSequenceMovements(Model modelSite)
        {
            // Site must already be set, or reading its collections throws. The method does not
            // check for existing entries, so a second call adds a second full set of movements.
            foreach (Movement_vehicle_ltr mov in Site.Movement_vehicle_ltrs)
            {
                Sequencemovement_vehicles.Add(new Sequencemovement_vehicle(modelSite.ModelSequenceMovementVehicle, mov));
            }
            foreach (Movement_ped mov in Site.Movement_peds)
            {
                Sequencemovement_peds.Add(new Sequencemovement_ped(modelSite.ModelSequenceMovementPed, mov));
            }
        }

        /// <summary>
        /// Removing the phase fires detach_Phases. The remaining phases are then renumbered.
        /// Example: positions 0, 1, 2, 3 with 1 deleted become 0, 1, 2 in their old order.
        /// </summary>
        public void DeletePhase(Phase phase)
        {
            Phases.Remove(phase);
            ResetSequencePositions();
        }

        public void AddEmptyPhase(Model_phase ModelPhase)
        {
            // The loops below read Site's movement collections, so a sequence without a site is
            // refused before anything is added.
            if (Site == null)
            {
                throw new Exception("Site must be set before an empty phase can be created!");
            }

            // The name template receives Phases.Count + 1 and the position is Phases.Count. With
            // three phases, the new phase is numbered 4 in its name and placed at position 3, the
            // end of the 0-based order.
            Phase p = new Phase(ModelPhase, string.Format(Application.Current.TryFindResource("stringNewPhaseTemplate") as string, Phases.Count + 1));
            p.Phase_id = int.MaxValue;
            p.Sequence_position = Phases.Count;
            Phases.Add(p);

            // Each site vehicle movement gets one phase movement row, identified by origin and
            // turn designation rather than by an object reference. Pedestrian movements below use
            // origin and stage in the same way.
            foreach (Movement_vehicle_ltr mov in Site.Movement_vehicle_ltrs)
            {
                Phasemovement_vehicle pmv_ = new Phasemovement_vehicle();
                pmv_.Movement_vehicle_ltr_origin = mov.Origin;
                pmv_.Movement_vehicle_ltr_turndesignation = mov.Turn_designation;
                p.Phasemovement_vehicles.Add(pmv_);
            }

            foreach (Movement_ped mov in Site.Movement_peds)
            {
                Phasemovement_ped pmv_ = new Phasemovement_ped();
                pmv_.Movement_ped_origin = mov.Origin;
                pmv_.Movement_ped_stage = mov.Stage;
                p.Phasemovement_peds.Add(pmv_);
            }
        }

        /// <summary>
        /// Makes a copy of a phase by writing it with DataContractSerializer to memory and reading
        /// it back as a new object graph that shares no references with the original. Only the
        /// members the serializer writes are copied. LoadAll runs on the source before it is
        /// written.
        /// </summary>
        public void ClonePhase(Phase phase)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                DataContractSerializer serialiser = new DataContractSerializer(typeof(Phase));
                phase.LoadAll();
                serialiser.WriteObject(memoryStream, phase);
                // The stream must be rewound to its start before ReadObject, or reading begins at
                // the end of the written data.
                memoryStream.Position = 0;
                Phase p = (Phase)serialiser.ReadObject(memoryStream);
                p.Phase_id = int.MaxValue;
                p.Name = string.Format(SIResourceManager.GetStringResource("stringCloneOfTemplate"), phase.Name);
                // The copy goes to the end. With phases at positions 0 to 4, the clone gets
                // position 5.
                p.Sequence_position = Phases.Count();
                Phases.Add(p);
            }
        }

        /// <summary>
        /// SortedPhases uses orderby, which reads and sorts all phases before the first one is
        /// returned. Assigning Sequence_position inside the loop therefore does not change the
        /// order being walked.
        /// </summary>
        private void ResetSequencePositions()
        {
            int pos = 0;
            foreach (Phase phase in SortedPhases)
            {
                phase.Sequence_position = pos++;
            }
        }
    }
}
