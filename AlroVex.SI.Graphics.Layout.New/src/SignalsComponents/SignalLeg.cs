/*
 * Models one arm of a signalised intersection drawing. It sorts the arm's lanes into entry and
 * exit lists and into slip and non-slip lists, sizes the arm from its neighbours, and builds named
 * WPF path geometries plus a rotated road-name label. The stages read each other's results: the
 * constructor builds and initialises the lanes, AdjustLaneMatching picks the opposite leg and
 * inner turn width, and PreInitialize links the neighbours and sets the opposite leg's median
 * adjustment. After that, Initialize fixes CentreWidth, PreRender places the arm's points and
 * Render draws from them. Lane widths are multiplied by 10 to reach drawing units.
 */
using AlroVex.SI.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
    /// <summary>
    /// Each instance is one leg. NextLeg, PreviousLeg and OppositeLeg point at sibling instances
    /// obtained from Signals, and their widths feed this leg's placement.
    /// </summary>
    public class SignalLeg : IIntersectionComponent
    {
        #region Constants

        public const double SLIP_ENTRY_LENGTH = 4.5;
        public const double SLIP_EXIT_LENGTH = 5;

        public const double SLIP_SOLID_LINE_LENGTH = 7;
        public const double SLIP_EXIT_STRAIGHT_LENGTH = 4;

        /// <summary>
        /// Measured in the same units as lane widths. PreRender multiplies it by 10 and places
        /// LegCentreStart this far beyond LegCentreEnd.
        /// </summary>
        public const double LEG_LENGTH = 25;
        public const double LEG_STRAIGHT_LENGTH = 7;

        /// <summary>
        /// Render doubles this on pedestrian-crossing sites and uses the result as the padding for
        /// both the crossing box and the median taper.
        /// </summary>
        public const double PEDESTRIAN_CROSSING_WIDTH = 2;
        public const double PEDESTRIAN_CROSSING_PADDING = 1.25;

        public const double STOP_LINE_THICKNESS = 6;

        public const double SLIP_STOP_LINE_THICKNESS = 3.5;

        #endregion

        #region Backing Fields

        /// <summary>
        /// Filled by Render under fixed keys such as "StopLine" and "Kerb" using Dictionary.Add, so
        /// a second Render on the same instance throws on the repeated key.
        /// </summary>
        private Dictionary<string, PathGeometry> _Geometries = new Dictionary<string, PathGeometry>();
        private Dictionary<string, PathGeometry> _DebugGeometries = new Dictionary<string, PathGeometry>();
        private Dictionary<string, System.Windows.Shapes.Path> _Shapes = new Dictionary<string, System.Windows.Shapes.Path>();
        private Dictionary<string, System.Windows.Shapes.Path> _DebugShapes = new Dictionary<string, System.Windows.Shapes.Path>();

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the lane lists in a fixed order: first entry and exit lanes by the Approachlane
        /// flag, then entry lanes split by control type. Every lane's PreInitialize runs before any
        /// lane's Initialize.
        /// </summary>
        public SignalLeg(Signals signals, Leg leg)
        {
            Signals = signals;
            Leg = leg;

            // Unit vectors depend only on the leg direction and the traffic side, so they are
            // fixed here and reused by every later stage.
            UnitVectors = new LegUnitVectors(Direction, Signals.DriveOnLeft);

            EntryLanes = Leg.Lanes
                .Where(l => l.Approachlane)
                .Select(l => new SignalLane(this, l))
                .OrderBy(Signals.OrderEntryOutToIn)
                .ToList();

            ExitLanes = Leg.Lanes
                .Where(l => !l.Approachlane)
                .Select(l => new SignalLane(this, l))
                .OrderBy(Signals.OrderExitOutToIn)
                .ToList();

            EntryNonSlipLanes = EntryLanes
                .Where(l => !SignalLane.SlipAndContinuousControlTypes.Contains(l.ControlType))
                .OrderBy(Signals.OrderEntryOutToIn)
                .ToList();

            // Each entry lane lands in exactly one of EntryNonSlipLanes and EntrySlipLanes,
            // depending on whether SignalLane.SlipAndContinuousControlTypes contains its control
            // type.
            EntrySlipLanes = EntryLanes
                .Where(l => SignalLane.SlipAndContinuousControlTypes.Contains(l.ControlType))
                .OrderBy(Signals.OrderEntryOutToIn)
                .ToList();

            // Created empty. HasExitSlip and the ExitNonSlipLanes filter below read whatever it
            // holds at the time they run.
            ExitSlipLanes = new List<SignalLane>();

            foreach (SignalLane lane in EntryLanes)
            {
                lane.PreInitialize();
            }

            foreach (SignalLane lane in ExitLanes)
            {
                lane.PreInitialize();
            }

            // Computed after all lanes' PreInitialize, so it excludes whatever ExitSlipLanes holds
            // by then. While that list is empty, this is every exit lane in exit order.
            ExitNonSlipLanes = ExitLanes
                .Where(l => !ExitSlipLanes.Contains(l))
                .OrderBy(Signals.OrderExitOutToIn)
                .ToList();

            foreach (SignalLane lane in EntryLanes)
            {
                lane.Initialize();
            }

            foreach (SignalLane lane in ExitLanes)
            {
                lane.Initialize();
            }
        }

        /// <summary>
        /// Must run before PreInitialize, which reads OppositeLeg and
        /// InnerMostNonExclusiveTurnWidth. Until it runs, OppositeLeg is null and the width is 0.
        /// </summary>
        public void AdjustLaneMatching()
        {
            // opposite leg
            OppositeLeg = Signals.GetLeg(Direction.Add(4));

            // SingleOrDefault gives null when no entry lane carries the flag and throws if more
            // than one does.
            InnerMostNonExclusiveTurnLane = EntryLanes.Where(l => l.IsInnerMostNonExclusiveTurnLane).SingleOrDefault();

            // The width stays 0 when no lane is flagged. Otherwise it becomes the summed width of
            // the lanes inside the chosen lane, which is 0 when the chosen lane is itself
            // innermost.
            if (InnerMostNonExclusiveTurnLane != null)
            {
                if (OppositeLeg != null)
                {
                    // get total approach lanes and opposite exit lanes
                    int approachLanes = EntryLanes.Where(l => (!l.IsSlip) || l.IsSharedSlip).Count();
                    int oppositeLanes = OppositeLeg.ExitNonSlipLanes.Count;

                    // When the opposite leg has at least as many non-slip exits as there are
                    // approach lanes, the turn lane moves to the innermost entry lane. Example: 2
                    // approach lanes against 3 opposite exits picks the innermost lane.
                    if (oppositeLanes >= approachLanes)
                    {
                        // set the actual inner most non exclusive turn lane
                        InnerMostNonExclusiveTurnLane = EntryLanes.Where(l => l.IsInnerMostLane).SingleOrDefault();
                    }
                    // if there's no median between
                    else if (!Leg.Has_median)
                    {
                        // go out to inner lanes until we have the same amount of lanes
                        while ((InnerMostNonExclusiveTurnLane.OuterLanes.Where(l => !l.IsSlip).Count() + 1) < oppositeLanes && InnerMostNonExclusiveTurnLane.InnerNeighbor != null)
                        {
                            // Walks inward while the count of this lane's non-slip outer lanes
                            // plus itself is below the opposite exit count, stopping at the
                            // innermost lane. Example: 3 opposite exits and 1 outer non-slip lane
                            // gives 2 < 3, so it steps one lane in and reaches 3.
                            InnerMostNonExclusiveTurnLane = InnerMostNonExclusiveTurnLane.InnerNeighbor;
                        }
                    }
                }

                // adjust inner most non exclusive turn lane width
                InnerMostNonExclusiveTurnWidth = InnerMostNonExclusiveTurnLane.InnerLanes.Sum(l => l.Width);
            }
        }

        /// <summary>
        /// NextLeg and PreviousLeg must be non-null, since their Direction is read without a check.
        /// Every leg should have finished AdjustLaneMatching first.
        /// </summary>
        public void PreInitialize()
        {
            // get next leg and previous leg
            NextLeg = Signals.GetNextLeg(Direction);
            PreviousLeg = Signals.GetPreviousLeg(Direction);

            foreach (SignalLane lane in EntrySlipLanes.Where(l => l.ControlType == Intersection.ControlType.Continuous))
            {
                SignalLane continuousLane = lane;

                // Pairs each continuous slip lane with the next leg's exit lane that has the same
                // number of outer lanes. The result is null if none matches, and an exception if
                // several do.
                continuousLane.MatchingExitLane = NextLeg.ExitLanes
                    .Where(l => l.OuterLanes.Count() == continuousLane.OuterLanes.Count())
                    .SingleOrDefault();
            }

            if (OppositeLeg != null)
            {
                // Widens the opposite leg's median so both legs reserve the same turn-plus-median
                // band. Example: here 3.5 + 2 = 5.5 and opposite 0 + 2 = 2, so the opposite leg
                // gets 3.5; a negative difference is clamped to 0. It reads MedianWidth, not
                // TotalMedianWidth, so the result does not depend on which leg runs first.
                OppositeLeg.MedianWidthAdjust = Math.Max(0, InnerMostNonExclusiveTurnWidth + MedianWidth - (OppositeLeg.InnerMostNonExclusiveTurnWidth + OppositeLeg.MedianWidth));
            }

            // Counts direction steps to the next leg, counting the other way round when driving on
            // the left. Example in right-hand traffic: this 6 and next 1 give -5, which wraps by
            // adding 8 to give 3.
            DistanceToNextLeg = Signals.DriveOnLeft ? (int)Direction - (int)NextLeg.Direction : (int)NextLeg.Direction - (int)Direction;

            if (DistanceToNextLeg < 0)
            {
                DistanceToNextLeg += 8;
            }

            // Mirror of the next-leg distance. A result of 1 selects the one-step branches in
            // InitialDistanceFromCentre and DistanceFromCentre.
            DistanceToPreviousLeg = Signals.DriveOnLeft ? (int)PreviousLeg.Direction - (int)Direction : (int)Direction - (int)PreviousLeg.Direction;

            if (DistanceToPreviousLeg < 0)
            {
                DistanceToPreviousLeg += 8;
            }
        }

        /// <summary>
        /// Must follow every leg's PreInitialize, because TotalMedianWidth includes the adjustment
        /// that the opposite leg sets there.
        /// </summary>
        public void Initialize()
        {
            CentreWidth = InnerMostNonExclusiveTurnWidth + TotalMedianWidth;
        }

        /// <summary>
        /// DistanceFromCentre reads neighbour widths, so every leg needs Initialize done first.
        /// Lane PreRender runs only after all the points here are set.
        /// </summary>
        public void PreRender()
        {
            LegCentreEnd = (Point)(DistanceFromCentre * 10 * UnitVectors.Outwards);
            LegCentreStart = (Point)((DistanceFromCentre + LEG_LENGTH) * 10 * UnitVectors.Outwards);

            // Entry edge at the stop end: the inner offset plus the widths of normal and
            // shared-slip lanes. Example: CentreWidth 5.5 and turn width 3.5 give an inner offset
            // of -0.75, and two 3.5 lanes put the edge 6.25 × 10 = 62.5 units towards entry.
            LegEntryEnd = LegCentreEnd + (InnerWidthEntrySideOfCentre + EntryLanes
                .Where(l => l.IsSharedSlip || l.ControlType == Intersection.ControlType.Normal)
                .Sum(l => l.Width)) * 10 * UnitVectors.TowardsEntry;

            LegExitEnd = LegCentreEnd + (InnerWidthExitSideOfCentre + ExitNonSlipLanes
                .Where(l => l.IsSharedSlip || l.ControlType == Intersection.ControlType.Normal)
                .Sum(l => l.Width)) * 10 * UnitVectors.TowardsExit;

            // At the far end, middle and outer short lanes add 0, so the far edge can sit nearer
            // the axis than the stop-end edge.
            LegEntryStart = LegCentreStart + (InnerWidthEntrySideOfCentre + EntryLanes
                .Where(l => l.IsSharedSlip || l.ControlType == Intersection.ControlType.Normal)
                .Sum(l => (l.IsMiddleShort || l.IsOuterShort) ? 0 : l.Width)) * 10 * UnitVectors.TowardsEntry;

            LegExitStart = LegCentreStart + (InnerWidthExitSideOfCentre + ExitNonSlipLanes
                .Where(l => l.IsSharedSlip || l.ControlType == Intersection.ControlType.Normal)
                .Sum(l => (l.IsMiddleShort || l.IsOuterShort) ? 0 : l.Width)) * 10 * UnitVectors.TowardsExit;

            // On a leg with traffic in only one direction, the points of the missing side move by
            // MedianWidthAdjust towards the present side.
            if (IsOneWayEntry)
            {
                LegExitStart += MedianWidthAdjust * 10 * UnitVectors.TowardsEntry;
                LegExitEnd += MedianWidthAdjust * 10 * UnitVectors.TowardsEntry;
            }
            else if (IsOneWayExit)
            {
                LegEntryStart += MedianWidthAdjust * 10 * UnitVectors.TowardsExit;
                LegEntryEnd += MedianWidthAdjust * 10 * UnitVectors.TowardsExit;
            }

            // Slip reference points lie 40 units inward of the stop-end edges; this distance is
            // not multiplied by 10.
            EntrySlipInnerPoint = LegEntryEnd + 40 * UnitVectors.Inwards;
            ExitSlipInnerPoint = LegExitEnd + 40 * UnitVectors.Inwards;

            foreach (SignalLane lane in EntryLanes)
            {
                lane.PreRender();
            }

            foreach (SignalLane lane in ExitLanes)
            {
                lane.PreRender();
            }
        }

        /// <summary>
        /// Needs PreRender first and adds each key once, so it runs once per instance. Every
        /// geometry is offset through origin.
        /// </summary>
        public void Render(Point origin)
        {
            // The median's entry edge uses the same inner offset as LegEntryEnd. Its exit edge
            // lies TotalMedianWidth further across.
            MedianEntryEnd = LegCentreEnd + (CentreWidth / 2 - InnerMostNonExclusiveTurnWidth) * 10 * UnitVectors.TowardsEntry;
            MedianEntryStart = MedianEntryEnd + 250 * UnitVectors.Outwards;

            MedianExitEnd = MedianEntryEnd + TotalMedianWidth * 10 * UnitVectors.TowardsExit;
            MedianExitStart = MedianExitEnd + 250 * UnitVectors.Outwards;

            bool hasPedestrianCrossing = PedestrianMovements.Any();

            // The stop line sits 1.5 × 10 = 15 units back from the conflict edge and spans from
            // the entry edge to the median.
            StopLineStart = LegEntryEnd + 1.5 * 10 * UnitVectors.Outwards;
            StopLineEnd = MedianEntryEnd + 1.5 * 10 * UnitVectors.Outwards;

            Point exitStopLineEnd = MedianExitEnd + 1.5 * 10 * UnitVectors.Outwards;

            // Example: on a pedestrian-crossing site the padding is 2 × 2 = 4, giving a crossing
            // 40 units deep; otherwise it is 20.
            double padding = PEDESTRIAN_CROSSING_WIDTH * (Signals.Site.IsPedCrossing ? 2 : 1);

            PedestrianEntryOuterStart = LegEntryEnd;
            PedestrianEntryInnerStart = PedestrianEntryOuterStart + padding * 10 * UnitVectors.Inwards;

            PedestrianExitOuterStart = LegExitEnd;
            PedestrianExitInnerStart = PedestrianExitOuterStart + padding * 10 * UnitVectors.Inwards;

            ShapeBuilder shapeBuilder = new ShapeBuilder(origin);

            shapeBuilder.AddLine(origin, LegCentreEnd);

            Geometries.Add("LegCentre", shapeBuilder.Shape);

            ShapeBuilder lineStopLineBuilder = new ShapeBuilder(origin, StopLineStart);

            // Adds one vertex per non-slip entry lane, offset by the outer non-slip widths plus
            // the lane's own width. Continuous through lanes pass false for their segment.
            foreach (SignalLane lane in EntryNonSlipLanes)
            {
                Vector toLaneStopLine = UnitVectors.TowardsExit * ((lane.OuterLanes.Where(l => !l.IsSlip).Sum(l => l.Width) + lane.Width) * 10);
                lineStopLineBuilder.AddLine(origin, StopLineStart + toLaneStopLine, !lane.Lane.LaneApproach.IsContinuousThroughLane);
            }

            lineStopLineBuilder.AddLine(origin, StopLineEnd);

            Geometries.Add("StopLine", lineStopLineBuilder.Shape);

            // Closed box across both carriageways, from the entry edge to the exit edge and back,
            // padding deep. The two inner and outer sides pass false.
            if (hasPedestrianCrossing)
            {
                ShapeBuilder ped = new ShapeBuilder(origin, PedestrianEntryOuterStart);
                ped.AddLine(origin, PedestrianExitOuterStart);
                ped.AddLine(origin, PedestrianExitInnerStart, false);
                ped.AddLine(origin, PedestrianEntryInnerStart);
                ped.AddLine(origin, PedestrianEntryOuterStart, false);

                Geometries.Add("PedestrianCrossing", ped.Shape);
            }

            // sidewalk
            double sidwalkOffset = 70;

            // The kerb ends 70 units beyond the far end; this value is not multiplied by 10.
            Vector sidwalkOffsetVector = sidwalkOffset * UnitVectors.Outwards;

            ShapeBuilder kerbShapeBuilder;

            // With entry slip lanes, no corner curve is drawn here and the kerb starts at the far
            // end. Otherwise it starts at the stop-end edge, runs out 11 plus the outer short lane
            // widths, and curves to the far edge.
            if (EntrySlipLanes.Any())
            {
                kerbShapeBuilder = new ShapeBuilder(origin, LegEntryStart + sidwalkOffsetVector);
            }
            else
            {
                double slipWidth = EntryNonSlipLanes.Sum(l => l.IsOuterShort ? l.Width : 0);

                kerbShapeBuilder = new ShapeBuilder(origin, LegEntryEnd);
                kerbShapeBuilder.AddLine(origin, LegEntryEnd + (11 + slipWidth) * 10 * UnitVectors.Outwards);
                kerbShapeBuilder.AddBezierSegment(origin, Direction.Angle(), 0.5, LegEntryStart, Direction.Angle() + 180, 0.5);
                kerbShapeBuilder.AddLine(origin, LegEntryStart + sidwalkOffsetVector);
            }

            // The segment across the leg's far end passes false.
            kerbShapeBuilder.AddLine(origin, LegExitStart + sidwalkOffsetVector, false);

            // The exit-side corner is drawn only when the previous leg has no entry slip lanes,
            // mirroring the entry check above.
            if (!PreviousLeg.EntrySlipLanes.Any())
            {
                double slipWidth = ExitNonSlipLanes.Sum(l => l.IsOuterShort ? l.Width : 0);

                kerbShapeBuilder.AddLine(origin, LegExitStart);
                kerbShapeBuilder.AddBezierSegment(origin, Direction.Angle() + 180, 0.5, LegExitEnd + (11 + slipWidth) * 10 * UnitVectors.Outwards, Direction.Angle(), 0.5);
                kerbShapeBuilder.AddLine(origin, LegExitEnd);
            }

            Geometries.Add("Kerb", kerbShapeBuilder.Shape);

            // median
            if (TotalMedianWidth > 0 && !IsOneWayEntry && !IsOneWayExit)
            {
                // Drawn only for two-way legs with a positive total median, and the taper starts
                // padding inward of the median edges. Example: total median 6 and padding 2 give a
                // forward entry distance of min(3, 2) × 10 = 20 and a forward exit distance of 30.
                Point entryTapperCurveStart = MedianEntryEnd + padding * 10 * UnitVectors.Inwards;
                Point exitTapperCurveStart = MedianExitEnd + padding * 10 * UnitVectors.Inwards;

                double forwardEntryDistance = Math.Min(TotalMedianWidth / 2, 4 - padding) * 10;
                double forwardExitDistance = TotalMedianWidth / 2 * 10;

                Point tapperCurveEnd = entryTapperCurveStart + forwardExitDistance * UnitVectors.TowardsExit + forwardEntryDistance * UnitVectors.Inwards;

                // On SPUI sites the taper starts at the stop-line ends instead. tapperCurveEnd was
                // already computed from the padded point.
                if (Signals.Site.IsSPUI)
                {
                    entryTapperCurveStart = StopLineEnd;
                    exitTapperCurveStart = exitStopLineEnd;
                }

                // Inner short lanes widen the island corner, and the corner end is pulled out by
                // 11 plus half that width.
                double entryShortIslandWidth = EntryNonSlipLanes.Sum(l => l.IsInnerShort ? l.Width : 0);
                Point entryIslandCornerStart = MedianEntryStart + entryShortIslandWidth * 10 * UnitVectors.TowardsEntry;
                Point entryIslandCornerEnd = StopLineEnd + (11 + entryShortIslandWidth / 2) * 10 * UnitVectors.Outwards;
                Point entryIslandCornerEndExtend = entryIslandCornerStart + sidwalkOffsetVector;

                double exitShortIslandWidth = ExitNonSlipLanes.Sum(l => l.IsInnerShort ? l.Width : 0);
                Point exitIslandCornerStart = MedianExitStart + exitShortIslandWidth * 10 * UnitVectors.TowardsExit;
                Point exitIslandCornerEnd = exitStopLineEnd + (11 + exitShortIslandWidth / 2) * 10 * UnitVectors.Outwards;
                Point exitIslandCornerEndExtend = exitIslandCornerStart + sidwalkOffsetVector;

                // Traces the island as one loop: far entry corner, curve to the stop line,
                // optional taper curves, exit stop line, exit corner curve and back. The closing
                // edge passes false.
                ShapeBuilder medianShapeBuilder = new ShapeBuilder(origin, entryIslandCornerEndExtend);
                medianShapeBuilder.AddLine(origin, entryIslandCornerStart);
                medianShapeBuilder.AddBezierSegment(origin, Direction.Angle() + 180, 0.5, entryIslandCornerEnd, Direction.Angle(), 0.5);
                medianShapeBuilder.AddLine(origin, StopLineEnd);
                if (MedianWidth > 0 && Signals.Site.IsPedCrossing == false) // so that the island doesn't draw over the left side of the ped markings
                {
                    medianShapeBuilder.AddLine(origin, entryTapperCurveStart);

                    medianShapeBuilder.AddBezierSegment(origin,
                    Direction.Angle() + 180, 0.5,
                    tapperCurveEnd,
                    Direction.Angle() + (Signals.DriveOnLeft ? 90 : -90), 0.5);

                    medianShapeBuilder.AddBezierSegment(origin,
                        Direction.Angle() + (Signals.DriveOnLeft ? -90 : 90), 0.5,
                        exitTapperCurveStart,
                        Direction.Angle() + 180, 0.5);
                }
                medianShapeBuilder.AddLine(origin, exitStopLineEnd);
                medianShapeBuilder.AddLine(origin, exitIslandCornerEnd);
                medianShapeBuilder.AddBezierSegment(origin, Direction.Angle(), 0.5, exitIslandCornerStart, Direction.Angle() + 180, 0.5);
                medianShapeBuilder.AddLine(origin, exitIslandCornerEndExtend);
                medianShapeBuilder.AddLine(origin, entryIslandCornerEndExtend, false);

                Geometries.Add("Median", medianShapeBuilder.Shape);
            }
            else if (EntryLanes.Any(l => l.IsInnerShort) || ExitLanes.Any(l => l.IsInnerShort))
            {
                // Without a drawable median, inner short lanes still get an island. Unlike the
                // median case, these sums include slip lanes and the corner ends use the full
                // width rather than half.
                double entryShortIslandWidth = EntryLanes.Sum(l => l.IsInnerShort ? l.Width : 0);
                double exitShortIslandWidth = ExitLanes.Sum(l => l.IsInnerShort ? l.Width : 0);

                Point entryIslandCornerStart = MedianEntryStart + entryShortIslandWidth * 10 * UnitVectors.TowardsEntry;
                Point entryIslandCornerEnd = StopLineEnd + (11 + entryShortIslandWidth) * 10 * UnitVectors.Outwards;

                Point exitIslandCornerStart = MedianExitStart + exitShortIslandWidth * 10 * UnitVectors.TowardsExit;
                Point exitIslandCornerEnd = exitStopLineEnd + (11 + exitShortIslandWidth) * 10 * UnitVectors.Outwards;

                Point entryIslandCornerEndExtend = entryIslandCornerStart + sidwalkOffsetVector;
                Point exitIslandCornerEndExtend = exitIslandCornerStart + sidwalkOffsetVector;

                ShapeBuilder innerShortIslandBuilder = new ShapeBuilder(origin, entryIslandCornerEndExtend);
                innerShortIslandBuilder.AddLine(origin, entryIslandCornerStart);
                innerShortIslandBuilder.AddBezierSegment(origin, Direction.Angle() + 180, 0.5, entryIslandCornerEnd, Direction.Angle(), 0.5);
                // This 12.5 offset is in drawing units and is not multiplied by 10 like the stop
                // line's 1.5.
                innerShortIslandBuilder.AddLine(origin, StopLineEnd + 12.5 * UnitVectors.Outwards);
                innerShortIslandBuilder.AddLine(origin, exitIslandCornerEnd);
                innerShortIslandBuilder.AddBezierSegment(origin, Direction.Angle(), 0.5, exitIslandCornerStart, Direction.Angle() + 180, 0.5);
                innerShortIslandBuilder.AddLine(origin, exitIslandCornerEndExtend);
                innerShortIslandBuilder.AddLine(origin, entryIslandCornerEndExtend, false);

                Geometries.Add("InnerShortIsland", innerShortIslandBuilder.Shape);
            }

            #region Debugging Stuff
            //add line to show start and end of median island path
            ShapeBuilder medianDebug = new ShapeBuilder(origin, MedianEntryEnd);
            // Reference curve between the two median edges, stored in Geometries under
            // "MedianDebug" alongside the drawn shapes.
            medianDebug.AddBezierSegment(origin, Direction.Angle(), 0.5, MedianExitEnd, Direction.Angle(), 0.5);

            Geometries.Add("MedianDebug", medianDebug.Shape);

            //road name label
            TextBlock roadNameLabel = new TextBlock()
            {
                Text = Leg.Name,
                FontSize = 26,
                FontFamily = new FontFamily("Verdana")
            };
            // Measure fills DesiredSize, which the offsets below read.
            roadNameLabel.Measure(new Size(1000, 100));
            double angle = Direction.Angle() - 180;
            double offset = 10;
            while (angle <= -180) angle += 360;
            while (angle > 180) angle -= 360;
            // Normalises the angle to (-180, 180] and flips text that would read upside down,
            // moving it to the other side of the anchor. Example: Angle() 0 gives -180, which
            // normalises to 180 and flips to 360, with offset -10 minus the text height.
            if (angle > 90 || angle < -90)
            {
                angle += 180;
                offset = -10 - roadNameLabel.DesiredSize.Height;
            }
            // Centres the label on its anchor. The translate is added to the group before the
            // rotate.
            double offsetHorizontal = -roadNameLabel.DesiredSize.Width / 2;
            TransformGroup roadLabelTransform = new TransformGroup();
            roadLabelTransform.Children.Add(new TranslateTransform(offsetHorizontal, offset));
            roadLabelTransform.Children.Add(new RotateTransform(angle));
            roadNameLabel.RenderTransform = roadLabelTransform;

            // The anchor is 332.5 units out from LegCentreEnd, and the Canvas position adds origin
            // as the geometries do.
            Point positionLabel = LegCentreEnd + 332.5 * UnitVectors.Outwards;

            Canvas.SetLeft(roadNameLabel, positionLabel.X + origin.X);
            Canvas.SetTop(roadNameLabel, positionLabel.Y + origin.Y);

            RoadNameLabel = roadNameLabel;
            #endregion
        }

        /// <summary>
        /// Exit slip lanes are skipped here, while entry slip lanes are rendered.
        /// </summary>
        public void RenderChildren(Point origin)
        {
            foreach (SignalLane lane in EntryLanes)
            {
                lane.Render(origin);
            }

            foreach (SignalLane lane in ExitNonSlipLanes)
            {
                lane.Render(origin);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Lane numbers flip with the traffic side. Example: when driving on the left, entry lane
        /// 2's inner neighbour is lane 3, and on the right it is lane 1. The result is null when no
        /// such lane exists.
        /// </summary>
        public SignalLane GetEntryLaneInnerNeighbor(int laneNo)
        {
            int targetLaneNo = laneNo + (Signals.DriveOnLeft ? 1 : -1);

            return EntryLanes
                .Where(l => l.Lane.Laneno == targetLaneNo && l.Lane.Approachlane)
                .SingleOrDefault();
        }

        public SignalLane GetEntryLaneOuterNeighbor(int laneNo)
        {
            int targetLaneNo = laneNo + (Signals.DriveOnLeft ? -1 : 1);

            return EntryLanes
                .Where(l => l.Lane.Laneno == targetLaneNo && l.Lane.Approachlane)
                .SingleOrDefault();
        }

        /// <summary>
        /// Exit lanes count the opposite way to entry lanes: when driving on the left, the inner
        /// neighbour of exit lane 3 is lane 2.
        /// </summary>
        public SignalLane GetExitLaneInnerNeighbor(int laneNo)
        {
            int targetLaneNo = laneNo + (Signals.DriveOnLeft ? -1 : 1);

            return ExitLanes
                .Where(l => l.Lane.Laneno == targetLaneNo && !l.Lane.Approachlane)
                .SingleOrDefault();
        }

        public SignalLane GetExitLaneOuterNeighbor(int laneNo)
        {
            int targetLaneNo = laneNo + (Signals.DriveOnLeft ? 1 : -1);

            return ExitLanes
                .Where(l => l.Lane.Laneno == targetLaneNo && !l.Lane.Approachlane)
                .SingleOrDefault();
        }

        /// <summary>
        /// The comparisons are strict, so the given lane is never in its own inner or outer set.
        /// Results are lazy and keep EntryLanes order.
        /// </summary>
        public IEnumerable<SignalLane> GetEntryInnerLanes(int laneNo)
        {
            return EntryLanes.Where(l => Signals.DriveOnLeft ? l.Lane.Laneno > laneNo : l.Lane.Laneno < laneNo);
        }

        public IEnumerable<SignalLane> GetEntryOuterLanes(int laneNo)
        {
            return EntryLanes.Where(l => Signals.DriveOnLeft ? l.Lane.Laneno < laneNo : l.Lane.Laneno > laneNo);
        }

        public IEnumerable<SignalLane> GetExitInnerLanes(int laneNo)
        {
            return ExitLanes.Where(l => Signals.DriveOnLeft ? l.Lane.Laneno < laneNo : l.Lane.Laneno > laneNo);
        }

        public IEnumerable<SignalLane> GetExitOuterLanes(int laneNo)
        {
            return ExitLanes.Where(l => Signals.DriveOnLeft ? l.Lane.Laneno > laneNo : l.Lane.Laneno < laneNo);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Re-queried on every access: the site's pedestrian movements whose Origin equals this
        /// leg's Orientation. Render draws the crossing only if any exist.
        /// </summary>
        public IEnumerable<Movement_ped> PedestrianMovements { get { return Leg.Site.SortedMovement_peds_exists.Where(m => m.Origin == Leg.Orientation); } }

        public Leg Leg
        {
            get;
            private set;
        }

        public LegUnitVectors UnitVectors
        {
            get;
            private set;
        }

        public Signals Signals
        {
            get;
            private set;
        }

        public List<SignalLane> EntryLanes
        {
            get;
            private set;
        }

        public List<SignalLane> ExitLanes
        {
            get;
            private set;
        }

        public List<SignalLane> EntryNonSlipLanes
        {
            get;
            private set;
        }

        public List<SignalLane> ExitNonSlipLanes
        {
            get;
            private set;
        }

        public List<SignalLane> EntrySlipLanes
        {
            get;
            private set;
        }

        public List<SignalLane> ExitSlipLanes
        {
            get;
            private set;
        }

        public bool HasEntrySlip
        {
            get
            {
                return EntrySlipLanes.Any();
            }
        }

        public bool HasExitSlip
        {
            get
            {
                return ExitSlipLanes.Any();
            }
        }

        /// <summary>
        /// True for a leg with no exit lanes. PreRender then shifts its exit points, and Render
        /// skips the median.
        /// </summary>
        public bool IsOneWayEntry
        {
            get
            {
                return ExitLanes.Count == 0;
            }
        }

        public bool IsOneWayExit
        {
            get
            {
                return EntryLanes.Count == 0;
            }
        }

        public SignalLane InnerMostNonExclusiveTurnLane
        {
            get;
            private set;
        }

        public double InnerMostNonExclusiveTurnWidth
        {
            get;
            private set;
        }

        /// <summary>
        /// Orientation cast directly to LegDirection; the step distances in PreInitialize wrap
        /// these values by 8.
        /// </summary>
        public Intersection.LegDirection Direction
        {
            get
            {
                return (Intersection.LegDirection)Leg.Orientation;
            }
        }

        /// <summary>
        /// Set by PreInitialize and null before it runs.
        /// </summary>
        public SignalLeg NextLeg
        {
            get;
            private set;
        }

        public SignalLeg PreviousLeg
        {
            get;
            private set;
        }

        public SignalLeg OppositeLeg
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by PreInitialize, with a negative difference wrapped by adding 8.
        /// </summary>
        public int DistanceToNextLeg
        {
            get;
            private set;
        }

        public int DistanceToPreviousLeg
        {
            get;
            private set;
        }

        public Point LegCentreEnd
        {
            get;
            private set;
        }

        public Point LegCentreStart
        {
            get;
            private set;
        }

        public Point LegEntryEnd
        {
            get;
            private set;
        }

        public Point LegEntryStart
        {
            get;
            private set;
        }

        public Point LegExitEnd
        {
            get;
            private set;
        }

        public Point LegExitStart
        {
            get;
            private set;
        }

        public Point EntrySlipInnerPoint
        {
            get;
            private set;
        }

        public Point ExitSlipInnerPoint
        {
            get;
            private set;
        }

        public Point SlipIslandEntryStart
        {
            get;
            set;
        }

        public Point SlipIslandExitStart
        {
            get;
            set;
        }

        public Point MedianExitEnd
        {
            get;
            private set;
        }

        public Point MedianExitStart
        {
            get;
            private set;
        }

        public Point StopLineStart
        {
            get;
            private set;
        }

        public Point StopLineEnd
        {
            get;
            private set;
        }

        public Point PedestrianEntryOuterStart
        {
            get;
            set;
        }

        public Point PedestrianEntryInnerStart
        {
            get;
            set;
        }

        public Point PedestrianExitOuterStart
        {
            get;
            set;
        }

        public Point PedestrianExitInnerStart
        {
            get;
            set;
        }

        public Point MedianEntryEnd
        {
            get;
            private set;
        }

        public Point MedianEntryStart
        {
            get;
            private set;
        }

        public double CentreWidth
        {
            get;
            private set;
        }

        /// <summary>
        /// Adds the freeway lane widths for the freeway-aligned leg of a SPUI site, and there a
        /// fixed 6 is added when the leg has no median. Every other value passes through
        /// Signals.GetMetric.
        /// </summary>
        public double MedianWidth
        {
            get
            {
                //if the leg is the freeway aligned leg in a SPUI then add on lane widths from the freeway side of the fly-over
                //it is kind of like a median
                if (Signals.Site.IsSPUI && Leg.IsFreewayAlignedLeg)
                {
                    double freewayLaneWidths = Signals.GetMetric(Signals.Site.Freeway.Freewaylanes.Sum(l => l.Width));
                    
                    if (Leg.Has_median)
                    {
                        return freewayLaneWidths + Signals.GetMetric(Leg.Median_width);
                    }
                    else
                    {
                        return freewayLaneWidths + 6;
                    }
                }

                if (Leg.Has_median)
                {
                    return Signals.GetMetric(Leg.Median_width);
                }

                return 0;
            }
        }

        /// <summary>
        /// Set only from the opposite leg's PreInitialize, and stays 0 for a leg with no opposite
        /// leg.
        /// </summary>
        public double MedianWidthAdjust
        {
            get;
            private set;
        }

        public double TotalMedianWidth
        {
            get
            {
                return MedianWidth + MedianWidthAdjust;
            }
        }

        /// <summary>
        /// Because CentreWidth is the turn width plus the total median, this equals half the median
        /// minus half the turn width. Example: median 2 and turn 3.5 give -0.75, and the exit side
        /// then gets 2 - (-0.75) = 2.75.
        /// </summary>
        public double InnerWidthEntrySideOfCentre
        {
            get
            {
                return CentreWidth / 2 - InnerMostNonExclusiveTurnWidth;
            }
        }

        public double InnerWidthExitSideOfCentre
        {
            get
            {
                return TotalMedianWidth - InnerWidthEntrySideOfCentre;
            }
        }

        /// <summary>
        /// Half the centre band plus the non-slip lanes out to and including the turn lane. With no
        /// turn lane it adds the whole leg Width, and with no entry lanes it returns only the half
        /// band.
        /// </summary>
        public double WidthEntrySideOfCentre
        {
            get
            {
                if (EntryLanes.Count() == 0)
                {
                    return CentreWidth / 2;
                }

                return (CentreWidth / 2) + (InnerMostNonExclusiveTurnLane == null ? Width :
                   InnerMostNonExclusiveTurnLane.OuterLanes.Where(
                      l => !SignalLane.SlipAndContinuousControlTypes.Contains(l.ControlType)).Sum(l => l.Width)
                   +
                   InnerMostNonExclusiveTurnLane.Width);
            }
        }

        public double WidthExitSideOfCentre
        {
            get
            {
                return (CentreWidth / 2) + ExitNonSlipLanes.Sum(l => l.Width);
            }
        }

        /// <summary>
        /// Full cross-section: all lane widths plus the median and its adjustment.
        /// WidthEntrySideOfCentre uses it when no turn lane is set.
        /// </summary>
        public double Width
        {
            get
            {
                return
                    EntryLanes.Sum(l => l.Width) +
                    ExitLanes.Sum(l => l.Width) +
                    MedianWidth +
                    MedianWidthAdjust;
            }
        }

        /// <summary>
        /// Pedestrian-crossing sites use a fixed 1.875. For a neighbour one step away, the
        /// neighbour's initial distance and side width form a right triangle whose hypotenuse is
        /// divided by √2 and compared with this leg's own initial distance, then 4√2 ≈ 5.66 is
        /// added. Example: 10 and 6 give √136 ≈ 11.66, /√2 ≈ 8.25; max(10, 8.25) + 5.66 = 15.66.
        /// With no one-step neighbour it returns InitialDistanceFromCentre + 4.
        /// </summary>
        public double DistanceFromCentre
        {
            get
            {
                if (Signals.Site.IsPedCrossing)
                {
                    return 1.875;
                }

                if (DistanceToNextLeg == 1)
                {
                    if (DistanceToPreviousLeg == 1)
                    {
                        return Math.Max(
                            InitialDistanceFromCentre,
                            (Math.Max(
                                Math.Sqrt(Math.Pow(PreviousLeg.InitialDistanceFromCentre, 2) + Math.Pow(PreviousLeg.WidthEntrySideOfCentre, 2)),
                                Math.Sqrt(Math.Pow(NextLeg.InitialDistanceFromCentre, 2) + Math.Pow(NextLeg.WidthExitSideOfCentre, 2)))
                            / Math.Sqrt(2))) + Math.Sqrt(2) * 4;
                    }
                    else
                    {
                        return Math.Max(
                            InitialDistanceFromCentre,
                            Math.Sqrt(Math.Pow(NextLeg.InitialDistanceFromCentre, 2) + Math.Pow(Signals.DriveOnLeft ? NextLeg.WidthExitSideOfCentre : NextLeg.WidthEntrySideOfCentre, 2)) / Math.Sqrt(2)) + Math.Sqrt(2) * 4;
                    }
                }
                else if (DistanceToPreviousLeg == 1)
                {
                    return Math.Max(
                        InitialDistanceFromCentre,
                        Math.Sqrt(Math.Pow(PreviousLeg.InitialDistanceFromCentre, 2) + Math.Pow(Signals.DriveOnLeft ? PreviousLeg.WidthEntrySideOfCentre : PreviousLeg.WidthExitSideOfCentre, 2)) / Math.Sqrt(2)) + Math.Sqrt(2) * 4;
                }

                return InitialDistanceFromCentre + 4;
            }
        }

        /// <summary>
        /// Reads only neighbour widths, never neighbour distances, so the two distance properties
        /// cannot recurse into each other. With no neighbour one step away it returns the wider of
        /// the two sides. Example: nextAndPrev 5 and entryExit 3 give 5 + 1.414 × 3 = 9.24, then
        /// 1.414 × 9.24 - 3 ≈ 10.07.
        /// </summary>
        public double InitialDistanceFromCentre
        {
            get
            {
                double nextAndPrev;

                if (DistanceToNextLeg == 1)
                {
                    if (DistanceToPreviousLeg == 1)
                    {
                        nextAndPrev = Math.Max(NextLeg.WidthExitSideOfCentre, PreviousLeg.WidthEntrySideOfCentre);
                    }
                    else
                    {
                        nextAndPrev = NextLeg.WidthExitSideOfCentre;
                    }
                }
                else if (DistanceToPreviousLeg == 1)
                {
                    nextAndPrev = PreviousLeg.WidthEntrySideOfCentre;
                }
                else
                {
                    return Math.Max(NextLeg.WidthExitSideOfCentre, PreviousLeg.WidthEntrySideOfCentre);
                }

                double entryExit = Math.Max(WidthEntrySideOfCentre, WidthExitSideOfCentre);

                double pythagTemp = nextAndPrev + Math.Sqrt(2) * entryExit;

                double pythag = Math.Sqrt(2) * pythagTemp - entryExit;

                return pythag;
            }
        }

        public BezierSegment EntryKerbCurve
        {
            get;
            set;
        }

        public Point EntryKerbCurveStart
        {
            get;
            set;
        }

        public PathGeometry SignalizedSlipStopLine
        {
            get;
            set;
        }

        public Dictionary<string, PathGeometry> Geometries
        {
            get
            {
                return _Geometries;
            }
        }

        public Dictionary<string, PathGeometry> DebugGeometries
        {
            get
            {
                return _DebugGeometries;
            }
        }

        public Dictionary<string, System.Windows.Shapes.Path> Shapes
        {
            get
            {
                return _Shapes;
            }
        }

        public Dictionary<string, System.Windows.Shapes.Path> DebugShapes
        {
            get
            {
                return _DebugShapes;
            }
        }

        public TextBlock RoadNameLabel
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// Driving on the left lists approach lanes before exit lanes; otherwise exit lanes come
        /// first.
        /// </summary>
        public override string ToString()
        {
            if (Signals.DriveOnLeft)
            {
                return Direction + ", " + EntryLanes.Count() + " approach, " + ExitLanes.Count() + " exit.";
            }
            else
            {
                return Direction + ", " + ExitLanes.Count() + " exit, " + EntryLanes.Count() + " approach.";
            }
        }

        /// <summary>
        /// returns the geometry of the outermost approach lane of the leg (taking into account slip & non-slip markings)
        /// </summary>
        public PathGeometry OuterMostLaneGeometry
        {
            get;
            set;
        }
    }
}
