/*
 * Turns one lane of an intersection leg into WPF path geometries, lane-length labels and a
 * discipline marker. The results are stored by name in dictionaries that are read after Render.
 * Each lane is built from a SignalLeg and a Lane record. PreInitialize must run on every lane of
 * the leg first, to link inner and outer neighbours; Initialize then walks those links to classify
 * short lanes and turn-lane flags. Render picks the normal pass, the slip pass, or both for a
 * shared slip lane, using ControlType, which comes from the lane's approach type and drive side.
 * The slip pass reads and writes geometry kept on the leg, so the order in which lanes render
 * changes the result.
 */
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New.SignalsComponents;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
    /// <summary>
    /// Shows the lane direction, short type and neighbour counts in the debugger.
    /// </summary>
    [DebuggerDisplay("{(IsApproach)?\"Approach\":\"Exit\",nq} Lane, {ShortType}, {NumInnerLanes},{NumOuterLanes}")]
    public class SignalLane: IIntersectionComponent
    {
        /// <summary>
        /// Slip lane widths are drawn 10% wider than normal lanes.
        /// </summary>
        public const double SLIP_LANE_EXPANSION_FACTOR = 1.1;
        public const double ENTRY_LANE_SOLID_LINE_LENGTH = 8.0;
        public const double DOTTED_LINE_STROKE_LENGTH = 3.0;
        public const double DOTTED_LINE_GAP_LENGTH = 3.0;
        /// <summary>
        /// Passed to each approach lane's LaneDiscipline and added along Outwards to the shared
        /// slip lane's discipline point; at 0.0 that point stays at the lane's centre.
        /// </summary>
        public const double LANE_DISCIPLINE_SHARED_STEPBACK = 0.0;
        /// <summary>
        /// Holds the four control types other than Normal that ControlType can return.
        /// </summary>
        public static List<Intersection.ControlType> SlipAndContinuousControlTypes = new List<Intersection.ControlType>() {
            Intersection.ControlType.Continuous,
            Intersection.ControlType.SlipGiveWay,
            Intersection.ControlType.SlipStop,
            Intersection.ControlType.Signalised
        };
        //
        //
        //
        private SignalLane _MatchingExitLane;
        /// <summary>
        /// Back link on an exit lane, filled only through the paired approach lane's
        /// MatchingExitLane setter.
        /// </summary>
        private SignalLane _MatchingContinuousLane;
        /// <summary>
        /// Render output is keyed by element name, such as "LaneLineSolid" or "SlipLaneLine".
        /// Dictionary.Add throws on a repeated key, and each pass always adds at least one fixed
        /// key, so Render can run only once per lane while these dictionaries keep their entries.
        /// </summary>
        private Dictionary<string,PathGeometry> _Geometries = new Dictionary<string,PathGeometry>();
        private Dictionary<string,PathGeometry> _DebugGeometries = new Dictionary<string,PathGeometry>();
        /// <summary>
        /// Receives the slip pass's debug path under "SlipLaneLineDebug".
        /// </summary>
        private Dictionary<string,System.Windows.Shapes.Path> _Shapes = new Dictionary<string,System.Windows.Shapes.Path>();
        private Dictionary<string,System.Windows.Shapes.Path> _DebugShapes = new Dictionary<string,System.Windows.Shapes.Path>();
        /// <summary>
        /// Receives the lane-length label's text control under "ShortLaneText", from whichever pass
        /// draws it.
        /// </summary>
        public Dictionary<string,UserControl> _Controls = new Dictionary<string,UserControl>();
        //
        //
        //
        public SignalLane(SignalLeg leg,Lane lane)
        {
            //
            Leg = leg;
            // Lane must be set before the IsApproach check below, since IsApproach reads
            // Lane.Approachlane.
            Lane = lane;
            //
            if (IsApproach)
            {
                // Only approach lanes get a discipline, so exit lanes skip every discipline
                // placement.
                Discpline = new LaneDiscipline(this,LANE_DISCIPLINE_SHARED_STEPBACK);
            }
        }
        //
        //
        //
        public void PreInitialize()
        {
            // Neighbours must be set on every lane before Initialize, the short-lane checks and
            // any render run, since all of them walk the neighbour chain.
            if (Lane.Approachlane)
            {
                // A null neighbour marks the edge of this side of the leg; IsInnerMostLane and
                // IsOuterMostLane test for exactly that.
                InnerNeighbor = Leg.GetEntryLaneInnerNeighbor(Lane.Laneno);
                OuterNeighbor = Leg.GetEntryLaneOuterNeighbor(Lane.Laneno);
            } else
            {
                InnerNeighbor = Leg.GetExitLaneInnerNeighbor(Lane.Laneno);
                OuterNeighbor = Leg.GetExitLaneOuterNeighbor(Lane.Laneno);
            }
        }
        /// <summary>
        /// Run after PreInitialize on every lane of the leg. Approach lanes reach
        /// IsExclusiveInnerTurnLane, which reads Lane.LaneApproach without a null check, so they
        /// need approach data here.
        /// </summary>
        public void Initialize()
        {
            //
            //
            //
            if (ShortLaneType == enumSIShortLaneTypes.SHORT_LANE)
            {
                // The inner check runs first, so a lane whose short run reaches both edges is
                // counted as inner short.
                if (AllInnerLanesShort)
                    IsInnerShort = true;
                else if (AllOuterLanesShort)
                    IsOuterShort = true;
                else
                    IsMiddleShort = true;
            }
            //
            //
            //
            if (Lane.Approachlane)
            {
                //
                //
                //
                if (IsInnerMostLane)
                {
                    // Exclusive means the lane has neither through nor the drive side's outer-turn
                    // discipline, so a left-hand-traffic lane marked only right counts. An
                    // innermost lane that fails that test is flagged as the innermost
                    // non-exclusive turn lane instead.
                    if (IsExclusiveInnerTurnLane)
                    {
                        IsInnerMostExclusiveTurnLane = true;
                    } else
                    {
                        IsInnerMostExclusiveTurnLane = false;
                        IsInnerMostNonExclusiveTurnLane = true;
                    }
                } else if (InnerNeighbor.IsExclusiveInnerTurnLane)
                {
                    // Only the immediate inner neighbour is checked, so a lane just outside an
                    // exclusive turn lane is flagged the same way as the innermost lane, whatever
                    // lies further in.
                    if (IsExclusiveInnerTurnLane)
                    {
                        IsInnerMostExclusiveTurnLane = true;
                    } else
                    {
                        IsInnerMostExclusiveTurnLane = false;
                        IsInnerMostNonExclusiveTurnLane = true;
                    }
                } else
                {
                    // IsInnerMostNonExclusiveTurnLane is left at its default false on this path.
                    IsInnerMostExclusiveTurnLane = false;
                }
            }
        }
        public void PreRender()
        {
            // Do nothing
        }
        /// <summary>
        /// A lane without approach data reports Normal through ControlType, so it takes only the
        /// normal pass.
        /// </summary>
        public void Render(Point origin)
        {
            // A shared slip lane carries both normal and slip movements, so it is drawn by both
            // passes. The dictionaries reject duplicate keys, so each pass must add different
            // keys.
            if (ControlType == Intersection.ControlType.Normal || IsSharedSlip)
                RenderNormal(origin);
            if (ControlType != Intersection.ControlType.Normal || IsSharedSlip)
                RenderSlip(origin);
        }
        /// <summary>
        /// Lane widths are in metres and are multiplied by 10 to get drawing units. TowardsEntry or
        /// TowardsExit steps across the lanes from the median, and Outwards steps along the leg.
        /// </summary>
        private void RenderNormal(Point origin)
        { 
            //
            //
            //
            double _CurrentLaneWidth = Width * 10.0;
            // Example: inner lanes of 3.5 m and 3.0 m give 65 units, so this lane's inner edge
            // starts 65 units across from the median.
            double _InnerLaneOffset = InnerLanes.Sum(l => l.Width) * 10.0;
            // Middle-short inner lanes are left out of this sum because they do not reach the
            // stop-line end where _RStartBase sits.
            double _InnerLaneOffset2 = InnerLanes.Sum(l => l.IsMiddleShort ? 0.0 : l.Width) * 10.0;
            //
            Point _StartBase = ((Lane.Approachlane) ? Leg.MedianEntryEnd : Leg.MedianExitEnd) + (12.5 * Leg.UnitVectors.Outwards) + (_InnerLaneOffset * ((IsApproach) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit));
            // The first 110 units from the stop line are solid and the dotted part follows, for
            // approach lanes only.
            Point _StartSolid = _StartBase + (110.0 * Leg.UnitVectors.Outwards);
            // _StartDotted plus 30 units Outwards equals _StartSolid (80 + 30 = 110), which is
            // where the approach lane's dotted line picks up.
            Point _StartDotted = _StartBase + (80.0 * Leg.UnitVectors.Outwards);
            // _RStartBase is this lane's inner edge at the median start, where the lane lines
            // curve to. Unlike _StartBase, it has no 12.5-unit Outwards shift.
            Point _RStartBase = ((Lane.Approachlane) ? Leg.MedianEntryStart : Leg.MedianExitStart) + (_InnerLaneOffset2 * ((Lane.Approachlane) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit));
            //
            Point _LaneLenText;
            // Parking labels sit 30 units inwards from the bay start; short-lane labels sit 30
            // units beyond the dotted start.
            if (IsShort || IsParking)
            {
                if (IsParking)
                    _LaneLenText = _RStartBase + ((_CurrentLaneWidth / 2.0) * ((IsApproach) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit)) + (30.0 * Leg.UnitVectors.Inwards);
                else
                    _LaneLenText = _StartDotted + ((_CurrentLaneWidth / 2.0) * ((IsApproach) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit)) + (30.0 * Leg.UnitVectors.Outwards);
                // The length is rounded to one decimal and formatted in the current culture; for
                // example, 42.37 becomes "42.4", or "42,4" where the decimal separator is a comma.
                LaneText _LaneLenLabel = new LaneText(this,Math.Round(Lane.Length,1).ToString(),0.0);
                _LaneLenLabel.Position(origin,_LaneLenText,false);
                // RenderSlip uses the same key, and both passes share one Controls dictionary.
                Controls.Add("ShortLaneText",_LaneLenLabel.TextControl);
            }
            //
            //
            //
            if (Discpline != null)
            {
                //
                Point _EndDis = ((Lane.Approachlane) ? Leg.MedianEntryEnd : Leg.MedianExitEnd) + (12.5 * Leg.UnitVectors.Outwards) + ((_InnerLaneOffset + _CurrentLaneWidth) * ((Lane.Approachlane) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit));
                // _EndDis is _StartBase plus one lane width, so the midpoint is the lane centre:
                // with 65 units of inner lanes and a 3.5 m lane, that is 65 + 17.5 = 82.5 units
                // across.
                Vector _VecDis = _EndDis - _StartBase;
                Point _MidDis = _StartBase + (_VecDis / 2.0);
                //
                if (IsSharedSlip)
                    _MidDis += LANE_DISCIPLINE_SHARED_STEPBACK * Leg.UnitVectors.Outwards;
                //
                //
                //
                Discpline.Position(origin,_MidDis,true);
            }
            //
            //
            //
            if (IsParking)
            {
                //
                //
                //
                Point _Entry = _RStartBase + (70.0 * Leg.UnitVectors.Outwards);
                //
                ShapeBuilder _Bay = new ShapeBuilder(origin,_Entry,false);
                // Example: a 3.0 m lane gives a bay 30 units across and 70 units along the leg,
                // between _RStartBase and _Entry.
                _Bay.AddLine(origin,_RStartBase);
                //
                Vector _Vec = ((IsApproach) ? Leg.UnitVectors.TowardsEntry : Leg.UnitVectors.TowardsExit);
                // The bay is one lane width wide and 70 units long, drawn with a gap on the open
                // side.
                _Bay.AddLine(origin,_RStartBase + ((Width * 10.0) * _Vec) + (0 * Leg.UnitVectors.Outwards),false);
                _Bay.AddLine(origin,_Entry + ((Width * 10.0) * _Vec));
                _Bay.AddLine(origin,_Entry,false);
                Geometries.Add("ParkingBayIsland",_Bay.Shape);
            }
            //
            //
            //
            if (IsApproach) // IsApproach - Xử lý vẽ trục đường
            {
                // 
                // Normal Solid Line
                // 
                ShapeBuilder _LineSolid = new ShapeBuilder(origin,_StartBase,false);
                // Runs 110 units straight out from the line that sits 12.5 units in front of the
                // median end.
                _LineSolid.AddLine(origin,_StartSolid);
                //
                Geometries.Add("LaneLineSolid",_LineSolid.Shape);
                // 
                // Normal Dotted Line
                // 
                ShapeBuilder _LineMain = new ShapeBuilder(origin,_StartSolid,false);
                // The dotted line begins at _StartSolid and curves to _RStartBase. When the curve
                // ends 30 units inside _RStartBase, no further straight piece is added.
                _LineMain.AddLine(origin,_StartDotted + (30.0 * Leg.UnitVectors.Outwards));
                // When the inner neighbour is outer- or middle-short, the line bends 30 units
                // inwards and stops there. Otherwise it runs 70 units past the start.
                if (InnerNeighbor != null && (InnerNeighbor.IsOuterShort || InnerNeighbor.IsMiddleShort))
                {
                    // The start tangent follows the leg direction and the end tangent its reverse,
                    // so the curve joins the two points along the leg.
                    _LineMain.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,_RStartBase + (30.0 * Leg.UnitVectors.Inwards),
                        Leg.Direction.Angle() + 180.0,0.5);
                }
                else
                {
                    _LineMain.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,_RStartBase,
                        Leg.Direction.Angle() + 180.0,0.5);
                    _LineMain.AddLine(origin,_RStartBase + (70.0 * Leg.UnitVectors.Outwards));
                }
                Geometries.Add("LaneLineDotted",_LineMain.Shape);
            } else // ExitLane - Xử lý vẽ trục đường
            {
                // 
                // Main Dotted Line
                // 
                ShapeBuilder _LineMain = new ShapeBuilder(origin,_StartDotted,false);
                //
                if (InnerNeighbor != null && InnerNeighbor.IsShort)
                {
                    // Unlike the approach case, an inner-short neighbour also triggers the
                    // shortened curve here, since IsShort covers inner, middle and outer short.
                    _LineMain.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,_RStartBase + (30.0 * Leg.UnitVectors.Inwards),
                        Leg.Direction.Angle() + 180.0,0.5);
                } else
                {
                    _LineMain.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,_RStartBase,
                        Leg.Direction.Angle() + 180.0,0.5);
                    _LineMain.AddLine(origin,_RStartBase + (70.0 * Leg.UnitVectors.Outwards));
                }
                // Exit lanes store only this one dotted line, under a different key from the
                // approach lane's lines.
                Geometries.Add("LaneLine",_LineMain.Shape);
                
            }
        }
        //
        //
        //
        private void RenderSlip(Point origin)
        {
            //
            //
            //
            double _CurrentLaneWidth = Width * SLIP_LANE_EXPANSION_FACTOR;
            // In metres, not drawing units. Outer- and middle-short inner lanes add no width
            // because they do not reach back to the slip start.
            double _InnerLaneOffsetFrom = InnerLanes.Sum(l => (l.IsOuterShort || l.IsMiddleShort) ? 0.0 : l.Width);
            // Example: one 3.5 m inner lane and a 3.0 m lane give From 3.5 and To 6.5. If this
            // lane is outer- or middle-short, To stays at 3.5.
            double _InnerLaneOffsetTo = _InnerLaneOffsetFrom + ((IsOuterShort || IsMiddleShort) ? 0.0 : Width);
            //
            double _SlipOffset = InnerLanes.Sum(l => l.Width) * SLIP_LANE_EXPANSION_FACTOR - 
                Leg.EntryNonSlipLanes.Sum(l => l.Width * SLIP_LANE_EXPANSION_FACTOR);
            //
            //
            //
            double _SlipInnerOffsetFrom = InnerLanes.Sum(l => l.Width);
            double _SlipInnerOffsetTo = _SlipInnerOffsetFrom + Width;
            //
            double _OffsetFrom = _SlipOffset + _CurrentLaneWidth;
            // _OffsetFrom adds 1.1 times this lane's width: a 3.5 m lane with _SlipOffset 0 gives
            // 3.85 m, or 38.5 units after scaling by 10. _OffsetTo copies it and places both
            // _StartBase2 and _NextStart.
            double _OffsetTo = _OffsetFrom;
            //
            double _NextOffsetFrom = 0.0;
            // _NextOffsetTo is set in both branches below. _NextOffsetFrom stays 0 without a
            // matching exit lane; its only user, _NextEndBase2, is drawn only when a matching exit
            // lane exists.
            double _NextOffsetTo;
            double _NextOffsetFrom2 = 0.0;
            //
            if (MatchingExitLane == null)
            {
                // With no paired exit lane the curve ends beyond all next-leg non-slip exit lanes.
                // Continuous exits there use the slip expansion factor.
                _NextOffsetTo = Leg.NextLeg.ExitNonSlipLanes.Sum(
                    l => l.Width * (l.IsContinuous ? SLIP_LANE_EXPANSION_FACTOR : 1.0));
                // _NextOffsetFrom2 uses the same scaling but drops outer- and middle-short lanes.
                // Example: exits of 3.5 m (continuous) and 3.0 m give _NextOffsetTo of 3.85 + 3.0
                // = 6.85.
                _NextOffsetFrom2 = Leg.NextLeg.ExitNonSlipLanes.Sum(
                    l => (l.IsOuterShort || l.IsMiddleShort) ? 0.0 : l.Width * 
                        (l.IsContinuous ? SLIP_LANE_EXPANSION_FACTOR : 1.0));
                //
            } else
            {
                // With a paired exit lane, the end offsets are measured to that lane, skipping
                // inner lanes that are short at the start.
                _NextOffsetFrom = MatchingExitLane.InnerLanes.Sum(
                    l => (l.IsOuterShort || l.IsMiddleShort) ? 0.0 : l.Width);
                // _NextOffsetTo is the outer edge of the matching exit lane, counting every inner
                // lane. _NextOffsetFrom2 drops any short lane, including the matching lane itself.
                _NextOffsetTo = MatchingExitLane.InnerLanes.Sum(
                    l => l.Width) + MatchingExitLane.Width;
                _NextOffsetFrom2 = MatchingExitLane.InnerLanes.Sum(
                    l => (l.IsShort) ? 0.0 : l.Width) + ((MatchingExitLane.IsShort) ? 0.0 : MatchingExitLane.Width);
            }
            //
            //
            //
            Point _StartBase = Leg.MedianEntryStart + (_InnerLaneOffsetFrom * 10.0 * Leg.UnitVectors.TowardsEntry);
            // _StartOffset sits 70 units Outwards from the lane's inner edge at the median start;
            // _StartBaseExt below is the lane's outer edge there.
            Point _StartOffset = Leg.MedianEntryStart + (_InnerLaneOffsetFrom * 10.0 * Leg.UnitVectors.TowardsEntry) +
                (70.0 * Leg.UnitVectors.Outwards);
            Point _StartBaseExt = Leg.MedianEntryStart + (_InnerLaneOffsetTo * 10.0 * Leg.UnitVectors.TowardsEntry);
            //
            Point _StartOffset2;
            Point _StartBase2;
            // Every slip lane on a leg with any shared slip lane starts further inwards, 112 units
            // inside the median start, to leave room for the shared lane's curve.
            if (IsSharedSlip || Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
            {
                // Example: inner lanes totalling 3.5 m and a 3.0 m lane put _StartOffset2 65 units
                // across, at 112 units Inwards. _StartBase2 sits _OffsetTo across from the slip
                // island entry start.
                _StartOffset2 = Leg.MedianEntryStart + (112.0 * Leg.UnitVectors.Inwards) +
                _SlipInnerOffsetTo * 10.0 * Leg.UnitVectors.TowardsEntry;
                _StartBase2 = Leg.SlipIslandEntryStart + (_OffsetTo * 10.0 * Leg.UnitVectors.TowardsEntry);
            } else
            {
                // Without a shared slip lane, _StartOffset2 is one lane width beyond the outer
                // edge and _StartBase2 is pushed 70 units Outwards.
                _StartOffset2 = _StartBaseExt + (Width * 10.0 * Leg.UnitVectors.TowardsEntry);
                _StartBase2 = Leg.SlipIslandEntryStart + (_OffsetTo * 10.0 * Leg.UnitVectors.TowardsEntry) +
                    (70.0 * Leg.UnitVectors.Outwards);
            }
            // Adjacent legs give a 45-degree turn off the next island; otherwise 90. The sign is
            // mirrored for left-hand traffic at 315.
            double _NextSteerAngle = (Leg.DistanceToNextLeg == 1) ? 
                45 : 90;
            // _NextEndBase2 and _NextEndBase3 lie on the next leg's median exit start at the From
            // and To offsets; _NextEndBase is also moved 40 units Inwards.
            Point _NextEndBase2 = Leg.NextLeg.MedianExitStart + (_NextOffsetFrom * 10.0 * Leg.NextLeg.UnitVectors.TowardsExit);
            Point _NextEndBase = Leg.NextLeg.MedianExitStart + (_NextOffsetTo * 10.0 * Leg.NextLeg.UnitVectors.TowardsExit) + 
                (40.0 * Leg.NextLeg.UnitVectors.Inwards);
            Point _NextEndBase3 = Leg.NextLeg.MedianExitStart + (_NextOffsetTo * 10.0 * Leg.NextLeg.UnitVectors.TowardsExit);
            // Places _NextStart off the next island's exit start at _OffsetTo × 10, stretched by
            // 1.2 for continuous lanes. For 3.85 m that is 38.5 units, or 46.2 for a continuous
            // lane.
            Point _NextStart = VectorUtils.ComputeCartesianCoordinate(Leg.NextLeg.SlipIslandExitStart,
                Leg.NextLeg.Direction.Angle() + ((Leg.Signals.DriveOnLeft) ? -_NextSteerAngle : _NextSteerAngle),
                _OffsetTo * ((IsContinuous) ? 1.2 : 1.0) * 10.0);
            //
            // Shift end to centre to allow for inner merging and weaving lanes
            // 
            double _NextStartWidthRatio = OuterLanes.Sum(l => l.Width) /
                Leg.EntrySlipLanes.Sum(l => l.Width);
            // Example: with two 3.5 m entry slip lanes and this one inner, the ratio is 3.5 / 7 =
            // 0.5, which pulls _NextEndBase halfway back towards the next island exit start. The
            // outermost lane has no outer lanes, so its ratio is 0 and it gets no shift.
            Vector _NextStartShift = (_NextEndBase - Leg.NextLeg.SlipIslandExitStart) * _NextStartWidthRatio;
            _NextEndBase -= _NextStartShift;
            //
            //
            //
            Point _MinorLineStart = Leg.MedianEntryStart + (_InnerLaneOffsetTo * 10.0 * Leg.UnitVectors.TowardsEntry) +
                (70.0 * Leg.UnitVectors.Outwards);
            //
            //
            //
            Point _NextMinorLineStart = Leg.NextLeg.MedianExitStart + (_NextOffsetFrom2 * 10.0 * Leg.NextLeg.UnitVectors.TowardsExit) +
                (70.0 * Leg.NextLeg.UnitVectors.Outwards);
            //
            //
            //
            double _EntryAngleStart;
            // Signs here and below are negated for left-hand traffic; the last branch is 0 either
            // way.
            if (IsSharedSlip)
                _EntryAngleStart = (Leg.Signals.DriveOnLeft) ? -10 : 10;
            else if (Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
                _EntryAngleStart = (Leg.Signals.DriveOnLeft) ? -10 : 10;
            else
                _EntryAngleStart = (Leg.Signals.DriveOnLeft) ? 0 : 0;
            //
            //
            double _EntryAngle;
            // _EntryAngle is the tangent where the line meets the slip island. It is 30 degrees on
            // a leg with a shared slip lane and 4 otherwise, before the 5-degree adjustment below.
            if (IsSharedSlip || Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
                _EntryAngle = (Leg.Signals.DriveOnLeft) ? -30 : 30;
            else
                _EntryAngle = (Leg.Signals.DriveOnLeft) ? -4 : 4;
            //
            if (!IsSharedSlip)
            {
                // Non-shared lanes on a leg with a shared slip lane end up with a zero start
                // angle, overriding the 10 degrees set above. Only the shared lane itself keeps
                // it.
                if (Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
                {
                    _EntryAngleStart = 0.0;
                }
            }
            //
            //
            //
            double _Angle;
            // Next leg more than 8 units further from the centre: a flatter 16-degree turn and a
            // 5-degree steeper entry. Otherwise 20 degrees. Signs flip with drive side throughout.
            if (Leg.NextLeg.DistanceFromCentre - Leg.DistanceFromCentre > 8.0)
            {
                _Angle = (Leg.Signals.DriveOnLeft) ? 16 : -16;
                _EntryAngle += (Leg.Signals.DriveOnLeft) ? -5 : 5;
            } else
                _Angle = (Leg.Signals.DriveOnLeft) ? 16 + 4 : -16 - 4;
            //
            Point _PointEnd2 = _StartBase2 + ((_CurrentLaneWidth / 2.0) * 10.0 *
                Leg.UnitVectors.TowardsExit) + (10.0 * Leg.UnitVectors.Inwards);
            // The label sits 27 units outside the discipline point (18 × 1.5).
            Point _PointEnd = _PointEnd2 + (18.0 * 1.5 * Leg.UnitVectors.Outwards);
            //
            LaneText _LaneLenLabel;
            if (IsShort || IsParking)
            {
                // The shared slip lane already placed its "ShortLaneText" in RenderNormal. Adding
                // it again would throw on the duplicate key.
                if (!IsSharedSlip)
                {
                    // For a 3.5 m slip lane, _PointEnd2 is 19.25 units (1.1 × 3.5 / 2 × 10) along
                    // TowardsExit and 10 units Inwards from _StartBase2. The label sits 27 units
                    // outside that.
                    _LaneLenLabel = new LaneText(this,Math.Round(Lane.Length,1).ToString(),0.0);
                    _LaneLenLabel.Position(origin,_PointEnd,false);
                    Controls.Add("ShortLaneText",_LaneLenLabel.TextControl);
                }
            }
            //
            //
            //
            if (Discpline != null && !IsSharedSlip)
            {
                // The shared slip lane's discipline was already placed at the lane centre by
                // RenderNormal, so it is not moved here.
                Discpline.Position(origin,_PointEnd2,false);
            }
            //
            //
            //
            ShapeBuilder _Line = new ShapeBuilder(origin,_MinorLineStart,true); // Minor Start, Inter
            // The line follows the lane's outer edge: it starts 70 units Outwards and curves back
            // to the outer edge at the median start before heading to the island.
            _Line.AddBezierSegment(origin,
                Leg.Direction.Angle() + 180.0,0.5,
                _StartBaseExt,
                Leg.Direction.Angle(),0.5);
            // On a leg with a shared slip lane, an extra curve runs to _StartOffset2, or to 70
            // units Outwards of it for the other lanes. A curve then reaches the island at
            // _StartBase2. Its last flag is true for the shared lane, the outermost lane, lanes
            // whose outer neighbour is not short, and any lane on a shared-slip leg.
            if (IsSharedSlip)
                _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0,0.5,_StartOffset2,
                Leg.Direction.Angle(),0.5,true);
            else if (Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
                _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0,0.5,
                    _StartOffset2 + (70.0 * Leg.UnitVectors.Outwards),
                    Leg.Direction.Angle(),0.5,true);
            //
            _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngleStart,0.5,_StartBase2,
                Leg.Direction.Angle() + _EntryAngle,0.5,
                (IsSharedSlip || IsOuterMostLane || (OuterNeighbor != null && !OuterNeighbor.IsShort) || Leg.EntrySlipLanes.Any(l => l.IsSharedSlip)));
            //
            //
            //
            if (IsContinuous)
                _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,_NextStart,
                    Leg.NextLeg.Direction.Angle() + 180.0 + _Angle,0.5);
            else
            {
                // The continuous branch above went straight from the island to _NextStart. For
                // other slip lanes, the arrival tangent at _NextEndBase is the reversed next-leg
                // direction tilted 10 degrees, with the sign set by drive side.
                double _AngleModifier = (Leg.Signals.DriveOnLeft) ? 10 : -10;
                //
                //
                //
                if (Leg.SignalizedSlipStopLine != null)
                {
                    // _Line2 is only a probe: the same curve from _Line's current end to
                    // _NextEndBase, built to find where it crosses this leg's signalised slip stop
                    // line. SignalizedSlipStopLine is set when the outermost lane renders, so
                    // lanes rendered before it, including the outermost lane itself at this point,
                    // see the leg's earlier value.
                    ShapeBuilder _Line2 = new ShapeBuilder(new Point(),_Line.EndPoint,false);
                    _Line2.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,_NextEndBase,
                        Leg.NextLeg.Direction.Angle() + 180.0 + _AngleModifier,0.5);
                    Point[] _IntersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(Leg.SignalizedSlipStopLine,
                        _Line2.Shape,Leg.UnitVectors,false);
                    // With exactly one crossing, the curve ends on the stop line and arrives at 70
                    // degrees to the leg; the origin is subtracted from the crossing point before
                    // it is passed along with origin. No crossing, or several, fall back to
                    // _NextEndBase.
                    if (_IntersectionPoints.Count() == 1)
                    {
                        _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,
                            _IntersectionPoints[0] - (Vector)origin,
                            Leg.Direction.Angle() + ((Leg.Signals.DriveOnLeft) ? -70 : 70),0.5);
                    } else
                    {
                        _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,_NextEndBase,
                        Leg.NextLeg.Direction.Angle() + 180.0 + _AngleModifier,0.5);
                    }
                } else if (Leg.DistanceToNextLeg > 2 || Leg.NextLeg.DistanceFromCentre - Leg.DistanceFromCentre > 8.0)
                {
                    // Legs more than two steps apart, or a next leg over 8 units further from the
                    // centre, get two curves through _NextStart with the _Angle tangent. Otherwise
                    // one curve goes straight to _NextEndBase.
                    _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,_NextStart,
                        Leg.NextLeg.Direction.Angle() + 180.0 + _Angle,0.5);
                    _Line.AddBezierSegment(origin,Leg.NextLeg.Direction.Angle() + _Angle,0.5,_NextEndBase,
                        Leg.NextLeg.Direction.Angle() + 180.0 + _AngleModifier,0.5);
                    //
                } else
                {
                    _Line.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0 + _EntryAngle,0.5,_NextEndBase,
                        Leg.NextLeg.Direction.Angle() + 180.0 + _AngleModifier,0.5);
                }
                //
                //
                //
            }
            //
            if (IsContinuous || IsOuterMostLane)
            {
                // Continuous lanes and the outermost lane carry the line on to the next leg's
                // median exit start at the outer offset. It then continues to _NextMinorLineStart,
                // 70 units Outwards, unless the matching exit lane's outer neighbour is short.
                _Line.AddBezierSegment(origin,Leg.NextLeg.Direction.Angle() + ((IsContinuous) ? _Angle : 0.0),0.5,
                    _NextEndBase3,
                    Leg.NextLeg.Direction.Angle() + 180.0,0.5);
                //
                if (MatchingExitLane == null || MatchingExitLane.OuterNeighbor == null || !MatchingExitLane.OuterNeighbor.IsShort)
                {
                    _Line.AddBezierSegment(origin,Leg.NextLeg.Direction.Angle(),0.5,
                    _NextMinorLineStart,
                    Leg.NextLeg.Direction.Angle() + 180.0,0.5);
                }
            }
            //
            //
            //vẽ đường chéo lane
            Geometries.Add("SlipLaneLine",_Line.Shape);
            // The outermost lane also stores this line on the leg. Other lanes' entry lines clip
            // against it, so lanes rendered before the outermost one see the leg's earlier value.
            Shapes.Add("SlipLaneLineDebug",_Line.DebugShape);
            //
            //
            //
            if (IsOuterMostLane)
                Leg.OuterMostLaneGeometry = _Line.Shape;
            //
            // Minor Line
            // 
            if (IsSharedSlip)
            {
                // Joins the shared lane's inner start point to the slip island entry start.
                ShapeBuilder _LineMinor = new ShapeBuilder(origin,_StartOffset2,false);
                _LineMinor.AddBezierSegment(origin,Leg.Direction.Angle() + 180.0,0.5,
                    Leg.SlipIslandEntryStart,
                    Leg.Direction.Angle(),0.5);
                //
                Geometries.Add("SlipEntryLine",_LineMinor.Shape);
            }
            //
            // Last lane
            if (IsContinuous && IsInnerMostLane)
            {
                // The innermost continuous lane draws a straight line from 70 units Outwards of
                // the median entry start to the slip island entry start.
                ShapeBuilder _LineMinor2 = new ShapeBuilder(origin,Leg.MedianEntryStart + (70.0 * Leg.UnitVectors.Outwards),false);
                _LineMinor2.AddLine(origin,Leg.SlipIslandEntryStart);
                //
                Geometries.Add("InnerContinuousMiddleLine",_LineMinor2.Shape);
            }
            //
            if (!IsSharedSlip && !IsInnerMostLane)
            {
                if (!Leg.EntrySlipLanes.Any(l => l.IsSharedSlip))
                {
                    // Lanes that are neither innermost nor shared, on legs without a shared slip
                    // lane, get a line running out from the island entry start.
                    ShapeBuilder _LineMinor = new ShapeBuilder(origin,Leg.SlipIslandEntryStart,false);
                    _LineMinor.AddLine(origin,Leg.SlipIslandEntryStart + (70.0 * Leg.UnitVectors.Outwards));
                    //
                    if (InnerNeighbor.IsSlip)
                    {
                        // Behind another slip lane, the line is extended to 280 units. On exactly
                        // one crossing with the stored outermost-lane line, it is rebuilt to end
                        // there; otherwise the full 280-unit line stays.
                        _LineMinor.AddLine(origin,Leg.SlipIslandEntryStart + (280.0 * Leg.UnitVectors.Outwards));
                        //
                        Point[] _IntersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(_LineMinor.Shape,
                            Leg.OuterMostLaneGeometry,Leg.UnitVectors,false);
                        if (_IntersectionPoints.Count() == 1)
                        {
                            _LineMinor = new ShapeBuilder(origin,Leg.SlipIslandEntryStart,false);
                            // The crossing point is passed with a zero origin, as the stop-line
                            // trim below also does.
                            _LineMinor.AddLine(new Point(),_IntersectionPoints[0]);
                        }
                    } else
                    {
                        // Behind a non-slip lane, the line curves to this lane's inner edge at the
                        // median start and, unless this lane is short, on to _StartOffset 70 units
                        // Outwards.
                        _LineMinor.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,_StartBase,
                            Leg.Direction.Angle() + 180.0,0.5);
                        if (!IsShort)
                            _LineMinor.AddBezierSegment(origin,Leg.Direction.Angle(),0.5,
                        _StartOffset,
                            Leg.Direction.Angle() + 180.0,0.5);
                    }
                    //
                    Geometries.Add("SlipEntryLaneLine",_LineMinor.Shape);
                }
            }

            //
            // Exit
            // 
            if (IsContinuous && MatchingExitLane != null)
            {
                Point _LineMinor = Leg.NextLeg.SlipIslandExitStart + (115.0 * Leg.NextLeg.UnitVectors.Outwards);
                ShapeBuilder _LineSolid = new ShapeBuilder(origin,Leg.NextLeg.SlipIslandExitStart,false);
                _LineSolid.AddLine(origin,_LineMinor);
                //
                ShapeBuilder _LineMain = new ShapeBuilder(origin,_LineMinor,false);
                _LineMain.AddBezierSegment(origin,Leg.NextLeg.Direction.Angle(),0.5,
                    _NextEndBase2,
                    Leg.NextLeg.Direction.Angle() + 180.0,0.5,
                    IsInnerMostSlipLane);
                _LineMain.AddLine(origin,_NextEndBase2 + (70.0 * Leg.NextLeg.UnitVectors.Outwards));
                //
                Geometries.Add("ContinuousExitLaneLineSolid",_LineSolid.Shape);
                Geometries.Add("ContinuousExitLaneLine",_LineMain.Shape);
            }
            //
            // Slip Stop Line
            // 
            if (IsOuterMostLane)
            {
                // Only the outermost lane draws the slip stop line.
                if (ControlType == Intersection.ControlType.Signalised)
                {
                    // The direction is halfway between Outwards and TowardsEntry, then normalised.
                    // The length is twice the total slip width: one 3.5 m slip lane gives 35
                    // units, so the line probe is 70 units long.
                    Vector _SL = Leg.UnitVectors.Outwards + Leg.UnitVectors.TowardsEntry;
                    _SL.Normalize();
                    Vector _SLV = Leg.EntrySlipLanes.Sum(l => l.Width) * 10.0 * _SL;
                    //
                    Point _EndSL = Leg.NextLeg.PedestrianExitOuterStart + (2.0 * _SLV);
                    //
                    ShapeBuilder _SlipStopLine = new ShapeBuilder(origin,Leg.NextLeg.PedestrianExitOuterStart,false);
                    _SlipStopLine.AddLine(origin,_EndSL);
                    //
                    Point[] _IntersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(_Line.Shape,
                        _SlipStopLine.Shape,Leg.UnitVectors,false);
                    // A single crossing with this lane's line trims the stop line to end there;
                    // otherwise it runs to _NextStart. Either way the result is stored on the leg,
                    // where the SignalizedSlipStopLine check of lanes rendered later reads it.
                    if (_IntersectionPoints.Count() == 1)
                    {
                        _SlipStopLine = new ShapeBuilder(origin,Leg.NextLeg.PedestrianExitOuterStart,false);
                        _SlipStopLine.AddLine(new Point(),_IntersectionPoints[0]);
                    } else
                    {
                        _SlipStopLine = new ShapeBuilder(origin,Leg.NextLeg.PedestrianExitOuterStart,false);
                        _SlipStopLine.AddLine(origin,_NextStart);
                    }
                    //
                    Geometries.Add("SlipStopLine",_SlipStopLine.Shape);
                    //
                    Leg.SignalizedSlipStopLine = _SlipStopLine.Shape;
                } else
                {
                    // Non-signalised slip lanes get a straight line from the next island to 5
                    // units inside the slip end.
                    ShapeBuilder _SlipStopLine = new ShapeBuilder(origin,Leg.NextLeg.SlipIslandExitStart,false);
                    _SlipStopLine.AddLine(origin,_NextEndBase + (5.0 * Leg.NextLeg.UnitVectors.Inwards));
                    //
                    Geometries.Add("SlipStopLine",_SlipStopLine.Shape);
                }
            }
        }
        public void RenderChildren(Point origin)
        {
            // Do nothing
        }
        //
        //
        //
        public Lane Lane { get; private set; }
        public SignalLeg Leg { get; private set; }
        /// <summary>
        /// Null for exit lanes, which is why both render passes check it before placing the
        /// discipline.
        /// </summary>
        public LaneDiscipline Discpline { get; private set; }
        //
        //
        //
        public double Width
        {
            // Converts the stored lane width to metres through the leg's signals. Callers scale by
            // 10 for drawing units.
            get
            {
                return Leg.Signals.GetMetric(Lane.Width);
            }
        }
        public bool IsApproach
        {
            // Both this property and Lane.Approachlane, which the render code also reads, return
            // the same flag.
            get { return Lane.Approachlane; }
        }
        public SignalLane InnerNeighbor { get; private set; }
        public SignalLane OuterNeighbor { get; private set; }
        public bool IsInnerMostLane
        {
            // Depends on PreInitialize having run; before that every lane reports innermost.
            get { return InnerNeighbor == null; }
        }
        /// <summary>
        /// For a lane with an inner neighbour, this is true when that neighbour is not a slip lane.
        /// For example, the first slip lane outside normal lanes gives true, and the next slip lane
        /// out gives false.
        /// </summary>
        public bool IsInnerMostSlipLane
        {
            get
            {
                if (IsInnerMostLane && IsSlip)
                    return true;
                else
                    return !InnerNeighbor.IsSlip;
            }
        }
        public bool IsOuterMostLane
        {
            get { return OuterNeighbor == null; }
        }
        /// <summary>
        /// Looked up on the leg by Laneno each time it is read. Nothing is cached, so NumOuterLanes
        /// and the width sums in RenderSlip enumerate afresh.
        /// </summary>
        public IEnumerable<SignalLane> OuterLanes
        {
            get
            {
                if (Lane.Approachlane)
                    return Leg.GetEntryOuterLanes(Lane.Laneno);
                else
                    return Leg.GetExitOuterLanes(Lane.Laneno);
            }
        }
        public int NumOuterLanes
        {
            get { return OuterLanes.Count(); }
        }
        public IEnumerable<SignalLane> InnerLanes
        {
            get
            {
                if (Lane.Approachlane)
                    return Leg.GetEntryInnerLanes(Lane.Laneno);
                else
                    return Leg.GetExitInnerLanes(Lane.Laneno);
            }
        }
        public int NumInnerLanes
        {
            get { return InnerLanes.Count(); }
        }
        /// <summary>
        /// Recurses inwards and stops at the innermost lane. All lanes from here inwards must be of
        /// the short type.
        /// </summary>
        public bool AllInnerLanesShort 
        {
            get
            {
                // Example: with innermost lane 1 and lane 2 both short, lane 2 checks its own
                // HasShortlane, then lane 1's type, then lane 1's own check. At the innermost
                // lane, both its flag and its type are tested.
                if (IsInnerMostLane)
                    return (Lane.HasShortlane && Lane.Shortlane_type == (int)enumSIShortLaneTypes.SHORT_LANE);
                else
                    return (Lane.HasShortlane && InnerNeighbor.Lane.Shortlane_type == 
                        (int)enumSIShortLaneTypes.SHORT_LANE && InnerNeighbor.AllInnerLanesShort);
            }
        }
        /// <summary>
        /// The same walk as AllInnerLanesShort, outwards, ending at the lane with no outer
        /// neighbour.
        /// </summary>
        public bool AllOuterLanesShort {
            get
            {
                if (OuterNeighbor == null)
                    return (Lane.HasShortlane && Lane.Shortlane_type == (int)enumSIShortLaneTypes.SHORT_LANE);
                else
                    return (Lane.HasShortlane && OuterNeighbor.Lane.Shortlane_type == 
                        (int)enumSIShortLaneTypes.SHORT_LANE && OuterNeighbor.AllOuterLanesShort);
            }
        }
        /// <summary>
        /// Casts the raw stored integer, so a value with no matching enum member still casts
        /// without error.
        /// </summary>
        public enumSIShortLaneTypes ShortLaneType { get { return (enumSIShortLaneTypes)Lane.Shortlane_type; } }
        /// <summary>
        /// Set only by Initialize, which sets at most one of the three, and only for SHORT_LANE
        /// lanes.
        /// </summary>
        public bool IsInnerShort { get; private set; }
        public bool IsMiddleShort { get; private set; }
        public bool IsOuterShort { get; private set; }
        public bool IsShort
        {
            get { return IsInnerShort || IsMiddleShort || IsOuterShort; }
        }
        public bool IsParking
        {
            // Compares the raw stored type value; it is not mapped through enumSIShortLaneTypes.
            get { return this.Lane.Shortlane_type == 2; }
        }
        /// <summary>
        /// True only for slip control types, and only when the lane allows through or inner-turn
        /// movement as well as the outer turn. For example, a left-hand-traffic lane marked through
        /// and left.
        /// </summary>
        public bool IsSharedSlip
        {
            get
            {
                // Without approach data there are no disciplines to test, so the lane is not
                // shared.
                if  (Lane.LaneApproach == null)
                    return false;
                //
                if  (ControlType == Intersection.ControlType.SlipGiveWay || ControlType == Intersection.ControlType.SlipStop ||
                    ControlType == Intersection.ControlType.Signalised)
                {
                    // Example in right-hand traffic: a lane marked through and right is a shared
                    // slip lane; a lane marked right only, or through only, is not.
                    if (Lane.LaneApproach.HasDisciplineThrough ||
                        ((Leg.Signals.DriveOnLeft) ? Lane.LaneApproach.HasDisciplineRight : Lane.LaneApproach.HasDisciplineLeft))
                    {
                        return (Leg.Signals.DriveOnLeft) ? Lane.LaneApproach.HasDisciplineLeft : Lane.LaneApproach.HasDisciplineRight;
                    } else
                        return false;
                } else
                    return false;
            }
        }
        /// <summary>
        /// Unlike IsSharedSlip, this includes Continuous; IsContinuous narrows it to that one type.
        /// </summary>
        public bool IsSlip
        {
            get
            {
                if (Lane.LaneApproach == null)
                    return false;
                return ControlType == Intersection.ControlType.SlipGiveWay || 
                    ControlType == Intersection.ControlType.SlipStop || 
                    ControlType == Intersection.ControlType.Continuous ||
                    ControlType == Intersection.ControlType.Signalised;
            }
        }
        public bool IsContinuous
        {
            get
            {
                if (Lane.LaneApproach == null)
                    return false;
                return ControlType == Intersection.ControlType.Continuous;
            }
        }
        /// <summary>
        /// Read by the DebuggerDisplay attribute; an empty string means the lane is not short.
        /// </summary>
        public string ShortType
        {
            get
            {
                if (IsShort)
                {
                    if (IsInnerShort)
                        return "Inner Short";
                    else if (IsMiddleShort)
                        return "Middle Short";
                    else if (IsOuterShort)
                        return "Outer Short";
                }
                return "";
            }
        }
        /// <summary>
        /// Set by Initialize for approach lanes only; exit lanes keep false.
        /// </summary>
        public bool IsInnerMostExclusiveTurnLane { get; private set; }
        public SignalLane MatchingExitLane
        {
            get { return _MatchingExitLane; }
            // Keeps the pairing two-way: the old exit lane is released first, then the new one is
            // pointed back at this lane.
            set
            {
                if (_MatchingExitLane != null)
                    _MatchingExitLane.MatchingContinuousLane = null;
                //
                _MatchingExitLane = value;
                //
                if (_MatchingExitLane != null)
                    _MatchingExitLane.MatchingContinuousLane = this;
            }
        }
        public SignalLane MatchingContinuousLane
        {
            get { return _MatchingContinuousLane; }
            private set
            {
                _MatchingContinuousLane = value;
                // Every assignment, including the null one from a re-pointed MatchingExitLane,
                // moves this exit lane from ExitNonSlipLanes to ExitSlipLanes, so next-leg offset
                // sums built from ExitNonSlipLanes leave it out.
                Leg.ExitNonSlipLanes.Remove(this);
                Leg.ExitSlipLanes.Add(this);
            }
        }
        //
        //
        //
        public bool IsExclusiveInnerTurnLane
        {
            // Reads Lane.LaneApproach without a null check, so it needs a lane with approach data.
            // Example in left-hand traffic: right only gives true, through and right gives false,
            // and left only gives false.
            get
            {
                return  !Lane.LaneApproach.HasDisciplineThrough &&
                    !(Leg.Signals.DriveOnLeft && Lane.LaneApproach.HasDisciplineLeft) &&
                    !(Leg.Signals.DriveOnRight && Lane.LaneApproach.HasDisciplineRight);
            }
        }
        public bool IsInnerMostNonExclusiveTurnLane { get; private set; }
        public Intersection.ControlType ControlType
        {
            get
            {
                // Lanes without approach data are always Normal. CONTINUOUS, SLIP and SIGNALISED
                // lanes without the outer-turn discipline for the drive side also render as
                // Normal.
                if (Lane.LaneApproach != null)
                {
                    // The lane type is stored as a raw integer and cast; AUTO always maps to
                    // Normal.
                    switch ((enumSILaneTypes)Lane.LaneApproach.Type)
                    {
                        case enumSILaneTypes.AUTO: return Intersection.ControlType.Normal;
                        case enumSILaneTypes.CONTINUOUS:
                            // A continuous through lane keeps the normal lane markings.
                            if (Lane.LaneApproach.IsContinuousThroughLane)
                                return Intersection.ControlType.Normal;
                            else if ((Leg.Signals.DriveOnLeft && !Lane.LaneApproach.HasDisciplineLeft) ||
                                (Leg.Signals.DriveOnRight && !Lane.LaneApproach.HasDisciplineRight))
                                return Intersection.ControlType.Normal;
                            else
                                return Intersection.ControlType.Continuous;
                        case enumSILaneTypes.SLIP:
                            // A SLIP lane missing the outer-turn discipline for the drive side is
                            // drawn as Normal before its give-way or stop movement type is
                            // checked.
                            if ((Leg.Signals.DriveOnLeft && !Lane.LaneApproach.HasDisciplineLeft) ||
                                (Leg.Signals.DriveOnRight && !Lane.LaneApproach.HasDisciplineRight))
                                return Intersection.ControlType.Normal;
                            else if (Lane.LaneApproach.LaneMovType == (int)enumSILaneSlipType.GIVE_WAY)
                                return Intersection.ControlType.SlipGiveWay;
                            else if (Lane.LaneApproach.LaneMovType == (int)enumSILaneSlipType.STOP)
                                return Intersection.ControlType.SlipStop;
                            // A SLIP lane whose movement type is neither give-way nor stop breaks
                            // out and reaches the exception below, as does any unlisted lane type.
                            break;
                        case enumSILaneTypes.SIGNALISED:
                             if ((Leg.Signals.DriveOnLeft && !Lane.LaneApproach.HasDisciplineLeft) ||
                                (Leg.Signals.DriveOnRight && !Lane.LaneApproach.HasDisciplineRight))
                                return Intersection.ControlType.Normal;
                             else
                                 return Intersection.ControlType.Signalised;
                    }
                    // Thrown with no message for any type that reaches the end of the switch.
                    throw new ArgumentException();
                }
                return Intersection.ControlType.Normal;
            }
        }
        //
        //
        //
        public Dictionary<string,PathGeometry> Geometries { get { return _Geometries; } }
        public Dictionary<string,PathGeometry> DebugGeometries { get { return _DebugGeometries; } }
        public Dictionary<string,System.Windows.Shapes.Path> Shapes { get { return _Shapes; } }
        public Dictionary<string,System.Windows.Shapes.Path> DebugShapes { get { return _DebugShapes; } }
        public Dictionary<string,UserControl> Controls { get { return _Controls; } }
    }
}
