/*
 * Maps one row of the sensitivity table to a LINQ to SQL entity that is also a data contract,
 * holding a parameter id, its lower and upper limits, increment, order, analyse flag and a
 * resource key for its display name. Each column setter raises PropertyChanging before and
 * PropertyChanged after a real change, which is how a DataContext learns of edits; assigning an
 * equal value raises nothing. The Analysi association keeps both sides in step by moving this row
 * between parent Sensitivities collections and copying the parent key into Analysis_id.
 * Construction and deserialization both run Initialize, so the association starts unassigned.
 */
namespace AlroVex.SI.Data
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Windows;

    /// <summary>
    ///     Represents the Sensitivity table storing the sensitivity analysis settings of an analysis: the
    ///     parameter, its lower and upper limits, the increment and a flag indicating whether it is analysed.
    /// </summary>
    [Table(Name = "sensitivity")]
    [DataContract]
    public class Sensitivity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args instance with an empty property name is reused for every
        /// PropertyChanging notification, so listeners learn that a change is coming but not which
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private bool _Analyse;
        private System.Data.Linq.EntityRef<Analysi> _Analysi;
        private int _Analysis_id;
        private float _Inc;
        private float _Lower;
        private int _Order;
        private int _Parameter;
        private string _Parameternameresource;
        private int _Sensitivity_id;
        private float _Upper;

        public Sensitivity(AlroVex.SI.Resources.Model_sensitivity ModelSensitivity)
        {
            // Initialize runs before the copy, so the association field is reset before any value
            // from ModelSensitivity is applied.
            Initialize();
            ObjectReflector.Copy(typeof(AlroVex.SI.Resources.Model_sensitivity), typeof(Sensitivity),
                ModelSensitivity, this, true);
        }

        public string ParameterName
        {
            // TryFindResource returns null for a missing key, and the as cast returns null for a
            // non-string resource, so either case gives a null name instead of an exception.
            get { return Application.Current.TryFindResource(Parameternameresource) as String; }
        }

        public Sensitivity()
        {
            Initialize();
        }

        /// <summary>
        /// The database generates this key, and AutoSync.OnInsert reads it back after insert, so a
        /// new unsaved row holds 0.
        /// </summary>
        [Column(Name = "sensitivity_id", Storage = "_Sensitivity_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Sensitivity_id
        {
            get { return _Sensitivity_id; }
            set
            {
                // Because of this equality test, re-assigning the current value raises no events
                // and does not mark the row as changed.
                if (_Sensitivity_id != value)
                {
                    // Changing is raised before the field is written so a change tracker can still
                    // see the old value.
                    SendPropertyChanging();
                    _Sensitivity_id = value;
                    SendPropertyChanged("Sensitivity_id");
                }
            }
        }

        [Column(Name = "parameter", Storage = "_Parameter", DbType = "Int NOT NULL")]
        [DataMember(Order = 2)]
        public int Parameter
        {
            get { return _Parameter; }
            set
            {
                if (_Parameter != value)
                {
                    SendPropertyChanging();
                    _Parameter = value;
                    SendPropertyChanged("Parameter");
                }
            }
        }

        [Column(Name = "lower", Storage = "_Lower", DbType = "Real NOT NULL")]
        [DataMember(Order = 3)]
        public float Lower
        {
            get { return _Lower; }
            set
            {
                // For floats, NaN != NaN is true, so assigning NaN raises both events every time
                // even when the field already holds NaN.
                if (_Lower != value)
                {
                    SendPropertyChanging();
                    _Lower = value;
                    SendPropertyChanged("Lower");
                }
            }
        }

        [Column(Name = "upper", Storage = "_Upper", DbType = "Real NOT NULL")]
        [DataMember(Order = 4)]
        public float Upper
        {
            get { return _Upper; }
            set
            {
                if (_Upper != value)
                {
                    SendPropertyChanging();
                    _Upper = value;
                    SendPropertyChanged("Upper");
                }
            }
        }

        [Column(Name = "inc", Storage = "_Inc", DbType = "Real NOT NULL")]
        [DataMember(Order = 5)]
        public float Inc
        {
            get { return _Inc; }
            set
            {
                if (_Inc != value)
                {
                    SendPropertyChanging();
                    _Inc = value;
                    SendPropertyChanged("Inc");
                }
            }
        }

        [Column(Name = "analyse", Storage = "_Analyse", DbType = "Bit NOT NULL")]
        [DataMember(Order = 6)]
        public bool Analyse
        {
            get { return _Analyse; }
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

        [Column(Name = "order", Storage = "_Order", DbType = "Int NOT NULL")]
        [DataMember(Order = 7)]
        public int Order
        {
            get { return _Order; }
            set
            {
                if (_Order != value)
                {
                    SendPropertyChanging();
                    _Order = value;
                    SendPropertyChanged("Order");
                }
            }
        }

        /// <summary>
        /// This is the only string column and it lacks NOT NULL, so it may hold null; the DbType
        /// caps it at 100 characters.
        /// </summary>
        [Column(Name = "parameternameresource", Storage = "_Parameternameresource", DbType = "NVarChar(100)")]
        [DataMember(Order = 8)]
        public string Parameternameresource
        {
            get { return _Parameternameresource; }
            set
            {
                if (_Parameternameresource != value)
                {
                    SendPropertyChanging();
                    _Parameternameresource = value;
                    SendPropertyChanged("Parameternameresource");
                }
            }
        }

        [Column(Name = "analysis_id", Storage = "_Analysis_id", DbType = "Int NOT NULL")]
        [DataMember(Order = 9)]
        public int Analysis_id
        {
            get { return _Analysis_id; }
            set
            {
                // Writes only the key; the loaded Analysi reference is not updated by this setter.
                if (_Analysis_id != value)
                {
                    SendPropertyChanging();
                    _Analysis_id = value;
                    SendPropertyChanged("Analysis_id");
                }
            }
        }

        /// <summary>
        /// With DeleteOnNull, setting Analysi to null marks this row for deletion on submit rather
        /// than leaving it without a parent.
        /// </summary>
        [Association(Name = "Analysi_Sensitivity", Storage = "_Analysi", ThisKey = "Analysis_id", OtherKey = "Analysis_id", IsForeignKey = true, DeleteOnNull = true)]
        public Analysi Analysi
        {
            get { return _Analysi.Entity; }
            set
            {
                Analysi previousValue = _Analysi.Entity;
                // The HasLoadedOrAssignedValue test lets the first assignment through even when it
                // matches the current null, so an explicit null still counts as assigned.
                if (((previousValue != value) || (_Analysi.HasLoadedOrAssignedValue == false)))
                {
                    SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // If removing from the parent's collection calls back into this setter
                        // with null, the already cleared reference makes that nested call a no-op.
                        _Analysi.Entity = null;
                        previousValue.Sensitivities.Remove(this);
                    }
                    _Analysi.Entity = value;
                    if ((value != null))
                    {
                        value.Sensitivities.Add(this);
                        // The backing field is written directly, so the key follows the parent
                        // without its own notification; a parent with Analysis_id 7 sets this to
                        // 7.
                        _Analysis_id = value.Analysis_id;
                    }
                    else
                    {
                        // Detaching from a parent resets the key to 0.
                        _Analysis_id = default(int);
                    }
                    SendPropertyChanged("Analysi");
                }
            }
        }

        /// <summary>
        /// Backing delegates behind the explicit event accessors below.
        /// </summary>
        private PropertyChangingEventHandler PropertyChangingHandler;
        private PropertyChangedEventHandler PropertyChangedHandler;

        public event PropertyChangingEventHandler PropertyChanging
        {
            // Synchronized locks the instance during add and remove, so concurrent subscriptions
            // do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PropertyChangingHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PropertyChangingHandler -= value; }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { PropertyChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { PropertyChangedHandler -= value; }
        }

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChangingHandler != null))
            {
                PropertyChangingHandler(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChangedHandler != null))
            {
                // Unlike the shared changing args, a new args object carrying the property name is
                // built on each call.
                PropertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        void Initialize()
        {
            // An empty EntityRef reports HasLoadedOrAssignedValue as false until Analysi is
            // assigned or loaded.
            _Analysi = default(EntityRef<Analysi>);
        }

        /// <summary>
        /// DataContractSerializer creates objects without running a constructor, so this callback
        /// is where Initialize runs for deserialized instances; Analysi carries no DataMember and
        /// arrives unassigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
    }
}
