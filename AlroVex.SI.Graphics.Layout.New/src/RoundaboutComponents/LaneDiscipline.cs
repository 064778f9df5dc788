/*
 * Draws one lane's marking line on a roundabout approach and places that lane's turn arrow at its
 * end. Render first looks for a start point on the splitter island's entry arc, with the tangent
 * angle there, by flattening the arc through a widened geometry; if that search throws, it falls
 * back to the splitter entry start. A probe line from that point is intersected with LineGeometry
 * and, when set, PreviousLineGeometry to fix MarkingPoint, and the final line becomes Shape. The
 * lane discipline then selects an arrow control, rotated by the start-point angle and placed on a
 * Canvas at MarkingPoint.
 */
using System;
using System.Windows.Media;
using AlroVex.SI.Data;
using System.Windows.Shapes;
using System.Windows;
using AlroVex.SI.Graphics.Layout.New.Arrows;
using System.Windows.Controls;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class LaneDiscipline : IntersectionComponent
    {
        private double OuterDistanceFromSplitter;
        private double InnerDistanceFromSplitter;
        private double NumLanesFromSplitter;

        /// <summary>
        /// Tangent angle in degrees at the start point. Only a successful GetStartPointOnSplitter
        /// sets it, and Render reads it for the marking direction and the arrow rotation.
        /// </summary>
        double angleAtStartPoint;

        private PathGeometry _Shape;

        public LaneDiscipline(RoundaboutLeg leg, Lane lane,
                              double outerDistanceFromSplitter, double innerDistanceFromSplitter,
                              int numLanesFromSplitter)
        {
            this.Leg = leg;
            this.Lane = lane;
            this.OuterDistanceFromSplitter = outerDistanceFromSplitter;
            this.InnerDistanceFromSplitter = innerDistanceFromSplitter;
            this.NumLanesFromSplitter = numLanesFromSplitter;
        }

        /// <summary>
        /// Widening with a 1-wide pen at 0.0001 absolute tolerance flattens the entry arc into
        /// points to search. This throws when the first widened segment is not a PolyLineSegment or
        /// when there is no interior point.
        /// </summary>
        private Point GetStartPointOnSplitter(Point origin)
        {
            PathFigure singleSegmentFigure = new PathFigure();
            singleSegmentFigure.StartPoint = Leg.SplitterEntryStart + (Vector)origin;
            singleSegmentFigure.Segments.Add(Leg.SplitterIsland.SplitterEntryArcSegment);

            PathGeometry pathGeometry = new PathGeometry();
            pathGeometry.Figures.Add(singleSegmentFigure);
            PathGeometry widenedGeometry = pathGeometry.GetWidenedPathGeometry(new Pen(Brushes.Black, 1), 0.0001, ToleranceType.Absolute);


            PolyLineSegment resultingSegment = (PolyLineSegment)(widenedGeometry.Figures[0].Segments[0]);

            var offset = 10;

            int index = -1;
            double minDifference = Double.MaxValue;
            // Only interior points are searched, so index + 1 always exists. The point chosen is
            // the one whose distance from the splitter entry end is closest to offset × 10 = 100.
            for (int i = 1; i < resultingSegment.Points.Count - 1; i++)
            {
                var force = resultingSegment.Points[i] - (Vector)origin - Leg.SplitterIsland.SplitterEntryEnd;
                if (Math.Abs(offset * 10 - force.Length) < minDifference)
                {
                    index = i;
                    minDifference = Math.Abs(offset * 10 - force.Length);
                }
            }

            if (index != -1)
            {
                // The step to the next flattened point approximates the arc's tangent there.
                Vector pointTowardsCentre = resultingSegment.Points[index + 1] - resultingSegment.Points[index];

                // Vector.AngleBetween gives degrees in (−180, 180]. Folding by 180 keeps the line
                // direction within ±90, so 120 becomes −60. A half turn is then added for
                // right-hand driving, followed by the leg direction's angle.
                this.angleAtStartPoint = Vector.AngleBetween(Leg.UnitVectors.Inwards, pointTowardsCentre);
                if (angleAtStartPoint > 90)
                {
                    angleAtStartPoint -= 180;
                }
                else if (angleAtStartPoint < -90)
                {
                    angleAtStartPoint += 180;
                }

                angleAtStartPoint += (Leg.Roundabout.DriveOnLeft) ? 0 : 180;
                angleAtStartPoint += LegDirectionExtensions.Angle(Leg.Direction);

                return resultingSegment.Points[index];
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        public RoundaboutLeg Leg { get; private set; }

        public Lane Lane { get; private set; }

        public Point MarkingPoint { get; private set; }

        public PathGeometry LineGeometry { get; set; }

        public PathGeometry PreviousLineGeometry { get; set; }

        public override void Render(System.Windows.Point origin)
        {
            // Holds the mean of the outer and inner distances, which is used below as a length.
            var angle = (this.OuterDistanceFromSplitter + this.InnerDistanceFromSplitter) / 2;

            Point startPoint;

            try
            {
                // Any exception from the search takes the fallback. The splitter entry start is
                // then used, and angleAtStartPoint keeps its previous value, which is 0 on a first
                // render.
                startPoint = GetStartPointOnSplitter(origin) - (Vector)origin;
            }
            catch
            {
                startPoint = Leg.SplitterEntryStart;
            }

            // The probe endpoint lies perpendicular to the tangent. Distances 3 and 1 give a mean
            // of 2 and a length of (10 + 4) × 10 = 140.
            MarkingPoint = VectorUtils.ComputeCartesianCoordinate(startPoint, angleAtStartPoint + 90, (10 + (angle) * 2) * 10);

            ShapeBuilder builder = new ShapeBuilder(origin, startPoint, true);

            builder.AddLine(origin, MarkingPoint);

            if (PreviousLineGeometry == null)
            {
                // At this point the builder's shape is only the probe line, so these are its
                // intersection points with the lane line.
                Point[] intersections = RoundaboutHelper.GetGeometryIntersectionPoints(this.LineGeometry, builder.Shape, Leg.UnitVectors, false);

                // With exactly one crossing, the marking point moves from the crossing back toward
                // the start by five times the lane width, with feet converted by 0.3048: 12 ft →
                // 3.6576 → about 18.3. With none or several crossings, it falls back to the mean
                // distance × 10 from the start point.
                if (intersections.Length == 1)
                {
                    double width = Lane.Width;
                    if (Leg.Roundabout.Units == enumSIUnits.Feet)
                    {
                        width *= 0.3048;
                    }

                    this.MarkingPoint = intersections[0] - (Vector)origin;
                    this.MarkingPoint = VectorUtils.ComputeCartesianCoordinate(this.MarkingPoint, angleAtStartPoint - 90, width * 5);
                }
                else
                {
                    this.MarkingPoint = VectorUtils.ComputeCartesianCoordinate(startPoint, angleAtStartPoint + 90, (angle) * 10);
                }
            }
            else
            {
                Point[] intersections1 = RoundaboutHelper.GetGeometryIntersectionPoints(this.LineGeometry, builder.Shape, Leg.UnitVectors, false);
                Point[] intersections2 = RoundaboutHelper.GetGeometryIntersectionPoints(this.PreviousLineGeometry, builder.Shape, Leg.UnitVectors, false);

                if (intersections1.Length == 1 && intersections2.Length == 1)
                {
                    var force = intersections1[0] - intersections2[0];
                    // Midpoint between the crossings with this lane's line and the previous lane's
                    // line, taken relative to origin.
                    this.MarkingPoint = intersections2[0] - (Vector)origin + force / 2;
                }
                else if (intersections1.Length == 1)
                {
                    double width = Lane.Width;
                    if (Leg.Roundabout.Units == enumSIUnits.Feet)
                    {
                        width *= 0.3048;
                    }

                    this.MarkingPoint = intersections1[0] - (Vector)origin;
                    this.MarkingPoint = VectorUtils.ComputeCartesianCoordinate(this.MarkingPoint, angleAtStartPoint - 90, width * 5);
                }
                else
                {
                    this.MarkingPoint = VectorUtils.ComputeCartesianCoordinate(startPoint, angleAtStartPoint + 90, (angle) * 10);
                }
            }


            // Rebuilt so that Shape holds only the final segment from the start point to
            // MarkingPoint, not the probe.
            builder = new ShapeBuilder(origin, startPoint, true);

            builder.AddLine(origin, MarkingPoint);

            this._Shape = builder.Shape;

            // Discipline is an int compared against the enum values, and any other value throws.
            switch (Lane.LaneApproach.Discipline)
            {
                case (int)enumSILaneDisciplines.LeftLane:
                    this.Arrow = new LeftArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftRightLane:
                    this.Arrow = new LeftRightArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftThroughRightLane:
                    this.Arrow = new LeftThroughRightArrow();
                    break;
                case (int)enumSILaneDisciplines.LeftThroughLane:
                    this.Arrow = new LeftThroughArrow();
                    break;
                case (int)enumSILaneDisciplines.RightLane:
                    this.Arrow = new RightArrow();
                    break;
                case (int)enumSILaneDisciplines.ThroughLane:
                    this.Arrow = new ThroughArrow();
                    break;
                case (int)enumSILaneDisciplines.ThroughRightLane:
                    this.Arrow = new ThroughRightArrow();
                    break;
                default: throw new InvalidOperationException(Lane.LaneApproach.Discipline + " is not a valid discipline");
            }
            this.Arrow.Width = 32;
            this.Arrow.Height = 48;

            // TransformGroup applies its children in order: stretch the height by 1.3, offset,
            // then rotate about the element origin.
            var transform = new TransformGroup();
            transform.Children.Add(new ScaleTransform(1, 1.3));
            // A fixed 3° tilt, subtracted after the half turn for left-hand driving and added for
            // right-hand driving.
            var z = 3;
            if (Leg.Roundabout.DriveOnLeft)
            {
                transform.Children.Add(new TranslateTransform(-Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(angleAtStartPoint + 180 - z));
            }
            else
            {
                transform.Children.Add(new TranslateTransform(Arrow.Width / 2, -Arrow.Height / 2));
                transform.Children.Add(new RotateTransform(angleAtStartPoint + z));
            }

            Arrow.RenderTransform = transform;

            Point point = MarkingPoint + (Vector)origin;

            // Under right-hand driving the arrow is shifted by one arrow width along the leg's
            // TowardsExit unit vector.
            if (!Leg.Roundabout.DriveOnLeft)
            {
                point += Arrow.Width * Leg.UnitVectors.TowardsExit;
            }

            Canvas.SetLeft(Arrow, point.X);
            Canvas.SetTop(Arrow, point.Y);
        }

        public override PathGeometry Shape
        {
            get { return _Shape; }
        }

        public UserControl Arrow { get; private set; }
    }
}
