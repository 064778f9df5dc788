/*
 * Draws the road markings for one slip lane that bypasses a roundabout, from one leg's entry to
 * the next leg's exit. The constructor caches the lane, its matching exit lane and its approach
 * line, and derives lateral offsets in meters from the next lanes; Render turns these into
 * geometry. Render feeds three ShapeBuilders for plain, solid and dotted lines plus a fourth for
 * the stop line, and picks segments by whether the lane is continuous, shared, innermost or
 * outermost. It publishes the geometry, an arrow and short lane labels through read-only
 * properties, and it reads and writes SlipStopLineEnd on the next leg, a point the lanes of one
 * leg share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New.SignalsComponents;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class SlipLane : IntersectionComponent
    {
        #region Constructors

        public SlipLane(RoundaboutLeg leg, Lane lane, IEnumerable<Lane> previousLanes, IEnumerable<Lane> nextLanes, Lane matchingLane, double distanceFromFirstNonSlipLane, double distanceToFirstNonSharedLane, bool isInnerMostLane, bool isOuterMostLane, bool isContinuous, bool isShared, int distanceToNeighbor)
        {
            Leg = leg;
            Lane = lane;
            MatchingLane = matchingLane;

            // Expects at most one approach line with this lane's Laneno; SingleOrDefault throws if
            // several match, and the next line dereferences the result.
            ApproachLane = Leg.AllApproachLines.Where(l => l.Lane.Laneno == lane.Laneno).SingleOrDefault();

            DistanceFromFirstNonSlipLane = distanceFromFirstNonSlipLane;
            StartDistanceFromFirstNonSlipLane = ApproachLane.InnerNeighbors.Where(l => l.IsSlip).Sum(l => l.IsShort ? 0 : l.Width);
            DistanceToFirstNonSharedLane = distanceToFirstNonSharedLane;
            // These assignments give the final distances from nextLanes: the total width, the
            // width without shared slip or continuous lanes, and the width without short lanes.
            // Next widths of 3.5 and 3.0, the second a short lane and neither shared, give 6.5,
            // 6.5 and 3.5.
            DistanceFromFirstNonSlipLane = nextLanes.Sum(l => l.Width);
            DistanceToFirstNonSharedLane = nextLanes.Sum(l => l.IsSharedSlipOrContinuous() ? 0 : l.Width);
            StartDistanceFromFirstNonSlipLane = nextLanes.Sum(l => l.Shortlane_type != 0 ? 0 : l.Width);

            // Under FeetAndMPH the widths are taken as feet and converted with 0.3048, so 12
            // becomes 3.6576 and every offset is in meters.
            if (Leg.Roundabout.Units == enumSIUnits.FeetAndMPH)
            {
                DistanceFromFirstNonSlipLane *= 0.3048;
                DistanceToFirstNonSharedLane *= 0.3048;
                StartDistanceFromFirstNonSlipLane *= 0.3048;
            }
            IsContinuous = isContinuous;
            IsInnerMostLane = isInnerMostLane;
            IsOuterMostLane = isOuterMostLane;
            IsShared = isShared;
            DistanceToNeighbor = distanceToNeighbor;
        }

        #endregion

        #region Properties

        public RoundaboutLeg Leg { get; private set; }
        public Lane Lane { get; private set; }
        public Lane MatchingLane { get; private set; }
        public ApproachLaneLine ApproachLane { get; private set; }
        public double StartDistanceFromFirstNonSlipLane { get; private set; }
        public double DistanceFromFirstNonSlipLane { get; private set; }
        public double DistanceToFirstNonSharedLane { get; private set; }

        public bool IsInnerMostLane { get; private set; }
        public bool IsOuterMostLane { get; private set; }
        public bool IsContinuous { get; private set; }
        public bool IsShared { get; private set; }
        public int DistanceToNeighbor { get; private set; }

        #endregion

        #region Drawing Code

        public const double KERB_STEPBACK = 9;

        public override void Render(Point origin)
        {
            // Angular spread past the slip start points: a neighbour distance of 1 gives 45 at
            // entry and 8 at exit, 3 gives 30 at both, and anything else gives 12 at both.
            double entryAngleAreaDelta = 12;
            double exitAngleAreaDelta = 12;
            
            if (DistanceToNeighbor == 1)
            {
                entryAngleAreaDelta = 45;
                exitAngleAreaDelta = 8;
            }
            else if (DistanceToNeighbor == 3)
            {
                entryAngleAreaDelta = 30;
                exitAngleAreaDelta = 30;
            }

            // A one-way leg or next leg removes the spread on that side, which also makes that
            // side's length multiplier below exactly 1.
            if (Leg.IsOneWayExit)
                entryAngleAreaDelta = 0;

            if (Leg.NextLeg.IsOneWayApproach)
                exitAngleAreaDelta = 0;

            double laneWidth = Lane.Width;
            if (Leg.Roundabout.Units == enumSIUnits.FeetAndMPH)
                laneWidth *= 0.3048;

            double matchingLaneWidth = 0;
            if (MatchingLane != null)
            {
                matchingLaneWidth = MatchingLane.Width;
                if (Leg.Roundabout.Units == enumSIUnits.FeetAndMPH)
                    matchingLaneWidth *= 0.3048;
            }

            var legAngle = Leg.Direction.Angle() - 180;
            var nextLegAngle = Leg.NextLeg.Direction.Angle() - 180;

            // Widened by 30 percent when the approach neighbour is at distance 1, so 3.5 m becomes
            // 4.55 m; the corner, the arrow and the outline offsets all use this widened value.
            if (Leg.DistanceToApproachNeighbor == 1)
                laneWidth *= 1.3;

            double entryAngle;
            double exitAngle;
            double laneDirection;
            double turnNextDirection;

            // Laterality
            if (Leg.Roundabout.DriveOnLeft)
            {
                // The signs mirror the right-hand case. laneDirection and turnNextDirection are
                // the perpendiculars that step across the lane width at each end.
                entryAngle = Leg.EntrySlipStartAngle - entryAngleAreaDelta;
                exitAngle = Leg.NextLeg.ExitSlipStartAngle + exitAngleAreaDelta;
                laneDirection = entryAngle - 90;
                turnNextDirection = exitAngle + 90;
            }
            else
            {
                entryAngle = Leg.EntrySlipStartAngle + entryAngleAreaDelta;
                exitAngle = Leg.NextLeg.ExitSlipStartAngle - exitAngleAreaDelta;
                laneDirection = entryAngle + 90;
                turnNextDirection = exitAngle - 90;
            }

            // Take account of the angle between the roundabout entry slip start and lane start to ensure the splitter line can't join up with the continuous part
            var startLenMultiplier = (1 / Math.Cos(entryAngleAreaDelta * Consts._DEG_TO_RAD));
            // Each multiplier uses its own side's delta. At the default 12 degrees the factor is 1/cos
            // 12 ≈ 1.022; at 45 degrees it is ≈ 1.414.
            var endLenMultiplier = (1 / Math.Cos(exitAngleAreaDelta * Consts._DEG_TO_RAD));


            // Both lengths scale the same base distance by their side's multiplier, and the exit
            // side gets 0.5 m more when it is nonzero: 3.5 m at 12 degrees gives about 3.577 at
            // entry and 4.077 at exit.
            var startLen = DistanceFromFirstNonSlipLane * startLenMultiplier;
            var endLen = DistanceFromFirstNonSlipLane * endLenMultiplier;
            if (endLen != 0)
                endLen += 0.5;

            // The slip starts are pushed sideways from the legs' slip start points by those
            // lengths times 10, the value of PIXELS_PER_METER; the side flips with DriveOnLeft.
            var entrySlipStart = VectorUtils.ComputeCartesianCoordinate(Leg.EntrySlipStartPoint, entryAngle + (Leg.Roundabout.DriveOnLeft ? -90 : 90), startLen * 10);
            var exitSlipStart = VectorUtils.ComputeCartesianCoordinate(Leg.NextLeg.ExitSlipStartPoint, exitAngle + (Leg.Roundabout.DriveOnLeft ? 90 : -90), endLen * 10);

            var pathWidth = Leg.StartApproachWidth + StartDistanceFromFirstNonSlipLane;
            var entryPathWidth = Leg.ApproachWidth + DistanceFromFirstNonSlipLane;
            var exitPathWidth = Leg.NextLeg.ExitWidth + DistanceToFirstNonSharedLane;


            // Splitter line points along the entry; unless the lane is shared, the shared slip
            // turn lane width is taken off the start point.
            var plsStartPoint = Leg.SplitterLineStart + (pathWidth - (IsShared ? 0 : Leg.SharedSlipTurnLaneWidth)) * 10 * Leg.UnitVectors.TowardsEntry;
            var plsEndPoint = Leg.SplitterStart + entryPathWidth * 10 * (Leg.UnitVectors.TowardsEntry);

            // Matching points on the next leg, offset along its exit by the width up to the first
            // non-shared lane.
            var pathStartExitPoint = Leg.NextLeg.SplitterStart + exitPathWidth * 10 * Leg.NextLeg.UnitVectors.TowardsExit;
            var plsExitStartPoint = Leg.NextLeg.SplitterLineStart + exitPathWidth * 10 * Leg.NextLeg.UnitVectors.TowardsExit;

            // The short lane length, rounded to one decimal, is placed half a lane width beyond
            // the splitter end and turned to the leg's angle.
            if (Lane.HasShortlane && !IsShared)
            {
                var plsTextPoint = plsEndPoint + laneWidth / 2 * 10 * Leg.UnitVectors.TowardsEntry;
                ShortLaneMarking = AddText(origin, plsTextPoint, Math.Round(Lane.Length, 1).ToString(), Leg.Direction.Angle());
            }

            // The matching exit lane's label sits half that lane's width past the exit path start
            // and is turned to the next leg's angle.
            if (MatchingLane != null && MatchingLane.HasShortlane)
            {
                var exitTextPoint = pathStartExitPoint + matchingLaneWidth / 2 * 10 * Leg.NextLeg.UnitVectors.TowardsExit;
                MatchingShortLaneMarking = AddText(origin, exitTextPoint, Math.Round(MatchingLane.Length, 1).ToString(), Leg.NextLeg.Direction.Angle());
            }

            // All three builders start at entrySlipStart. Later segments extend whichever figure
            // each builder has open, so the order of the calls below decides which pieces connect.
            var shapeBuilder = new ShapeBuilder(origin, entrySlipStart);
            var shapeDotBuilder = new ShapeBuilder(origin, entrySlipStart);
            var shapeSolidBuilder = new ShapeBuilder(origin, entrySlipStart);

            // Stop line geometry, filled only in the outermost non-continuous branch below.
            var lineBuilder = new ShapeBuilder(new Point(), new Point());

            // Start
            if (IsContinuous && !Leg.IsOneWayExit)
            {
                // The innermost continuous lane splits its start: dotted from the splitter start
                // to the splitter end, then solid curving into the slip. Other lanes draw the
                // whole run in the plain builder.
                if (IsInnerMostLane)
                {
                    shapeDotBuilder.StartNewFigure(origin, plsStartPoint);
                    shapeDotBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, plsEndPoint, Leg.Direction.Angle(), 0.5);

                    shapeSolidBuilder.StartNewFigure(origin, plsEndPoint);
                    shapeSolidBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);
                }
                else
                {
                    shapeBuilder.StartNewFigure(origin, plsStartPoint);
                    shapeBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, plsEndPoint, Leg.Direction.Angle(), 0.5);
                    shapeBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);
                }

            }
            else if (!IsContinuous)
            {
                // Without continuity the innermost lane runs dotted into the slip start and,
                // unless shared, also adds a solid curve from the splitter end. A shared lane that
                // is not innermost draws no start.
                if (IsInnerMostLane)
                {
                    shapeDotBuilder.StartNewFigure(origin, plsStartPoint);
                    shapeDotBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, plsEndPoint, Leg.Direction.Angle(), 0.5);
                    shapeDotBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);

                    if (IsShared)
                        shapeDotBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);
                    else
                    {
                        shapeSolidBuilder.StartNewFigure(origin, plsEndPoint);
                        shapeSolidBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);
                    }
                }
                else if (!IsShared)
                {
                    shapeBuilder.StartNewFigure(origin, plsStartPoint);
                    shapeBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, plsEndPoint, Leg.Direction.Angle(), 0.5);
                    shapeBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, entrySlipStart, entryAngle + 180, 0.5);
                }
            }
            // The opposite edge of the lane at its entry, one widened lane width along
            // laneDirection; the arrow sits midway between it and entrySlipStart.
            var corner = VectorUtils.ComputeCartesianCoordinate(entrySlipStart, laneDirection, laneWidth * 10);

            // Arrow
            if (!IsShared)
            {
                var arrowPos = entrySlipStart + (corner - entrySlipStart) / 2;
                var ld = new SignalsComponents.LaneDiscipline((enumSILaneDisciplines)Lane.LaneApproach.Discipline, Leg.Roundabout.DriveOnLeft, Leg.EntrySlipStartAngle);
                ld.Position(origin, Leg.Roundabout.DriveOnLeft, arrowPos, Leg.UnitVectors);
                Arrow = ld.Arrow;
            }

            // Lateral
            (IsInnerMostLane ? shapeSolidBuilder : shapeBuilder).AddBezierSegment(origin, entryAngle, 0.5, exitSlipStart, exitAngle, 0.5);
            // End
            if (IsContinuous && !Leg.NextLeg.IsOneWayApproach)
            {
                // Continuous lanes reconnect on the next leg. The innermost closes its solid
                // figure at the exit path start and adds a dotted link to the exit splitter line;
                // other lanes continue the plain figure there.
                if (IsInnerMostLane)
                {
                    shapeSolidBuilder.AddBezierSegment(origin, exitAngle + 180, 0.5, pathStartExitPoint, nextLegAngle, 0.5);
                    shapeDotBuilder.StartNewFigure(origin, pathStartExitPoint);
                    shapeDotBuilder.AddLine(origin, plsExitStartPoint);
                }
                else if (!Leg.NextLeg.IsOneWayApproach)
                {
                    shapeBuilder.AddBezierSegment(origin, exitAngle + 180, 0.5, pathStartExitPoint, nextLegAngle, 0.5);
                    shapeBuilder.AddLine(origin, plsExitStartPoint);
                }
            }

            if (IsOuterMostLane)
            {
                // The outermost lane also outlines the outer kerb, one lane width out from the
                // slip line at both ends.
                var cornerEnd = VectorUtils.ComputeCartesianCoordinate(exitSlipStart, turnNextDirection, laneWidth * 10);

                if (IsContinuous)
                {
                    // Starts a lane width further along the entry unless the lane is a short lane.
                    var cornerWhite = plsStartPoint + ((Lane.Shortlane_type == 0 ? laneWidth : 0) * 10 * Leg.UnitVectors.TowardsEntry);
                    var laneDif = (laneWidth * 10) * Leg.UnitVectors.TowardsEntry;
                    shapeSolidBuilder.StartNewFigure(origin, cornerWhite);

                    if (Lane.Shortlane_type != 0)
                    {
                        cornerWhite += laneDif;
                    }

                    if (!Leg.IsOneWayExit)
                    {
                        // Tangent point one lane width past the slip's entry offset, so the kerb
                        // curves out from the approach before it bends into the corner.
                        var bottomTangent = Leg.SplitterStart + (Leg.ApproachWidth + DistanceFromFirstNonSlipLane + laneWidth) * 10 * Leg.UnitVectors.TowardsEntry;
                        shapeSolidBuilder.AddBezierSegment(origin, legAngle, 0.5, bottomTangent, legAngle + 180, 0.5);
                        shapeSolidBuilder.AddBezierSegment(origin, legAngle, 0.5, corner, entryAngle - 180, 0.5);
                    }

                    shapeSolidBuilder.AddBezierSegment(origin, entryAngle, 0.5, cornerEnd, exitAngle, 0.5);
                    if (!Leg.NextLeg.IsOneWayApproach)
                    {
                        // Needs MatchingLane to be non-null, since its Shortlane_type is read
                        // below; the kerb ends one matching lane width plus the slip offset along
                        // the exit.
                        var exitCornerWhite = Leg.NextLeg.KerbExitLineStart + (matchingLaneWidth + DistanceFromFirstNonSlipLane) * 10 * Leg.NextLeg.UnitVectors.TowardsExit;
                        var exitLaneDif = (matchingLaneWidth * 10) * Leg.NextLeg.UnitVectors.TowardsEntry;

                        var topTangent = pathStartExitPoint + (laneWidth * 10 * Leg.NextLeg.UnitVectors.TowardsExit);

                        shapeSolidBuilder.AddBezierSegment(origin, exitAngle - 180, 0.5, topTangent, nextLegAngle, 0.5);

                        if (MatchingLane.Shortlane_type != 0)
                        {
                            exitCornerWhite += exitLaneDif;
                        }
                        shapeSolidBuilder.AddBezierSegment(origin, nextLegAngle - 180, 0.5, exitCornerWhite, nextLegAngle, 0.5);
                    }
                }
                else
                {
                    // For a non-continuous outermost lane the outline also takes off the shared
                    // slip turn lane width (non-short lanes only) and ends at the next leg's exit
                    // kerb line start.
                    var cornerWhite = plsStartPoint + ((Lane.Shortlane_type == 0 ? laneWidth : 0) - (Lane.Shortlane_type == 0 ? Leg.SharedSlipTurnLaneWidth : 0)) * 10 * Leg.UnitVectors.TowardsEntry;

                    shapeSolidBuilder.StartNewFigure(origin, cornerWhite);

                    var bottomTangent = Leg.SplitterStart + (Leg.ApproachWidth + DistanceFromFirstNonSlipLane + laneWidth - Leg.SharedSlipTurnLaneWidth) * 10 * Leg.UnitVectors.TowardsEntry;

                    shapeSolidBuilder.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, bottomTangent, Leg.Direction.Angle(), 0.5);
                    shapeSolidBuilder.AddBezierSegment(origin, legAngle, 0.5, corner, entryAngle - 180, 0.5);
                    shapeSolidBuilder.AddBezierSegment(origin, entryAngle, 0.5, cornerEnd, exitAngle, 0.5);

                    shapeSolidBuilder.AddBezierSegment(origin, exitAngle - 180, 0.5, Leg.NextLeg.KerbExitLineStart, nextLegAngle, 0.5);

                    lineBuilder.StartNewFigure(origin, Leg.NextLeg.ExitSlipStartPoint);

                    // A 500-unit probe from the exit slip start, along the next leg's direction,
                    // is intersected with the solid outline to find where the stop line meets the
                    // kerb.
                    var tempAngle = Leg.NextLeg.Direction.Angle();
                    var tempEndPoint = VectorUtils.ComputeCartesianCoordinate(Leg.NextLeg.ExitSlipStartPoint, tempAngle, 500);
                    var tempLine = lineBuilder.AddLine(origin, tempEndPoint);

                    var intersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(shapeSolidBuilder.Shape, lineBuilder.Shape, Leg.NextLeg.UnitVectors);

                    if (intersectionPoints.Length > 0)
                    {
                        var maxAddition = 0;
                        // With several hits, the one farthest from ExitSlipStartPoint wins; the
                        // points come back shifted by origin, so origin is subtracted before
                        // measuring.
                        if (intersectionPoints.Length > 1)
                        {
                            var maxLength = 0d;

                            for (var i = 0; i < intersectionPoints.Length; i++)
                            {
                                var distanceLine = Leg.NextLeg.ExitSlipStartPoint - (intersectionPoints[i] - (Vector)origin);
                                if (distanceLine.Length > maxLength)
                                {
                                    maxLength = distanceLine.Length;
                                    maxAddition = i;
                                }
                            }
                        }

                        // The probe is dropped and the stop line is drawn from the chosen point
                        // back to ExitSlipStartPoint; the point is stored on the next leg for the
                        // other slip lanes.
                        lineBuilder.CurrentFigure.Segments.Remove(tempLine);
                        Leg.NextLeg.SlipStopLineEnd = intersectionPoints[maxAddition] - (Vector)origin;

                        lineBuilder.StartNewFigure(origin, Leg.NextLeg.SlipStopLineEnd);
                        lineBuilder.AddLine(origin, Leg.NextLeg.ExitSlipStartPoint);


                    }
                }


            }

            if (!IsContinuous && !IsInnerMostLane)
            {
                // A non-continuous lane that is not innermost ends its divider on the stop line,
                // at its share of the total slip width: 3.5 of 7 m puts the point halfway between
                // ExitSlipStartPoint and SlipStopLineEnd. SlipStopLineEnd is whatever the next leg
                // holds at call time.
                var slendpoint = Leg.NextLeg.SlipStopLineEnd;
                var line = slendpoint - Leg.NextLeg.ExitSlipStartPoint;

                double shortlaneWidth = Leg.ApproachSlipLanes.Sum(l => l.Width);
                if (Leg.Roundabout.Units == enumSIUnits.FeetAndMPH)
                    shortlaneWidth *= 0.3048;

                var meep = Leg.NextLeg.ExitSlipStartPoint + line * (DistanceFromFirstNonSlipLane / shortlaneWidth);

                // Joins the end of the plain figure to that point with a solid line.
                shapeSolidBuilder.StartNewFigure(new Point(), shapeBuilder.EndPoint);
                shapeSolidBuilder.AddLine(origin, meep);
            }

            _Shape = shapeBuilder.Shape;
            _DebugShape = shapeBuilder.DebugShape;
            _SolidShape = shapeSolidBuilder.Shape;
            _SolidDebugShape = shapeSolidBuilder.DebugShape;
            _DottedShape = shapeDotBuilder.Shape;
            _DottedDebugShape = shapeDotBuilder.DebugShape;
            // The stop line is black and 5 wide. Give-way gets dashes of 2 on 1.3 in stroke-width
            // units, that is 10 by 6.5; keep clear gets an empty dash array, and other movement
            // types keep the default.
            _StopLine = new Path();
            _StopLine.Stroke = System.Windows.Media.Brushes.Black;
            _StopLine.StrokeThickness = 5;
            switch (Lane.LaneApproach.LaneMovType)
            {
                case (int)enumSILaneMovementTypes.GiveWay:
                    _StopLine.StrokeDashArray = new DoubleCollection() { 2, 1.3 };
                    break;
                case (int)enumSILaneMovementTypes.KeepClear:
                    _StopLine.StrokeDashArray = new DoubleCollection();
                    break;
            }
            _StopLine.Data = lineBuilder.Shape;
        }

        private TextBlock AddText(Point origin, Point textPoint, string text, double legAngle)
        {
            // The font shrinks with label length: one or two characters at 25, three at 17 and
            // longer at 15, so "40" is set at 25 and "12.5" at 15.
            double fontSize;

            switch (text.Length)
            {
                case 1:
                case 2:
                    fontSize = 25;
                    break;
                case 3:
                    fontSize = 17;
                    break;

                default:
                    fontSize = 15;
                    break;

            }

            var textBlock = new TextBlock() { Text = text, FontFamily = new System.Windows.Media.FontFamily("Verdana"), FontSize = fontSize, FontWeight = FontWeight.FromOpenTypeWeight(600) };

            // Measuring fills DesiredSize, which centres the text on its point before rotation.
            textBlock.Measure(new Size(100, 100));

            // Rotates to the leg angle minus 180, flipped by 180 when outside ±90 so the text
            // stays upright: 90 gives -90, -90 gives 90, and 0 gives 180, which flips to 360.
            var autoAngle = legAngle - 180;

            while (autoAngle <= -180) autoAngle += 360;
            while (autoAngle > 180) autoAngle -= 360;

            if (autoAngle > 90 || autoAngle < -90)
            {
                autoAngle = autoAngle + 180;
            }

            var tg = new TransformGroup();
            tg.Children.Add(new TranslateTransform(-textBlock.DesiredSize.Width / 2, -textBlock.DesiredSize.Height / 2));
            tg.Children.Add(new RotateTransform(autoAngle));

            textBlock.RenderTransform = tg;

            // The canvas position is the text point shifted by origin.
            Canvas.SetLeft(textBlock, textPoint.X + origin.X);
            Canvas.SetTop(textBlock, textPoint.Y + origin.Y);

            return textBlock;
        }

        #endregion

        public UserControl Arrow { get; private set; }

        /// <summary>
        /// Geometry from the plain builder; the solid and dotted geometries below come from their
        /// own builders.
        /// </summary>
        PathGeometry _Shape;
        public override PathGeometry Shape { get { return _Shape; } }
        PathGeometry _SolidShape;
        public PathGeometry SolidShape { get { return _SolidShape; } }
        PathGeometry _DottedShape;
        public PathGeometry DottedShape { get { return _DottedShape; } }

        Path _DebugShape;
        public Path DebugShape { get { return _DebugShape; } }
        Path _SolidDebugShape;
        public Path SolidDebugShape { get { return _SolidDebugShape; } }
        Path _DottedDebugShape;
        public Path DottedDebugShape { get { return _DottedDebugShape; } }
	 
        /// <summary>
        /// Path for the stop line, built at the end of Render with its stroke and dashes.
        /// </summary>
        Path _StopLine;
        public Path StopLine { get { return _StopLine; } }

        public TextBlock ShortLaneMarking { get; private set; }
        public TextBlock MatchingShortLaneMarking { get; private set; }
    }
}
