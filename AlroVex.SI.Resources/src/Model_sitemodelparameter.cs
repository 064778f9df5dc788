/*
 * Maps one row of the model_sitemodelparameter table to an object that LINQ to SQL can track and
 * DataContractSerializer can serialize, holding scalar parameter columns, a foreign key to Model
 * and four child collections. Every scalar setter compares the new value with the stored one and,
 * only when it differs, raises PropertyChanging before storing and PropertyChanged after, which is
 * how a tracking DataContext learns the row has changed. Initialize builds the four EntitySet
 * fields with attach and detach callbacks that set or clear each child's back-reference, and the
 * Model setter keeps the parent's Model_sitemodelparameters collection and the Model_id key in
 * step. Initialize must run both in the constructor and before deserialization, because the
 * serializer does not call constructors and the collections would otherwise be null. The four
 * single-child properties near the end read only the first element of each collection.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;

namespace AlroVex.SI.Resources
{
    /// <summary>
    /// Site model parameter defaults of a model (Sitemodelparameter), with the parameters of each
    /// control type as children.
    /// </summary>
    [Table(Name="model_sitemodelparameter")]
    [DataContract]
    public partial class Model_sitemodelparameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance is reused by every SendPropertyChanging call, so raising the
        /// changing notification allocates nothing. It carries no property name, so listeners learn
        /// only that some member of this object is about to change, not which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Identity key of the row. On a new object it stays at zero until an insert is submitted
        /// and the database-generated value is read back.
        /// </summary>
        private int _Model_sitemodelparameter_id;
        /// <summary>
        /// Key of the owning Model row. Besides its own property, the Model setter writes this
        /// field directly whenever the parent reference changes.
        /// </summary>
        private int _Model_id;
        /// <summary>
        /// Backing fields for the scalar columns, from here down to _Satn_speed_factor. Each one
        /// should change only through its property so that the change notifications fire and the
        /// row is tracked as modified; every field starts at its type's default, zero or false, and
        /// that is what an insert writes unless the property was set.
        /// </summary>
        private float _ACRFAC_LV;
        private float _ACRFAC_HV;
        private float _BUSPAR_a;
        private float _BUSPAR_b;
        private float _CO2FAC_LV;
        private float _CO2FAC_HV;
        private float _CO2FAC_diesel;
        private float _DERFAC_LV;
        private float _DERFAC_HV;
        private int _DFLOSC;
        private float _Down_SL_Full_Util;
        private float _Down_SL_Min_Len;
        private float _Down_SL_Mod_Par;
        private float _Down_SL_Rho_Min;
        private float _Gradient_adjustment_through_a;
        private float _Gradient_adjustment_through_b;
        private float _Gradient_adjustment_turn_a;
        private float _Gradient_adjustment_turn_b;
        private bool _Hcm_delay_formula;
        private bool _Hcm_queue_formula;
        private float _Hv_excess_hdwy_through;
        private float _Hv_excess_hdwy_left_normal;
        private float _Hv_excess_hdwy_left_restricted;
        private float _Hv_excess_hdwy_right_normal;
        private float _Hv_excess_hdwy_right_restricted;
        private float _Hv_excess_hdwy_max;
        private float _MPWRHV;
        private float _PEDPAR_a;
        private float _PEDPAR_b;
        private float _PRKPAR_a;
        private float _PRKPAR_b;
        private float _PRPDSL;
        private float _RSTEX;
        private int _STOPP;
        private int _STRTAP;
        private float _TRDFP_a;
        private float _TRDFP_b;
        private float _TRDFP_c;
        private float _TRNEQV_lt;
        private float _TRNEQV_rt;
        private float _Weight_delay_veh;
        private float _Weight_delay_peds;
        private float _Weight_stop_veh;
        private float _Weight_stop_peds;
        private float _Weight_queue_veh;
        private float _Weight_queue_peds;
        private float _Lane_width_adj_a;
        private float _Lane_width_adj_b;
        private float _Lane_width_adj_c;
        private float _Lane_width_adj_d;
        private float _Lane_width_adj_e;
        private float _Lane_width_adj_f;
        private float _Satn_speed_factor;
        /// <summary>
        /// Child collections for the four control types. Initialize creates them with their attach
        /// and detach callbacks, so they are not null once the constructor or OnDeserializing has
        /// run.
        /// </summary>
        private EntitySet<Model_sitemodelparameters_signalised> _Model_sitemodelparameters_signaliseds;
        private EntitySet<Model_sitemodelparameters_roundabout> _Model_sitemodelparameters_roundabouts;
        private EntitySet<Model_sitemodelparameters_signcontrolled> _Model_sitemodelparameters_signcontrolleds;
        private EntitySet<Model_sitemodelparameters_awsc> _Model_sitemodelparameters_awscs;
        /// <summary>
        /// Reference to the parent Model. Its default value is neither loaded nor assigned, and the
        /// Model setter checks that state through HasLoadedOrAssignedValue.
        /// </summary>
        private EntityRef<Model> _Model;

        public Model_sitemodelparameter()
        {
            // The collections must exist before any property is touched, because the association
            // setters call Assign on them and would otherwise fail with a null reference.
            this.Initialize();
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert means the database chooses this value and LINQ to
        /// SQL copies it back into the object after the insert. Read it after SubmitChanges; there
        /// is no need to set it.
        /// </summary>
        [Column(Name="model_sitemodelparameter_id", Storage="_Model_sitemodelparameter_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [DataMember(Order=1)]
        public int Model_sitemodelparameter_id
        {
            get
            {
                return this._Model_sitemodelparameter_id;
            }
            set
            {
                // The equality guard keeps an assignment that changes nothing silent: writing the
                // value already held raises no events, so the object is not marked as changed.
                if ((this._Model_sitemodelparameter_id != value))
                {
                    // The changing event is raised before the field is written so that a tracking
                    // DataContext can capture the original state first. If the two steps were
                    // swapped, the captured original would already hold the new value and no
                    // difference would be found to save.
                    this.SendPropertyChanging();
                    this._Model_sitemodelparameter_id = value;
                    // This name must match the property name exactly, because listeners use it to
                    // tell which member changed.
                    this.SendPropertyChanged("Model_sitemodelparameter_id");
                }
            }
        }

        /// <summary>
        /// Setting this key only rewrites the stored column and raises notifications. It does not
        /// load or replace the Model reference, which keeps whatever it already held.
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

        /// <summary>
        /// Real columns map to single-precision float, and the setters compare with exact equality.
        /// Because NaN never equals itself, assigning NaN raises both events on every assignment,
        /// even when NaN is already stored.
        /// </summary>
        [Column(Name="acrfac_lv", Storage="_ACRFAC_LV", DbType="Real NOT NULL")]
        [DataMember(Order=3)]
        public float ACRFAC_LV
        {
            get
            {
                return this._ACRFAC_LV;
            }
            set
            {
                if ((this._ACRFAC_LV != value))
                {
                    this.SendPropertyChanging();
                    this._ACRFAC_LV = value;
                    this.SendPropertyChanged("ACRFAC_LV");
                }
            }
        }

        /// <summary>
        /// The DataMember Order values set the sequence in which the serializer writes members: 1
        /// for the key, then the columns in table order up to 55, then the child collections at 56
        /// to 59. A new column needs an Order that fits into this sequence.
        /// </summary>
        [Column(Name="acrfac_hv", Storage="_ACRFAC_HV", DbType="Real NOT NULL")]
        [DataMember(Order=4)]
        public float ACRFAC_HV
        {
            get
            {
                return this._ACRFAC_HV;
            }
            set
            {
                if ((this._ACRFAC_HV != value))
                {
                    this.SendPropertyChanging();
                    this._ACRFAC_HV = value;
                    this.SendPropertyChanged("ACRFAC_HV");
                }
            }
        }

        [Column(Name="buspar_a", Storage="_BUSPAR_a", DbType="Real NOT NULL")]
        [DataMember(Order=5)]
        public float BUSPAR_a
        {
            get
            {
                return this._BUSPAR_a;
            }
            set
            {
                if ((this._BUSPAR_a != value))
                {
                    this.SendPropertyChanging();
                    this._BUSPAR_a = value;
                    this.SendPropertyChanged("BUSPAR_a");
                }
            }
        }

        [Column(Name="buspar_b", Storage="_BUSPAR_b", DbType="Real NOT NULL")]
        [DataMember(Order=6)]
        public float BUSPAR_b
        {
            get
            {
                return this._BUSPAR_b;
            }
            set
            {
                if ((this._BUSPAR_b != value))
                {
                    this.SendPropertyChanging();
                    this._BUSPAR_b = value;
                    this.SendPropertyChanged("BUSPAR_b");
                }
            }
        }

        [Column(Name="co2fac_lv", Storage="_CO2FAC_LV", DbType="Real NOT NULL")]
        [DataMember(Order=7)]
        public float CO2FAC_LV
        {
            get
            {
                return this._CO2FAC_LV;
            }
            set
            {
                if ((this._CO2FAC_LV != value))
                {
                    this.SendPropertyChanging();
                    this._CO2FAC_LV = value;
                    this.SendPropertyChanged("CO2FAC_LV");
                }
            }
        }

        [Column(Name="co2fac_hv", Storage="_CO2FAC_HV", DbType="Real NOT NULL")]
        [DataMember(Order=8)]
        public float CO2FAC_HV
        {
            get
            {
                return this._CO2FAC_HV;
            }
            set
            {
                if ((this._CO2FAC_HV != value))
                {
                    this.SendPropertyChanging();
                    this._CO2FAC_HV = value;
                    this.SendPropertyChanged("CO2FAC_HV");
                }
            }
        }

        [Column(Name="co2fac_diesel", Storage="_CO2FAC_diesel", DbType="Real NOT NULL")]
        [DataMember(Order=9)]
        public float CO2FAC_diesel
        {
            get
            {
                return this._CO2FAC_diesel;
            }
            set
            {
                if ((this._CO2FAC_diesel != value))
                {
                    this.SendPropertyChanging();
                    this._CO2FAC_diesel = value;
                    this.SendPropertyChanged("CO2FAC_diesel");
                }
            }
        }

        [Column(Name="derfac_lv", Storage="_DERFAC_LV", DbType="Real NOT NULL")]
        [DataMember(Order=10)]
        public float DERFAC_LV
        {
            get
            {
                return this._DERFAC_LV;
            }
            set
            {
                if ((this._DERFAC_LV != value))
                {
                    this.SendPropertyChanging();
                    this._DERFAC_LV = value;
                    this.SendPropertyChanged("DERFAC_LV");
                }
            }
        }

        [Column(Name="derfac_hv", Storage="_DERFAC_HV", DbType="Real NOT NULL")]
        [DataMember(Order=11)]
        public float DERFAC_HV
        {
            get
            {
                return this._DERFAC_HV;
            }
            set
            {
                if ((this._DERFAC_HV != value))
                {
                    this.SendPropertyChanging();
                    this._DERFAC_HV = value;
                    this.SendPropertyChanged("DERFAC_HV");
                }
            }
        }

        /// <summary>
        /// DFLOSC, STOPP and STRTAP are the only Int parameter columns. No range check is made, so
        /// any int different from the stored one, including a negative value, is accepted and
        /// reported.
        /// </summary>
        [Column(Name="dflosc", Storage="_DFLOSC", DbType="Int NOT NULL")]
        [DataMember(Order=12)]
        public int DFLOSC
        {
            get
            {
                return this._DFLOSC;
            }
            set
            {
                if ((this._DFLOSC != value))
                {
                    this.SendPropertyChanging();
                    this._DFLOSC = value;
                    this.SendPropertyChanged("DFLOSC");
                }
            }
        }

        [Column(Name="down_sl_full_util", Storage="_Down_SL_Full_Util", DbType="Real NOT NULL")]
        [DataMember(Order=13)]
        public float Down_SL_Full_Util
        {
            get
            {
                return this._Down_SL_Full_Util;
            }
            set
            {
                if ((this._Down_SL_Full_Util != value))
                {
                    this.SendPropertyChanging();
                    this._Down_SL_Full_Util = value;
                    this.SendPropertyChanged("Down_SL_Full_Util");
                }
            }
        }

        [Column(Name="down_sl_min_len", Storage="_Down_SL_Min_Len", DbType="Real NOT NULL")]
        [DataMember(Order=14)]
        public float Down_SL_Min_Len
        {
            get
            {
                return this._Down_SL_Min_Len;
            }
            set
            {
                if ((this._Down_SL_Min_Len != value))
                {
                    this.SendPropertyChanging();
                    this._Down_SL_Min_Len = value;
                    this.SendPropertyChanged("Down_SL_Min_Len");
                }
            }
        }

        [Column(Name="down_sl_mod_par", Storage="_Down_SL_Mod_Par", DbType="Real NOT NULL")]
        [DataMember(Order=15)]
        public float Down_SL_Mod_Par
        {
            get
            {
                return this._Down_SL_Mod_Par;
            }
            set
            {
                if ((this._Down_SL_Mod_Par != value))
                {
                    this.SendPropertyChanging();
                    this._Down_SL_Mod_Par = value;
                    this.SendPropertyChanged("Down_SL_Mod_Par");
                }
            }
        }

        [Column(Name="down_sl_rho_min", Storage="_Down_SL_Rho_Min", DbType="Real NOT NULL")]
        [DataMember(Order=16)]
        public float Down_SL_Rho_Min
        {
            get
            {
                return this._Down_SL_Rho_Min;
            }
            set
            {
                if ((this._Down_SL_Rho_Min != value))
                {
                    this.SendPropertyChanging();
                    this._Down_SL_Rho_Min = value;
                    this.SendPropertyChanged("Down_SL_Rho_Min");
                }
            }
        }

        [Column(Name="gradient_adjustment_through_a", Storage="_Gradient_adjustment_through_a", DbType="Real NOT NULL")]
        [DataMember(Order=17)]
        public float Gradient_adjustment_through_a
        {
            get
            {
                return this._Gradient_adjustment_through_a;
            }
            set
            {
                if ((this._Gradient_adjustment_through_a != value))
                {
                    this.SendPropertyChanging();
                    this._Gradient_adjustment_through_a = value;
                    this.SendPropertyChanged("Gradient_adjustment_through_a");
                }
            }
        }

        [Column(Name="gradient_adjustment_through_b", Storage="_Gradient_adjustment_through_b", DbType="Real NOT NULL")]
        [DataMember(Order=18)]
        public float Gradient_adjustment_through_b
        {
            get
            {
                return this._Gradient_adjustment_through_b;
            }
            set
            {
                if ((this._Gradient_adjustment_through_b != value))
                {
                    this.SendPropertyChanging();
                    this._Gradient_adjustment_through_b = value;
                    this.SendPropertyChanged("Gradient_adjustment_through_b");
                }
            }
        }

        [Column(Name="gradient_adjustment_turn_a", Storage="_Gradient_adjustment_turn_a", DbType="Real NOT NULL")]
        [DataMember(Order=19)]
        public float Gradient_adjustment_turn_a
        {
            get
            {
                return this._Gradient_adjustment_turn_a;
            }
            set
            {
                if ((this._Gradient_adjustment_turn_a != value))
                {
                    this.SendPropertyChanging();
                    this._Gradient_adjustment_turn_a = value;
                    this.SendPropertyChanged("Gradient_adjustment_turn_a");
                }
            }
        }

        [Column(Name="gradient_adjustment_turn_b", Storage="_Gradient_adjustment_turn_b", DbType="Real NOT NULL")]
        [DataMember(Order=20)]
        public float Gradient_adjustment_turn_b
        {
            get
            {
                return this._Gradient_adjustment_turn_b;
            }
            set
            {
                if ((this._Gradient_adjustment_turn_b != value))
                {
                    this.SendPropertyChanging();
                    this._Gradient_adjustment_turn_b = value;
                    this.SendPropertyChanged("Gradient_adjustment_turn_b");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to bool. A new object holds false, and an insert writes false unless
        /// the property is set.
        /// </summary>
        [Column(Name="hcm_delay_formula", Storage="_Hcm_delay_formula", DbType="Bit NOT NULL")]
        [DataMember(Order=21)]
        public bool Hcm_delay_formula
        {
            get
            {
                return this._Hcm_delay_formula;
            }
            set
            {
                if ((this._Hcm_delay_formula != value))
                {
                    this.SendPropertyChanging();
                    this._Hcm_delay_formula = value;
                    this.SendPropertyChanged("Hcm_delay_formula");
                }
            }
        }

        [Column(Name="hcm_queue_formula", Storage="_Hcm_queue_formula", DbType="Bit NOT NULL")]
        [DataMember(Order=22)]
        public bool Hcm_queue_formula
        {
            get
            {
                return this._Hcm_queue_formula;
            }
            set
            {
                if ((this._Hcm_queue_formula != value))
                {
                    this.SendPropertyChanging();
                    this._Hcm_queue_formula = value;
                    this.SendPropertyChanged("Hcm_queue_formula");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_through", Storage="_Hv_excess_hdwy_through", DbType="Real NOT NULL")]
        [DataMember(Order=23)]
        public float Hv_excess_hdwy_through
        {
            get
            {
                return this._Hv_excess_hdwy_through;
            }
            set
            {
                if ((this._Hv_excess_hdwy_through != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_through = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_through");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_left_normal", Storage="_Hv_excess_hdwy_left_normal", DbType="Real NOT NULL")]
        [DataMember(Order=24)]
        public float Hv_excess_hdwy_left_normal
        {
            get
            {
                return this._Hv_excess_hdwy_left_normal;
            }
            set
            {
                if ((this._Hv_excess_hdwy_left_normal != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_left_normal = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_left_normal");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_left_restricted", Storage="_Hv_excess_hdwy_left_restricted", DbType="Real NOT NULL")]
        [DataMember(Order=25)]
        public float Hv_excess_hdwy_left_restricted
        {
            get
            {
                return this._Hv_excess_hdwy_left_restricted;
            }
            set
            {
                if ((this._Hv_excess_hdwy_left_restricted != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_left_restricted = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_left_restricted");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_right_normal", Storage="_Hv_excess_hdwy_right_normal", DbType="Real NOT NULL")]
        [DataMember(Order=26)]
        public float Hv_excess_hdwy_right_normal
        {
            get
            {
                return this._Hv_excess_hdwy_right_normal;
            }
            set
            {
                if ((this._Hv_excess_hdwy_right_normal != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_right_normal = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_right_normal");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_right_restricted", Storage="_Hv_excess_hdwy_right_restricted", DbType="Real NOT NULL")]
        [DataMember(Order=27)]
        public float Hv_excess_hdwy_right_restricted
        {
            get
            {
                return this._Hv_excess_hdwy_right_restricted;
            }
            set
            {
                if ((this._Hv_excess_hdwy_right_restricted != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_right_restricted = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_right_restricted");
                }
            }
        }

        [Column(Name="hv_excess_hdwy_max", Storage="_Hv_excess_hdwy_max", DbType="Real NOT NULL")]
        [DataMember(Order=28)]
        public float Hv_excess_hdwy_max
        {
            get
            {
                return this._Hv_excess_hdwy_max;
            }
            set
            {
                if ((this._Hv_excess_hdwy_max != value))
                {
                    this.SendPropertyChanging();
                    this._Hv_excess_hdwy_max = value;
                    this.SendPropertyChanged("Hv_excess_hdwy_max");
                }
            }
        }

        [Column(Name="mpwrhv", Storage="_MPWRHV", DbType="Real NOT NULL")]
        [DataMember(Order=29)]
        public float MPWRHV
        {
            get
            {
                return this._MPWRHV;
            }
            set
            {
                if ((this._MPWRHV != value))
                {
                    this.SendPropertyChanging();
                    this._MPWRHV = value;
                    this.SendPropertyChanged("MPWRHV");
                }
            }
        }

        [Column(Name="pedpar_a", Storage="_PEDPAR_a", DbType="Real NOT NULL")]
        [DataMember(Order=30)]
        public float PEDPAR_a
        {
            get
            {
                return this._PEDPAR_a;
            }
            set
            {
                if ((this._PEDPAR_a != value))
                {
                    this.SendPropertyChanging();
                    this._PEDPAR_a = value;
                    this.SendPropertyChanged("PEDPAR_a");
                }
            }
        }

        [Column(Name="pedpar_b", Storage="_PEDPAR_b", DbType="Real NOT NULL")]
        [DataMember(Order=31)]
        public float PEDPAR_b
        {
            get
            {
                return this._PEDPAR_b;
            }
            set
            {
                if ((this._PEDPAR_b != value))
                {
                    this.SendPropertyChanging();
                    this._PEDPAR_b = value;
                    this.SendPropertyChanged("PEDPAR_b");
                }
            }
        }

        [Column(Name="prkpar_a", Storage="_PRKPAR_a", DbType="Real NOT NULL")]
        [DataMember(Order=32)]
        public float PRKPAR_a
        {
            get
            {
                return this._PRKPAR_a;
            }
            set
            {
                if ((this._PRKPAR_a != value))
                {
                    this.SendPropertyChanging();
                    this._PRKPAR_a = value;
                    this.SendPropertyChanged("PRKPAR_a");
                }
            }
        }

        [Column(Name="prkpar_b", Storage="_PRKPAR_b", DbType="Real NOT NULL")]
        [DataMember(Order=33)]
        public float PRKPAR_b
        {
            get
            {
                return this._PRKPAR_b;
            }
            set
            {
                if ((this._PRKPAR_b != value))
                {
                    this.SendPropertyChanging();
                    this._PRKPAR_b = value;
                    this.SendPropertyChanged("PRKPAR_b");
                }
            }
        }

        [Column(Name="prpdsl", Storage="_PRPDSL", DbType="Real NOT NULL")]
        [DataMember(Order=34)]
        public float PRPDSL
        {
            get
            {
                return this._PRPDSL;
            }
            set
            {
                if ((this._PRPDSL != value))
                {
                    this.SendPropertyChanging();
                    this._PRPDSL = value;
                    this.SendPropertyChanged("PRPDSL");
                }
            }
        }

        [Column(Name="rstex", Storage="_RSTEX", DbType="Real NOT NULL")]
        [DataMember(Order=35)]
        public float RSTEX
        {
            get
            {
                return this._RSTEX;
            }
            set
            {
                if ((this._RSTEX != value))
                {
                    this.SendPropertyChanging();
                    this._RSTEX = value;
                    this.SendPropertyChanged("RSTEX");
                }
            }
        }

        [Column(Name="stopp", Storage="_STOPP", DbType="Int NOT NULL")]
        [DataMember(Order=36)]
        public int STOPP
        {
            get
            {
                return this._STOPP;
            }
            set
            {
                if ((this._STOPP != value))
                {
                    this.SendPropertyChanging();
                    this._STOPP = value;
                    this.SendPropertyChanged("STOPP");
                }
            }
        }

        [Column(Name="strtap", Storage="_STRTAP", DbType="Int NOT NULL")]
        [DataMember(Order=37)]
        public int STRTAP
        {
            get
            {
                return this._STRTAP;
            }
            set
            {
                if ((this._STRTAP != value))
                {
                    this.SendPropertyChanging();
                    this._STRTAP = value;
                    this.SendPropertyChanged("STRTAP");
                }
            }
        }

        [Column(Name="trdfp_a", Storage="_TRDFP_a", DbType="Real NOT NULL")]
        [DataMember(Order=38)]
        public float TRDFP_a
        {
            get
            {
                return this._TRDFP_a;
            }
            set
            {
                if ((this._TRDFP_a != value))
                {
                    this.SendPropertyChanging();
                    this._TRDFP_a = value;
                    this.SendPropertyChanged("TRDFP_a");
                }
            }
        }

        [Column(Name="trdfp_b", Storage="_TRDFP_b", DbType="Real NOT NULL")]
        [DataMember(Order=39)]
        public float TRDFP_b
        {
            get
            {
                return this._TRDFP_b;
            }
            set
            {
                if ((this._TRDFP_b != value))
                {
                    this.SendPropertyChanging();
                    this._TRDFP_b = value;
                    this.SendPropertyChanged("TRDFP_b");
                }
            }
        }

        [Column(Name="trdfp_c", Storage="_TRDFP_c", DbType="Real NOT NULL")]
        [DataMember(Order=40)]
        public float TRDFP_c
        {
            get
            {
                return this._TRDFP_c;
            }
            set
            {
                if ((this._TRDFP_c != value))
                {
                    this.SendPropertyChanging();
                    this._TRDFP_c = value;
                    this.SendPropertyChanged("TRDFP_c");
                }
            }
        }

        [Column(Name="trneqv_lt", Storage="_TRNEQV_lt", DbType="Real NOT NULL")]
        [DataMember(Order=41)]
        public float TRNEQV_lt
        {
            get
            {
                return this._TRNEQV_lt;
            }
            set
            {
                if ((this._TRNEQV_lt != value))
                {
                    this.SendPropertyChanging();
                    this._TRNEQV_lt = value;
                    this.SendPropertyChanged("TRNEQV_lt");
                }
            }
        }

        [Column(Name="trneqv_rt", Storage="_TRNEQV_rt", DbType="Real NOT NULL")]
        [DataMember(Order=42)]
        public float TRNEQV_rt
        {
            get
            {
                return this._TRNEQV_rt;
            }
            set
            {
                if ((this._TRNEQV_rt != value))
                {
                    this.SendPropertyChanging();
                    this._TRNEQV_rt = value;
                    this.SendPropertyChanged("TRNEQV_rt");
                }
            }
        }

        /// <summary>
        /// The Weight_ columns, like every other parameter here, are stored exactly as given. No
        /// code in this class combines them or checks them against each other.
        /// </summary>
        [Column(Name="weight_delay_veh", Storage="_Weight_delay_veh", DbType="Real NOT NULL")]
        [DataMember(Order=43)]
        public float Weight_delay_veh
        {
            get
            {
                return this._Weight_delay_veh;
            }
            set
            {
                if ((this._Weight_delay_veh != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_delay_veh = value;
                    this.SendPropertyChanged("Weight_delay_veh");
                }
            }
        }

        [Column(Name="weight_delay_peds", Storage="_Weight_delay_peds", DbType="Real NOT NULL")]
        [DataMember(Order=44)]
        public float Weight_delay_peds
        {
            get
            {
                return this._Weight_delay_peds;
            }
            set
            {
                if ((this._Weight_delay_peds != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_delay_peds = value;
                    this.SendPropertyChanged("Weight_delay_peds");
                }
            }
        }

        [Column(Name="weight_stop_veh", Storage="_Weight_stop_veh", DbType="Real NOT NULL")]
        [DataMember(Order=45)]
        public float Weight_stop_veh
        {
            get
            {
                return this._Weight_stop_veh;
            }
            set
            {
                if ((this._Weight_stop_veh != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_stop_veh = value;
                    this.SendPropertyChanged("Weight_stop_veh");
                }
            }
        }

        [Column(Name="weight_stop_peds", Storage="_Weight_stop_peds", DbType="Real NOT NULL")]
        [DataMember(Order=46)]
        public float Weight_stop_peds
        {
            get
            {
                return this._Weight_stop_peds;
            }
            set
            {
                if ((this._Weight_stop_peds != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_stop_peds = value;
                    this.SendPropertyChanged("Weight_stop_peds");
                }
            }
        }

        [Column(Name="weight_queue_veh", Storage="_Weight_queue_veh", DbType="Real NOT NULL")]
        [DataMember(Order=47)]
        public float Weight_queue_veh
        {
            get
            {
                return this._Weight_queue_veh;
            }
            set
            {
                if ((this._Weight_queue_veh != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_queue_veh = value;
                    this.SendPropertyChanged("Weight_queue_veh");
                }
            }
        }

        [Column(Name="weight_queue_peds", Storage="_Weight_queue_peds", DbType="Real NOT NULL")]
        [DataMember(Order=48)]
        public float Weight_queue_peds
        {
            get
            {
                return this._Weight_queue_peds;
            }
            set
            {
                if ((this._Weight_queue_peds != value))
                {
                    this.SendPropertyChanging();
                    this._Weight_queue_peds = value;
                    this.SendPropertyChanged("Weight_queue_peds");
                }
            }
        }

        /// <summary>
        /// Lane_width_adj_a to Lane_width_adj_f are six separate columns. Nothing in this class
        /// relates them to each other.
        /// </summary>
        [Column(Name="lane_width_adj_a", Storage="_Lane_width_adj_a", DbType="Real NOT NULL")]
        [DataMember(Order=49)]
        public float Lane_width_adj_a
        {
            get
            {
                return this._Lane_width_adj_a;
            }
            set
            {
                if ((this._Lane_width_adj_a != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_a = value;
                    this.SendPropertyChanged("Lane_width_adj_a");
                }
            }
        }

        [Column(Name="lane_width_adj_b", Storage="_Lane_width_adj_b", DbType="Real NOT NULL")]
        [DataMember(Order=50)]
        public float Lane_width_adj_b
        {
            get
            {
                return this._Lane_width_adj_b;
            }
            set
            {
                if ((this._Lane_width_adj_b != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_b = value;
                    this.SendPropertyChanged("Lane_width_adj_b");
                }
            }
        }

        [Column(Name="lane_width_adj_c", Storage="_Lane_width_adj_c", DbType="Real NOT NULL")]
        [DataMember(Order=51)]
        public float Lane_width_adj_c
        {
            get
            {
                return this._Lane_width_adj_c;
            }
            set
            {
                if ((this._Lane_width_adj_c != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_c = value;
                    this.SendPropertyChanged("Lane_width_adj_c");
                }
            }
        }

        [Column(Name="lane_width_adj_d", Storage="_Lane_width_adj_d", DbType="Real NOT NULL")]
        [DataMember(Order=52)]
        public float Lane_width_adj_d
        {
            get
            {
                return this._Lane_width_adj_d;
            }
            set
            {
                if ((this._Lane_width_adj_d != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_d = value;
                    this.SendPropertyChanged("Lane_width_adj_d");
                }
            }
        }

        [Column(Name="lane_width_adj_e", Storage="_Lane_width_adj_e", DbType="Real NOT NULL")]
        [DataMember(Order=53)]
        public float Lane_width_adj_e
        {
            get
            {
                return this._Lane_width_adj_e;
            }
            set
            {
                if ((this._Lane_width_adj_e != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_e = value;
                    this.SendPropertyChanged("Lane_width_adj_e");
                }
            }
        }

        [Column(Name="lane_width_adj_f", Storage="_Lane_width_adj_f", DbType="Real NOT NULL")]
        [DataMember(Order=54)]
        public float Lane_width_adj_f
        {
            get
            {
                return this._Lane_width_adj_f;
            }
            set
            {
                if ((this._Lane_width_adj_f != value))
                {
                    this.SendPropertyChanging();
                    this._Lane_width_adj_f = value;
                    this.SendPropertyChanged("Lane_width_adj_f");
                }
            }
        }

        /// <summary>
        /// This is the last scalar column, at Order 55. The four child collections follow at 56 to
        /// 59, while the Model reference has no DataMember and is not serialized at all.
        /// </summary>
        [Column(Name="satn_speed_factor", Storage="_Satn_speed_factor", DbType="Real NOT NULL")]
        [DataMember(Order=55)]
        public float Satn_speed_factor
        {
            get
            {
                return this._Satn_speed_factor;
            }
            set
            {
                if ((this._Satn_speed_factor != value))
                {
                    this.SendPropertyChanging();
                    this._Satn_speed_factor = value;
                    this.SendPropertyChanged("Satn_speed_factor");
                }
            }
        }

        /// <summary>
        /// One-to-many link: a child belongs to this set when its Model_sitemodelparameter_id
        /// equals this row's key, and the key has the same name on both sides.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_signalised", Storage="_Model_sitemodelparameters_signaliseds", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id")]
        [DataMember(Order=56, EmitDefaultValue=false)]
        public EntitySet<Model_sitemodelparameters_signalised> Model_sitemodelparameters_signaliseds
        {
            get
            {
                return this._Model_sitemodelparameters_signaliseds;
            }
            set
            {
                // Assign copies the items of value into the existing set instead of replacing the
                // field. That way the attach and detach callbacks created in Initialize keep
                // firing for the items that are added and removed.
                this._Model_sitemodelparameters_signaliseds.Assign(value);
            }
        }

        /// <summary>
        /// Same key pairing as the signalised set, here for roundabout children.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_roundabout", Storage="_Model_sitemodelparameters_roundabouts", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id")]
        [DataMember(Order=57, EmitDefaultValue=false)]
        public EntitySet<Model_sitemodelparameters_roundabout> Model_sitemodelparameters_roundabouts
        {
            get
            {
                return this._Model_sitemodelparameters_roundabouts;
            }
            set
            {
                // Assign keeps the same set instance, so its attach and detach callbacks stay
                // wired.
                this._Model_sitemodelparameters_roundabouts.Assign(value);
            }
        }

        /// <summary>
        /// Same key pairing, here for sign-controlled children.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_signcontrolled", Storage="_Model_sitemodelparameters_signcontrolleds", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id")]
        [DataMember(Order=58, EmitDefaultValue=false)]
        public EntitySet<Model_sitemodelparameters_signcontrolled> Model_sitemodelparameters_signcontrolleds
        {
            get
            {
                return this._Model_sitemodelparameters_signcontrolleds;
            }
            set
            {
                this._Model_sitemodelparameters_signcontrolleds.Assign(value);
            }
        }

        /// <summary>
        /// Same key pairing, here for the awsc children.
        /// </summary>
        [Association(Name="Model_sitemodelparameter_Model_sitemodelparameters_awsc", Storage="_Model_sitemodelparameters_awscs", ThisKey="Model_sitemodelparameter_id", OtherKey="Model_sitemodelparameter_id")]
        [DataMember(Order=59, EmitDefaultValue=false)]
        public EntitySet<Model_sitemodelparameters_awsc> Model_sitemodelparameters_awscs
        {
            get
            {
                return this._Model_sitemodelparameters_awscs;
            }
            set
            {
                this._Model_sitemodelparameters_awscs.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey marks Model_id as the key that holds this link. DeleteOnNull means that,
        /// for a tracked row, setting the parent to null makes LINQ to SQL delete this row on
        /// SubmitChanges rather than keep it without a parent.
        /// </summary>
        [Association(Name="Model_Model_sitemodelparameter", Storage="_Model", ThisKey="Model_id", OtherKey="Model_id", IsForeignKey=true, DeleteOnNull=true)]
        public Model Model
        {
            get
            {
                // If this object was loaded through a DataContext with deferred loading, reading
                // Entity fetches the parent on first access.
                return this._Model.Entity;
            }
            set
            {
                // The old parent is captured before anything changes so it can be unlinked below.
                Model previousValue = this._Model.Entity;
                // The setter also runs when the reference was never loaded or assigned, so even a
                // first assignment of null goes through and marks the reference as assigned. For
                // example, on assigning the same Model a second time, previousValue equals value
                // and HasLoadedOrAssignedValue is true, so nothing happens.
                if (((previousValue != value)
                            || (this._Model.HasLoadedOrAssignedValue == false)))
                {
                    // A single changing event covers the whole relink and is raised before either
                    // side is touched.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before Remove is called. If removal from the
                        // old parent's collection re-enters this setter with null, the guard above
                        // finds no change and the recursion stops there.
                        this._Model.Entity = null;
                        previousValue.Model_sitemodelparameters.Remove(this);
                    }
                    // The new parent is stored before Add for the same reason: a callback that
                    // sets Model to this value again finds it already held and returns at once.
                    this._Model.Entity = value;
                    if ((value != null))
                    {
                        value.Model_sitemodelparameters.Add(this);
                        // The key is copied into the field rather than through the Model_id
                        // property, so only a Model notification is raised and no separate
                        // Model_id one. For example, assigning a Model whose Model_id is 7 leaves
                        // this row's Model_id at 7.
                        this._Model_id = value.Model_id;
                    }
                    else
                    {
                        // A null parent resets the key to zero. For a row tracked by a
                        // DataContext, DeleteOnNull then schedules the row for deletion rather
                        // than saving it with key 0.
                        this._Model_id = default(int);
                    }
                    this.SendPropertyChanged("Model");
                }
            }
        }

        /// <summary>
        /// Treats the signalised set as holding at most one child. It returns null when the set is
        /// empty and the first element otherwise, so any further children are not seen through this
        /// property; enumerating the set loads it if it has not been loaded yet.
        /// </summary>
        public Model_sitemodelparameters_signalised ModelSitemodelparametersSignalised
        {
            get
            {
                return this.Model_sitemodelparameters_signaliseds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Same single-child view over the roundabout set; it is null when no roundabout child
        /// exists.
        /// </summary>
        public Model_sitemodelparameters_roundabout ModelSitemodelparametersRoundabout
        {
            get
            {
                return this.Model_sitemodelparameters_roundabouts.FirstOrDefault();
            }
        }

        /// <summary>
        /// Same single-child view over the sign-controlled set.
        /// </summary>
        public Model_sitemodelparameters_signcontrolled ModelSitemodelparametersSigncontrolled
        {
            get
            {
                return this.Model_sitemodelparameters_signcontrolleds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Same single-child view over the awsc set.
        /// </summary>
        public Model_sitemodelparameters_awsc ModelSitemodelparametersAWSC
        {
            get
            {
                return this.Model_sitemodelparameters_awscs.FirstOrDefault();
            }
        }

        /// <summary>
        /// A tracking DataContext listens here to learn that this object is about to change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after each real change with the name of the property that changed. A change of
        /// parent raises it for Model but never for Model_id.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a derived class can add behaviour. With no subscribers nothing is raised and
        /// nothing is allocated.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this one allocates new arguments on each call, because it has
        /// to carry the property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs when a signalised child is added to the set, including through Assign. It raises
        /// this object's changing event and then points the child's back-reference at this object,
        /// so the collection and the child's reference agree.
        /// </summary>
        private void attach_Model_sitemodelparameters_signaliseds(Model_sitemodelparameters_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = this;
        }

        /// <summary>
        /// Runs when a signalised child leaves the set. It raises the changing event and clears the
        /// child's back-reference, leaving the child with no parent.
        /// </summary>
        private void detach_Model_sitemodelparameters_signaliseds(Model_sitemodelparameters_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = null;
        }

        /// <summary>
        /// Attach callback for roundabout children; it links the child back to this object.
        /// </summary>
        private void attach_Model_sitemodelparameters_roundabouts(Model_sitemodelparameters_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = this;
        }

        /// <summary>
        /// Detach callback for roundabout children; it clears the child's back-reference.
        /// </summary>
        private void detach_Model_sitemodelparameters_roundabouts(Model_sitemodelparameters_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = null;
        }

        /// <summary>
        /// Attach callback for sign-controlled children; it links the child back to this object.
        /// </summary>
        private void attach_Model_sitemodelparameters_signcontrolleds(Model_sitemodelparameters_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = this;
        }

        /// <summary>
        /// Detach callback for sign-controlled children; it clears the child's back-reference.
        /// </summary>
        private void detach_Model_sitemodelparameters_signcontrolleds(Model_sitemodelparameters_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = null;
        }

        /// <summary>
        /// Attach callback for awsc children; it links the child back to this object.
        /// </summary>
        private void attach_Model_sitemodelparameters_awscs(Model_sitemodelparameters_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = this;
        }

        /// <summary>
        /// Detach callback for awsc children; it clears the child's back-reference.
        /// </summary>
        private void detach_Model_sitemodelparameters_awscs(Model_sitemodelparameters_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Model_sitemodelparameter = null;
        }

        /// <summary>
        /// Sets up only the association state and leaves the scalar fields alone. Called on an
        /// object that is already populated, it keeps the parameter values but replaces the
        /// collections with empty ones and forgets the parent reference.
        /// </summary>
        private void Initialize()
        {
            // Each set gets its own pair of callbacks bound to this instance, and each set starts
            // empty.
            this._Model_sitemodelparameters_signaliseds = new EntitySet<Model_sitemodelparameters_signalised>(new Action<Model_sitemodelparameters_signalised>(this.attach_Model_sitemodelparameters_signaliseds), new Action<Model_sitemodelparameters_signalised>(this.detach_Model_sitemodelparameters_signaliseds));
            this._Model_sitemodelparameters_roundabouts = new EntitySet<Model_sitemodelparameters_roundabout>(new Action<Model_sitemodelparameters_roundabout>(this.attach_Model_sitemodelparameters_roundabouts), new Action<Model_sitemodelparameters_roundabout>(this.detach_Model_sitemodelparameters_roundabouts));
            this._Model_sitemodelparameters_signcontrolleds = new EntitySet<Model_sitemodelparameters_signcontrolled>(new Action<Model_sitemodelparameters_signcontrolled>(this.attach_Model_sitemodelparameters_signcontrolleds), new Action<Model_sitemodelparameters_signcontrolled>(this.detach_Model_sitemodelparameters_signcontrolleds));
            this._Model_sitemodelparameters_awscs = new EntitySet<Model_sitemodelparameters_awsc>(new Action<Model_sitemodelparameters_awsc>(this.attach_Model_sitemodelparameters_awscs), new Action<Model_sitemodelparameters_awsc>(this.detach_Model_sitemodelparameters_awscs));
            // The default EntityRef has no source, so the Model getter returns null until a parent
            // is assigned or loaded.
            this._Model = default(EntityRef<Model>);
        }

        /// <summary>
        /// DataContractSerializer creates the object without running its constructor, so this hook
        /// calls Initialize first. Without it, the collection fields would be null when members 56
        /// to 59 are deserialized through the Assign calls in their setters. Because Model is not
        /// serialized, after deserialization it is unassigned, while Model_id keeps the value read
        /// from the stream.
        /// </summary>
        [OnDeserializing()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void OnDeserializing(StreamingContext context)
        {
            // This runs before any member is read from the stream, so the child collections
            // already exist when the serializer assigns them.
            this.Initialize();
        }
    }
}
