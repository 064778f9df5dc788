/*
 * A LINQ to SQL entity mapped to the site_modelsettings table that holds one site's output
 * settings: level-of-service method and target, performance measure, queue percentile, hours per
 * year and gap-acceptance options. It can also be serialised as a data contract. An instance is
 * built empty or copied from a defaults model, and a control type of 1 also gets one roundabout
 * child. Each column setter raises PropertyChanging before a write and PropertyChanged after it,
 * so edits can be tracked. The roundabout set and the Site reference keep both ends of their links
 * in step through callbacks. A flag set during serialisation stops the serialiser from loading
 * roundabout rows that were never loaded.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Data;
using System.Windows;
using System.Runtime.Serialization;
using System.CodeDom;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Security;
using System.Runtime.CompilerServices;

//
// Database serialisation classes.
//
// --------------------------------------------------------------------------------------------
// Site SITE_MODELSETTING - Main Site configuration settings for Output
// --------------------------------------------------------------------------------------------

namespace AlroVex.SI.Data
{
	[Table(Name="site_modelsettings")]
    [DataContract()]
    public class Site_modelsetting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This one shared instance has an empty property name, so PropertyChanging handlers are
		/// never told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		// CONSTRUCTORS 
		public Site_modelsetting(AlroVex.SI.Resources.Model_modelsetting defaultsModel, int sitecontroltype)
        {
            // Must run first, because the Add below needs the roundabout EntitySet to exist.
            Initialize();
            // Setters skip a value equal to the current one, so a default of 0 leaves the freshly
            // initialised field as it is.
            this.Level_of_service_method = defaultsModel.Level_of_service_method;
            this.Level_of_service_target = defaultsModel.Level_of_service_target;
            this.Performance_measure = defaultsModel.Performance_measure;
            this.Percentile_queue = defaultsModel.Percentile_queue;
            this.Hours_per_year = defaultsModel.Hours_per_year;
            this.Gap_acceptance_capacity = defaultsModel.Gap_acceptance_capacity;
            this.Gap_acceptance_hvmethod = defaultsModel.Gap_acceptance_hvmethod;
            // Only control type 1 gets a roundabout child; First() throws if the defaults model
            // has no roundabout entries, and Add runs the attach callback, which points the child
            // back at this instance.
            if (sitecontroltype == 1)
            {
                this.Site_modelsettings_roundabouts.Add(new Site_modelsettings_roundabout(defaultsModel.Model_modelsetting_roundabouts.First()));
            }
        }


        public Site_modelsettings_roundabout ModelSettingsRoundabout
        {
            get
            {
                // Null when no roundabout child exists, which is the case for a site built with a
                // control type other than 1.
                return this.Site_modelsettings_roundabouts.FirstOrDefault();
            }
        }


        public bool isLOSMethodDelayBased //not for the average intersection Delay.
        {
            get
            {
                // True for methods 0, 2 and 3 and false for method 1 or any other value.
                return (this.Level_of_service_method == 0 || this.Level_of_service_method == 2 || this.Level_of_service_method == 3);
            }
        } 
        public bool isRouLOSMethodUsed
        {
            get
            {
                // True for methods 0, 1 or 2 on a roundabout site; because of the short-circuit,
                // Site is read only when the method test passes, and a null Site then throws.
                return ((this.Level_of_service_method == 0 || this.Level_of_service_method == 1 || this.Level_of_service_method == 2) && this.Site.IsRoundabout);
            }
        }
        
        //method with delay LOS part for the Average Intersection Delay
        public int LOS_Method_AverIntDelay_Veh
        {
            get
            {
                // Reduces the method to 3 or 0: for example method 2 gives 0 and method 3 gives 3.
                if (this.Level_of_service_method != 3)
                {
                    return 0;
                }
                else {
                    return this.Level_of_service_method;
                }
            }
        }

        public bool isRouLOSMethodUsed_AverIntDelay
        {
            get
            {
                // True when the method is anything but 3 and the site is a roundabout; for method
                // 3 the first test fails and Site is never read.
                return (this.LOS_Method_AverIntDelay_Veh == 0 && this.Site.IsRoundabout);
            }
        }


		/// <summary>
		/// Backing fields are named in each Column's Storage, so LINQ to SQL can write them
		/// directly when it loads a row, without going through the setters.
		/// </summary>
		private int _Site_id;
		
		private int _Site_modelsettings_id;
		
		private int _Level_of_service_method;
		
		private int _Level_of_service_target;
		
		private int _Performance_measure;

		private int _Percentile_queue;

		private int _Hours_per_year;

		private int _Gap_acceptance_capacity;

        private int _Gap_acceptance_hvmethod;
		
		/// <summary>
		/// Created in Initialize rather than here, so that the deserialising path can build it
		/// again.
		/// </summary>
		private EntitySet<Site_modelsettings_roundabout> _Site_modelsettings_roundabouts;
		
		private EntityRef<Site> _Site;

        /// <summary>
        /// True only between OnSerializing and OnSerialized.
        /// </summary>
        private bool serializing;

        public Site_modelsetting()
        {
            // Sets up the roundabout set and the Site reference before any other use.
            Initialize();
        }

		[Column(Name="site_id", Storage="_Site_id", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public int Site_id
		{
			get
			{
				return this._Site_id;
			}
			set
			{
				// The equality guard means setting the same value raises no events.
				if ((this._Site_id != value))
				{
					this.SendPropertyChanging();
					this._Site_id = value;
					this.SendPropertyChanged("Site_id");
				}
			}
		}

		/// <summary>
		/// Identity key generated by the database; AutoSync.OnInsert reads it back after an insert,
		/// and the roundabout association joins on it.
		/// </summary>
		[Column(Name="site_modelsettings_id", Storage="_Site_modelsettings_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public int Site_modelsettings_id
		{
			get
			{
				return this._Site_modelsettings_id;
			}
			set
			{
				if ((this._Site_modelsettings_id != value))
				{
					this.SendPropertyChanging();
					this._Site_modelsettings_id = value;
					this.SendPropertyChanged("Site_modelsettings_id");
				}
			}
		}

		
		[Column(Name="level_of_service_method", Storage="_Level_of_service_method", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public int Level_of_service_method
		{
			get
			{
				return this._Level_of_service_method;
			}
			set
			{
				if ((this._Level_of_service_method != value))
				{
					this.SendPropertyChanging();
					this._Level_of_service_method = value;
					this.SendPropertyChanged("Level_of_service_method");
				}
			}
		}

		[Column(Name="level_of_service_target", Storage="_Level_of_service_target", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 4)]
        public int Level_of_service_target
		{
			get
			{
				return this._Level_of_service_target;
			}
			set
			{
				if ((this._Level_of_service_target != value))
				{
					this.SendPropertyChanging();
					this._Level_of_service_target = value;
					this.SendPropertyChanged("Level_of_service_target");
				}
			}
		}

		[Column(Name="performance_measure", Storage="_Performance_measure", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 5)]
        public int Performance_measure
		{
			get
			{
				return this._Performance_measure;
			}
			set
			{
				if ((this._Performance_measure != value))
				{
					this.SendPropertyChanging();
					this._Performance_measure = value;
					this.SendPropertyChanged("Performance_measure");
				}
			}
		}

		[Column(Name="percentile_queue", Storage="_Percentile_queue", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 6)]
        public int Percentile_queue
		{
			get
			{
				return this._Percentile_queue;
			}
			set
			{
				if ((this._Percentile_queue != value))
				{
					this.SendPropertyChanging();
					this._Percentile_queue = value;
					this.SendPropertyChanged("Percentile_queue");
				}
			}
		}

		[Column(Name="hours_per_year", Storage="_Hours_per_year", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 7)]
        public int Hours_per_year
		{
			get
			{
				return this._Hours_per_year;
			}
			set
			{
				if ((this._Hours_per_year != value))
				{
					this.SendPropertyChanging();
					this._Hours_per_year = value;
					this.SendPropertyChanged("Hours_per_year");
				}
			}
		}

		[Column(Name="gap_acceptance_capacity", Storage="_Gap_acceptance_capacity", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 8)]
        public int Gap_acceptance_capacity
		{
			get
			{
				return this._Gap_acceptance_capacity;
			}
			set
			{
				if ((this._Gap_acceptance_capacity != value))
				{
					this.SendPropertyChanging();
					this._Gap_acceptance_capacity = value;
					this.SendPropertyChanged("Gap_acceptance_capacity");
				}
			}
		}

		[Column(Name="gap_acceptance_hvmethod", Storage="_Gap_acceptance_hvmethod", DbType="Int NOT NULL")]
        [System.Runtime.Serialization.DataMember(Order = 9)]
        public int Gap_acceptance_hvmethod
		{
			get
			{
				return this._Gap_acceptance_hvmethod;
			}
			set
			{
				if ((this._Gap_acceptance_hvmethod != value))
				{
					this.SendPropertyChanging();
					this._Gap_acceptance_hvmethod = value;
					this.SendPropertyChanged("Gap_acceptance_hvmethod");
				}
			}
		}

		[Association(Name="Site_modelsetting_Site_modelsettings_roundabout", Storage="_Site_modelsettings_roundabouts", ThisKey="Site_modelsettings_id", OtherKey="Site_modelsettings_id")]
        [System.Runtime.Serialization.DataMember(Order = 10, EmitDefaultValue = false)]
        public EntitySet<Site_modelsettings_roundabout> Site_modelsettings_roundabouts
		{
			get
			{
                // While serialising, a set that was never loaded or assigned returns null, so with
                // EmitDefaultValue false the member is left out instead of causing a load.
                if (serializing && (!this._Site_modelsettings_roundabouts.HasLoadedOrAssignedValues))
                    return null;
				return this._Site_modelsettings_roundabouts;
			}
			set
			{
				// Assign replaces the contents, and the attach and detach callbacks run for the
				// entities added and removed.
				this._Site_modelsettings_roundabouts.Assign(value);
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that setting Site to null marks this row for deletion on submit.
		/// </summary>
		[Association(Name="Site_Site_modelsetting", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Site Site
		{
			get
			{
				return this._Site.Entity;
			}
			set
			{
				Site previousValue = this._Site.Entity;
                // Also runs when the reference was never loaded or assigned, so the first
                // assignment goes through even if it is null.
                if (((previousValue != value) || (this._Site.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove means that if the parent's removal
                        // sets Site to null again, the guard sees an assigned, equal value and
                        // stops the recursion.
                        this._Site.Entity = null;
                        previousValue.Site_modelsettings.Remove(this);
                    }
                    // Set before Add for the same reason: if the parent's add sets this Site
                    // again, the guard ends it.
                    this._Site.Entity = value;
                    if ((value != null))
                    {
                        value.Site_modelsettings.Add(this);
                        // Copies the parent key into the field directly, so no Site_id change
                        // event is raised.
                        this._Site_id = value.Site_id;
                    }
                    else
                    {
                        // With no parent the foreign key goes back to 0.
                        this._Site_id = default(int);
                    }
                    this.SendPropertyChanged("Site");
                }
			}
        }

		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializing(StreamingContext context)
        {
            // The data contract serialiser does not run constructors, so the set and the reference
            // are rebuilt here before members are filled.
            Initialize();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerializing()]
        public void OnSerializing(StreamingContext context)
        {
            // Makes the roundabout getter hide a set that was never loaded while this object is
            // being written.
            serializing = true;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Runtime.Serialization.OnSerialized()]
        public void OnSerialized(StreamingContext context)
        {
            // Restores normal getter behaviour after the write.
            serializing = false;
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared empty-name arguments.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, this passes the real property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_Site_modelsettings_roundabouts(Site_modelsettings_roundabout entity)
		{
			this.SendPropertyChanging();
			// Runs when a child is added to the set and sets the child's back reference to this
			// instance.
			entity.Site_modelsetting = this;
		}
		
		private void detach_Site_modelsettings_roundabouts(Site_modelsettings_roundabout entity)
		{
			this.SendPropertyChanging();
			// Runs when a child is removed and clears its back reference.
			entity.Site_modelsetting = null;
		}

        void Initialize()
        {
            // The callbacks bind add and remove on the set to the child's back reference.
            _Site_modelsettings_roundabouts = new EntitySet<Site_modelsettings_roundabout>(new Action<Site_modelsettings_roundabout>(this.attach_Site_modelsettings_roundabouts), new Action<Site_modelsettings_roundabout>(this.detach_Site_modelsettings_roundabouts));
            // Resets the reference to the unloaded, unassigned state, which the Site setter's
            // guard checks.
            _Site = default(EntityRef<Site>);
        }
    } 
}
#pragma warning restore 1591
