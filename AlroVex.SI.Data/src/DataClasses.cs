/*
 * Defines three LINQ to SQL entity classes for the lane, output_phase and site_signalised tables,
 * each also serializable through DataContract. Every column setter follows one pattern: it returns
 * early on an equal value, and otherwise calls the partial Changing hook, raises PropertyChanging,
 * stores the value, raises PropertyChanged and calls the Changed hook. Each foreign-key reference
 * setter unlinks the entity from the old parent's child collection, links it to the new parent's
 * collection and copies the parent key into the foreign-key field. Lane can be built from model
 * and template resources, and it asks its leg's site to redo geometry when width, length or
 * short-lane data change. Each class sets up its association fields in Initialize, which both the
 * constructors and the deserialization callback call.
 */
namespace AlroVex.SI.Data {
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
	using System.Xml.Serialization;


		[global::System.Data.Linq.Mapping.TableAttribute(Name="lane")]
		[DataContract()]
		public partial class Lane : IApplyToIntersection, IApplyToLeg, IApplyToDirection, INotifyPropertyChanging, INotifyPropertyChanged
		{
			/// <summary>
			/// LaneApproach.Type under the names of the .DAT import (values of enumSILaneTypes).
			/// </summary>
			public enum Types
			{
				/// <summary>
				/// Each member takes its number from enumSILaneTypes, so an int holding one of
				/// those values casts directly to either enum.
				/// </summary>
				Normal = enumSILaneTypes.Normal,
				Slip = enumSILaneTypes.SlipLane,
				SignalisedSlip = enumSILaneTypes.SignalisedSlipLane,
				Continuous = enumSILaneTypes.ContinuousLane,
			}

			/// <summary>
			/// Shortlane_type: no short lane, a marked short lane, or one marked with a stop zone
			/// (parking).
			/// </summary>
			public enum ShortlaneTypes
			{
				/// <summary>
				/// NoShortlane is 0 and the other two take enumSIShortLaneTypes values;
				/// HasShortlane tests the stored int against the literals 1 and 2, not against
				/// these members.
				/// </summary>
				NoShortlane = 0,
				ShortlaneMarked = enumSIShortLaneTypes.SHORT_LANE,
				ShortlaneMarkedStopZone = enumSIShortLaneTypes.Parking,
			}
		
			/// <summary>
			/// A single shared instance with an empty property name is passed on every
			/// PropertyChanging, so listeners cannot tell from the event which property is about to
			/// change.
			/// </summary>
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
			private int _Lane_id;
			
			private int _Leg_id;
			
			private int _Laneno;
			
			private float _Grade;
			
			private float _Length;
			
			/// <summary>
			/// Stored as a plain int to match the Int column; cast it to ShortlaneTypes to compare
			/// with the named values.
			/// </summary>
			private int _Shortlane_type;
			
			private float _Width;
			
			/// <summary>
			/// Child approaches linked by Lane_id; the attach and detach handlers wired in
			/// Initialize keep each member's Lane reference pointing at this lane.
			/// </summary>
			private EntitySet<Lane_approach> _Lane_approaches;
			
			private EntityRef<Leg> _Leg;
			
			/// <summary>
			/// True only between OnSerializing and OnSerialized; the Lane_approaches getter reads
			/// it to decide whether to hide an unloaded set.
			/// </summary>
			private bool serializing;

			#region Extensibility Method Definitions
			/// <summary>
			/// Partial hooks with no body are removed by the compiler; this class gives bodies to
			/// OnShortlane_typeChanged, OnLengthChanged and OnWidthChanged.
			/// </summary>
			partial void OnCreated();
			partial void OnLane_idChanging(int value);
			partial void OnLane_idChanged();
			partial void OnLeg_idChanging(int value);
			partial void OnLeg_idChanged();
			partial void OnLanenoChanging(int value);
			partial void OnLanenoChanged();
			partial void OnGradeChanging(float value);
			partial void OnGradeChanged();
			partial void OnLengthChanging(float value);
			partial void OnLengthChanged();
			partial void OnShortlane_typeChanging(int value);
			partial void OnShortlane_typeChanged();
			partial void OnWidthChanging(float value);
			partial void OnWidthChanged();
			partial void OnLegChanging(Leg value);
			partial void OnLegChanged();
			#endregion

			/// <summary>
			/// Initialize must run first so the approach set exists before Copy or Add touches it.
			/// Matching members are then copied from the model lane, Width is replaced by the
			/// default width of the given control type, and an approach is added only when
			/// approachlane is true. For example, with a Roundabout control type the width becomes
			/// the roundabout parameters' Def_lane_width. Because Leg is still null here, none of
			/// these setters raises a site geometry change.
			/// </summary>
			public Lane(Resources.Model_lane modelLane, bool approachlane, int laneno, int controltype)
			{
				this.Initialize();

				// The switch below overwrites whatever Width this copy sets.
				ObjectReflector.Copy(typeof(Resources.Model_lane), typeof(Lane), modelLane, this, true);

				// A control type value not listed in the cases leaves Width as copied from the
				// model lane.
				switch ((enumSISiteControlTypes)controltype)
				{
					case enumSISiteControlTypes.Signals:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.Def_lane_width;
						break;
					case enumSISiteControlTypes.Roundabout:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.Def_lane_width;
						break;
					case enumSISiteControlTypes.SignControlled:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.Def_lane_width;
						break;
					case enumSISiteControlTypes.AllWayStop:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.Def_lane_width;
						break;
				}

				// Set after the copy so the caller's lane number takes precedence over any copied
				// value.
				this.Laneno = laneno;
                if (approachlane)
                {
                    // Adding to the set runs attach_Lane_approaches, which sets the new approach's
                    // Lane to this lane.
                    this.Lane_approaches.Add(new Lane_approach(modelLane.ModelLaneApproach, controltype));
                }
			}

			/// <summary>
			/// Works like the constructor above, but the control type is read from the template's
			/// leg's site, and one approach, built from the template and the model approach, is
			/// always added.
			/// </summary>
			public Lane(Resources.Model_lane modelLane, Resources.Template_lane_approach templateApproachLane, int laneno)
			{
				this.Initialize();

				ObjectReflector.Copy(typeof(Resources.Model_lane), typeof(Lane), modelLane, this, true);

				switch ((enumSISiteControlTypes)templateApproachLane.Template_leg.Template_site.Sitecontroltype)
				{
					case enumSISiteControlTypes.Signals:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.Def_lane_width;
						break;
					case enumSISiteControlTypes.Roundabout:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.Def_lane_width;
						break;
					case enumSISiteControlTypes.SignControlled:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.Def_lane_width;
						break;
					case enumSISiteControlTypes.AllWayStop:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.Def_lane_width;
						break;
				}

				this.Laneno = laneno;
				this.Lane_approaches.Add(new Lane_approach(templateApproachLane, modelLane.ModelLaneApproach));
			}

			/// <summary>
			/// Builds an exit lane: no approach is added, so Approachlane stays false and
			/// LaneApproach returns null.
			/// </summary>
			public Lane(Resources.Model_lane modelLane, Resources.Template_lane_exit templateExitLane, int laneno)
			{
				this.Initialize();

				ObjectReflector.Copy(typeof(Resources.Model_lane), typeof(Lane), modelLane, this, true);

				switch ((enumSISiteControlTypes)templateExitLane.Template_leg.Template_site.Sitecontroltype)
				{
					case enumSISiteControlTypes.Signals:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSignalised.Def_lane_width;
						break;
					case enumSISiteControlTypes.Roundabout:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersRoundabout.Def_lane_width;
						break;
					case enumSISiteControlTypes.SignControlled:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersSigncontrolled.Def_lane_width;
						break;
					case enumSISiteControlTypes.AllWayStop:
						this.Width = modelLane.Model.ModelSiteParameters.ModelSitemodelparametersAWSC.Def_lane_width;
						break;
				}
				
				this.Laneno = laneno;
			}

			/// <summary>
			/// Copies only Grade, Length, Shortlane_type and Width, so the new lane has no ids and
			/// no Leg until it is assigned one, and no geometry events fire during the copy. The
			/// template's first approach, if it has one, is duplicated through the Lane_approach
			/// copy constructor.
			/// </summary>
			public Lane(Lane template, int laneno)
			{
				this.Initialize();

				this.Grade = template.Grade;
				this.Length = template.Length;
				this.Shortlane_type = template.Shortlane_type;
				this.Width = template.Width;

				this.Laneno = laneno;
				if (template.LaneApproach != null)
				{
                    this.Lane_approaches.Add(new Lane_approach(template.LaneApproach));
				}
			}

			/// <summary>
			/// Treats a lane as having at most one approach: it returns the first one in the set,
			/// or null when the set is empty.
			/// </summary>
			public Lane_approach LaneApproach
			{
				get { return this.Lane_approaches.FirstOrDefault(); }
			}

			/// <summary>
			/// A lane counts as an approach lane exactly when it has an approach; exit lanes have
			/// none.
			/// </summary>
			public bool Approachlane
			{
				get { return this.LaneApproach != null; }
			}

			/// <summary>
			/// True for stored values 1 and 2; 0 or any other value gives false.
			/// </summary>
			public bool HasShortlane
			{
				get { return this.Shortlane_type == 2 || this.Shortlane_type == 1; }
			}

			/// <summary>
			/// HasShortlane depends on this column, so its change is announced here. The site is
			/// told to recompute geometry only when the lane is attached to a leg.
			/// </summary>
			partial void OnShortlane_typeChanged()
			{
				this.SendPropertyChanged("HasShortlane");
				if (this.Leg != null)
					this.Leg.Site.OnGeometryChanged(new EventArgs());
			}

			/// <summary>
			/// A length change matters to geometry only when a short lane exists. For example, with
			/// Shortlane_type 0, setting Length raises only the Length notification.
			/// </summary>
			partial void OnLengthChanged()
			{
				if (this.HasShortlane && this.Leg != null)
					this.Leg.Site.OnGeometryChanged(new EventArgs());
			}

			/// <summary>
			/// Any width change on an attached lane triggers a site geometry update.
			/// </summary>
			partial void OnWidthChanged()
			{
				if (this.Leg != null)
					this.Leg.Site.OnGeometryChanged(new EventArgs());
			}

			/// <summary>
			/// Reads the named property once by reflection and writes it to every lane on every leg
			/// of this lane's site, this lane included. Leg must be set, and the name must match a
			/// public Lane property with a setter; for an unknown name GetProperty returns null and
			/// the next call throws. Each write goes through the setter, so lanes whose value
			/// differs raise their own notifications. For example, applying Width across 3 legs of
			/// 2 lanes each can raise up to 5 geometry changes, because this lane's own value is
			/// unchanged.
			/// </summary>
			public void ApplyToIntersection(string property)
			{
				var pi = typeof(Lane).GetProperty(property);
				var value = pi.GetValue(this, null);

				foreach (var i in Leg.Site.Legs)
				{
					foreach (var j in i.Lanes)
					{
						pi.SetValue(j, value, null);
					}
				}
			}
			/// <summary>
			/// Same reflection copy, limited to the lanes of this lane's own leg.
			/// </summary>
			public void ApplyToLeg(string property)
			{
				var pi = typeof(Lane).GetProperty(property);
				var value = pi.GetValue(this, null);

				foreach (var i in Leg.Lanes)
				{
					pi.SetValue(i, value, null);
				}
			}
			/// <summary>
			/// Copies the property only to lanes on the same leg that share this lane's approach or
			/// exit side. Called on an exit lane, it updates exit lanes only.
			/// </summary>
			public void ApplyToDirection(string property)
			{
				var pi = typeof(Lane).GetProperty(property);
				var value = pi.GetValue(this, null);
				// Captured once before the filter so every comparison uses this lane's side.
				var isApproachLane = this.Approachlane;

				foreach (var i in Leg.Lanes.Where(i => i.Approachlane == isApproachLane))
				{
					pi.SetValue(i, value, null);
				}
			}

			/// <summary>
			/// Used when LINQ to SQL materializes rows; it only sets up the association fields.
			/// </summary>
			public Lane()
			{
				this.Initialize();
			}
			
			/// <summary>
			/// The database generates the identity key, and AutoSync.OnInsert reads it back after
			/// insert; it stays 0 until then.
			/// </summary>
			[DataMember(Order = 1), global::System.Data.Linq.Mapping.ColumnAttribute(Name="lane_id", Storage="_Lane_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
			public int Lane_id
			{
				get
				{
					return this._Lane_id;
				}
				set
				{
					// The equality guard means assigning the current value raises no events or
					// hooks; every setter below follows this guard.
					if ((this._Lane_id != value))
					{
						this.OnLane_idChanging(value);
						this.SendPropertyChanging();
						this._Lane_id = value;
						this.SendPropertyChanged("Lane_id");
						this.OnLane_idChanged();
					}
				}
			}
			
			/// <summary>
			/// The Leg setter writes the backing field directly, so a change made through Leg
			/// raises no Leg_id notification.
			/// </summary>
			[DataMember(Order = 2), global::System.Data.Linq.Mapping.ColumnAttribute(Name="leg_id", Storage="_Leg_id", DbType="Int NOT NULL")]
			public int Leg_id
			{
				get
				{
					return this._Leg_id;
				}
				set
				{
					if ((this._Leg_id != value))
					{
						this.OnLeg_idChanging(value);
						this.SendPropertyChanging();
						this._Leg_id = value;
						this.SendPropertyChanged("Leg_id");
						this.OnLeg_idChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="laneno", Storage="_Laneno", DbType="Int NOT NULL"), DataMember(Order=3)]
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
						this.OnLanenoChanging(value);
						this.SendPropertyChanging();
						this._Laneno = value;
						this.SendPropertyChanged("Laneno");
						this.OnLanenoChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="grade", Storage="_Grade", DbType="Real NOT NULL"), DataMember(Order=4)]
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
						this.OnGradeChanging(value);
						this.SendPropertyChanging();
						this._Grade = value;
						this.SendPropertyChanged("Grade");
						this.OnGradeChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="length", Storage="_Length", DbType="Real NOT NULL"), DataMember(Order=5)]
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
						this.OnLengthChanging(value);
						this.SendPropertyChanging();
						this._Length = value;
						this.SendPropertyChanged("Length");
						this.OnLengthChanged();
					}
				}
			}
			
			/// <summary>
			/// Only 1 and 2 count as a short lane in HasShortlane.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="shortlane_type", Storage="_Shortlane_type", DbType="Int NOT NULL"), DataMember(Order=6)]
			public int Shortlane_type
			{
				get
				{
					return this._Shortlane_type;
				}
				set
				{
					if ((this._Shortlane_type != value))
					{
						this.OnShortlane_typeChanging(value);
						this.SendPropertyChanging();
						this._Shortlane_type = value;
						this.SendPropertyChanged("Shortlane_type");
						// The hook runs after PropertyChanged, so the HasShortlane notification
						// follows the Shortlane_type one.
						this.OnShortlane_typeChanged();
					}
				}
			}
			
			[DataMember(Order = 7), global::System.Data.Linq.Mapping.ColumnAttribute(Name="width", Storage="_Width", DbType="Real NOT NULL")]
			public float Width
			{
				get
				{
					return this._Width;
				}
				set
				{
					if ((this._Width != value))
					{
						this.OnWidthChanging(value);
						this.SendPropertyChanging();
						this._Width = value;
						this.SendPropertyChanged("Width");
						this.OnWidthChanged();
					}
				}
			}
			
			/// <summary>
			/// Joined on Lane_id. With EmitDefaultValue=false, a null from the getter during
			/// serialization leaves the member out of the output.
			/// </summary>
			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Lane_Lane_approach", Storage="_Lane_approaches", ThisKey="Lane_id", OtherKey="Lane_id"), DataMember(Order=8, EmitDefaultValue=false)]
			public EntitySet<Lane_approach> Lane_approaches
			{
				get
				{
					// While serializing, a set that has never been loaded or assigned is reported
					// as null, so the serializer skips it instead of enumerating it and triggering
					// a deferred load.
					if (serializing && !this._Lane_approaches.HasLoadedOrAssignedValues)
						return null;

					return this._Lane_approaches;
				}
				set
				{
					// Assign replaces the set's contents; the attach and detach handlers run for
					// the entities added and removed.
					this._Lane_approaches.Assign(value);
				}
			}
			
			/// <summary>
			/// DeleteOnNull makes LINQ to SQL delete this lane on submit when its Leg is set to
			/// null.
			/// </summary>
			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Leg_Lane", Storage="_Leg", ThisKey="Leg_id", OtherKey="Leg_id", IsForeignKey=true, DeleteOnNull=true)]
			public Leg Leg
			{
				get
				{
					return this._Leg.Entity;
				}
				set
				{
					Leg previousValue = this._Leg.Entity;
					// The second test lets the first assignment proceed even when the value equals
					// the current unloaded null.
					if (((previousValue != value) 
								|| (this._Leg.HasLoadedOrAssignedValue == false)))
					{
						this.OnLegChanging(value);
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							// The reference is cleared before the old leg's collection is changed,
							// so a callback from that collection that sets Leg again finds no
							// previous leg to unlink.
							this._Leg.Entity = null;
							previousValue.Lanes.Remove(this);
						}
						this._Leg.Entity = value;
						if ((value != null))
						{
							value.Lanes.Add(this);
							// Keeps the foreign-key column equal to the parent's key; it is
							// written to the field, so no Leg_id events fire.
							this._Leg_id = value.Leg_id;
						}
						else
						{
							// Detaching leaves Leg_id at 0.
							this._Leg_id = default(int);
						}
						this.SendPropertyChanged("Leg");
						this.OnLegChanged();
					}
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
			#region Attachment handlers
			/// <summary>
			/// Runs for every approach added to the set, pointing it back at this lane.
			/// </summary>
			private void attach_Lane_approaches(Lane_approach entity)
			{
				this.SendPropertyChanging();
				entity.Lane = this;
			}
			
			/// <summary>
			/// Runs for every approach removed from the set, clearing its back-reference.
			/// </summary>
			private void detach_Lane_approaches(Lane_approach entity)
			{
				this.SendPropertyChanging();
				entity.Lane = null;
			}
			#endregion
			
			/// <summary>
			/// Shared by every constructor and by OnDeserializing: it creates the approach set with
			/// its attach and detach handlers, resets the leg reference, then calls OnCreated.
			/// </summary>
			private void Initialize()
			{
				this._Lane_approaches = new EntitySet<Lane_approach>(new Action<Lane_approach>(this.attach_Lane_approaches), new Action<Lane_approach>(this.detach_Lane_approaches));
				this._Leg = default(EntityRef<Leg>);
				OnCreated();
			}
			/// <summary>
			/// DataContractSerializer does not run constructors, so this callback creates the
			/// approach set before members are read in; without it the Lane_approaches setter would
			/// dereference a null field.
			/// </summary>
			[global::System.Runtime.Serialization.OnDeserializing()]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public void OnDeserializing(StreamingContext context)
			{
				Initialize();
			}
			
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Runtime.Serialization.OnSerializing()]
			public void OnSerializing(StreamingContext context)
			{
				// Turns on the null-for-unloaded behaviour of Lane_approaches for the duration of
				// the write.
				serializing = true;
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), global::System.Runtime.Serialization.OnSerialized()]
			public void OnSerialized(StreamingContext context)
			{
				// Restores normal access once serialization finishes.
				serializing = false;
			}
		}
		
		[global::System.Data.Linq.Mapping.TableAttribute(Name="output_phase")]
		[DataContract()]
		public partial class Output_phase : INotifyPropertyChanging, INotifyPropertyChanged
		{
		
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
			private int _Output_phase_id;
			
			private int _Output_sequence_id;
			
			private int _Phase_time;
			
			private int _Displayed_green_time;
			
			private int _Change_time;
			
			private int _Green_start;
			
			private int _Green_end;
			
			private int _Start_intergreen;
			
			private int _Terminating_intergreen;
			
			/// <summary>
			/// Matched against Phase.Sequence_position by the Phase property.
			/// </summary>
			private int _Sequencepos;
			
			private float _Phase_split_percent;
			
			private EntityRef<Output_sequence> _Output_sequence;

			#region Extensibility Method Definitions
			partial void OnCreated();
			partial void OnOutput_phase_idChanging(int value);
			partial void OnOutput_phase_idChanged();
			partial void OnOutput_sequence_idChanging(int value);
			partial void OnOutput_sequence_idChanged();
			partial void OnPhase_timeChanging(int value);
			partial void OnPhase_timeChanged();
			partial void OnDisplayed_green_timeChanging(int value);
			partial void OnDisplayed_green_timeChanged();
			partial void OnChange_timeChanging(int value);
			partial void OnChange_timeChanged();
			partial void OnGreen_startChanging(int value);
			partial void OnGreen_startChanged();
			partial void OnGreen_endChanging(int value);
			partial void OnGreen_endChanged();
			partial void OnStart_intergreenChanging(int value);
			partial void OnStart_intergreenChanged();
			partial void OnTerminating_intergreenChanging(int value);
			partial void OnTerminating_intergreenChanged();
			partial void OnSequenceposChanging(int value);
			partial void OnSequenceposChanged();
			partial void OnPhase_split_percentChanging(float value);
			partial void OnPhase_split_percentChanged();
			partial void OnOutput_sequenceChanging(Output_sequence value);
			partial void OnOutput_sequenceChanged();
			#endregion

            /// <summary>
            /// Walks from the output sequence through its output set and site to the site's current
            /// sequence, then returns the first phase whose Sequence_position equals Sequencepos,
            /// or null if none matches. Every link in that chain must be non-null, or the getter
            /// throws.
            /// </summary>
            public Phase Phase
            {
                get { return this.Output_sequence.Outputset.Site.CurrentSequence.Phases.FirstOrDefault(i => i.Sequence_position == Sequencepos); }
            }
			/// <summary>
			/// Used by LINQ to SQL materialization; it only resets the parent reference.
			/// </summary>
			public Output_phase()
			{
				this.Initialize();
			}
			
			/// <summary>
			/// Database-generated identity key, read back on insert and 0 before then.
			/// </summary>
			[DataMember(Order = 1), global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_phase_id", Storage="_Output_phase_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
			public int Output_phase_id
			{
				get
				{
					return this._Output_phase_id;
				}
				set
				{
					if ((this._Output_phase_id != value))
					{
						this.OnOutput_phase_idChanging(value);
						this.SendPropertyChanging();
						this._Output_phase_id = value;
						this.SendPropertyChanged("Output_phase_id");
						this.OnOutput_phase_idChanged();
					}
				}
			}
			
			[DataMember(Order = 2), global::System.Data.Linq.Mapping.ColumnAttribute(Name="output_sequence_id", Storage="_Output_sequence_id", DbType="Int NOT NULL")]
			public int Output_sequence_id
			{
				get
				{
					return this._Output_sequence_id;
				}
				set
				{
					if ((this._Output_sequence_id != value))
					{
						this.OnOutput_sequence_idChanging(value);
						this.SendPropertyChanging();
						this._Output_sequence_id = value;
						this.SendPropertyChanged("Output_sequence_id");
						this.OnOutput_sequence_idChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="phase_time", Storage="_Phase_time", DbType="Int NOT NULL"), DataMember(Order = 3)]
			public int Phase_time
			{
				get
				{
					return this._Phase_time;
				}
				set
				{
					if ((this._Phase_time != value))
					{
						this.OnPhase_timeChanging(value);
						this.SendPropertyChanging();
						this._Phase_time = value;
						this.SendPropertyChanged("Phase_time");
						this.OnPhase_timeChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="displayed_green_time", Storage="_Displayed_green_time", DbType="Int NOT NULL"), DataMember(Order = 4)]
			public int Displayed_green_time
			{
				get
				{
					return this._Displayed_green_time;
				}
				set
				{
					if ((this._Displayed_green_time != value))
					{
						this.OnDisplayed_green_timeChanging(value);
						this.SendPropertyChanging();
						this._Displayed_green_time = value;
						this.SendPropertyChanged("Displayed_green_time");
						this.OnDisplayed_green_timeChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="change_time", Storage="_Change_time", DbType="Int NOT NULL"), DataMember(Order = 5)]
			public int Change_time
			{
				get
				{
					return this._Change_time;
				}
				set
				{
					if ((this._Change_time != value))
					{
						this.OnChange_timeChanging(value);
						this.SendPropertyChanging();
						this._Change_time = value;
						this.SendPropertyChanged("Change_time");
						this.OnChange_timeChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="green_start", Storage="_Green_start", DbType="Int NOT NULL"), DataMember(Order = 6)]
			public int Green_start
			{
				get
				{
					return this._Green_start;
				}
				set
				{
					if ((this._Green_start != value))
					{
						this.OnGreen_startChanging(value);
						this.SendPropertyChanging();
						this._Green_start = value;
						this.SendPropertyChanged("Green_start");
						this.OnGreen_startChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="green_end", Storage="_Green_end", DbType="Int NOT NULL"), DataMember(Order = 7)]
			public int Green_end
			{
				get
				{
					return this._Green_end;
				}
				set
				{
					if ((this._Green_end != value))
					{
						this.OnGreen_endChanging(value);
						this.SendPropertyChanging();
						this._Green_end = value;
						this.SendPropertyChanged("Green_end");
						this.OnGreen_endChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="start_intergreen", Storage="_Start_intergreen", DbType="Int NOT NULL"), DataMember(Order = 8)]
			public int Start_intergreen
			{
				get
				{
					return this._Start_intergreen;
				}
				set
				{
					if ((this._Start_intergreen != value))
					{
						this.OnStart_intergreenChanging(value);
						this.SendPropertyChanging();
						this._Start_intergreen = value;
						this.SendPropertyChanged("Start_intergreen");
						this.OnStart_intergreenChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="terminating_intergreen", Storage="_Terminating_intergreen", DbType="Int NOT NULL"), DataMember(Order = 9)]
			public int Terminating_intergreen
			{
				get
				{
					return this._Terminating_intergreen;
				}
				set
				{
					if ((this._Terminating_intergreen != value))
					{
						this.OnTerminating_intergreenChanging(value);
						this.SendPropertyChanging();
						this._Terminating_intergreen = value;
						this.SendPropertyChanged("Terminating_intergreen");
						this.OnTerminating_intergreenChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="sequencepos", Storage="_Sequencepos", DbType="Int NOT NULL"), DataMember(Order = 10)]
			public int Sequencepos
			{
				get
				{
					return this._Sequencepos;
				}
				set
				{
					if ((this._Sequencepos != value))
					{
						this.OnSequenceposChanging(value);
						this.SendPropertyChanging();
						this._Sequencepos = value;
						this.SendPropertyChanged("Sequencepos");
						this.OnSequenceposChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="phase_split_percent", Storage="_Phase_split_percent", DbType="Real NOT NULL"), DataMember(Order = 11)]
			public float Phase_split_percent
			{
				get
				{
					return this._Phase_split_percent;
				}
				set
				{
					if ((this._Phase_split_percent != value))
					{
						this.OnPhase_split_percentChanging(value);
						this.SendPropertyChanging();
						this._Phase_split_percent = value;
						this.SendPropertyChanged("Phase_split_percent");
						this.OnPhase_split_percentChanged();
					}
				}
			}
			
			/// <summary>
			/// Same linking pattern as Lane.Leg: the old sequence's Output_phases loses this row,
			/// the new one gains it, and Output_sequence_id follows the parent's key. DeleteOnNull
			/// deletes the row on submit when it is detached.
			/// </summary>
			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Output_sequence_Output_phase", Storage="_Output_sequence", ThisKey="Output_sequence_id", OtherKey="Output_sequence_id", IsForeignKey=true, DeleteOnNull=true)]
			public Output_sequence Output_sequence
			{
				get
				{
					return this._Output_sequence.Entity;
				}
				set
				{
					Output_sequence previousValue = this._Output_sequence.Entity;
					if (((previousValue != value) 
								|| (this._Output_sequence.HasLoadedOrAssignedValue == false)))
					{
						this.OnOutput_sequenceChanging(value);
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							this._Output_sequence.Entity = null;
							previousValue.Output_phases.Remove(this);
						}
						this._Output_sequence.Entity = value;
						if ((value != null))
						{
							value.Output_phases.Add(this);
							this._Output_sequence_id = value.Output_sequence_id;
						}
						else
						{
							// Detaching leaves Output_sequence_id at 0.
							this._Output_sequence_id = default(int);
						}
						this.SendPropertyChanged("Output_sequence");
						this.OnOutput_sequenceChanged();
					}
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
			/// This entity has no child collection, so only the parent reference needs resetting
			/// before OnCreated.
			/// </summary>
			private void Initialize()
			{
				this._Output_sequence = default(EntityRef<Output_sequence>);
				OnCreated();
			}
			/// <summary>
			/// Needed because deserialization skips constructors; unlike Lane, no serializing flag
			/// is kept, since there is no child set to hide.
			/// </summary>
			[global::System.Runtime.Serialization.OnDeserializing()]
			[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			public void OnDeserializing(StreamingContext context)
			{
				Initialize();
			}
		}
				
		[global::System.Data.Linq.Mapping.TableAttribute(Name="site_signalised")]
		[DataContract()]
		public partial class Site_signalised : INotifyPropertyChanging, INotifyPropertyChanged
		{
			/// <summary>
			/// Controltype: fixed time or actuated.
			/// </summary>
			public enum Controltypes
			{
				/// <summary>
				/// Stored in the int Controltype column as 0 for fixed time and 1 for actuated.
				/// </summary>
				Fixed = 0,
				Actuated = 1,
			}
		
			private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
			private int _Site_signalised_id;
			
			private int _Site_id;
			
			/// <summary>
			/// Plain int matching the column; cast it to Controltypes to compare with the named
			/// values.
			/// </summary>
			private int _Controltype;
			
			private EntityRef<Site> _Site;

			#region Extensibility Method Definitions
			partial void OnCreated();
			partial void OnSite_signalised_idChanging(int value);
			partial void OnSite_signalised_idChanged();
			partial void OnSite_idChanging(int value);
			partial void OnSite_idChanged();
			partial void OnControltypeChanging(int value);
			partial void OnControltypeChanged();
			partial void OnSiteChanging(Site value);
			partial void OnSiteChanged();
			#endregion

            /// <summary>
            /// Initialize runs before the copy so the site reference is in its default state;
            /// matching members of the model are then copied onto this entity.
            /// </summary>
            public Site_signalised(Resources.Model_signalised ModelSignalised)
            {
                this.Initialize();

                ObjectReflector.Copy(typeof(Resources.Model_signalised), typeof(Site_signalised), ModelSignalised, this, true);
            }

            public Site_signalised()
			{
				this.Initialize();
			}
			
			/// <summary>
			/// Database-generated identity key, 0 until inserted.
			/// </summary>
			[DataMember(Order = 1), global::System.Data.Linq.Mapping.ColumnAttribute(Name="site_signalised_id", Storage="_Site_signalised_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
			public int Site_signalised_id
			{
				get
				{
					return this._Site_signalised_id;
				}
				set
				{
					if ((this._Site_signalised_id != value))
					{
						this.OnSite_signalised_idChanging(value);
						this.SendPropertyChanging();
						this._Site_signalised_id = value;
						this.SendPropertyChanged("Site_signalised_id");
						this.OnSite_signalised_idChanged();
					}
				}
			}
			
			[DataMember(Order = 2), global::System.Data.Linq.Mapping.ColumnAttribute(Name="site_id", Storage="_Site_id", DbType="Int NOT NULL")]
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
						this.OnSite_idChanging(value);
						this.SendPropertyChanging();
						this._Site_id = value;
						this.SendPropertyChanged("Site_id");
						this.OnSite_idChanged();
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Name="controltype", Storage="_Controltype", DbType="Int NOT NULL"), DataMember(Order = 3)]
			public int Controltype
			{
				get
				{
					return this._Controltype;
				}
				set
				{
					if ((this._Controltype != value))
					{
						this.OnControltypeChanging(value);
						this.SendPropertyChanging();
						this._Controltype = value;
						this.SendPropertyChanged("Controltype");
						this.OnControltypeChanged();
					}
				}
			}
			
			/// <summary>
			/// Links this row to its site by Site_id, keeping the site's Site_signaliseds
			/// collection in step; DeleteOnNull deletes the row on submit when Site is set to null.
			/// </summary>
			[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Site_Site_signalised", Storage="_Site", ThisKey="Site_id", OtherKey="Site_id", IsForeignKey=true, DeleteOnNull=true)]
			public Site Site
			{
				get
				{
					return this._Site.Entity;
				}
				set
				{
					Site previousValue = this._Site.Entity;
					if (((previousValue != value) 
								|| (this._Site.HasLoadedOrAssignedValue == false)))
					{
						this.OnSiteChanging(value);
						this.SendPropertyChanging();
						if ((previousValue != null))
						{
							// Cleared before the old site's collection changes, as in the other
							// reference setters.
							this._Site.Entity = null;
							previousValue.Site_signaliseds.Remove(this);
						}
						this._Site.Entity = value;
						if ((value != null))
						{
							value.Site_signaliseds.Add(this);
							// Copies the parent's key into the foreign-key field directly, so no
							// Site_id notification is raised.
							this._Site_id = value.Site_id;
						}
						else
						{
							this._Site_id = default(int);
						}
						this.SendPropertyChanged("Site");
						this.OnSiteChanged();
					}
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
			/// Resets the site reference, then calls OnCreated.
			/// </summary>
			private void Initialize()
			{
				this._Site = default(EntityRef<Site>);
				OnCreated();
			}
            /// <summary>
            /// Deserialization skips constructors, so this callback runs Initialize in their place.
            /// </summary>
            [global::System.Runtime.Serialization.OnDeserializing()]
            [global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
            public void OnDeserializing(StreamingContext context)
            {
                Initialize();
            }
		}
}
#pragma warning restore 1591
