/*
 * Maps one row of the sitemodelparameters table to an object that LINQ to SQL can track and WCF
 * can send as a data contract. Each scalar column lives in a private field that LINQ to SQL reads
 * and writes directly. The public setters raise PropertyChanging before a real change and
 * PropertyChanged after it. Four child collections, one per site control type, and one parent Site
 * reference are wired through EntitySet and EntityRef, whose attach and detach handlers keep
 * back-references in step. Initialize must run before any association is touched, so both
 * constructors and the deserializing hook call it first, and a flag set around serialization stops
 * unloaded child sets from being written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using AlroVex.SI.Resources;

namespace AlroVex.SI.Data
{
    /// <summary>
    /// The Table attribute binds instances to rows of sitemodelparameters. Only members with Column
    /// or Association attributes take part in that mapping, and only DataMember members are written
    /// by the data contract serializer, so the four convenience wrappers further down belong to
    /// neither.
    /// </summary>
    [Table(Name = "sitemodelparameters")]
    [DataContract]
    public class Sitemodelparameter : INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Column Mappings
        
        /// <summary>
        /// Backing fields named in each Column's Storage setting. LINQ to SQL fills them directly
        /// when it loads a row, so loading never runs the setters or raises change events. Their
        /// types line up with the column DbType: float for Real, int for Int and bool for Bit.
        /// </summary>
        private int _Sitemodelparameters_id;
        private int _Site_id;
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
        /// Child rows for the all-way-stop variant, joined on Sitemodelparameters_id. The field is
        /// null until Initialize creates it with handlers that set each child's back-reference on
        /// add and clear it on remove.
        /// </summary>
        private EntitySet<Sitemodelparameters_awsc> _Sitemodelparameters_awscs;

        /// <summary>
        /// Roundabout children, created and wired in Initialize the same way as the all-way-stop
        /// set.
        /// </summary>
        private EntitySet<Sitemodelparameters_roundabout> _Sitemodelparameters_roundabouts;

        /// <summary>
        /// Signalised children, created and wired in Initialize the same way.
        /// </summary>
        private EntitySet<Sitemodelparameters_signalised> _Sitemodelparameters_signaliseds;

        /// <summary>
        /// Sign-controlled children, created and wired in Initialize the same way.
        /// </summary>
        private EntitySet<Sitemodelparameters_signcontrolled> _Sitemodelparameters_signcontrolleds;

        /// <summary>
        /// Reference to the owning Site. Initialize leaves it at its default, neither loaded nor
        /// assigned, so the first assignment through Site always runs the full setter logic.
        /// </summary>
        private EntityRef<Site> _Site;

        #endregion

        #region Constructors, enumeration properties etc

        /// <summary>
        /// Builds an entity from a Model_sitemodelparameter and creates only the one child row that
        /// matches sitecontroltype.
        /// </summary>
        public Sitemodelparameter(Model_sitemodelparameter ModelSitemodelparameter, int sitecontroltype)
        {
            // Must come first. The EntitySet fields are null until Initialize runs, so without it
            // the Add calls in the switch below would throw NullReferenceException.
            Initialize();

            // copy all basic properties from object sent to class instance
            ObjectReflector.Copy(typeof(Model_sitemodelparameter), typeof(Sitemodelparameter), ModelSitemodelparameter, this, true);

            // then create the linked entities depending on the site control type

            switch ((enumSISiteControlTypes)sitecontroltype)
            {

                // The int is cast without any check, and there is no default branch. A value that
                // matches none of the four cases adds no child row.
                case enumSISiteControlTypes.AllWayStop:

                    // Adding to the set runs attach_Sitemodelparameters_awscs, which points the
                    // new child's Sitemodelparameter at this instance, so the child is linked as
                    // soon as it is added.
                    Sitemodelparameters_awscs.Add(new Sitemodelparameters_awsc(ModelSitemodelparameter.ModelSitemodelparametersAWSC));

                    break;

                case enumSISiteControlTypes.Roundabout:

                    // Same pattern through the roundabout handler. Only the nested model that
                    // matches the control type is read, and the other nested models on the input
                    // are ignored.
                    Sitemodelparameters_roundabouts.Add(new Sitemodelparameters_roundabout(ModelSitemodelparameter.ModelSitemodelparametersRoundabout));

                    break;

                case enumSISiteControlTypes.Signals:

                    // Signalised counterpart of the cases above, linked through
                    // attach_Sitemodelparameters_signaliseds.
                    Sitemodelparameters_signaliseds.Add(new Sitemodelparameters_signalised(ModelSitemodelparameter.ModelSitemodelparametersSignalised));

                    break;
                
                case enumSISiteControlTypes.SignControlled:

                    // Sign-controlled counterpart, linked through
                    // attach_Sitemodelparameters_signcontrolleds.
                    Sitemodelparameters_signcontrolleds.Add(new Sitemodelparameters_signcontrolled(ModelSitemodelparameter.ModelSitemodelparametersSigncontrolled));

                    break;
            }
        }


       /// <summary>
       /// Accessor for the all-way-stop child. FirstOrDefault returns null when the set is empty,
       /// and if the set holds more than one child, only the first in the set's order is returned.
       /// </summary>
       public Sitemodelparameters_awsc SiteModelParametersAWSC
        {
            get { return (Sitemodelparameters_awscs.FirstOrDefault()); }
        }

       /// <summary>
       /// Roundabout accessor; it returns null when no roundabout child exists, for example after
       /// the constructor ran with a different control type.
       /// </summary>
       public Sitemodelparameters_roundabout SiteModelParametersRoundabout
        {
            get { return (Sitemodelparameters_roundabouts.FirstOrDefault()); }
        }

       /// <summary>
       /// Signalised accessor with the same null-on-empty rule.
       /// </summary>
       public Sitemodelparameters_signalised SiteModelParametersSignalised
        {
            get { return (Sitemodelparameters_signaliseds.FirstOrDefault()); }
        }

       /// <summary>
       /// Sign-controlled accessor with the same null-on-empty rule.
       /// </summary>
       public Sitemodelparameters_signcontrolled SiteModelParametersSignControlled
        {
            get { return (Sitemodelparameters_signcontrolleds.FirstOrDefault()); }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor, which LINQ to SQL needs to materialize rows. It only prepares
        /// the associations and leaves every scalar at its type default (0, 0f or false) until the
        /// fields are filled.
        /// </summary>
        public Sitemodelparameter()
        {
            Initialize();
        }


        /// <summary>
        /// Primary key produced by the database identity. IsDbGenerated keeps LINQ to SQL from
        /// inserting a value for it, and AutoSync.OnInsert reads the new value back into the field
        /// after each insert.
        /// </summary>
        [DataMember(Order = 1)]
        [Column(Name = "sitemodelparameters_id", Storage = "_Sitemodelparameters_id", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int Sitemodelparameters_id
        {
            get
            {
                return this._Sitemodelparameters_id;
            }
            set
            {
                // The equality test means that reassigning the current value raises no events, so
                // the change tracker and any bound listeners see only real changes.
                if ((this._Sitemodelparameters_id != value))
                {
                    // PropertyChanging fires before the field is written so that a tracking
                    // DataContext can take a copy of the original values first. Swapping these two
                    // steps would let the tracker see the new value as the original.
                    this.SendPropertyChanging();
                    this._Sitemodelparameters_id = value;
                    // The name passed must match the property name exactly, because listeners use
                    // it to decide what to refresh.
                    this.SendPropertyChanged("Sitemodelparameters_id");
                }
            }
        }

        /// <summary>
        /// Foreign key to the owning site. Writing it here does not update the Site reference. In
        /// the other direction, the Site setter writes _Site_id itself and raises no Site_id
        /// events.
        /// </summary>
        [DataMember(Order = 2)]
        [Column(Name = "site_id", Storage = "_Site_id", DbType = "Int NOT NULL")]
        public int Site_id
        {
            get
            {
                return this._Site_id;
            }
            set
            {
                if ((this._Site_id != value))
                {
                    this.SendPropertyChanging();
                    this._Site_id = value;
                    this.SendPropertyChanged("Site_id");
                }
            }
        }

        /// <summary>
        /// From here on each scalar has the same shape without the key settings. Where Column has
        /// no Name, the column name is the member name, and NOT NULL means the loaded value is
        /// never null.
        /// </summary>
        [DataMember(Order = 3)]
        [Column(Storage = "_ACRFAC_LV", DbType = "Real NOT NULL")]
        public float ACRFAC_LV
        {
            get
            {
                return this._ACRFAC_LV;
            }
            set
            {
                // For float fields the != test is true whenever both values are NaN. Assigning NaN
                // therefore raises both change events every time, even when the field already
                // holds NaN.
                if ((this._ACRFAC_LV != value))
                {
                    this.SendPropertyChanging();
                    this._ACRFAC_LV = value;
                    this.SendPropertyChanged("ACRFAC_LV");
                }
            }
        }

        [DataMember(Order = 4)]
        [Column(Storage = "_ACRFAC_HV", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 5)]
        [Column(Storage = "_BUSPAR_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 6)]
        [Column(Storage = "_BUSPAR_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 7)]
        [Column(Storage = "_CO2FAC_LV", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 8)]
        [Column(Storage = "_CO2FAC_HV", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 9)]
        [Column(Storage = "_CO2FAC_diesel", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 10)]
        [Column(Storage = "_DERFAC_LV", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 11)]
        [Column(Storage = "_DERFAC_HV", DbType = "Real NOT NULL")]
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
        /// DFLOSC is one of the few Int columns among mostly Real scalars. Its setter compares
        /// integers exactly, so it has no NaN case.
        /// </summary>
        [DataMember(Order = 12)]
        [Column(Storage = "_DFLOSC", DbType = "Int NOT NULL")]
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

        [DataMember(Order = 13)]
        [Column(Storage = "_Down_SL_Full_Util", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 14)]
        [Column(Storage = "_Down_SL_Min_Len", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 15)]
        [Column(Storage = "_Down_SL_Mod_Par", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 16)]
        [Column(Storage = "_Down_SL_Rho_Min", DbType = "Real NOT NULL")]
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


        /// <summary>
        /// From here some Column attributes carry an explicit lowercase Name, which LINQ to SQL
        /// uses in SQL instead of the member name. Renaming such a property keeps its column
        /// mapping, while renaming one without Name changes the column it maps to.
        /// </summary>
        [DataMember(Order = 17)]
        [Column(Name = "gradient_adjustment_through_a", Storage = "_Gradient_adjustment_through_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 18)]
        [Column(Name = "gradient_adjustment_through_b", Storage = "_Gradient_adjustment_through_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 19)]
        [Column(Name = "gradient_adjustment_turn_a", Storage = "_Gradient_adjustment_turn_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 20)]
        [Column(Name = "gradient_adjustment_turn_b", Storage = "_Gradient_adjustment_turn_b", DbType = "Real NOT NULL")]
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
        /// Bit NOT NULL maps to a plain bool. Because the column can't be null, false is both the
        /// unset default and a stored value.
        /// </summary>
        [DataMember(Order = 21)]
        [Column(Name="hcm_delay_formula", Storage = "_Hcm_delay_formula", DbType = "Bit NOT NULL")]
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

        [DataMember(Order = 22)]
        [Column(Name = "hcm_queue_formula", Storage = "_Hcm_queue_formula", DbType = "Bit NOT NULL")]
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

        /// <summary>
        /// Like every scalar here, the Hv_excess_hdwy values are stored as given. No setter in this
        /// class checks their range or their relation to one another, so any bounds are left to
        /// callers.
        /// </summary>
        [DataMember(Order = 23)]
        [Column(Name="hv_excess_hdwy_through", Storage = "_Hv_excess_hdwy_through", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 24)]
        [Column(Name="hv_excess_hdwy_left_normal", Storage = "_Hv_excess_hdwy_left_normal", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 25)]
        [Column(Name="hv_excess_hdwy_left_restricted", Storage = "_Hv_excess_hdwy_left_restricted", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 26)]
        [Column(Name="hv_excess_hdwy_right_normal", Storage = "_Hv_excess_hdwy_right_normal", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 27)]
        [Column(Name="hv_excess_hdwy_right_restricted", Storage = "_Hv_excess_hdwy_right_restricted", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 28)]
        [Column(Name="hv_excess_hdwy_max", Storage = "_Hv_excess_hdwy_max", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 29)]
        [Column(Storage = "_MPWRHV", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 30)]
        [Column(Storage = "_PEDPAR_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 31)]
        [Column(Storage = "_PEDPAR_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 32)]
        [Column(Storage = "_PRKPAR_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 33)]
        [Column(Storage = "_PRKPAR_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 34)]
        [Column(Storage = "_PRPDSL", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 35)]
        [Column(Storage = "_RSTEX", DbType = "Real NOT NULL")]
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

        /// <summary>
        /// STOPP and STRTAP are Int columns. A float value would have to become an int before it
        /// could be assigned here.
        /// </summary>
        [DataMember(Order = 36)]
        [Column(Storage = "_STOPP", DbType = "Int NOT NULL")]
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

        [DataMember(Order = 37)]
        [Column(Storage = "_STRTAP", DbType = "Int NOT NULL")]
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

        [DataMember(Order = 38)]
        [Column(Storage = "_TRDFP_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 39)]
        [Column(Storage = "_TRDFP_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 40)]
        [Column(Storage = "_TRDFP_c", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 41)]
        [Column(Storage = "_TRNEQV_lt", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 42)]
        [Column(Storage = "_TRNEQV_rt", DbType = "Real NOT NULL")]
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
        /// The six weight properties accept any float, including negative values, zero, infinity
        /// and NaN. No setter in this class applies a range check.
        /// </summary>
        [DataMember(Order = 43)]
        [Column(Name="weight_delay_veh", Storage = "_Weight_delay_veh", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 44)]
        [Column(Name="weight_delay_peds", Storage = "_Weight_delay_peds", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 45)]
        [Column(Name="weight_stop_veh", Storage = "_Weight_stop_veh", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 46)]
        [Column(Name="weight_stop_peds", Storage = "_Weight_stop_peds", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 47)]
        [Column(Name="weight_queue_veh", Storage = "_Weight_queue_veh", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 48)]
        [Column(Name="weight_queue_peds", Storage = "_Weight_queue_peds", DbType = "Real NOT NULL")]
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
        /// The six lane width columns, a to f, use DataMember orders 49 to 54. DataMember sets no
        /// Name, so they serialize under their property names.
        /// </summary>
        [DataMember(Order = 49)]
        [Column(Name = "lane_width_adj_a", Storage = "_Lane_width_adj_a", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 50)]
        [Column(Name = "lane_width_adj_b", Storage = "_Lane_width_adj_b", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 51)]
        [Column(Name = "lane_width_adj_c", Storage = "_Lane_width_adj_c", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 52)]
        [Column(Name = "lane_width_adj_d", Storage = "_Lane_width_adj_d", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 53)]
        [Column(Name = "lane_width_adj_e", Storage = "_Lane_width_adj_e", DbType = "Real NOT NULL")]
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

        [DataMember(Order = 54)]
        [Column(Name = "lane_width_adj_f", Storage = "_Lane_width_adj_f", DbType = "Real NOT NULL")]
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
        /// Last scalar member. The DataMember Order values run from 1 to 59 without gaps in
        /// declaration order. Changing an existing Order changes the element order in serialized
        /// messages, so a new member should take an unused number.
        /// </summary>
        [DataMember(Order = 55)]
        [Column(Name = "satn_speed_factor", Storage = "_Satn_speed_factor", DbType = "Real NOT NULL")]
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
        /// EmitDefaultValue=false leaves this member out of the message when the getter returns
        /// null. That happens only while serializing a set that has neither been loaded nor
        /// assigned.
        /// </summary>
        [DataMember(Order = 56, EmitDefaultValue = false)]
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_awsc", Storage = "_Sitemodelparameters_awscs", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id")]
        public EntitySet<Sitemodelparameters_awsc> Sitemodelparameters_awscs
        {
            get 
            {
                // Reading an unloaded EntitySet can start deferred loading from the database.
                // Returning null while the serializing flag is set prevents the serializer from
                // causing that query.
                if (this.serializing && (!this._Sitemodelparameters_awscs.HasLoadedOrAssignedValues))
                {
                    return null;
                }
                return this._Sitemodelparameters_awscs; 
            }
            set
            {
                // Assign puts the supplied items into the existing set instead of replacing the
                // field, so the attach and detach handlers installed in Initialize stay attached.
                this._Sitemodelparameters_awscs.Assign(value);
            }
        }

        [DataMember(Order = 57, EmitDefaultValue = false)]
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_roundabout", Storage = "_Sitemodelparameters_roundabouts", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id")]
        public EntitySet<Sitemodelparameters_roundabout> Sitemodelparameters_roundabouts
        {
            get 
            {
                // Same guard for the roundabout set, driven by the same serializing flag.
                if (this.serializing && (!this._Sitemodelparameters_roundabouts.HasLoadedOrAssignedValues))
                {
                    return null;
                }
                return this._Sitemodelparameters_roundabouts; 
            }
            set
            {
                // As with the all-way-stop set, the field itself is kept and only its contents are
                // replaced.
                this._Sitemodelparameters_roundabouts.Assign(value);
            }
        }

        [DataMember(Order = 58, EmitDefaultValue = false)]
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_signalised", Storage = "_Sitemodelparameters_signaliseds", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id")]
        public EntitySet<Sitemodelparameters_signalised> Sitemodelparameters_signaliseds
        {
            get 
            {
                // All four association getters share the one serializing flag, so they hide or
                // expose their sets together.
                if (this.serializing && (!this._Sitemodelparameters_signaliseds.HasLoadedOrAssignedValues))
                {
                    return null;
                }
                return this._Sitemodelparameters_signaliseds; 
            }
            set
            {
                // Contents are assigned into the set created by Initialize, keeping its signalised
                // attach and detach handlers.
                this._Sitemodelparameters_signaliseds.Assign(value);
            }
        }

        [DataMember(Order = 59, EmitDefaultValue = false)]
        [Association(Name = "Sitemodelparameter_Sitemodelparameters_signcontrolled", Storage = "_Sitemodelparameters_signcontrolleds", ThisKey = "Sitemodelparameters_id", OtherKey = "Sitemodelparameters_id")]
        public EntitySet<Sitemodelparameters_signcontrolled> Sitemodelparameters_signcontrolleds
        {
            get 
            {
                // Same guard for the sign-controlled set.
                if (this.serializing && (!this._Sitemodelparameters_signcontrolleds.HasLoadedOrAssignedValues))
                {
                    return null;
                }
                return this._Sitemodelparameters_signcontrolleds; 
            }
            set
            {
                // Assigned into the existing set, which keeps its sign-controlled handlers.
                this._Sitemodelparameters_signcontrolleds.Assign(value);
            }
        }

        /// <summary>
        /// Parent side of the association, keyed by Site_id. DeleteOnNull means that setting this
        /// to null and then submitting deletes the row instead of updating it. This fits the NOT
        /// NULL key, since a row can't be left without a site.
        /// </summary>
        [Association(Name = "Site_Sitemodelparameter", Storage = "_Site", ThisKey = "Site_id", OtherKey = "Site_id", IsForeignKey = true, DeleteOnNull = true)]
        public Site Site
        {
            get
            {
                return this._Site.Entity;
            }
            set
            {
                // Reading Entity may itself load the current site through deferred loading if the
                // reference hasn't been loaded yet.
                Site previousValue = this._Site.Entity;
                // The setter goes ahead when the site really changes, or when the reference has
                // never been loaded or assigned. So the first assignment, even of null, always
                // runs and marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    // Raised once before both the reference and the old site's collection change,
                    // so a tracker records the state before any part of the move.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before removing this entity from the old site's
                        // collection. If that removal calls back into this setter with null, the
                        // test above finds nothing to change and stops there.
                        this._Site.Entity = null;
                        previousValue.Sitemodelparameters.Remove(this);
                    }
                    // The new site is stored before this entity is added to that site's
                    // collection. If the addition calls back into this setter with the same site,
                    // the test finds the reference already equal and assigned, so it does not
                    // recurse.
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        value.Sitemodelparameters.Add(this);
                        // The key is written to the field directly, so only the Site change below
                        // is reported. For example, moving from a site with Site_id 3 to one with
                        // 7 leaves _Site_id at 7 and raises a single PropertyChanged, for Site.
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
                        // With no site the key falls back to 0. Because of DeleteOnNull,
                        // submitting in this state deletes the row rather than saving a 0 key.
                        this._Site_id = default(int);
                    }
                    this.SendPropertyChanged("Site");
                }
            }
        }

        /// <summary>
        /// Raised before a property changes. A DataContext that tracks this entity uses it to
        /// decide when to keep an original copy.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a property changes, carrying the property's name for bindings and other
        /// listeners.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared static args object on every call, so it allocates nothing, but
        /// listeners can't tell from it which property is about to change. It is virtual so a
        /// subclass can extend the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on each call because each carries the changed property's name. When
        /// there is no subscriber, nothing is allocated.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region Attachment handlers
        
        /// <summary>
        /// Called by the EntitySet when a child is added. The parent reports a change first, then
        /// the child's back-reference is pointed at this instance, keeping both sides of the
        /// relation consistent.
        /// </summary>
        private void attach_Sitemodelparameters_awscs(Sitemodelparameters_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = this;
        }
        
        /// <summary>
        /// Called when a child is removed from the set. Clearing the back-reference unlinks the
        /// child from this parent; how a child handles a null parent is up to its own class.
        /// </summary>
        private void detach_Sitemodelparameters_awscs(Sitemodelparameters_awsc entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = null;
        }

        /// <summary>
        /// Roundabout counterpart of the attach handler above.
        /// </summary>
        private void attach_Sitemodelparameters_roundabouts(Sitemodelparameters_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = this;
        }

        /// <summary>
        /// Roundabout counterpart of the detach handler above.
        /// </summary>
        private void detach_Sitemodelparameters_roundabouts(Sitemodelparameters_roundabout entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = null;
        }

        /// <summary>
        /// Signalised counterpart of the attach handler.
        /// </summary>
        private void attach_Sitemodelparameters_signaliseds(Sitemodelparameters_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = this;
        }

        /// <summary>
        /// Signalised counterpart of the detach handler.
        /// </summary>
        private void detach_Sitemodelparameters_signaliseds(Sitemodelparameters_signalised entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = null;
        }

        /// <summary>
        /// Sign-controlled counterpart of the attach handler.
        /// </summary>
        private void attach_Sitemodelparameters_signcontrolleds(Sitemodelparameters_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = this;
        }

        /// <summary>
        /// Sign-controlled counterpart of the detach handler.
        /// </summary>
        private void detach_Sitemodelparameters_signcontrolleds(Sitemodelparameters_signcontrolled entity)
        {
            this.SendPropertyChanging();
            entity.Sitemodelparameter = null;
        }
        #endregion

        /// <summary>
        /// Creates the association containers, which are otherwise null. Calling it on a live
        /// entity would replace all four sets with empty ones and reset the Site reference, so it
        /// is called only at construction and before deserialization.
        /// </summary>
        private void Initialize()
        {
            // Each set is created with its pair of handlers: the first runs when an item is added
            // and the second when one is removed.
            this._Sitemodelparameters_awscs = new EntitySet<Sitemodelparameters_awsc>(new Action<Sitemodelparameters_awsc>(this.attach_Sitemodelparameters_awscs), new Action<Sitemodelparameters_awsc>(this.detach_Sitemodelparameters_awscs));
            this._Sitemodelparameters_roundabouts = new EntitySet<Sitemodelparameters_roundabout>(new Action<Sitemodelparameters_roundabout>(this.attach_Sitemodelparameters_roundabouts), new Action<Sitemodelparameters_roundabout>(this.detach_Sitemodelparameters_roundabouts));
            this._Sitemodelparameters_signaliseds = new EntitySet<Sitemodelparameters_signalised>(new Action<Sitemodelparameters_signalised>(this.attach_Sitemodelparameters_signaliseds), new Action<Sitemodelparameters_signalised>(this.detach_Sitemodelparameters_signaliseds));
            this._Sitemodelparameters_signcontrolleds = new EntitySet<Sitemodelparameters_signcontrolled>(new Action<Sitemodelparameters_signcontrolled>(this.attach_Sitemodelparameters_signcontrolleds), new Action<Sitemodelparameters_signcontrolled>(this.detach_Sitemodelparameters_signcontrolleds));
            // The default EntityRef is neither loaded nor assigned, which the Site setter depends
            // on for its first assignment.
            this._Site = default(EntityRef<Site>);
        }

        // For WCF support
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing]
        public void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            // The data contract serializer creates objects without running a constructor, and this
            // hook runs before any member is read. That way the EntitySet fields exist when the
            // association setters call Assign on them.
            this.Initialize();
        }

        /// <summary>
        /// True only between OnSerializing and OnSerialized. If serialization throws before
        /// OnSerialized runs, the flag stays true until a later serialization of this instance
        /// completes and clears it.
        /// </summary>
        private bool serializing;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerializing]
        public void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Set before any data member is read for output, so every association getter the
            // serializer calls sees it.
            serializing = true;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerialized]
        public void OnSerialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Cleared after the object has been written, so later reads of the association
            // properties return the real sets again, with deferred loading.
            serializing = false;
        }

        /// <summary>
        /// Static and shared by every instance, because the args carry no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
