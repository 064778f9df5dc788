/*
 * Lays out one leg of a roundabout drawing. From the leg's lane data it builds the approach, slip,
 * continuous and exit lane sets, real and fictitious circulating widths, a family of radii R1 to
 * R7, and the splitter-island and kerb points where the leg meets the circulating carriageway. The
 * radii and points are linked through ContinuousLinq reactive registrations, so setting R1 in
 * CalculateLegValues cascades through R7, R3, R4, R2, R5, R6, the outward offsets and every
 * splitter and kerb point without explicit calls. CalculateRoundaboutValues creates the lists that
 * the lane-marking steps fill, so it must run before them, and CreateLaneMarkings must precede
 * CalculateLaneMarkings, which pre-renders the lines it made. Most Left/Right members just map to
 * Entry/Exit depending on whether traffic drives on the left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using AlroVex.SI.Data;
using System.Windows.Media;
using System.Windows.Threading;
using ContinuousLinq;
using ContinuousLinq.Reactive;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    /// <summary>
    /// Holds one leg's geometry in metres, scaled by 10 when turned into drawing points, and reacts
    /// to its own property changes to keep dependent radii and points current.
    /// </summary>
    public class RoundaboutLeg : IntersectionComponent
    {
        /// <summary>
        /// Neighbouring legs, looked up from the roundabout on first use and then cached. A null
        /// lookup result is not cached, so the lookup repeats on the next access.
        /// </summary>
        private RoundaboutLeg _NextLeg;
        private RoundaboutLeg _PreviousLeg;

        #region Debugging stuff
        /// <summary>
        /// Recreated as an empty list each time CalculateRoundaboutValues runs.
        /// </summary>
        public List<Point> DebugPoints;
        #endregion

        /// <summary>
        /// Registers the reactive dependency graph once per type. Each Call runs on an instance
        /// whenever the named property of that instance changes, so assigning one value can run
        /// several calculators in turn.
        /// </summary>
        static RoundaboutLeg()
        {
            var dependsOn = ReactiveObject.Register<RoundaboutLeg>();

            // R1 drives R7 and R3. R7 then drives R1 back through CalculateR7Values, and R3 drives
            // R4, R2 and R5.
            dependsOn.Call(me => me.CalculateR1Values())
                .OnChanged(me => me.R1);
            dependsOn.Call(me => me.CalculateR2Values())
                .OnChanged(me => me.R2);
            dependsOn.Call(me => me.CalculateR3Values())
                .OnChanged(me => me.R3);
            dependsOn.Call(me => me.CalculateR5Values())
                .OnChanged(me => me.R5);
            dependsOn.Call(me => me.CalculateR7Values())
                .OnChanged(me => me.R7);

            // Exit-side chain: the outward offset gives the splitter exit end, origin and start.
            // The origin gives the end angle, the angle gives KerbExitEnd, and the start gives
            // KerbExitStart.
            dependsOn.Call(me => me.CalculateSplitterExitOutwardOffsetValues())
                .OnChanged(me => me.SplitterExitOutwardOffset);
            // A change of centre island recomputes both outward offsets, because they return early
            // while the island is null.
            dependsOn.Call(me => me.CalculateSplitterExitOutwardOffset())
                .OnChanged(me => me.Roundabout.CentreIsland);
            dependsOn.Call(me => me.CalculateSplitterExitOriginValues())
                .OnChanged(me => me.SplitterExitOrigin);
            dependsOn.Call(me => me.CalculateSplitterExitEndAngleValues())
                .OnChanged(me => me.SplitterExitEndAngle);
            dependsOn.Call(me => me.CalculateSplitterExitStartValues())
                .OnChanged(me => me.SplitterExitStart);

            // Entry-side chain, mirroring the exit side: the offset gives origin, start and end.
            // The start gives KerbEntryStart, the end gives the end angle, and the angle gives
            // KerbEntryEnd.
            dependsOn.Call(me => me.CalculateSplitterEntryOutwardOffsetValues())
                .OnChanged(me => me.SplitterEntryOutwardOffset);
            dependsOn.Call(me => me.CalculateSplitterEntryOutwardOffset())
                .OnChanged(me => me.Roundabout.CentreIsland);
            dependsOn.Call(me => me.CalculateSplitterEntryStartValues())
                .OnChanged(me => me.SplitterEntryStart);
            dependsOn.Call(me => me.CalculateSplitterEntryEndValues())
                .OnChanged(me => me.SplitterEntryEnd);
            dependsOn.Call(me => me.CalculateSplitterEntryEndAngleValues())
                .OnChanged(me => me.SplitterEntryEndAngle);

            // Eccentricity and rotation change the ellipse that the offsets are measured from, so
            // they rerun the same handler as an R2 change.
            dependsOn.Call(me => me.CalculateR2Values())
                .OnChanged(me => me.Roundabout.Eccentricity)
                .OnChanged(me => me.Roundabout.Rotation);
        }

        /// <summary>
        /// Derives the lane sets and the approach width. Circulating values are left to
        /// CalculateRoundaboutValues, which needs neighbouring legs that may not exist yet.
        /// </summary>
        public RoundaboutLeg (Leg leg, Roundabout roundabout)
            : base()
	    {
            // Roundabout and Leg are set first because Direction reads Leg.Orientation and the
            // lane queries below read Roundabout.DriveOnLeft.
            Roundabout = roundabout;
            this.Leg = leg;

            UnitVectors = new LegUnitVectors(Direction, roundabout.DriveOnLeft);

            // These are deferred LINQ queries, so they are re-evaluated on every enumeration
            // against the current lane data. Plain approach lanes exclude slip and continuous-turn
            // lanes unless one of their lane approaches has a through discipline. Ordering is by
            // ascending lane number when driving on the left and by descending lane number
            // otherwise.
            ApproachLanes = Leg.Lanes.Where(l => l.Approachlane && !((l.LaneApproach.IsSlipLane || l.LaneApproach.IsContinuousTurnLane) && l.Lane_approaches.Count(la => la.HasDisciplineThrough) == 0)).OrderBy(l => Roundabout.DriveOnLeft ? l.Laneno : -l.Laneno);
            // Only slip lanes that turn towards the kerb side are kept: a left discipline when
            // driving on the left, a right discipline otherwise.
            ApproachSlipLanes = Leg.Lanes.Where(l => l.Approachlane).Where(l => l.LaneApproach.IsSlipLane && (Roundabout.DriveOnLeft ? l.LaneApproach.HasDisciplineLeft : l.LaneApproach.HasDisciplineRight)).OrderBy(l => Roundabout.DriveOnLeft ? l.Laneno : -l.Laneno);
            ApproachContinuousLanes = Leg.Lanes.Where(l => l.Approachlane).Where(l => l.LaneApproach.IsContinuousTurnLane && (Roundabout.DriveOnLeft ? l.LaneApproach.HasDisciplineLeft : l.LaneApproach.HasDisciplineRight)).OrderBy(l => Roundabout.DriveOnLeft ? l.Laneno : -l.Laneno);
            // Union also drops duplicates, so a slip lane with a through discipline, which is in
            // both ApproachLanes and ApproachSlipLanes, appears once.
            AllApproachLanes = ApproachLanes.Union(ApproachSlipLanes).Union(ApproachContinuousLanes);

            // Lane widths are summed in the site's units; US units are in feet and are multiplied
            // by 0.3048 to give metres.
            ApproachWidth = ApproachLanes.Sum(l => l.Width) * ((Roundabout.Units == enumSIUnits.US) ? 0.3048 : 1);
        }

        /// <summary>
        /// Sets exit lanes, circulating widths, one-way flags, empty line lists and the short-lane
        /// kerb distances. It reads PreviousLeg, so every leg of the roundabout must already be
        /// registered.
        /// </summary>
        public void CalculateRoundaboutValues()
        {
            int numPreviousContinuousLanes = PreviousLeg.ApproachContinuousLanes.Count();
            // Exit lanes are ordered opposite to approach lanes: descending lane number when
            // driving on the left.
            ExitLanes = Leg.Lanes.Where(l=> !l.Approachlane).OrderBy(l => Roundabout.DriveOnLeft ? -l.Laneno : l.Laneno);
            
            // The first exit lanes in that order are reserved for the previous leg's
            // continuous-turn lanes. Example: previous leg has 2 continuous lanes and this leg has
            // 3 exit lanes, so 2 become ExitContinuousLanes and 1 remains in ExitLanes. The Take
            // is built before ExitLanes is reassigned, so both start from the full ordered list.
            ExitContinuousLanes = ExitLanes.Take(numPreviousContinuousLanes);
            ExitLanes = ExitLanes.Skip(numPreviousContinuousLanes);
            // Records how many continuous lanes found no exit lane. Example: 2 needed, 1 exit lane
            // available, so the shortfall is 1.
            if (ExitContinuousLanes.Count() < numPreviousContinuousLanes)
                ExitContinuousLanesDefecit = numPreviousContinuousLanes - ExitContinuousLanes.Count();

            ExitWidth = ExitLanes.Sum(l => l.Width) * ((Roundabout.Units == enumSIUnits.US) ? 0.3048 : 1);

            CirculatingLanes = Leg.LegRoundabout.Num_circulating_lanes;
            // The fictitious lane count is the larger of this leg's approach lane count and the
            // highest circulating lane count on any leg of the site; it sizes R1 and the splitter
            // ends.
            FictitiousCirculatingLanes = Math.Max(ApproachLanes.Count(), Leg.Site.Legs.Max(l => l.LegRoundabout.Num_circulating_lanes));
            FictitiousCirculatingLanesDifference = CirculatingLanes - CirculatingLanes;

            CirculatingWidth = Leg.LegRoundabout.Circulating_width * ((Roundabout.Units == enumSIUnits.US) ? 0.3048 : 1);

            // A leg with no exit lanes counts as a one-way approach, and a leg with no plain
            // approach lanes counts as a one-way exit.
            IsOneWayApproach = ExitLanes.Count() == 0;
            IsOneWayExit = ApproachLanes.Count() == 0;

            // Circulating width becomes the average lane width times the circulating lane count
            // times the roundabout's expanding factor, from approach lanes if there are any,
            // otherwise from exit lanes. Example: approach width 7.0 over 2 lanes, 2 circulating
            // lanes, factor 1.2 gives 3.5 * 2 * 1.2 = 8.4.
            if (ApproachWidth == 0)
            {
                if (ExitWidth == 0)
                {
                    // With neither approach nor exit width, CirculatingWidth keeps the leg's
                    // stored value, and only the fictitious width falls back to 4 per circulating
                    // lane times the factor.
                    FictitiousCirculatingWidth = 4 * CirculatingLanes * Roundabout.CirculatingLaneExpandingFactor;
                }
                else
                {
                    CirculatingWidth = ExitWidth / ExitLanes.Count() * CirculatingLanes * Roundabout.CirculatingLaneExpandingFactor;
                    FictitiousCirculatingWidth = ExitWidth / ExitLanes.Count() * CirculatingLanes * Roundabout.CirculatingLaneExpandingFactor;
                }
            }
            else
            {
                CirculatingWidth = ApproachWidth / ApproachLanes.Count() * CirculatingLanes * Roundabout.CirculatingLaneExpandingFactor;
                FictitiousCirculatingWidth = ApproachWidth / ApproachLanes.Count() * CirculatingLanes * Roundabout.CirculatingLaneExpandingFactor;
            }
            // A single circulating lane has its fictitious width nearly doubled, for example 4.2
            // becomes 7.98.
            if (CirculatingLanes == 1)
                FictitiousCirculatingWidth *= 1.9;

            // Fresh lists are created on each call, so a later run drops every line built by
            // earlier lane-marking steps.
            SplitterIsland = new SplitterIsland(this);
            
            ApproachLines = new List<ApproachLaneLine>();
            AllApproachLines = new List<ApproachLaneLine>();
            ExitLines = new List<ExitLaneLine>();
            SolidLines = new List<LaneLine>();
            LaneDisciplines = new List<LaneDiscipline>();

            DebugPoints = new List<Point>();

            OmitLastKerbEntryPoint = false;

            // Starts from the full approach width and subtracts the widths of consecutive short
            // lanes, taken in ApproachLanes order, stopping at the first lane that is not short.
            // Example: widths 3.5, 3.5, 3.0 with only the first lane short gives 10.0 - 3.5 = 6.5.
            KerbApproachEndDistanceFromCentre = ApproachWidth;

            List<Lane> outerApproachLanes = ApproachLanes.OrderBy(l => Roundabout.DriveOnLeft ? l.Laneno : -l.Laneno).ToList();
            for (int i = 0; i < outerApproachLanes.Count; i++)
            {
                Lane l = outerApproachLanes[i];
                if (!l.HasShortlane)
                    break;

                KerbApproachEndDistanceFromCentre -= l.Width * ((Roundabout.Units == enumSIUnits.US) ? 0.3048 : 1);
            }

            ApproachInnerShortLaneEndDistanceFromCentre = 0;
            // The same scan runs from the other end of the approach lanes, but it adds widths of
            // consecutive short lanes from zero and converts the total to metres once at the end.
            List<Lane> innerApproachLanes = ApproachLanes.OrderBy(l => Roundabout.DriveOnLeft ? -l.Laneno : l.Laneno).ToList();
            for (int i = 0; i < innerApproachLanes.Count; i++)
            {
                Lane l = innerApproachLanes[i];
                if (!l.HasShortlane)
                    break;

                ApproachInnerShortLaneEndDistanceFromCentre += l.Width;
            }
            if (Roundabout.Units == enumSIUnits.US)
                ApproachInnerShortLaneEndDistanceFromCentre *= 0.3048;

            ExitInnerShortLaneEndDistanceFromCentre = 0;
            // For exit lanes the ascending lane-number order is the reverse of ExitLanes when
            // driving on the left.
            List<Lane> innerExitLanes = ExitLanes.OrderBy(l => Roundabout.DriveOnLeft ? l.Laneno : -l.Laneno).ToList();
            for (int i = 0; i < innerExitLanes.Count; i++)
            {
                Lane l = innerExitLanes[i];
                if (!l.HasShortlane)
                    break;

                ExitInnerShortLaneEndDistanceFromCentre += l.Width;
            }
            if (Roundabout.Units == enumSIUnits.US)
                ExitInnerShortLaneEndDistanceFromCentre *= 0.3048;

            KerbExitEndDistanceFromCentre = ExitWidth;

            // Here the loop returns instead of breaking; because this is the last step, that only
            // ends the method.
            List<Lane> outerExitLanes = ExitLanes.OrderBy(l => Roundabout.DriveOnLeft ? -l.Laneno : l.Laneno).ToList();
            for (int i = 0; i < outerExitLanes.Count; i++)
            {
                Lane l = outerExitLanes[i];
                if (!l.HasShortlane)
                    return;

                KerbExitEndDistanceFromCentre -= l.Width * ((Roundabout.Units == enumSIUnits.US) ? 0.3048 : 1);
            }
        }

        #region Old properties
        /// <summary>
        /// Each Left/Right pair forwards to Entry or Exit: when driving on the left, left is the
        /// entry side, and when driving on the right, left is the exit side. Setters write through
        /// to the same backing member.
        /// </summary>
        public BezierSegment LeftKerbSegment
        {
            get { return (Roundabout.DriveOnLeft) ? EntryKerbSegment : ExitKerbSegment; }
            set { if (Roundabout.DriveOnLeft) EntryKerbSegment = value; else ExitKerbSegment = value; }
        }
        public BezierSegment RightKerbSegment
        {
            get { return (Roundabout.DriveOnLeft) ? ExitKerbSegment : EntryKerbSegment; }
            set { if (Roundabout.DriveOnLeft) ExitKerbSegment = value; else EntryKerbSegment = value; }
        }

        public Point LeftKerbSegmentStart
        {
            get { return (Roundabout.DriveOnLeft) ? EntryKerbSegmentStart : ExitKerbSegmentStart; }
            set { if (Roundabout.DriveOnLeft) EntryKerbSegmentStart = value; else ExitKerbSegmentStart = value; }
        }
        public Point RightKerbSegmentStart
        {
            get { return (Roundabout.DriveOnLeft) ? ExitKerbSegmentStart : EntryKerbSegmentStart; }
            set { if (Roundabout.DriveOnLeft) ExitKerbSegmentStart = value; else EntryKerbSegmentStart = value; }
        }

        public BezierSegment EntryKerbSegment { get; set; }
        public BezierSegment ExitKerbSegment { get; set; }

        public Point EntryKerbSegmentStart { get; set; }
        public Point ExitKerbSegmentStart { get; set; }
        #endregion

        public RoundaboutLeg NextLeg
        {
            get
            {
                if (_NextLeg == null)
                {
                    _NextLeg = Roundabout.GetNextLeg(Direction);
                }
                return _NextLeg;
            }
        }
        public RoundaboutLeg PreviousLeg
        {
            get
            {
                if (_PreviousLeg == null)
                {
                    _PreviousLeg = Roundabout.GetPreviousLeg(Direction);
                }
                return _PreviousLeg;
            }
        }

        public SplitterIsland SplitterIsland { get; private set; }
        public List<ApproachLaneLine> ApproachLines { get; private set; }
        public List<ApproachLaneLine> AllApproachLines { get; private set; }
        public List<ExitLaneLine> ExitLines { get; private set; }
        public List<LaneLine> SolidLines { get; private set; }
        public List<LaneDiscipline> LaneDisciplines { get; private set; }

        public double ApproachInnerShortLaneEndDistanceFromCentre { get; private set; }
        public double ExitInnerShortLaneEndDistanceFromCentre { get; private set; }

        /// <summary>
        /// Kerb end distances are in metres from the leg centreline. Left and right views pick
        /// approach or exit depending on the driving side.
        /// </summary>
        public double KerbApproachEndDistanceFromCentre { get; private set; }
        public double KerbLeftEndDistanceFromCentre
        {
            get { return Roundabout.DriveOnLeft ? KerbApproachEndDistanceFromCentre : KerbExitEndDistanceFromCentre; }
        }
        public double KerbRightEndDistanceFromCentre
        {
            get { return Roundabout.DriveOnLeft ? KerbExitEndDistanceFromCentre : KerbApproachEndDistanceFromCentre; }
        }
        public double KerbExitEndDistanceFromCentre { get; private set; }

        public Boolean IsCloseToApproachNeighbor { get; private set; }
        public Boolean IsCloseToExitNeighbor { get; private set; }
        /// <summary>
        /// Number of direction steps to the nearest neighbouring leg on each side, or -1 when none
        /// is found. They are set by CalculateLegValues.
        /// </summary>
        public int DistanceToApproachNeighbor { get; private set; }
        public int DistanceToExitNeighbor { get; private set; }

        public Point StopLineEnd { get; set; }
        public Point SlipStopLineEnd { get; set; }

        public double StopLineEndAngle { get; set; }
        public double ExitStopLineEndAngle { get; set; }

        public Point EntrySlipStartPoint { get; set; }
        public Point ExitSlipStartPoint { get; set; }
        public double EntrySlipStartAngle { get; set; }
        public double ExitSlipStartAngle { get; set; }
        public Point LeftSlipStartPoint
        {
            get { return Roundabout.DriveOnLeft ? EntrySlipStartPoint : ExitSlipStartPoint; }
            set { if (Roundabout.DriveOnLeft) EntrySlipStartPoint = value; else ExitSlipStartPoint = value; }
        }
        public Point RightSlipStartPoint
        {
            get { return Roundabout.DriveOnLeft ? ExitSlipStartPoint : EntrySlipStartPoint; }
            set { if (Roundabout.DriveOnLeft) ExitSlipStartPoint = value; else EntrySlipStartPoint = value; }
        }
        public double LeftSlipStartAngle
        {
            get { return Roundabout.DriveOnLeft ? EntrySlipStartAngle : ExitSlipStartAngle; }
            set { if (Roundabout.DriveOnLeft) EntrySlipStartAngle = value; else ExitSlipStartAngle = value; }
        }
        public double RightSlipStartAngle
        {
            get { return Roundabout.DriveOnLeft ? ExitSlipStartAngle : EntrySlipStartAngle; }
            set { if (Roundabout.DriveOnLeft) ExitSlipStartAngle = value; else EntrySlipStartAngle = value; }
        }

        public Roundabout Roundabout { get; private set; }

        private Leg _Leg;
        public Leg Leg
        {
            get { return _Leg; }
            private set { _Leg = value; }
        }

        /// <summary>
        /// These hold deferred queries, so Count(), ToArray() and Sum() re-run the filtering and
        /// ordering each time they are called.
        /// </summary>
        public IEnumerable<Lane> AllApproachLanes { get; private set; }
        public IEnumerable<Lane> ApproachLanes { get; private set; }
        public IEnumerable<Lane> ApproachSlipLanes { get; private set; }
        public IEnumerable<Lane> ApproachContinuousLanes { get; private set; }

        public IEnumerable<Lane> ExitLanes { get; private set; }
        public IEnumerable<Lane> ExitContinuousLanes { get; private set; }
        /// <summary>
        /// Zero unless CalculateRoundaboutValues found fewer exit lanes than the previous leg's
        /// continuous lanes.
        /// </summary>
        public int ExitContinuousLanesDefecit { get; private set; }

        public IEnumerable<Lane> LeftLanes
        {
            get { return Roundabout.DriveOnLeft ? ApproachLanes : ExitLanes; }
        }
        public IEnumerable<Lane> RightLanes
        {
            get { return Roundabout.DriveOnLeft ? ExitLanes : ApproachLanes; }
        }

        public Boolean IsOneWayApproach { get; private set; }
        public Boolean IsOneWayExit { get; private set; }
        public Boolean IsLeftHalfOneWay
        {
            get { return Roundabout.DriveOnLeft ? IsOneWayApproach : IsOneWayExit; }
        }
        public Boolean IsRightHalfOneWay
        {
            get { return Roundabout.DriveOnLeft ? IsOneWayExit : IsOneWayApproach; }
        }
        public Boolean HasSharedSlipTurnLane
        {
            get { return ApproachSlipLanes.Any(l => l.LaneApproach.HasDisciplineThrough); }
        }
        public double SharedSlipTurnLaneWidth
        {
            get
            {
                // SingleOrDefault allows at most one slip lane with a through discipline; if there
                // are more, it throws. With none, the width is 0.
                var lane = ApproachSlipLanes.Where(l => l.LaneApproach.HasDisciplineThrough).SingleOrDefault();
                if (lane != null)
                {
                    return (Roundabout.Units == enumSIUnits.US) ? lane.Width * 0.3048 : lane.Width;
                }
                else return 0.0;
            }
        }

        public LegUnitVectors UnitVectors { get; private set; }

        /// <summary>
        /// Derived from the leg's orientation on every access, so it follows later changes to
        /// Leg.Orientation.
        /// </summary>
        public Intersection.LegDirection Direction { get { return Leg.Orientation.LegDirection(); } }

        public double AdjustedR7
        {
            get
            {
                // Indexes the centre island's per-direction R7 table by the numeric value of this
                // leg's direction, so CentreIsland must not be null here.
                return Roundabout.CentreIsland.NewR7s[(int)Direction];
            }
        }

        #region Omit lines
        /// <summary>
        /// Flags for dropping the last kerb point on the entry or exit side. They are set by
        /// CalculateLegValues and read through the left/right views that follow.
        /// </summary>
        public bool OmitLastKerbEntryPoint { get; set; }
        public bool OmitLastKerbExitPoint { get; set; }
        public bool OmitLastKerbLeftPoint
        {
            get { return Roundabout.DriveOnLeft ? OmitLastKerbEntryPoint : OmitLastKerbExitPoint; }
        }
        public bool OmitLastKerbRightPoint
        {
            get { return Roundabout.DriveOnLeft ? OmitLastKerbExitPoint : OmitLastKerbEntryPoint; }
        }
        #endregion

        #region Circles
        double _R1;
        public double R1
        {
            get { return _R1; }
            // R1 raises its change events through the typed expression helpers rather than a
            // property-name string; the reactive registration on R1 receives these events.
            set { this.OnChanging<RoundaboutLeg, double>(me => me.R1); _R1 = value; this.OnChanged<RoundaboutLeg, double>(me => me.R1); }
        }

        double _R2;
        public double R2
        {
            get { return _R2; }
            set { OnPropertyChanging("R2"); _R2 = value; OnPropertyChanged("R2"); }
        }

        double _R3;
        public double R3
        {
            get { return _R3; }
            set { OnPropertyChanging("R3"); _R3 = value; OnPropertyChanged("R3"); }
        }

        double _R4;
        public double R4
        {
            get { return _R4; }
            set { OnPropertyChanging("R4"); _R4 = value; OnPropertyChanged("R4"); }
        }

        double _R5;
        public double R5
        {
            get { return _R5; }
            set { OnPropertyChanging("R5"); _R5 = value; OnPropertyChanged("R5"); }
        }

        double _R6;
        public double R6
        {
            get { return _R6; }
            set { OnPropertyChanging("R6"); _R6 = value; OnPropertyChanged("R6"); }
        }

        double _R7;
        public double R7
        {
            get { return _R7; }
            // Only R7 skips the change events when the value is unchanged. That stops the R1 → R7
            // → R1 loop once CalculateR7Values leaves R1 within tolerance and R1's handler
            // recomputes an identical R7.
            set { if (_R7 != value) { OnPropertyChanging("R7"); _R7 = value; OnPropertyChanged("R7"); } }
        }
        #endregion

        #region Left entry
        
        Vector _SplitterEntryOutwardOffset;
        public Vector SplitterEntryOutwardOffset
        {
            get { return _SplitterEntryOutwardOffset; }
            set { OnPropertyChanging("SplitterEntryOutwardOffset"); _SplitterEntryOutwardOffset = value; OnPropertyChanged("SplitterEntryOutwardOffset"); }
        }   
        
        #endregion

        #region Right entry
        Vector _SplitterExitOutwardOffset;
        public Vector SplitterExitOutwardOffset
        {
            get { return _SplitterExitOutwardOffset; }
            set { OnPropertyChanging("SplitterExitOutwardOffset"); _SplitterExitOutwardOffset = value; OnPropertyChanged("SplitterExitOutwardOffset"); }
        }
        #endregion

        #region Centre entry
        Point _SplitterEntryOrigin;
        public Point SplitterEntryOrigin
        {
            get { return _SplitterEntryOrigin; }
            set { OnPropertyChanging("SplitterEntryOrigin"); _SplitterEntryOrigin = value; OnPropertyChanged("SplitterEntryOrigin"); }
        }
        
                double _SplitterEntryEndAngle;
        public double SplitterEntryEndAngle
        {
            get { return _SplitterEntryEndAngle; }
            set { OnPropertyChanging("SplitterEntryEndAngle"); _SplitterEntryEndAngle = value; OnPropertyChanged("SplitterEntryEndAngle"); }
        }   
        public double SplitterLeftEndAngle
        {
            get { return Roundabout.DriveOnLeft ? SplitterEntryEndAngle : SplitterExitEndAngle; }
        }
        public double SplitterRightEndAngle
        {
            get { return Roundabout.DriveOnLeft ? SplitterExitEndAngle : SplitterEntryEndAngle; }
        }   
        #endregion
        
        #region Centre exit
        Point _SplitterExitOrigin;
        public Point SplitterExitOrigin
        {
            get { return _SplitterExitOrigin; }
            set { OnPropertyChanging("SplitterExitOrigin"); _SplitterExitOrigin = value; OnPropertyChanged("SplitterExitOrigin"); }
        }

        double _SplitterExitEndAngle;
        public double SplitterExitEndAngle
        {
            get { return _SplitterExitEndAngle; }
            set { OnPropertyChanging("SplitterExitEndAngle"); _SplitterExitEndAngle = value; OnPropertyChanged("SplitterExitEndAngle"); }
        }
        #endregion

        #region Left entry/centre entry/right exit

        Point _SplitterEntryStart;
        public Point SplitterEntryStart
        {
            get { return _SplitterEntryStart; }
            set { OnPropertyChanging("SplitterEntryStart"); _SplitterEntryStart = value; OnPropertyChanged("SplitterEntryStart"); }
        }

        public Point SplitterEntryShortStart { get; private set; }
        public Point SplitterExitShortStart { get; private set; }

        public Point SplitterEntryLineStart
        {
            // Drawing points are in tenths of a metre, so this puts the line start 180 units, that
            // is 18 m, outward from the splitter entry start.
            get { return SplitterEntryStart + UnitVectors.Outwards * 180; }
        }

        Point _SplitterEntryEnd;
        public Point SplitterEntryEnd
        {
            get { return _SplitterEntryEnd; }
            set { OnPropertyChanging("SplitterEntryEnd"); _SplitterEntryEnd = value; OnPropertyChanged("SplitterEntryEnd"); }
        }
        public Point SplitterLeftEnd
        {
            get { return Roundabout.DriveOnLeft ? SplitterEntryEnd : SplitterExitEnd; }
        }
        public Point SplitterRightEnd
        {
            get { return Roundabout.DriveOnLeft ? SplitterExitEnd : SplitterEntryEnd; }
        }
        #endregion

        #region Right entry / centre entry / left exit

        public Point KerbEntryLineStart
        {
            get
            {
                // The kerb line on the entry side is offset sideways from the splitter line start
                // by the width of the approach lines that are not short, scaled by 10.
                return SplitterLineStart + StartApproachWidth * 10 * UnitVectors.TowardsEntry;
            }
        }
        public Point KerbExitLineStart
        {
            get
            {
                return SplitterLineStart + StartExitWidth * 10 * UnitVectors.TowardsExit;
            }
        }
        public Point KerbLeftLineStart
        {
            get
            {
                return Roundabout.DriveOnLeft ? KerbEntryLineStart : KerbExitLineStart;
            }
        }
        public Point KerbRightLineStart
        {
            get
            {
                return Roundabout.DriveOnLeft ? KerbExitLineStart : KerbEntryLineStart;
            }
        }
        
        Point _KerbEntryStart;
        public Point KerbEntryStart
        {
            get { return _KerbEntryStart; }
            set { OnPropertyChanging("KerbEntryStart"); _KerbEntryStart = value; OnPropertyChanged("KerbEntryStart"); }
        }
        public Point KerbLeftStart
        {
            get { return Roundabout.DriveOnLeft ? KerbEntryStart : KerbExitStart; }
        }
        public Point KerbRightStart
        {
            get { return Roundabout.DriveOnLeft ? KerbExitStart : KerbEntryStart; }
        }

        Point _KerbEntryEnd;
        public Point KerbEntryEnd
        {
            get { return _KerbEntryEnd; }
            set { OnPropertyChanging("KerbEntryEnd"); _KerbEntryEnd = value; OnPropertyChanged("KerbEntryEnd"); }
        }

        SweepDirection _SplitterEntryArcDirection;
        public SweepDirection SplitterEntryArcDirection
        {
            get { return _SplitterEntryArcDirection; }
            set { OnPropertyChanging("SplitterEntryArcDirection"); _SplitterEntryArcDirection = value; OnPropertyChanged("SplitterEntryArcDirection"); }
        }
        #endregion
        
        #region Right exit / centre exit / left entry
        
        Point _SplitterExitStart;
        public Point SplitterExitStart
        {
            get { return _SplitterExitStart; }
            set { OnPropertyChanging("SplitterExitStart"); _SplitterExitStart = value; OnPropertyChanged("SplitterExitStart"); }
        }
        public Point SplitterExitLineStart
        {
            get { return SplitterExitStart + UnitVectors.Outwards * 180; }
        }

        public Point SplitterStart
        {
            get
            {
                // Chooses whichever of the two splitter starts lies farther from the drawing
                // origin (0,0).
                return (((Vector)SplitterEntryStart).Length > ((Vector)SplitterExitStart).Length) ? SplitterEntryStart : SplitterExitStart;
            }
        }
        public Point SplitterLineStart
        {
            get
            {
                // A one-way exit has no approach lanes, so the exit splitter line is used instead
                // of the entry line.
                return IsOneWayExit? SplitterExitLineStart : SplitterEntryLineStart;
            }
        }

        Point _SplitterExitEnd;
        public Point SplitterExitEnd
        {
            get { return _SplitterExitEnd; }
            set { OnPropertyChanging("SplitterExitEnd"); _SplitterExitEnd = value; OnPropertyChanged("SplitterExitEnd"); }
        }

        Point _KerbExitStart;
        public Point KerbExitStart
        {
            get { return _KerbExitStart; }
            set { OnPropertyChanging("KerbExitStart"); _KerbExitStart = value; OnPropertyChanged("KerbExitStart"); }
        }

        Point _KerbExitEnd;
        public Point KerbExitEnd
        {
            get { return _KerbExitEnd; }
            set { OnPropertyChanging("KerbExitEnd"); _KerbExitEnd = value; OnPropertyChanged("KerbExitEnd"); }
        }

        public Point KerbLeftEnd
        {
            get { return Roundabout.DriveOnLeft ? KerbEntryEnd : KerbExitEnd; }
        }
        public Point KerbRightEnd
        {
            get { return Roundabout.DriveOnLeft ? KerbExitEnd : KerbEntryEnd; }
        }

        SweepDirection _SplitterExitArcDirection;
        public SweepDirection SplitterExitArcDirection
        {
            get { return _SplitterExitArcDirection; }
            set { OnPropertyChanging("SplitterExitArcDirection"); _SplitterExitArcDirection = value; OnPropertyChanged("SplitterExitArcDirection"); }
        }
        #endregion

        #region Widths
        /// <summary>
        /// StartApproachWidth and StartExitWidth are set by CreateLaneMarkings to the widths of
        /// lines that are neither middle-short nor outer-short.
        /// </summary>
        double _StartApproachWidth;
        public double StartApproachWidth
        {
            get { return _StartApproachWidth; }
            set { OnPropertyChanging("StartApproachWidth"); _StartApproachWidth = value; OnPropertyChanged("StartApproachWidth"); }
        }
        public double LeftWidth
        {
            get { return Roundabout.DriveOnLeft ? ApproachWidth : ExitWidth; }
        }
        public double RightWidth
        {
            get { return Roundabout.DriveOnLeft ? ExitWidth : ApproachWidth; }
        }
        public double LeftStartWidth
        {
            get { return Roundabout.DriveOnLeft ? StartApproachWidth : StartExitWidth; }
            set { if (Roundabout.DriveOnLeft) StartApproachWidth = value; else StartExitWidth = value; }
        }
        public double RightStartWidth
        {
            get { return Roundabout.DriveOnLeft ? StartExitWidth : StartApproachWidth; }
            set { if (Roundabout.DriveOnLeft) StartExitWidth = value; else StartApproachWidth = value; }
        }

        double _ApproachWidth;
        public double ApproachWidth
        {
            get { return _ApproachWidth; }
            set { OnPropertyChanging("ApproachWidth"); _ApproachWidth = value; OnPropertyChanged("ApproachWidth"); }
        }

        public double _StartExitWidth;
        public double StartExitWidth
        {
            get { return _StartExitWidth; }
            set { OnPropertyChanging("StartExitWidth"); _StartExitWidth = value; OnPropertyChanged("StartExitWidth"); }
        }

        double _ExitWidth;
        public double ExitWidth
        {
            get { return _ExitWidth; }
            set { OnPropertyChanging("ExitWidth"); _ExitWidth = value; OnPropertyChanged("ExitWidth"); }
        }

        int _CirculatingLanes;
        public int CirculatingLanes
        {
            get { return _CirculatingLanes; }
            set { OnPropertyChanging("CirculatingLanes"); _CirculatingLanes = value; OnPropertyChanged("CirculatingLanes"); }
        }

        public int FictitiousCirculatingLanes { get; set; }
        public int FictitiousCirculatingLanesDifference { get; set; }

        double _CirculatingWidth;
        public double CirculatingWidth
        {
            get { return _CirculatingWidth; }
            set { OnPropertyChanging("CirculatingWidth"); _CirculatingWidth = value; OnPropertyChanged("CirculatingWidth"); }
        }

        public double FictitiousCirculatingWidth { get; set; }

        /// <summary>
        /// Circulating lanes that have no matching exit lane; set by PreCalculateLaneMarkings.
        /// </summary>
        private int _CirculatingLanesLinesTaken;
        public int CirculatingLanesLinesTaken
        {
            get { return _CirculatingLanesLinesTaken; }
            set { _CirculatingLanesLinesTaken = value; }
        }

        private int _SpareExitLanes;
        public int SpareExitLanes
        {
            get { return _SpareExitLanes; }
            set { _SpareExitLanes = value; }
        }
        #endregion

        /// <summary>
        /// Requires ExitLanes and PreviousLeg's circulating count from CalculateRoundaboutValues.
        /// SolidLines must exist and IsCloseToExitNeighbor should already be set by
        /// CalculateLegValues.
        /// </summary>
        public void PreCalculateLaneMarkings()
        {
            // Example: 3 circulating lanes and 1 exit lane give 2 lines taken. With 1 circulating
            // lane, 3 exit lanes and a previous leg with 1 circulating lane, 0 are taken and
            // SpareExitLanes is 3 - 1 - 0 = 2.
            CirculatingLanesLinesTaken = Math.Max(CirculatingLanes - ExitLanes.Count(), 0);
            SpareExitLanes = Math.Max(ExitLanes.Count() - PreviousLeg.CirculatingLanes - CirculatingLanesLinesTaken, 0);

            CalculateSolidLaneMarkings();
        }

        public void CalculateSolidLaneMarkings()
        {
            for (int i = 1; i < CirculatingLanes; i++)
            {
                var line = new LaneLine(this, i, IsCloseToExitNeighbor);
                SolidLines.Add(line);
            }
        }

        /// <summary>
        /// Pre-renders the lines made by CreateLaneMarkings, then builds one LaneDiscipline per
        /// plain approach lane, in ApproachLanes order.
        /// </summary>
        public void CalculateLaneMarkings()
        {
            foreach (var line in ApproachLines)
                line.PreRender();
            foreach (var line in ExitLines)
                line.PreRender();

            for (int i = 0; i < ApproachLanes.Count(); i++)
            {
                var lane = ApproachLanes.ToArray()[i];

                // Lanes to the left have higher lane numbers when driving on the left and lower
                // ones otherwise. Example: driving on the left with lanes 1, 2, 3 of widths 3.5,
                // 3.5, 3.0, lane 2 has lane 3 to its left, so count 1, laneWidth 3.0 and width
                // 6.5.
                var laneToTheLeft = (this.Roundabout.DriveOnLeft) ? ApproachLanes.Where(l => l.Laneno > lane.Laneno) : ApproachLanes.Where(l => l.Laneno < lane.Laneno);
                int laneCount = laneToTheLeft.Count();
                double laneWidth = laneToTheLeft.Sum(l => l.Width);

                double width = laneWidth + lane.Width;
                // Both widths are summed in site units and converted to metres together only for
                // US sites.
                if (Roundabout.Units == enumSIUnits.US)
                {
                    laneWidth *= 0.3048;
                    width *= 0.3048;
                }

                var laneDiscipline = new LaneDiscipline(this, lane, width, laneWidth, laneCount);
                LaneDisciplines.Add(laneDiscipline);
            }
        }

        /// <summary>
        /// Creates approach lines for every approach lane, slip and continuous ones included, but
        /// keeps only plain approach lanes in ApproachLines. Only ApproachLines and ExitLines go
        /// through the two initialization phases below.
        /// </summary>
        public void CreateLaneMarkings()
        {
            for (int i = 0; i < AllApproachLanes.Count(); i++)
            {
                var line = new ApproachLaneLine(this, AllApproachLanes.ToArray()[i]);
                if (ApproachLanes.Contains(line.Lane))
                    ApproachLines.Add(line);
                AllApproachLines.Add(line);
            }
            for (int i = 0; i < ExitLanes.Count(); i++)
            {
                var line = new ExitLaneLine(this, ExitLanes.ToArray()[i]);
                ExitLines.Add(line);
            }

            // All lines are pre-initialized before any is initialized. Initialize may therefore
            // rely on state that PreInitialize set on other lines of the leg.
            foreach (var line in ApproachLines)
                line.PreInitialize();
            foreach (var line in ExitLines)
                line.PreInitialize();

            foreach (var line in ApproachLines)
                line.Initialize();
            foreach (var line in ExitLines)
                line.Initialize();

            // Start widths include only lines that are neither middle-short nor outer-short, so
            // short lanes do not widen the kerb line offset.
            StartApproachWidth = ApproachLines.Sum(l => (l.IsMiddleShort || l.IsOuterShort) ? 0 : l.Width);
            StartExitWidth = ExitLines.Sum(l => (l.IsMiddleShort || l.IsOuterShort) ? 0 : l.Width);
        }

        /// <summary>
        /// Finds the nearest neighbouring legs, sets the kerb-point omit flags, and assigns R1,
        /// which starts the whole reactive radius and point cascade.
        /// </summary>
        public void CalculateLegValues ()
	    {
            if (Roundabout.DriveOnLeft)
            {
                DistanceToApproachNeighbor = -1;
                DistanceToExitNeighbor = -1;
                // Driving on the left, the approach neighbour is searched at negative direction
                // offsets and the exit neighbour at positive ones, for offsets 1 to 7. The first
                // hit on each side wins. Example: legs at offsets -2 and +1 give approach distance
                // 2 and exit distance 1.
                for(int i = 1; i < 8; i++)
                {
                    if (DistanceToApproachNeighbor == -1 && Roundabout.Legs.ContainsKey(Direction.Add(-i)))
                        DistanceToApproachNeighbor = i;
                    if (DistanceToExitNeighbor == -1 && Roundabout.Legs.ContainsKey(Direction.Add(i)))
                        DistanceToExitNeighbor = i;
                }
                IsCloseToApproachNeighbor = DistanceToApproachNeighbor == 1;
                IsCloseToExitNeighbor = DistanceToExitNeighbor == 1;
            }
            else
            {
                DistanceToApproachNeighbor = -1;
                DistanceToExitNeighbor = -1;
                // Driving on the right, the signs are swapped and offsets 1 to 6 are checked.
                for (int i = 1; i < 7; i++)
                {
                    if (DistanceToApproachNeighbor == -1 && Roundabout.Legs.ContainsKey(Direction.Add(i)))
                        DistanceToApproachNeighbor = i;
                    if (DistanceToExitNeighbor == -1 && Roundabout.Legs.ContainsKey(Direction.Add(-i)))
                        DistanceToExitNeighbor = i;
                }
                IsCloseToApproachNeighbor = DistanceToApproachNeighbor == 1;
                IsCloseToExitNeighbor = DistanceToExitNeighbor == 1;
            }

            // The later two assignments decide the final values: the exit point is omitted in
            // every case, and the entry point whenever the approach neighbour is not at distance
            // 1.
            OmitLastKerbExitPoint = !Roundabout.HasCloseLegs && DistanceToExitNeighbor == 2;
            OmitLastKerbEntryPoint = !Roundabout.HasCloseLegs && DistanceToApproachNeighbor == 2;
            OmitLastKerbExitPoint = true;
            OmitLastKerbEntryPoint = !IsCloseToApproachNeighbor;

            // GetR1 reads FictitiousCirculatingLanes, so CalculateRoundaboutValues must have run
            // first.
            R1 = GetR1();
	    }

        /// <summary>
        /// R7 is assigned before R3 because R3's handler and GetR2/GetR5 read R7. R7 = R1 -
        /// CirculatingWidth, so R1 30 with width 9 gives R7 21.
        /// </summary>
        void CalculateR1Values()
        {
            R7 = GetR7();
            R3 = GetR3();
        }

        void CalculateR2Values()
        {
            Roundabout.GetNewR7(Leg.Orientation-2);

            CalculateSplitterEntryOutwardOffset();
        }

        /// <summary>
        /// Skipped while there is no centre island, which leaves the previous offset in place. The
        /// entry offset uses R3 and the roundabout rotation, while the exit version uses R5 and the
        /// negated rotation.
        /// </summary>
        public void CalculateSplitterEntryOutwardOffset()
        {
            if (Roundabout.CentreIsland != null)
                SplitterEntryOutwardOffset = RoundaboutHelper.GetC3OutwardOffset(UnitVectors, Roundabout.MajorR2, Roundabout.MinorR2, R3, Roundabout.Rotation);
        }

        /// <summary>
        /// Sets R4 and then picks the radius that R2 and R5 must clear. R2 is assigned before R5,
        /// so the entry-offset chain runs before the exit chain.
        /// </summary>
        void CalculateR3Values()
        {
            R4 = GetR4();

            // Example: R1 30; the leg two steps round has NewR7 18 and circulating width 9, giving
            // 27 in place of 30; R7 20 plus fictitious width 10 then raises it to 30.
            double minAvailable = R1;
            if (Roundabout.CentreIsland != null)
            {
                // The leg two direction steps away is taken against the circulating side: -2 when
                // driving on the left and +2 otherwise.
                var nextDir = Direction.Add(Roundabout.DriveOnLeft ? -2 : 2);
                minAvailable = Roundabout.CentreIsland.NewR7s[(int)nextDir] + Roundabout.GetCirculatingWidth((int)nextDir);
            }

            // A NaN R7 or fictitious width would make Math.Max return NaN, so the comparison is
            // skipped in that case.
            if(!double.IsNaN(R7) && !double.IsNaN(FictitiousCirculatingWidth))
                minAvailable = Math.Max(minAvailable, R7 + FictitiousCirculatingWidth);
          
            R2 = GetR2(minAvailable);
            R5 = GetR5(minAvailable);
        }

        void CalculateR5Values()
        {
            R6 = GetR6();
            CalculateSplitterExitOutwardOffset();
        }

        public void CalculateSplitterExitOutwardOffset()
        {
            if (Roundabout.CentreIsland != null)
                SplitterExitOutwardOffset = RoundaboutHelper.GetC3OutwardOffset(UnitVectors, Roundabout.MajorR2, Roundabout.MinorR2, R5, -Roundabout.Rotation);
        }

        /// <summary>
        /// R7 is normally R1 - CirculatingWidth, so altR1 equals R1 and nothing happens. R1 is
        /// reset only when R7 or the width has moved R1 off by more than 1, and the tolerance keeps
        /// small float differences from re-triggering the chain.
        /// </summary>
        void CalculateR7Values()
        {
            var altR1 = R7 + CirculatingWidth;
            if (Math.Abs(R1-altR1) > 1)
                R1 = altR1;
        }

        /// <summary>
        /// Computes the exit splitter end, origin and start. SplitterExitEnd is assigned before
        /// SplitterExitOrigin because the origin change runs CalculateSplitterExitOriginValues,
        /// which reads the end.
        /// </summary>
        void CalculateSplitterExitOutwardOffsetValues ()
        {
            if (Roundabout.Legs.Count > 0 && Roundabout.CentreIsland != null)
            {
                double majorR7 = Roundabout.CentreIsland.MajorR7 + FictitiousCirculatingWidth;
                double minorR7 = Roundabout.CentreIsland.MinorR7 + FictitiousCirculatingWidth;

                // For a one-way leg, the ellipse radii use the mean of the fictitious and actual
                // circulating widths instead of the fictitious width alone. Example: fictitious 10
                // and actual 8 add 9 to each island radius.
                if (IsOneWayApproach || IsOneWayExit)
                {
                    majorR7 = Roundabout.CentreIsland.MajorR7 + (FictitiousCirculatingWidth + CirculatingWidth) / 2;
                    minorR7 = Roundabout.CentreIsland.MinorR7 + (FictitiousCirculatingWidth + CirculatingWidth) / 2;
                }
                
                // With no exit lanes, the end sits on the widened ellipse at the leg's own angle.
                // Otherwise RoundaboutHelper finds it from R5 and the exit offset.
                if (IsOneWayApproach) SplitterExitEnd = VectorUtils.ComputeCartesianCoordinate(Direction.Angle(), majorR7, minorR7, Roundabout.Rotation);
                else
                    SplitterExitEnd = RoundaboutHelper.GetSplitterEndPoint(UnitVectors, majorR7, minorR7, Roundabout.Rotation, R5,
                        SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit, 0, false);

                // The ellipse result is in metres and is scaled by 10 into drawing units here.
                SplitterExitEnd = (Point)((Vector)SplitterExitEnd * 10);
            }
            else
            {
                // Without a centre island, the end point comes from the circle of radius R1
                // instead of the island ellipse.
                SplitterExitEnd = RoundaboutHelper.GetSplitterEndPoint(UnitVectors, R1, R5,
                    SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit);
            }

            // The arc centre lies R5 metres along the exit direction from the offset start, both
            // scaled by 10.
            SplitterExitOrigin = new Point(0, 0) + UnitVectors.TowardsExit * R5 * 10 + SplitterExitOutwardOffset * 10;
            SplitterExitStart = new Point(0, 0) + SplitterExitOutwardOffset * 10;
        }

        void CalculateSplitterExitOriginValues ()
        {
            double cpLength, cpAngle;

            // The end angle is taken from the end point relative to the arc origin; the polar
            // length is discarded.
            VectorUtils.ComputePolarCoordinate(SplitterExitEnd, SplitterExitOrigin, out cpAngle, out cpLength);
            SplitterExitEndAngle = cpAngle;
        }

        void CalculateSplitterExitEndAngleValues ()
        {
            // Only a leg with one circulating lane, one approach lane and one exit lane puts the
            // kerb exactly one exit width from the splitter end. Otherwise, unless the roundabout
            // has close legs, 5 drawing units are added per circulating lane of the previous leg.
            // Example: exit width 4 and 2 previous lanes give 40 + 10 = 50 units.
            if (CirculatingLanes == 1 && ApproachLanes.Count() == 1 && ExitLanes.Count() == 1)
            {
                KerbExitEnd = VectorUtils.ComputeCartesianCoordinate(
                        SplitterExitEnd,
                        SplitterExitEndAngle, ExitWidth * 10);
            }
            else
            {
                KerbExitEnd = VectorUtils.ComputeCartesianCoordinate(
                                        SplitterExitEnd,
                                        SplitterExitEndAngle, ExitWidth * 10 + (Roundabout.HasCloseLegs ? 0 : 5 * this.PreviousLeg.CirculatingLanes));
            }
        }

        void CalculateSplitterExitStartValues()
        {
            bool exitStart = false;
            try
            {
                // If there are no exit lanes, First() throws and the empty catch leaves the flag
                // false.
                exitStart = ExitLanes.OrderBy(l => Roundabout.DriveOnLeft ? -l.Laneno : l.Laneno).First().HasShortlane;
            }
            catch { }

            // The kerb start moves (R5 - R6) * 10 along the exit direction and the same distance
            // outwards, or only 40 units outwards when the first exit lane is short. Example: R5
            // 30 and R6 24 give 60 along and 60 out, or 60 along and 40 out.
            KerbExitStart = SplitterExitStart + (R5-R6)*10 * UnitVectors.TowardsExit + (exitStart ? 4 : R5-R6) * 10 * UnitVectors.Outwards;
            // SplitterStart compares the entry and exit starts, so this value depends on whichever
            // of them was last updated.
            SplitterExitShortStart = SplitterStart + 40 * UnitVectors.Outwards;
        }

        void CalculateSplitterEntryOutwardOffsetValues ()
        {
            // Origin and start are assigned before SplitterEntryEnd, because the end change runs
            // CalculateSplitterEntryEndValues, which reads the origin.
            SplitterEntryOrigin = (Point)(UnitVectors.TowardsEntry * R3 * 10) + SplitterEntryOutwardOffset * 10;
            SplitterEntryStart = (Point)(SplitterEntryOutwardOffset * 10);

            if (Roundabout.Legs.Count > 0 && Roundabout.CentreIsland != null)
            {
                double majorR7 = Roundabout.CentreIsland.MajorR7 + FictitiousCirculatingWidth;
                double minorR7 = Roundabout.CentreIsland.MinorR7 + FictitiousCirculatingWidth;

                if (IsOneWayApproach || IsOneWayExit)
                {
                    majorR7 = Roundabout.CentreIsland.MajorR7 + (FictitiousCirculatingWidth + CirculatingWidth) / 2;
                    minorR7 = Roundabout.CentreIsland.MinorR7 + (FictitiousCirculatingWidth + CirculatingWidth) / 2;
                }

                // With no approach lanes, the entry end sits on the widened ellipse at the leg's
                // angle; otherwise it comes from R3 and the entry offset, then is scaled by 10.
                if (IsOneWayExit) SplitterEntryEnd = VectorUtils.ComputeCartesianCoordinate(Direction.Angle(), majorR7, minorR7, Roundabout.Rotation);
                else
                    SplitterEntryEnd = RoundaboutHelper.GetSplitterEndPoint(UnitVectors, majorR7, minorR7,
                        Roundabout.Rotation, R3, SplitterEntryOutwardOffset, RoundaboutHelper.SplitterArcDirection.Entry, 0, false);

                SplitterEntryEnd = (Point)((Vector)SplitterEntryEnd * 10);
            }
            else
            {
                SplitterEntryEnd = RoundaboutHelper.GetSplitterEndPoint(UnitVectors, R1, R3,
                    SplitterEntryOutwardOffset, RoundaboutHelper.SplitterArcDirection.Entry);
            }
        }

        void CalculateSplitterEntryStartValues ()
        {
            // The kerb entry start lies (R3 - R4) * 10 units along the entry direction from the
            // splitter start. Example: R3 28 and R4 21 give 70 units.
            KerbEntryStart = SplitterEntryStart + (R3-R4)*10 * UnitVectors.TowardsEntry;
            SplitterEntryShortStart = SplitterStart + 40 * UnitVectors.Outwards;
        }

        void CalculateSplitterEntryEndValues ()
        {
            double cpLength, cpAngle;

            // The angle of the splitter entry end relative to its arc origin; KerbEntryEnd is
            // projected along it.
            VectorUtils.ComputePolarCoordinate(SplitterEntryEnd, SplitterEntryOrigin, out cpAngle, out cpLength);
            SplitterEntryEndAngle = cpAngle;
        }

        void CalculateSplitterEntryEndAngleValues ()
        {
            // Mirrors the exit side, except that the extra 5 units per lane use this leg's
            // circulating lanes, not the previous leg's.
            if (CirculatingLanes == 1 && ApproachLanes.Count() == 1 && ExitLanes.Count() == 1)
            {
                KerbEntryEnd = VectorUtils.ComputeCartesianCoordinate(
                        SplitterEntryEnd,
                        SplitterEntryEndAngle, ApproachWidth * 10);
            }
            else
            {
                KerbEntryEnd = VectorUtils.ComputeCartesianCoordinate(
                                        SplitterEntryEnd,
                                        SplitterEntryEndAngle, ApproachWidth * 10 + (Roundabout.HasCloseLegs ? 0 : 5 * this.CirculatingLanes));
            }
        }

        /// <summary>
        /// The leg has no outline of its own: its splitter island, lane lines and stop line each
        /// carry their own shape.
        /// </summary>
        public override PathGeometry Shape { get { return null; } }

        public PathGeometry StopLine { get; set; }
        public FrameworkElement MeteringIconImage { get; private set; }

        /// <summary>
        /// Builds the ramp-metering icon for the metered or controlling leg and stores it in
        /// MeteringIconImage. Any other leg, or a site without metering, leaves the property
        /// unchanged.
        /// </summary>
        public override void Render(Point origin)
        {
            if (Leg.Site.SiteMeteredRoundabout != null)
            {
                Path image;
                if (Leg.Orientation == Leg.Site.SiteMeteredRoundabout.Metered_leg_orientation)
                {
                    image = new Path()
                    {
                        Data = CustomResources.GetLayoutGeometry("MeteringSignal"),
                        Stroke = new SolidColorBrush(Color.FromRgb(169, 169, 169)),
                        StrokeThickness = 1.5,
                        Stretch = Stretch.Fill,
                        Fill = Brushes.Red,
                        Width = 21,
                        Height = 31
                    };
                }
                else if (Leg.Orientation == Leg.Site.SiteMeteredRoundabout.Controlling_leg_orientation)
                {
                    image = new Path()
                    {
                        Data = CustomResources.GetLayoutGeometry("MeteringDetector"),
                        Stroke = new SolidColorBrush(Color.FromRgb(169, 169, 169)),
                        StrokeThickness = 2,
                        Stretch = Stretch.Fill,
                        Fill = Brushes.Green,
                        Width = 31,
                        Height = 21
                    };
                }
                else return;

                // The icon is scaled to 5 m, that is 50 drawing units, tall with its aspect kept.
                // Example: the signal's 21 x 31 becomes about 33.9 x 50.
                double height = 5;
                double offsetFromKerb = 20;

                double factor = height * 10 / image.Height;
                image.Height *= factor;
                image.Width *= factor;

                Vector imageSize = new Vector(image.Width, image.Height);

                // Transforms apply in order: centre the icon on its anchor, mirror it horizontally
                // when driving on the right, then rotate it to face along the leg.
                TranslateTransform tt = new TranslateTransform(-imageSize.X/2, -imageSize.Y/2);
                RotateTransform rt = new RotateTransform(Direction.Angle() + 180);

                TransformGroup tg = new TransformGroup();
                tg.Children.Add(tt);
                if (!Roundabout.DriveOnLeft) tg.Children.Add(new ScaleTransform(-1, 1));
                tg.Children.Add(rt);
                image.RenderTransform = tg;
                
                // The icon is pushed past continuous-turn lanes that are not short, with their
                // width converted to metres for US sites.
                double approachLength = ApproachContinuousLanes.Sum(l => l.HasShortlane ? 0 : l.Width);
                if (Roundabout.Units == enumSIUnits.US)
                    approachLength *= 0.3048;
                // Position: start from the entry kerb line start, step along the entry direction
                // past the continuous lanes, half the icon width and a 20-unit gap, step half the
                // icon height inwards, then add the caller's origin.
                Point imageOrigin = KerbEntryLineStart + approachLength * 10 * UnitVectors.TowardsEntry + (imageSize.X / 2 + offsetFromKerb) * UnitVectors.TowardsEntry + (imageSize.Y / 2) * UnitVectors.Inwards + (Vector)origin;

                System.Windows.Controls.Canvas.SetLeft(image, imageOrigin.X);
                System.Windows.Controls.Canvas.SetTop(image, imageOrigin.Y);

                MeteringIconImage = image;
            }
        }

        public override string ToString()
        {
            // The lane counts are listed in left-to-right order, so the approach count comes first
            // when driving on the left.
            return Roundabout.DriveOnLeft ? String.Format("{0}, {1} approach, {2} exit.", Direction.ToString(), ApproachLanes.Count(), ExitLanes.Count()) : String.Format("{0}, {1} exit, {2} approach.", Direction.ToString(), ExitLanes.Count(), ApproachLanes.Count());
        }

        /// <summary>
        /// Picks a base inscribed radius from the lookup table by fictitious lane count and vehicle
        /// type, then enlarges it by 1.5 or 1.3.
        /// </summary>
        public double GetR1()
        {
            double factor = 1.0;
            // The 1.5 factor applies only to roundabouts without close legs and more than 2
            // fictitious lanes.
            if(!Roundabout.HasCloseLegs && FictitiousCirculatingLanes > 2)
                factor = 1.5;
            else
                factor = 1.3;

            // Above 3 lanes, row 2 of the table is used with 5 m added per lane beyond 2; for
            // example, 4 lanes give row 2 + 10. One lane or fewer uses row 0, and 2 or 3 lanes use
            // row lanes - 1.
            if (FictitiousCirculatingLanes > 3)
            {
                return (RoundaboutHelper.InscribedCircleLookup[2][Roundabout.VehicleType] + (FictitiousCirculatingLanes - 2) * 5) * factor;
            }
            else if (FictitiousCirculatingLanes <= 1)
            {
                return (RoundaboutHelper.InscribedCircleLookup[0][Roundabout.VehicleType]) * factor;
            }
            else
            {
                return RoundaboutHelper.InscribedCircleLookup[FictitiousCirculatingLanes - 1][Roundabout.VehicleType] * factor;
            }
        }

        /// <summary>
        /// Returns the smaller of a geometric length and a limit tied to the circulating lane
        /// width. Example: r1 30, 2 lanes, R3 25 give r2x 8 and r2t 3, so sqrt(47² + 3²) - 25 ≈
        /// 22.10; R7 20 with width 10 gives 20 + 5/3 ≈ 21.67, and that is returned.
        /// </summary>
        public double GetR2(double r1)
        {
            double r2x = GetR2X(r1);
            double r2t = GetR2T(r1, r2x);
            double legLength = Math.Sqrt(Math.Pow(r1 - r2x + R3, 2) + Math.Pow(r2t, 2)) - R3;

            // Division binds before addition, so only the per-lane width is divided by 4 (close
            // legs) or 3 before being added to R7.
            double circulatingRestriction = R7 + CirculatingWidth/CirculatingLanes / (Roundabout.HasCloseLegs ? 4 : 3);

            return Math.Min(legLength, circulatingRestriction);
        }

        /// <summary>
        /// Each circulating lane adds about 4 m to the offset, with a half-metre less for smaller
        /// r1. Example for 4 lanes: lanesDiff 1, threshold 29, so 15.5 below it and 16 otherwise.
        /// </summary>
        double GetR2X(double r1)
        {
            switch (CirculatingLanes)
            {
                case 1:
                    return r1 < 16 ? 3.5 : 4.0;
                case 2:
                    return r1 < 20 ? 7.5 : 8.0;
                case 3:
                    return r1 < 24 ? 11.5 : 12.0;
                default:
                    int lanesDiff = CirculatingLanes - 3;
                    return r1 < 24 + (lanesDiff * 5) ? 11.5 + (lanesDiff * 4) : 12 + (lanesDiff * 4);
            }
        }
        double GetR2T(double r1, double x)
        {
            // Uses 5 when either the remaining radius r1 - x or R3 is under 20, else 3.
            return (r1 - x < 20 || R3 < 20) ? 5 : 3;
        }

        /// <summary>
        /// Takes the larger of R1 + 20 and a lookup value by approach lane count and vehicle type,
        /// then divides by a close-legs factor. A divisor of 0.9 for 2–3 lanes without close legs
        /// enlarges the result by about 11%.
        /// </summary>
        public double GetR3()
        {
            // Zero approach lanes are treated as one, so a one-way exit still gets a valid row 0.
            int approachLanesCount = Math.Max(ApproachLanes.Count(), 1);

            if (ApproachLanes.Count() > 3)
            {
                return Math.Max(R1 + 20, RoundaboutHelper.SplitterIslandLookup[2][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs ? 1.3 : 1.0);
            }
            else if (approachLanesCount <= 1)
            {
                return Math.Max(R1 + 20, RoundaboutHelper.SplitterIslandLookup[0][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs ? 1.5 : 1.0);
            }
            else
            {
                return Math.Max(R1 + 20, RoundaboutHelper.SplitterIslandLookup[approachLanesCount - 1][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs? 1.3: 0.9);
            }
        }

        /// <summary>
        /// R4 is never below 4 m, even when the approach is wider than R3.
        /// </summary>
        public double GetR4()
        {
            return Math.Max(R3 - ApproachWidth, 4);
        }

        /// <summary>
        /// Works like GetR3 on exit lane count, but with the caller's minimum radius, raised to at
        /// least R7 + CirculatingWidth, in place of R1. The close-legs divisor for 2–3 lanes is 1.4
        /// here.
        /// </summary>
        public double GetR5(double r1)
        {
            int exitLanesCount = Math.Max(ExitLanes.Count(), 1);

            r1 = Math.Max(r1, R7 + CirculatingWidth);

            if (exitLanesCount > 3)
            {
                return Math.Max(r1 + 20, RoundaboutHelper.SplitterIslandLookup[2][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs ? 1.3 : 1.0);
            }
            else if (exitLanesCount <= 1)
            {
                return Math.Max(r1 + 20, RoundaboutHelper.SplitterIslandLookup[0][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs ? 1.5 : 1.0);
            }
            else
            {
                return Math.Max(r1 + 20, RoundaboutHelper.SplitterIslandLookup[exitLanesCount - 1][Roundabout.VehicleType]) / (Roundabout.HasCloseLegs ? 1.4 : 0.9);
            }
        }

        /// <summary>
        /// R6 is never below 4.3 m, even when the exit is wider than R5.
        /// </summary>
        public double GetR6()
        {
            return Math.Max(R5 - ExitWidth, 4.3);
        }

        public double GetR7()
        {
            return R1 - CirculatingWidth;
        }
    }
}
