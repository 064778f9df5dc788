/*
 * Builds the outer kerb outline of a roundabout as one PathGeometry. It walks the legs in
 * direction order and joins each leg to the leg before it, wrapping from the first leg to the
 * last. Legs next to each other get a single Bezier between their kerb ends. Wider gaps get Bezier
 * lead-ins to points on an ellipse around the centre island, plus an elliptical arc between those
 * points when the gap is more than two direction steps. While drawing, Render stores kerb
 * segments, slip-island start points and stop-line ends on the legs. Where slip or continuous
 * approach lanes exist, it removes a kerb segment and restarts the figure at the slip start.
 * Separately, a PropertyChanged handler on each leg recomputes NewR1s whenever a leg's R7 changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class Kerb : IntersectionComponent
    {
        public Roundabout Roundabout { get; private set; }

        public const double SlipIslandApproachLength = 2;
        public const double SlipIslandExitLength = 2;

        /// <summary>
        /// Indexed by direction 0 to 7 whether or not a leg exists there; each entry is the
        /// roundabout's new R7 for that direction plus its circulating width, refreshed by
        /// CalculateR1s.
        /// </summary>
        public double[] NewR1s = new double[8];

        public Kerb(Roundabout roundabout)
        {
            Roundabout = roundabout;

            // Subscribes to each leg present at construction so an R7 change on any of them
            // refreshes NewR1s; directions without a leg get no handler but still get an entry in
            // NewR1s.
            for (int i = 0; i < 8; i++)
            {
                var direction = (Intersection.LegDirection)i;
                if (roundabout.Legs.ContainsKey(direction))
                {
                    var leg = roundabout.Legs[direction];
                    leg.PropertyChanged += leg_PropertyChanged;
                }
            }
            // Fills NewR1s once up front so it holds values before any R7 change arrives.
            CalculateR1s();
        }

        /// <summary>
        /// Only the R7 property triggers a recalculation; every other property change is ignored.
        /// </summary>
        private void leg_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "R7")
            {
                CalculateR1s();
            }
        }

        /// <summary>
        /// Recomputes all eight entries rather than just the changed leg, so the result does not
        /// depend on which leg raised the event. Example: a new R7 of 18 and a circulating width of
        /// 8 for direction 3 give NewR1s[3] = 26.
        /// </summary>
        private void CalculateR1s()
        {
            for (int i = 0; i < 8; i++)
            {
                double newR1 = Roundabout.GetNewR7(i) + Roundabout.GetCirculatingWidth(i);

                NewR1s[i] = newR1;
            }
        }

        /// <summary>
        /// Null until Render has run once; each Render replaces it with a new builder's output.
        /// </summary>
        private PathGeometry _Shape;

        public override PathGeometry Shape
        {
            get { return _Shape; }
        }

        private Path _DebugShape;

        public Path DebugShape
        {
            get { return _DebugShape; }
        }

        /// <summary>
        /// For each leg, draws the kerb from that leg back to the previous leg in direction order
        /// (oppoLeg). A leg's LeftKerbSegment, once set, is reused on later Renders, and its left
        /// slip start is then not recomputed from the kerb curve. The right kerb segment and right
        /// slip start are rebuilt on every call.
        /// </summary>
        public override void Render(Point origin)
        {
            // Sorting by direction index lets the loop pair each leg with the one before it in
            // that order.
            var orderedLegs = Roundabout.Legs.Cast<RoundaboutLeg>().OrderBy(l => (int)l.Direction).ToList();

            // One builder collects every figure for the whole kerb, so each restart below adds a
            // figure to the same geometry.
            ShapeBuilder builder = new ShapeBuilder(origin, new Point(), true);

                for (int i = 0; i < orderedLegs.Count(); i++)
                {

                    // Index 0 wraps to the last leg. With a single leg, prevIndex wraps back to 0,
                    // oppoLeg is the leg itself and span becomes 0, which takes the non-arc
                    // branch.
                    int prevIndex = i - 1;
                if (prevIndex == -1) prevIndex = orderedLegs.Count() - 1;

                var leg = orderedLegs[i];
                
                var oppoLeg = orderedLegs[prevIndex];

                // Chooses whose approach lanes decide the slip-lane layout: with left-hand driving
                // the current leg's, otherwise the previous leg's. A slip lane and a continuous
                // lane count alike.
                bool slipLane = Roundabout.DriveOnLeft == true ? 
                    (leg.ApproachSlipLanes.Count() > 0 || leg.ApproachContinuousLanes.Count() > 0)
                    :
                    (oppoLeg.ApproachSlipLanes.Count() > 0 || oppoLeg.ApproachContinuousLanes.Count() > 0);

                    // Number of direction steps from oppoLeg to leg, wrapping past 7. Example: leg
                    // at direction 1 and oppoLeg at 6 give 1 + 8 - 6 = 3; directions 4 and 3 give
                    // 1.
                    int span;
                    if ((int)leg.Direction < (int)oppoLeg.Direction) span = (int)leg.Direction + 8 - (int)oppoLeg.Direction;
                    else span = (int)leg.Direction - (int)oppoLeg.Direction;

                    // Left kerb
                    if (leg.IsRightHalfOneWay)
                    {
                        // A right-half one-way leg skips the left kerb curves; its figure starts
                        // straight at the splitter's left end.
                        builder.StartNewFigure(origin, leg.SplitterLeftEnd);
                    }
                    else
                    {
                        if (slipLane)
                        {
                        // With a slip lane the figure starts at the kerb start. The slip start is
                        // provisionally that point, facing back along the leg (direction + 180),
                        // until the block below may replace it with a point found on the kerb
                        // curve.
                        builder.StartNewFigure(origin, leg.KerbLeftStart);

                            leg.LeftSlipStartPoint = leg.KerbLeftStart;
                            leg.LeftSlipStartAngle = leg.Direction.Angle() + 180;
                        }
                        else
                        {
                        // Without a slip lane the kerb begins on the splitter line, offset
                        // clockwise by the leg's left start width scaled by 10 (the same factor
                        // applied to the radii below), and curves into the kerb start.
                        builder.StartNewFigure(origin, leg.SplitterLineStart + leg.LeftStartWidth * 10 * leg.UnitVectors.Clockwise);
                        builder.AddBezierSegment(origin, leg.Direction.Angle() - 180, 0.5, leg.KerbLeftStart, leg.Direction.Angle(), 0.5);
                        }

                        // Skipped when OmitLastKerbLeftPoint is set; LeftKerbSegment then stays
                        // null, and a later lead-in in this loop can take that role.
                        if (!leg.OmitLastKerbLeftPoint)
                        {
                            // First time only: the curve to KerbLeftEnd is kept on the leg, and
                            // the point SlipIslandApproachLength along it becomes the left slip
                            // start. With a slip lane that curve is removed and replaced by a new
                            // figure starting at the slip start, so the stretch before it is left
                            // undrawn. The removed segment stays stored in LeftKerbSegment.
                            if (leg.LeftKerbSegment == null)
                            {
                             leg.LeftKerbSegmentStart = builder.EndPoint;

                            leg.LeftKerbSegment = builder.AddBezierSegment(origin,
                                    leg.Direction.Angle() - 180,
                                    0.5,
                                    leg.KerbLeftEnd, leg.SplitterLeftEndAngle - 90, 0.5);

                                // Origin is added to KerbLeftEnd, as in every GetStartPointOnKerb
                                // call in this method, to match the builder's segment points.
                                var p = VectorUtils.GetStartPointOnKerb(origin, leg.LeftKerbSegment, leg.LeftKerbSegmentStart, leg.KerbLeftEnd + (Vector)origin, SlipIslandApproachLength, leg.UnitVectors.Outwards);

                                leg.LeftSlipStartPoint = p.Point;
                                leg.LeftSlipStartAngle = p.Angle;

                                if (slipLane)
                                {
                                    builder.CurrentFigure.Segments.Remove(leg.LeftKerbSegment);

                                    builder.StartNewFigure(origin, leg.LeftSlipStartPoint);

                                    builder.AddBezierSegment(origin, leg.LeftSlipStartAngle, 0.5, leg.KerbLeftEnd, leg.SplitterLeftEndAngle - 90, 0.5);
                                }
                            }
                            else
                            {
                                // Once LeftKerbSegment is set, the curve is drawn again without
                                // recomputing the slip start.
                                builder.AddBezierSegment(origin,
                                    leg.Direction.Angle() - 180,
                                    0.5,
                                    leg.KerbLeftEnd, leg.SplitterLeftEndAngle - 90, 0.5);
                            }
                        }
                    }
                                     

                    // Both stay 0 when span is under 2; the final right-kerb step can still read
                    // arcEndAngle in that case.
                    double minorAngle2 = 0;
                    double arcEndAngle = 0;

                    // Arc (if more than one leg away)
                    if (span >= 2)
                    {
                        double Thetax, Thetay;

                        VectorUtils.ComputePolarCoordinate(leg.KerbLeftEnd, out Thetax, out Thetay);

                        // Moves 5 past the kerb end's polar angle for each left lane and
                        // circulating lane, plus one more. Example: a kerb end at 40 with two left
                        // lanes and one circulating lane gives 40 + 4 * 5 = 60.
                        double Theta1 = Thetax + (leg.LeftLanes.Count() + leg.CirculatingLanes + 1) * 5;

                        VectorUtils.ComputePolarCoordinate(oppoLeg.KerbRightEnd, out Thetax, out Thetay);

                        // Mirror step back from the previous leg's right kerb end, using the
                        // previous leg's right lanes but the current leg's circulating lane count.
                        double Theta2 = Thetax - (oppoLeg.RightLanes.Count() + leg.CirculatingLanes + 1) * 5;
 
                        // Unwraps across 0/360 so Theta2 lies after Theta1. Example: Theta1 350
                        // and Theta2 20 differ by 330, so Theta2 becomes 380. A gap of 45 or less
                        // is left as it is.
                        if (Theta2 < Theta1 && Math.Abs(Theta2 - Theta1) > 45) Theta2 += 360;

                        // Legs exactly two steps apart collapse both angles to their midpoint, so
                        // point1 and point2 coincide and no arc is drawn. Wider gaps with a single
                        // circulating lane pull each end 8 inwards.
                        if (span == 2)
                        {
                            Theta1 = (Theta1 + Theta2) / 2;
                            Theta2 = Theta1;
                        }
                        else if (leg.CirculatingLanes == 1)
                        {
                            Theta1 += 8;
                            Theta2 -= 8;
                        }

                        // Width of one circulating lane, taken from the current leg.
                        double laneWidth = leg.CirculatingWidth / leg.CirculatingLanes;

                        double newR;

                        // Calculate r2
                        if (Roundabout.DriveOnLeft)
                            newR = Math.Max(leg.CirculatingLanes, Math.Max(leg.ApproachLanes.Count(), oppoLeg.ExitLanes.Count())) * laneWidth;
                        else
                            newR = Math.Max(oppoLeg.CirculatingLanes, Math.Max(leg.ExitLanes.Count(), oppoLeg.ApproachLanes.Count())) * laneWidth;

                        double r2x, r2y;

                        // When the lane count changes across the gap (fewer on leg with left-hand
                        // driving, more with right-hand), the radius adds the mean of newR and the
                        // approach width of leg (left) or oppoLeg (right) instead of newR alone.
                        // Example: island 20, approach width 8 and newR 12 give 20 + 10 = 30
                        // rather than 32.
                        if (Roundabout.DriveOnLeft && leg.CirculatingLanes < oppoLeg.CirculatingLanes)
                        {
                            r2x = Roundabout.CentreIsland.MajorR7 + (leg.ApproachWidth + newR) / 2;
                            r2y = Roundabout.CentreIsland.MinorR7 + (leg.ApproachWidth + newR) / 2;
                        } else if (!Roundabout.DriveOnLeft && leg.CirculatingLanes > oppoLeg.CirculatingLanes)
                        {
                            r2x = Roundabout.CentreIsland.MajorR7 + (oppoLeg.ApproachWidth + newR) / 2;
                            r2y = Roundabout.CentreIsland.MinorR7 + (oppoLeg.ApproachWidth + newR) / 2;
                        }
                        else
                        {
                            r2x = Roundabout.CentreIsland.MajorR7 + newR;
                            r2y = Roundabout.CentreIsland.MinorR7 + newR;
                        }
                        

                        // Single-lane circulation without close legs pushes the ellipse 1 further
                        // out.
                        if (!Roundabout.HasCloseLegs && leg.CirculatingLanes == 1)
                        {
                            r2x += 1;
                            r2y += 1;
                        }

                        Point point1, point2;

                        // Two circulating lanes on both legs place the meeting points 1 further
                        // out again.
                        if (leg.CirculatingLanes == 2 && oppoLeg.CirculatingLanes == 2)
                        {
                            point1 = VectorUtils.ComputeCartesianCoordinate(Theta1, (r2x + 1) * 10, (r2y + 1) * 10, (double)Roundabout.Rotation);

                            point2 = VectorUtils.ComputeCartesianCoordinate(Theta2, (r2x + 1) * 10, (r2y + 1) * 10, (double)Roundabout.Rotation);
                        }
                        else
                        {
                            point1 = VectorUtils.ComputeCartesianCoordinate(Theta1, r2x * 10, r2y * 10, Roundabout.Rotation);

                            point2 = VectorUtils.ComputeCartesianCoordinate(Theta2, r2x * 10, r2y * 10, Roundabout.Rotation);
                        }

                        // Axis ratio of the ellipse, used to turn each angle into the ellipse's
                        // tangent direction there. arcEndAngle is reversed by 180 for the curves
                        // that leave point2 towards the previous leg.
                        double dash = r2x / r2y;

                        minorAngle2 = VectorUtils.GetEllipseDirection(Theta1, dash, Roundabout.Rotation);

                        arcEndAngle = VectorUtils.GetEllipseDirection(Theta2, dash, Roundabout.Rotation);

                        arcEndAngle -= 180;

                    // Lead-in from the current leg to point1: drawn for left-hand driving, and for
                    // right-hand driving only when an arc follows (span above 2).
                    if ((Roundabout.DriveOnLeft == true) || ( span > 2))
                    {                        
                      if (leg.IsRightHalfOneWay)
                      {
                          builder.AddBezierSegment(origin, leg.Direction.Angle()+90, 0.5, point1, minorAngle2, 0.5);
                      }
                      else
                      {
                          // Start direction of the lead-in: back along the leg when its last kerb
                          // point is omitted, otherwise the splitter's left end angle plus 90. The
                          // initial +90 is always overwritten.
                          double leftKerbSegmentEnd = leg.Direction.Angle() + 90;
                            if (leg.OmitLastKerbLeftPoint) leftKerbSegmentEnd = leg.Direction.Angle() - 180;
                            else leftKerbSegmentEnd = leg.SplitterLeftEndAngle + 90;


                          leg.LeftKerbSegmentStart = builder.EndPoint;
                          BezierSegment leftSegment = builder.AddBezierSegment(origin,
                              leftKerbSegmentEnd,
                                0.5,
                                point1, minorAngle2, 0.5);

                            // Reached with LeftKerbSegment null when the left-kerb stage did not
                            // set it, for instance because OmitLastKerbLeftPoint was set; this
                            // lead-in then becomes the leg's kerb segment. Any exception while
                            // finding the slip start is swallowed, keeping whatever slip start the
                            // leg already had.
                            if (leg.LeftKerbSegment == null)
                            {
                                leg.LeftKerbSegment = leftSegment;

                                try
                                {
                                    var p = VectorUtils.GetStartPointOnKerb(origin, leg.LeftKerbSegment, leg.LeftKerbSegmentStart, leg.KerbLeftEnd + (Vector)origin, SlipIslandApproachLength, leg.UnitVectors.Outwards);

                                    leg.LeftSlipStartPoint = p.Point;
                                    leg.LeftSlipStartAngle = p.Angle;

                                    if (slipLane)
                                    {
                                        builder.CurrentFigure.Segments.Remove(leg.LeftKerbSegment);

                                        builder.StartNewFigure(origin, leg.LeftSlipStartPoint);

                                        builder.AddBezierSegment(origin, leg.LeftSlipStartAngle, 0.5, point1, minorAngle2, 0.5);
                                    }


                                }
                                catch { }
                            }
                        }                       
                    }

                    // Only wider gaps get a real arc: a new figure from point1 round the ellipse
                    // to point2, always clockwise, flagged large when the angles are more than 180
                    // apart. Example: Theta1 60 and Theta2 260 give a large arc.
                    if (span > 2)
                    {
                        builder.StartNewFigure(origin, point1);
                        builder.AddEllipticalArcSegment(origin, r2x * 10,
                                                        r2y * 10,
                                                        Roundabout.Rotation,
                                                        point2,
                                                        Theta2 - Theta1 > 180,
                                                        SweepDirection.Clockwise);
                    }


                    // Right kerb
                    if ((!Roundabout.DriveOnLeft) || (span >2))
                    {
                      // Runs for right-hand driving or when an arc exists, joining to point2. Like
                      // the left lead-in, it writes the current leg's LeftKerbSegmentStart and may
                      // set its LeftKerbSegment and left slip start. The end direction arcEndAngle
                      // + 180 undoes the earlier reversal, giving the ellipse tangent at point2.
                      if (leg.IsRightHalfOneWay)
                      {
                          builder.AddBezierSegment(origin, leg.Direction.Angle() + 90, 0.5, point2, arcEndAngle + 180, 0.5);
                      }
                      else
                      {
                            double rightKerbSegmentEnd = leg.Direction.Angle() + 90;
                            if (leg.OmitLastKerbLeftPoint) rightKerbSegmentEnd = leg.Direction.Angle() - 180;
                            else rightKerbSegmentEnd = leg.SplitterLeftEndAngle + 90;

                          leg.LeftKerbSegmentStart = builder.EndPoint;

                          BezierSegment rightSegment = builder.AddBezierSegment(origin,
                              rightKerbSegmentEnd,
                                0.5,
                                point2, arcEndAngle + 180, 0.5);
                            if (leg.LeftKerbSegment == null)
                            {
                                leg.LeftKerbSegment = rightSegment;

                                // Unlike the left lead-in, this call is not wrapped in a try, so
                                // an exception here leaves Render.
                                var p = VectorUtils.GetStartPointOnKerb(origin, leg.LeftKerbSegment, leg.LeftKerbSegmentStart, leg.KerbLeftEnd + (Vector)origin, SlipIslandApproachLength, leg.UnitVectors.Outwards);

                                leg.LeftSlipStartPoint = p.Point;
                                leg.LeftSlipStartAngle = p.Angle;

                                if (slipLane)
                                {
                                    builder.CurrentFigure.Segments.Remove(leg.LeftKerbSegment);

                                    builder.StartNewFigure(origin, leg.LeftSlipStartPoint);

                                    builder.AddBezierSegment(origin, leg.LeftSlipStartAngle, 0.5, point2, arcEndAngle + 180, 0.5);
                                }
                            }
                        }
                    }

                    BezierSegment firstSegment = null;

                    // Left kerb of opposite leg
                    if (oppoLeg.IsLeftHalfOneWay)
                    {
                        // For a left-half one-way previous leg, the curve ends at that leg's
                        // splitter right end. The end direction is direction + 90, or direction -
                        // 90 when its last right kerb point is omitted; in that case the start
                        // direction becomes minorAngle2 - 180 for a right-half one-way current leg
                        // under left-hand driving.
                        if (!oppoLeg.OmitLastKerbRightPoint)
                        {
                            firstSegment = builder.AddBezierSegment(origin,
                                arcEndAngle,
                                0.5,
                                oppoLeg.SplitterRightEnd, oppoLeg.Direction.Angle() + 90, 0.5);
                        }
                        else
                            firstSegment = builder.AddBezierSegment(origin,
                                leg.IsRightHalfOneWay && Roundabout.DriveOnLeft ?
                                    minorAngle2 - 180 : arcEndAngle,
                                0.5,
                                oppoLeg.SplitterRightEnd, oppoLeg.Direction.Angle() - 90, 0.5);
                    }
                    else
                    {
                            if (!oppoLeg.OmitLastKerbRightPoint)
                            {
                                // The curve to the previous leg's KerbRightEnd is stored as its
                                // RightKerbSegment, and the slip start is found
                                // SlipIslandApproachLength along it; this is redone on every
                                // Render.
                                oppoLeg.RightKerbSegmentStart = builder.EndPoint;

                                firstSegment = builder.AddBezierSegment(origin,
                                    arcEndAngle,
                                    0.5,
                                    oppoLeg.KerbRightEnd, oppoLeg.SplitterRightEndAngle - 90, 0.5);

                                oppoLeg.RightKerbSegment = firstSegment;

                                var p = VectorUtils.GetStartPointOnKerb(origin, oppoLeg.RightKerbSegment, oppoLeg.RightKerbSegmentStart, oppoLeg.KerbRightEnd + (Vector)origin, SlipIslandApproachLength, oppoLeg.UnitVectors.Outwards);


                                oppoLeg.RightSlipStartPoint = p.Point;
                                oppoLeg.RightSlipStartAngle = p.Angle;

                                if (slipLane)
                                {
                                  builder.CurrentFigure.Segments.Remove(oppoLeg.RightKerbSegment);

                                    // The replacement figure starts at the segment's own start,
                                    // read from builder.EndPoint, with a zero origin, and ends at
                                    // the slip start, so the kerb stops short of KerbRightEnd.
                                    builder.StartNewFigure(default(Point), oppoLeg.RightKerbSegmentStart);

                                    builder.AddBezierSegment(origin, arcEndAngle, 0.5, oppoLeg.RightSlipStartPoint, oppoLeg.RightSlipStartAngle, 0.5);
                                }
                            }
                    }

                    (Roundabout.DriveOnLeft ? leg : oppoLeg).StopLineEnd = Roundabout.DriveOnLeft ? point1 : point2;
                    (Roundabout.DriveOnLeft ? leg : oppoLeg).StopLineEndAngle = Roundabout.DriveOnLeft ? Theta1 : Theta2;

                    (Roundabout.DriveOnLeft ? oppoLeg : leg).ExitStopLineEndAngle = Roundabout.DriveOnLeft ? Theta2 : Theta1;
                }
                else
                {
                    (Roundabout.DriveOnLeft ? leg : oppoLeg).StopLineEnd =
                        (Roundabout.DriveOnLeft ? leg : oppoLeg).KerbEntryEnd;

                    // Right kerb
                    double rightAngle;
                    Point rightPoint;

                    // Adjacent legs or a lone leg: the entry leg's stop line ends at its
                    // KerbEntryEnd, and one Bezier joins the two kerbs directly.
                    if (leg.IsRightHalfOneWay)
                    {
                        builder.StartNewFigure(origin, leg.SplitterLeftEnd);
                        rightAngle = leg.Direction.Angle() + 90;
                    }
                    else
                    {
                        // (int)Direction * -45 turns the direction index into an angle. Example:
                        // direction 2 gives -90.
                        if (leg.OmitLastKerbLeftPoint) rightAngle = (int)leg.Direction * -45;
                        else rightAngle = leg.SplitterLeftEndAngle + 90;
                    }

                    // Left kerb
                    double leftAngle;

                    // End of the link on the previous leg: its splitter right end when it is
                    // left-half one-way, KerbRightStart when its last right kerb point is omitted,
                    // otherwise KerbRightEnd.
                    if (oppoLeg.IsLeftHalfOneWay)
                    {
                        rightPoint = oppoLeg.SplitterRightEnd;
                        leftAngle = oppoLeg.Direction.Angle() - 90;
                    }
                    else
                    {
                        if (oppoLeg.OmitLastKerbRightPoint)
                        {
                            rightPoint = oppoLeg.KerbRightStart;
                            leftAngle = (int)oppoLeg.Direction * -45;
                        }
                        else
                        {
                            rightPoint = oppoLeg.KerbRightEnd;
                            leftAngle = oppoLeg.SplitterRightEndAngle - 90;
                        }
                    }
                    builder.AddBezierSegment(origin, rightAngle, 0.5, rightPoint, leftAngle, 0.5);
                }

                // Closing run down the previous leg's right kerb, skipped when that leg is
                // left-half one-way.
                if (!oppoLeg.IsLeftHalfOneWay)
                {
                    // For adjacent legs the run leaves at the splitter's right end angle plus 90
                    // and ends at KerbRightStart facing back down the leg. The slip start is then
                    // measured along it with KerbRightEnd as the given end point.
                    if (span == 1)
                    {
                        oppoLeg.RightKerbSegmentStart = builder.EndPoint;

                        // Path from right end of centre line to end of right kerb
                        oppoLeg.RightKerbSegment = builder.AddBezierSegment(origin,
                            oppoLeg.SplitterRightEndAngle + 90,
                            0.5,
                            oppoLeg.KerbRightStart, oppoLeg.Direction.Angle() - 180, 0.5);


                        var p = VectorUtils.GetStartPointOnKerb(origin, oppoLeg.RightKerbSegment, oppoLeg.RightKerbSegmentStart, oppoLeg.KerbRightEnd + (Vector)origin, SlipIslandApproachLength, oppoLeg.UnitVectors.Outwards);


                        oppoLeg.RightSlipStartPoint = p.Point;
                        oppoLeg.RightSlipStartAngle = p.Angle;

                        if (slipLane)
                        {

                          builder.CurrentFigure.Segments.Remove(oppoLeg.RightKerbSegment);

                          // As above, the slip-lane figure restarts at the stored segment start
                          // with a zero origin and stops at the slip start.
                          builder.StartNewFigure(default(Point), oppoLeg.RightKerbSegmentStart);

                          builder.AddBezierSegment(origin, oppoLeg.SplitterRightEndAngle + 90, 0.5, oppoLeg.RightSlipStartPoint, oppoLeg.RightSlipStartAngle, 0.5);
                                           }


                    
                }
                    else
                    {
                        // For span 0 or 2 and above, the start direction is arcEndAngle when the
                        // last right point is omitted (still 0 for a lone leg), otherwise the
                        // splitter angle. A failed slip lookup falls back to KerbRightStart with
                        // the direction angle plus 180.
                        oppoLeg.RightKerbSegmentStart = builder.EndPoint;

                        oppoLeg.RightKerbSegment = builder.AddBezierSegment(origin,
                            oppoLeg.OmitLastKerbRightPoint ? arcEndAngle : oppoLeg.SplitterRightEndAngle + 90,
                            0.5,
                            oppoLeg.KerbRightStart, oppoLeg.Direction.Angle() - 180, 0.5);

                        try
                        {
                            var p = VectorUtils.GetStartPointOnKerb(origin, oppoLeg.RightKerbSegment, oppoLeg.RightKerbSegmentStart, oppoLeg.KerbRightEnd + (Vector)origin, SlipIslandApproachLength, oppoLeg.UnitVectors.Outwards);



                            oppoLeg.RightSlipStartPoint = p.Point;
                            oppoLeg.RightSlipStartAngle = p.Angle;

                            if (slipLane)
                            {
                              builder.CurrentFigure.Segments.Remove(oppoLeg.RightKerbSegment);

                              builder.StartNewFigure(default(Point), oppoLeg.RightKerbSegmentStart);

                              // Repeats the start-direction choice above, except that a right-half
                              // one-way current leg uses minorAngle2 + 180.
                              builder.AddBezierSegment(origin, oppoLeg.OmitLastKerbRightPoint ? leg.IsRightHalfOneWay ? minorAngle2 + 180 : arcEndAngle : oppoLeg.SplitterRightEndAngle + 90, 0.5, oppoLeg.RightSlipStartPoint, oppoLeg.RightSlipStartAngle, 0.5);
                            }

                        }
                        catch
                        {
                            oppoLeg.RightSlipStartPoint = oppoLeg.KerbRightStart;
                            oppoLeg.RightSlipStartAngle = oppoLeg.Direction.Angle() + 180;
                        }
                    }

                    // Without a slip lane the kerb returns to the previous leg's splitter line,
                    // offset counter-clockwise by its right start width, mirroring the clockwise
                    // offset where this leg's kerb began.
                    if (!slipLane)
                    {
                        builder.AddBezierSegment(origin,
                            oppoLeg.Direction.Angle(),
                            0.4,
                            oppoLeg.SplitterLineStart + oppoLeg.RightStartWidth * 10 * oppoLeg.UnitVectors.CounterClockwise,
                            oppoLeg.Direction.Angle() - 180,
                            0.5);
                    }
                }
            }

            // Shape and DebugShape are replaced only after every leg is drawn, so an exception
            // mid-loop leaves the previous Render's results in place.
            _Shape = builder.Shape;



            _DebugShape = builder.DebugShape;
        }

    }

    
}
