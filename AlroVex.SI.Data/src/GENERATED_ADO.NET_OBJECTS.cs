/*
 * Defines the Leg entity, which LINQ to SQL attributes map to the leg table and which can be
 * serialized as a data contract; a leg owns a set of lanes and roundabout rows and belongs to one
 * Site. Legs are built from model and template objects. Lane editing methods then insert, clone,
 * remove and renumber lanes, and each insertion or renumbering ends in Site.OnGeometryChanged.
 * Orientation is an index on an eight-step ring, and the drawing angle, opposite leg, freeway
 * alignment and movement filters all derive from it. Setters raise PropertyChanging before a write
 * and PropertyChanged after it, and an IsTwoWay notification feeds back into the metered
 * roundabout checks.
 */
#pragma warning disable 1591

namespace AlroVex.SI.Data
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.Runtime.Serialization;
	using AlroVex.SI.Resources;

	[Table(Name="leg")]
	[DataContract]
	public class Leg : IApplyToIntersection, INotifyPropertyChanging, INotifyPropertyChanged
	{
        // Location or leg
        public static string GetLegName(int orientation)
        {
            // Builds the resource key from the orientation number, so orientation 3 looks up
            // "enumLegOrientation_3".
            return SIResourceManager.GetStringResource(String.Format("enumLegOrientation_{0}", orientation));
        }

		/// <summary>
		/// Database identity of the leg, filled in by the database on insert.
		/// </summary>
		private int _Leg_id;
		
		/// <summary>
		/// Foreign key to the owning site, kept in step with _Site by the Site setter.
		/// </summary>
		private int _Site_id;
		
		/// <summary>
		/// Position of the leg on the eight-step ring (0 to 7) that Angle, OppositeLeg and
		/// IsFreewayAlignedLeg use.
		/// </summary>
		private int _Orientation;
		
		private string _Name;
		
		private bool _Has_median;
		
		private float _Median_width;
		
		private float _Extra_bunching;

		/// <summary>
		/// Child lanes; the attach and detach callbacks set in Initialize keep each lane's Leg
		/// back-reference in step with this set.
		/// </summary>
		private EntitySet<Lane> _Lanes;
		
		private EntitySet<Leg_roundabout> _Leg_roundabouts;
		
		private EntityRef<Site> _Site;

		/// <summary>
		/// True only between OnSerializing and OnSerialized, so the association getters can hide
		/// sets that were never loaded.
		/// </summary>
		private bool serializing;

		#region Extensibility Method Definitions
        /// <summary>
        /// Initialize must run first because CreateLeg adds to Lanes and Leg_roundabouts, which are
        /// null until then; this overload keeps the template leg's own orientation.
        /// </summary>
        public Leg(Model_leg modelLeg, Model_lane modelLane, Template_leg templateLeg)
        {
            Initialize();
            CreateLeg(modelLeg, modelLane, templateLeg, templateLeg.Orientation);
        }

        /// <summary>
        /// Same as the template constructor, but places the leg at targetorientation instead of the
        /// template's orientation, which also changes the leg name that CreateLeg looks up.
        /// </summary>
        public Leg(Model_leg modelLeg, Model_lane modelLane, Template_leg templateLeg,
            int targetorientation)
        {
            Initialize();
            CreateLeg(modelLeg, modelLane, templateLeg, targetorientation);
        }

        /// <summary>
        /// Builds a leg from the model leg alone, with no lanes, and adds a roundabout row only
        /// when the site control type is RoundaboutGiveWay; unlike CreateLeg it does not subscribe
        /// Leg_PropertyChanged.
        /// </summary>
        public Leg(Model_leg modelLeg, int sitecontroltype)
        {
            Initialize();

            ObjectReflector.Copy(typeof(Model_leg), typeof(Leg), modelLeg, this, true);

            switch (sitecontroltype)
            {
                case (int)enumSISiteControlTypes.RoundaboutGiveWay:
                    {
                        Leg_roundabouts.Add(new Leg_roundabout(modelLeg.ModelLegRoundabout));
                    }
                    break;
            }
        }

        /// <summary>
        /// Lanes in ascending lane number, the order ResetLaneNumbers uses when it renumbers.
        /// </summary>
        public IEnumerable<Lane> SortedLanes
        {
            get { return Lanes.OrderBy(lane => lane.Laneno); }
        }

        public IEnumerable<Lane> SortedApproachLanes
        {
            // A lane counts as an approach lane when it has a LaneApproach object and as an exit
            // lane when it has none.
            get { return Lanes.Where(lane => lane.LaneApproach != null).OrderBy(lane => lane.Laneno); }
        }

        public IEnumerable<Lane> SortedExitLanes
        {
            get { return Lanes.Where(lane => lane.LaneApproach == null).OrderBy(lane => lane.Laneno); }
        }

        public IEnumerable<Lane> SortedDecendExitLanes
        {
            get { return Lanes.Where(lane => lane.LaneApproach == null).OrderByDescending(lane => lane.Laneno); }
        }

        public IEnumerable<Movement_vehicle_od> SortedMovement_vehicle_ods
        {
            get
            {
                // Movement origins are stored as orientations, so a movement belongs to this leg
                // when its Origin equals this leg's Orientation.
                return Site.SortedMovement_vehicle_ods.Where(mov => mov.Origin == Orientation).OrderBy(mov => mov.LocalDestinationForSorting);
            }
        }

        public IEnumerable<Movement_vehicle_ltr> SortedMovement_vehicle_ltrs
        {
            get
            {
                return Site.Movement_vehicle_ltrs_exists.Where(mov => mov.Origin == Orientation).OrderBy(mov => mov.Turn_designation);
            }
        }

        public int NumLanes
        {
            // Needed by legdiagram
            get { return Lanes.Count(); }
        }

        public int NumApproachLanes
        {
            // Needed by legdiagram
            get { return Lanes.Count(i => i.LaneApproach != null); }
        }

        public int NumExitLanes
        {
            // Needed by legdiagram
            get { return SortedExitLanes.Count(i => i.LaneApproach == null); }
        }

        public bool IsTwoWay
        {
            // Needed by legdiagram
            get { return NumApproachLanes > 0 && NumExitLanes > 0; }
        }

        public bool IsOneWayApproach
        {
            // Needed by legdiagram
            get { return NumApproachLanes > 0 && NumExitLanes == 0; }
        }

        public bool IsOneWayExit
        {
            // Needed by legdiagram
            get { return NumApproachLanes == 0 && NumExitLanes > 0; }
        }

        /// <summary>
        /// Each orientation step turns the drawing 45 degrees the other way, so orientation 2 gives
        /// -90.0.
        /// </summary>
        public double Angle
        {
            // Rotation of leg drawing and layout areas
            get { return Orientation * -45.0; }
        }

        public double TextRotation
        {
            // Orientation of leg names
            get
            {
                // Legs at NorthEast, North and NorthWest get their text turned 180 degrees; every
                // other orientation leaves it unrotated.
                switch ((enumSILegOrientations)Orientation)
                {
                    case enumSILegOrientations.NorthEast:
                    case enumSILegOrientations.North:
                    case enumSILegOrientations.NorthWest:
                        return 180.0;
                    default:
                        return 0.0;
                }
            }
        }

        public Leg_roundabout LegRoundabout
        {
            // Null when the leg has no roundabout row, which is the case for legs not built for
            // RoundaboutGiveWay control.
            get { return Leg_roundabouts.FirstOrDefault(); }
        }

        public bool IsFreewayAlignedLeg
        {
            get
            {
                // Returns false at once when the site has no freeway, so Site.Freeway is read only
                // when HasFreeway is true.
                if (!Site.HasFreeway) return false;
                // Adding 4 modulo 8 gives the opposite orientation, so a leg at 1 is aligned with
                // a freeway at 1 or at 5.
                return Orientation == Site.Freeway.Orientation ||
                       (Orientation + 4) % 8 == Site.Freeway.Orientation;
            }
        }

        public Leg OppositeLeg
        {
            // Looks for the leg half-way round the ring, for example orientation 6 against 2, and
            // returns null when the site has no leg there.
            get { return Site.Legs.FirstOrDefault(i => i.Orientation == ((Orientation + 4) % 8)); }
        }
		#endregion

        /// <summary>
        /// Renumbers the remaining lanes, for example 1, 3, 4 becoming 1, 2, 3, then raises
        /// IsTwoWay only if the removed lane was the last of its kind, because only then can the
        /// one-way or two-way state change.
        /// </summary>
        public void DeleteLane(Lane lane)
        {
            Lanes.Remove(lane);
            ResetLaneNumbers();
            if ((lane.Approachlane ? NumApproachLanes : NumExitLanes) == 0)
            {
                SendPropertyChanged("IsTwoWay");
            }
        }

        /// <summary>
        /// Takes the approach lane that lies next to the exit lanes, which is the highest numbered
        /// one in drive-on-left and the lowest otherwise, matching the numbering CreateLeg sets up.
        /// </summary>
        public void AddApproachLane()
        {
            Lane lane = (Site.Driveonleft
                ? SortedApproachLanes.LastOrDefault()
                : SortedApproachLanes.FirstOrDefault());

            if (lane != null)
            {
                // Cloning needs no IsTwoWay notification because an approach lane already existed.
                InsertCloneLane(lane);
                return;
            }

            // With no approach lanes, drive-on-left puts the new lane first at number 1 and pushes
            // the exits up, while drive-on-right appends it after the exits at Count + 1.
            int laneno = Site.Driveonleft ? 1 : Lanes.Count + 1;
            Lane newLane = new Lane(Site.Model.ModelLane, true, laneno, Site.Sitecontroltype);
            newLane.LaneApproach.Discipline = (int)enumSILaneDiscipline.LaneThrough;

            InsertLane(laneno, newLane);
            SendPropertyChanged("IsTwoWay");
        }
        /// <summary>
        /// The clone takes the template's number, so InsertLane shifts the template and every
        /// higher lane up by one; with exits 1 and 2 and approaches 3 and 4, cloning lane 3 inserts
        /// a new 3 and moves the old 3 and 4 to 4 and 5.
        /// </summary>
        public void InsertCloneLane(Lane template)
        {
            int laneno = template.Laneno;
            Lane newLane = new Lane(template, laneno);
            InsertLane(laneno, newLane);
        }

        public void AddExitLane()
        {
            // Mirrors AddApproachLane: the exit lane next to the approaches is the lowest numbered
            // exit in drive-on-left and the highest otherwise.
            Lane lane = (Site.Driveonleft
                ? SortedExitLanes.FirstOrDefault()
                : SortedExitLanes.LastOrDefault());

            if (lane != null)
            {
                InsertCloneLane(lane);
                return;
            }

            // With no exit lanes, drive-on-left appends after the approaches and drive-on-right
            // inserts at 1 ahead of them.
            int laneno = Site.Driveonleft ? Lanes.Count + 1 : 1;
            Lane newLane = new Lane(Site.Model.ModelLane, false, laneno, Site.Sitecontroltype);
            InsertLane(laneno, newLane);
            SendPropertyChanged("IsTwoWay");
        }

        public void MakeOneWayApproach()
        {
            // ToList takes a snapshot first, because removing from Lanes while enumerating the
            // lazy query over it would change the collection under the enumerator.
            foreach (Lane lane in SortedExitLanes.ToList())
            {
                Lanes.Remove(lane);
            }
            // Renumber lanes
            ResetLaneNumbers();
            SendPropertyChanged("IsTwoWay");
        }
        public void MakeOneWayExit()
        {
            foreach (Lane lane in SortedApproachLanes.ToList())
            {
                Lanes.Remove(lane);
            }
            // Renumber lanes
            ResetLaneNumbers();
            SendPropertyChanged("IsTwoWay");
            // Unlike the other lane edits, this also calls the metered roundabout check directly,
            // so the check runs even on legs that never subscribed Leg_PropertyChanged.
            if (Site.IsRoundaboutMetered)
            {
                CheckMeteredRoundaboutLeg(this);
            }
        }

        public void AutomaticChangeOfLaneDisciplines(Site site, int legOrigin, bool newUTurn)
        {
            // This function resets lane disciplines based on the movement classes of the specified leg
            // (or of every leg when no leg is specified) using the following rules:
            //		LTR (or no movement) keeps the lane as it is
            //		L in any lane sets that lane to L
            //		T in any lane sets that lane to T
            //		R in any lane sets that lane to R
            //		LT sets lane all or LT lanes to LT, LR or L lanes to L, all others to T
            //		TR sets lane all or TR lanes to TR, LR or R lanes to R, all others to T
            //		LR sets lane all or LR lanes to LR, LT or L lanes to L, all others to R

            int newLaneMode = 0;

            // Starts from every leg except those at legOrigin; when legOrigin is 0 or more, the
            // second Except flips this to only the legs at legOrigin, and a negative legOrigin
            // matches no leg and so keeps them all.
            IEnumerable<Leg> legs = site.SortedLegs.
                Except(site.SortedLegs.Where(i => i.Orientation == legOrigin));
            if (legOrigin >= 0)
            {
                legs = site.SortedLegs.Except(legs);
            }

            foreach (Leg leg in legs)
            {
                string movementTurnsAtSite = "";

                foreach (Movement_vehicle_ltr ltr in leg.SortedMovement_vehicle_ltrs.Where(i => i.Origin == leg.Orientation))
                {
                    // Each turn designation is turned into its short text through a WPF resource
                    // lookup and the texts are joined in Turn_designation order; a missing
                    // resource yields null and adds nothing.
                    movementTurnsAtSite += System.Windows.Application.Current.TryFindResource("enumSITurnDesignationsShort_" + ltr.Turn_designation) as string; 
                }
                // A new U-turn forces the keep-as-is case, so every approach lane keeps its
                // current discipline.
                if (newUTurn) { movementTurnsAtSite = "LTR"; }

                // newLaneMode is declared outside both loops, so when the turn string matches none
                // of the cases below a lane receives the value left by the previous lane, or 0 for
                // the first lane.
                foreach (Lane lane in leg.Lanes.Where(i => i.Approachlane))
                {
                    int laneDisc = lane.LaneApproach.Discipline;

                    if (movementTurnsAtSite == "LTR")
                    {
                        newLaneMode = laneDisc;
                    }
                    else if (movementTurnsAtSite == "")
                    {
                        newLaneMode = laneDisc;
                    }
                    else if (movementTurnsAtSite == "L")
                    {
                        newLaneMode = (int)enumSILaneDiscipline.LaneLeft;
                    }
                    else if (movementTurnsAtSite == "T")
                    {
                        newLaneMode = (int)enumSILaneDiscipline.LaneThrough;
                    }
                    else if (movementTurnsAtSite == "R")
                    {
                        newLaneMode = (int)enumSILaneDiscipline.LaneRight;
                    }
                    else if (movementTurnsAtSite == "LT")
                    {
                        if (laneDisc == (int)enumSILaneDiscipline.LaneAll || laneDisc == (int)enumSILaneDiscipline.LaneLT)
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneLT;
                        }
                        else if (laneDisc == (int)enumSILaneDiscipline.LaneLR || laneDisc == (int)enumSILaneDiscipline.LaneLeft)
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneLeft;
                        }
                        else
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneThrough;
                        }
                    }
                    else if (movementTurnsAtSite == "TR")
                    {
                        if (laneDisc == (int)enumSILaneDiscipline.LaneAll || laneDisc == (int)enumSILaneDiscipline.LaneTR)
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneTR;
                        }
                        else if (laneDisc == (int)enumSILaneDiscipline.LaneLR || laneDisc == (int)enumSILaneDiscipline.LaneRight)
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneRight;
                        }
                        else
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneThrough;
                        }
                    }
                    else if (movementTurnsAtSite == "LR")
                    {
                        if (laneDisc == (int)enumSILaneDiscipline.LaneAll || laneDisc == (int)enumSILaneDiscipline.LaneLR)
                        {
                            newLaneMode = (int)enumSILaneDiscipline.LaneLR;
                        }
                        else
                            if (laneDisc == (int)enumSILaneDiscipline.LaneLT || laneDisc == (int)enumSILaneDiscipline.LaneLeft)
                            {
                                newLaneMode = (int)enumSILaneDiscipline.LaneLeft;
                            }
                            else
                            {
                                newLaneMode = (int)enumSILaneDiscipline.LaneRight;
                            }
                    }
                    // When the discipline would not change, it is first set to None so that the
                    // final assignment writes a different value rather than the same one again.
                    if (lane.LaneApproach.Discipline == newLaneMode)
                    {
                        lane.LaneApproach.Discipline = (int)enumSILaneDiscipline.None;
                    }
                    lane.LaneApproach.Discipline = (int)newLaneMode;
                }
            }
        }

        /// <summary>
        /// Copies one property of this leg, chosen by name, onto every leg of the site, this one
        /// included; GetProperty returns null for an unknown name, so GetValue then throws.
        /// </summary>
        public void ApplyToIntersection(string property)
        {
            PropertyInfo pi = typeof(Leg).GetProperty(property);
            object lpValue = pi.GetValue(this, null);
            
            foreach (Leg leg in Site.Legs)
                    pi.SetValue(leg, lpValue, null);
        }
		
		#region Constructors
		public Leg()
		{
			Initialize();
		}
		#endregion

		/// <summary>
		/// The key is generated by the database and synced back after insert, so new legs carry no
		/// useful Leg_id until they are saved.
		/// </summary>
		[Column(Storage="_Leg_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, Name="leg_id")]
		[DataMember(Order = 1)]
		public int Leg_id
		{
            get { return this._Leg_id; }
			set
			{
				if ((this._Leg_id != value))
				{
					this.SendPropertyChanging();
					this._Leg_id = value;
					this.SendPropertyChanged("Leg_id");
				}
			}
		}

		[DataMember(Order = 2)]
		[Column(Storage="_Site_id", DbType="Int NOT NULL", Name="site_id")]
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
		
		[DataMember(Order = 3)]
		[Column(Storage="_Orientation", DbType="Int NOT NULL", Name="orientation")]
		public int Orientation
		{
			get
			{
				return this._Orientation;
			}
			set
			{
				if ((this._Orientation != value))
				{
					this.SendPropertyChanging();
					this._Orientation = value;
					this.SendPropertyChanged("Orientation");
				}
			}
		}
		
		[DataMember(Order = 4)]
		[Column(Storage="_Name", DbType="NVarChar(100)", Name="name")]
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
					// A name change also signals a geometry change, presumably because leg names
					// appear in the layout.
					this.OnNameChanged();
				}
			}
		}
		
		[DataMember(Order = 5)]
		[Column(Storage="_Has_median", DbType="Bit NOT NULL", Name="has_median")]
		public bool Has_median
		{
			get
			{
				return this._Has_median;
			}
			set
			{
				if ((this._Has_median != value))
				{
					this.SendPropertyChanging();
					this._Has_median = value;
					this.SendPropertyChanged("Has_median");
					this.OnHas_medianChanged();
				}
			}
		}
		
		[DataMember(Order = 6)]
		[Column(Storage="_Median_width", DbType="Real NOT NULL", Name="median_width")]
		public float Median_width
		{
			get
			{
				return this._Median_width;
			}
			set
			{
				if ((this._Median_width != value))
				{
					this.SendPropertyChanging();
					this._Median_width = value;
					this.SendPropertyChanged("Median_width");
				}
			}
		}
		
		[DataMember(Order = 7)]
		[Column(Storage="_Extra_bunching", DbType="Real NOT NULL", Name="extra_bunching")]
		public float Extra_bunching
		{
			get
			{
				return this._Extra_bunching;
			}
			set
			{
				if ((this._Extra_bunching != value))
				{
					this.SendPropertyChanging();
					this._Extra_bunching = value;
					this.SendPropertyChanged("Extra_bunching");
				}
			}
		}
		
		[DataMember(Order = 8, EmitDefaultValue = false)]
		[Association(Name="Leg_Lane", Storage="_Lanes", ThisKey="Leg_id", OtherKey="Leg_id")]
		public EntitySet<Lane> Lanes
		{
			get
			{
				// While serializing, a set that was never loaded or assigned is returned as null,
				// and EmitDefaultValue = false then leaves it out of the output instead of loading
				// it.
				if ((serializing && (this._Lanes.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Lanes;
			}
			set
			{
				// Assign replaces the contents through the EntitySet, so the attach and detach
				// callbacks still fire for each entity.
				this._Lanes.Assign(value);
			}
		}
		
		[DataMember(Order = 9, EmitDefaultValue = false)]
		[Association(Name="Leg_Leg_roundabout", Storage="_Leg_roundabouts", ThisKey="Leg_id", OtherKey="Leg_id")]
		public EntitySet<Leg_roundabout> Leg_roundabouts
		{
			get
			{
				if ((serializing && (this._Leg_roundabouts.HasLoadedOrAssignedValues == false)))
				{
					return null;
				}
				return this._Leg_roundabouts;
			}
			set
			{
				this._Leg_roundabouts.Assign(value);
			}
		}
		
		[Association(Name="Site_Leg", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
		public Site Site
		{
			get
			{
				return this._Site.Entity;
			}
			set
			{
				// Keeps both ends of the association in step: the leg leaves the old site's Legs,
				// joins the new one's and copies its Site_id, while setting null resets Site_id to
				// 0.
				Site previousValue = this._Site.Entity;
				// The HasLoadedOrAssignedValue test lets the first assignment go through even when
				// it matches the default entity.
				if (((previousValue != value) 
							|| (this._Site.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Site.Entity = null;
						previousValue.Legs.Remove(this);
					}
					this._Site.Entity = value;
					if ((value != null))
					{
						value.Legs.Add(this);
						this._Site_id = value.Site_id;
					}
					else
					{
						this._Site_id = default(int);
					}
					this.SendPropertyChanged("Site");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// A single shared argument object with an empty property name is passed, so
				// changing notifications never say which property is about to change.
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
		/// Called by the EntitySet when a lane is added, so adding to Lanes is enough to point the
		/// lane back at this leg.
		/// </summary>
		private void attach_Lanes(Lane entity)
		{
			this.SendPropertyChanging();
			entity.Leg = this;
		}
		
		private void detach_Lanes(Lane entity)
		{
			this.SendPropertyChanging();
			entity.Leg = null;
		}
		
		private void attach_Leg_roundabouts(Leg_roundabout entity)
		{
			this.SendPropertyChanging();
			entity.Leg = this;
		}
		
		private void detach_Leg_roundabouts(Leg_roundabout entity)
		{
			this.SendPropertyChanging();
			entity.Leg = null;
		}

		/// <summary>
		/// Every constructor and OnDeserializing run this, because the data contract serializer
		/// does not call a constructor and the sets would otherwise stay null.
		/// </summary>
		private void Initialize()
		{
			this._Lanes = new EntitySet<Lane>(new Action<Lane>(this.attach_Lanes), new Action<Lane>(this.detach_Lanes));
			this._Leg_roundabouts = new EntitySet<Leg_roundabout>(new Action<Leg_roundabout>(this.attach_Leg_roundabouts), new Action<Leg_roundabout>(this.detach_Leg_roundabouts));
			this._Site = default(EntityRef<Site>);
		}

		[global::System.Runtime.Serialization.OnDeserializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnDeserializing(StreamingContext context)
		{
			Initialize();
		}

		[global::System.Runtime.Serialization.OnSerializing()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerializing(StreamingContext context)
		{
			// Set here and cleared in OnSerialized, so the null-returning branch in the
			// association getters applies only during a serialization pass.
			serializing = true;
		}

		[global::System.Runtime.Serialization.OnSerialized()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void OnSerialized(StreamingContext context)
		{
			serializing = false;
		}

		private void ResetLaneNumbers()
		{
			int laneno = 1;
			// Numbers lanes from 1 in their current ascending order, closing any gaps left by
			// removals while keeping their relative order.
			foreach (Lane lane in SortedLanes)
			{
				lane.Laneno = laneno++;
			}

			Site.OnGeometryChanged(new System.EventArgs());

		}

        private void InsertLane(int laneno, Lane newLane)
        {
            // Lanes at or above the target number move up in descending order, so no two existing
            // lanes share a number at any point during the shift.
            IOrderedEnumerable<Lane> lanes = Lanes.Where(lane => lane.Laneno >= laneno).OrderByDescending(lane => lane.Laneno);
            foreach (Lane lane in lanes)
            {
                lane.Laneno += 1;
            }

            // The new lane gets Int32.MaxValue as its Lane_id before it joins Lanes.
            newLane.Lane_id = Int32.MaxValue;
            Lanes.Add(newLane);

            if (newLane.Approachlane)
            {
                // An approach lane starts with its monitored discipline equal to its discipline.
                newLane.LaneApproach.MonitoredDiscipline = newLane.LaneApproach.Discipline;
            }
            Site.OnGeometryChanged(new System.EventArgs());
        }

        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private void Leg_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Only the IsTwoWay notification matters here; it is raised when a leg gains or loses
            // its last approach or exit lane.
            if (e.PropertyName == "IsTwoWay")
            {
                if (Site.IsRoundaboutMetered)
                {
                    CheckMeteredRoundaboutLeg(sender as Leg);
                }
            }

        }

        private void CheckMeteredRoundaboutLeg(Leg leg)
        {
            int orientation = leg.Orientation;

            // A leg can be checked as the controlling leg or as the metered leg, with controlling
            // tried first; a leg matching neither is left alone.
            if (orientation == Site.SiteMeteredRoundabout.Controlling_leg_orientation)
            {
                Site.SiteMeteredRoundabout.ResetControllingLeg(orientation);
            }
            else if (orientation == Site.SiteMeteredRoundabout.Metered_leg_orientation)
            {
                Site.SiteMeteredRoundabout.ResetMeteredLeg(orientation);
            }
        }

        private void OnHas_medianChanged()
        {
            // The site may be unset while a leg is still being built or deserialized, so the
            // geometry change is raised only when one is attached.
            if (Site != null)
            {
                Site.OnGeometryChanged(new System.EventArgs());
            }
        }

        private void OnNameChanged()
        {
            if (Site != null)
            {
                Site.OnGeometryChanged(new System.EventArgs());
            }
        }

        private void CreateLeg(Model_leg modelLeg, Model_lane modelLane, Template_leg templateLeg, int targetorientation)
        {
            // Doesn't create leg_turn and node
            Name = modelLeg.Model.GetLegName(targetorientation);
            Orientation = targetorientation;

            ObjectReflector.Copy(typeof(Model_leg), typeof(Leg), modelLeg, this, true);

            // Only the RoundaboutGiveWay control type of the template site adds a roundabout row
            // from the model leg.
            switch (templateLeg.Template_site.Sitecontroltype)
            {
                case (int)enumSISiteControlTypes.RoundaboutGiveWay:
                    {
                        Leg_roundabouts.Add(new Leg_roundabout(modelLeg.ModelLegRoundabout));
                    }
                    break;
            }

            // Add approach and exit lanes
            foreach (Template_lane_approach t in templateLeg.Template_lane_approaches)
            {
                // In left-hand driving, template approach numbers are used as they are and exits
                // are offset by the approach count. Otherwise the approach numbers are offset by the
                // exit count.
                Lanes.Add(new Lane(modelLane, t, 
                    modelLeg.Model.ModelSite.Driveonleft ? t.Laneno : t.Laneno + templateLeg.numTemplateExitLanes));
            }

            // With two template approach lanes and three template exit lanes, drive-on-left gives
            // approaches 1 and 2 and exits 3 to 5, while drive-on-right gives exits 1 to 3 and
            // approaches 4 and 5.
            foreach (Template_lane_exit t in templateLeg.Template_lane_exits)
            {
                Lanes.Add(new Lane(modelLane, t, modelLeg.Model.ModelSite.Driveonleft ? t.Laneno + templateLeg.numTemplateApproachLanes : t.Laneno));
            }

            // Subscribed last and only on this path, so the metered roundabout check reacts to
            // this leg's own IsTwoWay notifications and not to changes made while building it.
            this.PropertyChanged += new PropertyChangedEventHandler(Leg_PropertyChanged);
        }
	}
}
#pragma warning restore 1591
