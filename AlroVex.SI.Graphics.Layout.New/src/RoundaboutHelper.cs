/*
 * Sizes a roundabout drawn around the origin. It provides two lookup tables keyed by row and
 * vehicle type, an offset along a leg's outward vector where a circle or ellipse meets a third
 * circle, and the point where a splitter arc meets the inscribed circle or ellipse. The circular
 * overloads solve the geometry in closed form. The elliptical ones build WPF shapes through
 * ShapeBuilder, widen them into thin outlines and then search or intersect those outlines, so
 * their results are approximate. GetGeometryIntersectionPoints does the intersecting for the
 * elliptical splitter overload and may open a modal window to show its work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New
{
    public class RoundaboutHelper
    {
        public enum VehicleType { SingleUnit, LongBus, Semi, BDouble, RoadTrain }

        public enum SplitterArcDirection { Entry, Exit }
                
        /// <summary>
        /// Three rows, each with a value for all five vehicle types; callers index the row first
        /// and then the type, so a row outside 0 to 2 throws.
        /// </summary>
        public static Dictionary<VehicleType, double>[] InscribedCircleLookup = new Dictionary<VehicleType, double>[] {
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 12.0 }, { VehicleType.LongBus, 16.0 }, { VehicleType.Semi, 16.0 }, { VehicleType.BDouble, 16.0 }, { VehicleType.RoadTrain, 21.0 } },
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 20.0 }, { VehicleType.LongBus, 20.0 }, { VehicleType.Semi, 20.0 }, { VehicleType.BDouble, 20.0 }, { VehicleType.RoadTrain, 25.0 } },
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 24.0 }, { VehicleType.LongBus, 24.0 }, { VehicleType.Semi, 24.0 }, { VehicleType.BDouble, 24.0 }, { VehicleType.RoadTrain, 29.0 } },
        };

        public static Dictionary<VehicleType, double>[] SplitterIslandLookup = new Dictionary<VehicleType, double>[] {
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 10.0 }, { VehicleType.LongBus, 10.0 }, { VehicleType.Semi, 16.0 }, { VehicleType.BDouble, 25.0 }, { VehicleType.RoadTrain, 30.0 } },
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 13.0 }, { VehicleType.LongBus, 13.0 }, { VehicleType.Semi, 13.0 }, { VehicleType.BDouble, 17.0 }, { VehicleType.RoadTrain, 24.0 } },
            new Dictionary<VehicleType, double> { { VehicleType.SingleUnit, 17.0 }, { VehicleType.LongBus, 17.0 }, { VehicleType.Semi, 17.0 }, { VehicleType.BDouble, 21.0 }, { VehicleType.RoadTrain, 28.0 } },
        };

        /// <summary>
        /// Pythagoras with hypotenuse r2 + r3 and one leg r3 gives the other leg, sqrt((r2 + r3)^2
        /// - r3^2), which is returned as a length along Outwards. For example, r2 = 10 and r3 = 5
        /// give sqrt(225 - 25) ≈ 14.14.
        /// </summary>
        public static Vector GetC3OutwardOffset(LegUnitVectors unitVectors, double r2, double r3)
        {
            return Math.Sqrt(Math.Pow(r2 + r3, 2) - Math.Pow(r3, 2)) * unitVectors.Outwards;
        }

        public static Vector GetC3OutwardOffset(LegUnitVectors unitVectors, double r2Major, double r2Minor, double r3, double rotation)
        {
            // Flattening tolerance used when the widened outlines are turned into point lists.
            const double epsilon = .001;

            // Build the C2 and C3 paths
            ShapeBuilder C2Path = new ShapeBuilder(new Point(0, 0), new Point(0, 0), r2Major, r2Minor, rotation, -180, false);
            C2Path.AddEllipticalArcSegment(new Point(0, 0), r2Major, r2Minor, rotation, -90, false, SweepDirection.Clockwise);

            ShapeBuilder C3Path = new ShapeBuilder(new Point(0, 0), new Point(-r3, 0), r3, 90, false);
            C3Path.AddArcSegment(new Point(-r3, 0), r3, 0, false, SweepDirection.Counterclockwise);

            // Widen the paths to increase the probability that a point of intersection will exist
            PathGeometry C2Outline = C2Path.Shape.GetWidenedPathGeometry(new Pen(Brushes.Black, 1), epsilon, ToleranceType.Absolute);
            PathGeometry C3Outline = C3Path.Shape.GetWidenedPathGeometry(new Pen(Brushes.Black, 1), epsilon, ToleranceType.Absolute);

            // Get references to the paths
            PolyLineSegment C2 = (PolyLineSegment)C2Outline.Figures[0].Segments[0];
            PolyLineSegment C3 = (PolyLineSegment)C3Outline.Figures[0].Segments[0];

            // Compute the closest points to one another
            int i = 1, k = -1;
            double minOffset = double.MaxValue;
            double yOffset = -1;
            Point C2StartMinOffset = new Point();
            Point C2EndMinOffset = new Point();
            Point C3StartMinOffset = new Point();
            Point C3EndMinOffset = new Point();

            // Each step along the C3 outline is matched with the C2 outline point whose X is
            // closest to the step's end. The C2 step ending at that point is reversed and its
            // angle to the C3 step is measured. The pair whose steps are most nearly parallel
            // wins, and its Y offset is kept.
            for (int j = 1; j < C3.Points.Count; j++)
            {
                k = -1;
                double minX = double.MaxValue;
                Point next3Point = C3.Points[j - 1];
                Point next4Point = C3.Points[j];
                Vector next34Vector = next4Point - next3Point;
                i = 0;
                for (; i < C2.Points.Count; i++)
                {
                    Point next1Point = C2.Points[i];
                    double xOffset = Math.Abs(next4Point.X - next1Point.X);

                    if (xOffset < minX)
                    {
                        minX = xOffset;
                        k = i;
                    }
                }

                // k is -1 only when the C2 outline is empty, and k values of 0 and 1 are also
                // skipped, so k - 1 is always a valid index here.
                if (Math.Abs(k) > 1)
                {
                    i = k;

                    Point next2Point = C2.Points[k - 1];
                    Point next1Point = C2.Points[k];

                    Vector next12Vector = next1Point - next2Point;
                    next12Vector.Negate();

                    double angularOffset = Vector.AngleBetween(next12Vector, next34Vector);

                    if (Math.Abs(angularOffset) < minOffset)
                    {
                        C2StartMinOffset = next3Point;
                        C2EndMinOffset = next4Point;
                        C3StartMinOffset = next2Point;
                        C3EndMinOffset = next1Point;

                        minOffset = Math.Abs(angularOffset);
                        // The absolute Ys of the matched C3 and C2 points are summed, which is
                        // their vertical separation when they lie on opposite sides of the X axis.
                        yOffset = Math.Abs(next4Point.Y) + Math.Abs(next1Point.Y);
                    }
                }
            }

            Point pos = new Point(0, 0);

            ShapeBuilder debugileY = new ShapeBuilder(pos, new Point(-200, 0), false);
            debugileY.AddLine(pos, new Point(200, 0));
            ShapeBuilder debugileX = new ShapeBuilder(pos, new Point(0, -200), false);
            debugileX.AddLine(pos, new Point(0, 200));
            ShapeBuilder debug = new ShapeBuilder(pos, pos, false);
            debug.AddDebugPoint(pos, C2StartMinOffset, 1);
            debug.AddDebugPoint(pos, C2EndMinOffset, 1);
            debug.AddDebugPoint(pos, C3StartMinOffset, 1);
            debug.AddDebugPoint(pos, C3EndMinOffset, 1);

            // If no pair qualified, yOffset is still -1 and the result is Outwards negated, one
            // unit long.
            return unitVectors.Outwards * yOffset;
        }

        /// <summary>
        /// Intersects the inscribed circle (radius r1 at the origin) with the splitter circle,
        /// whose centre lies one splitter radius towards the exit or entry plus splitterOffset. d
        /// is the distance between centres, a is the distance from the origin to the chord midpoint
        /// p along that line, and h is half the chord. For example, r1 = 5, splitter radius 3 and d
        /// = 4 give a = (25 - 9 + 16) / 8 = 4 and h = sqrt(25 - 16) = 3.
        /// </summary>
        public static Point GetSplitterEndPoint(LegUnitVectors unitVectors, double r1, double splitterArcRadius, Vector splitterOffset, SplitterArcDirection direction)
        {
            Point centerOfIncirc = new Point(0, 0);
            Point centerOfSplit = centerOfIncirc + splitterArcRadius * (direction == SplitterArcDirection.Exit ? unitVectors.TowardsExit : unitVectors.TowardsEntry) + splitterOffset;
            double d = (centerOfSplit - centerOfIncirc).Length;
            double a = (Math.Pow(r1, 2) - Math.Pow(splitterArcRadius, 2) + Math.Pow(d, 2)) / (2 * d);
            Point p = centerOfIncirc + a * (centerOfSplit - centerOfIncirc) / d;
            // d = 0 divides by zero, and circles that do not meet make r1² - a² negative, so h
            // becomes NaN. Exit offsets p by h along (-dy, dx) / d and Entry along (dy, -dx) / d,
            // and both results are multiplied by 10.
            double h = Math.Sqrt(Math.Pow(r1, 2) - Math.Pow(a, 2));

            // Which of the two solutions to use?
            if (direction == SplitterArcDirection.Exit)
                return new Point((p.X - h * (centerOfSplit.Y - centerOfIncirc.Y) / d) * 10, (p.Y + h * (centerOfSplit.X - centerOfIncirc.X) / d) * 10);
            else
                return new Point((p.X + h * (centerOfSplit.Y - centerOfIncirc.Y) / d) * 10, (p.Y - h * (centerOfSplit.X - centerOfIncirc.X) / d) * 10);
        }

        /// <summary>
        /// Moves the splitter distanceFromSplitter further towards the entry or exit. It then
        /// builds an arc of the inscribed ellipse starting at an angle set by the leg direction,
        /// plus a 90-degree splitter arc. It intersects the two and returns the crossing closest in
        /// angle to Outwards. Unlike the circular overload, no ×10 scaling is applied.
        /// </summary>
        public static Point GetSplitterEndPoint(LegUnitVectors unitVectors, double r1Major, double r1Minor, double rotation, double splitterArcRadius,
            Vector splitterOffset, SplitterArcDirection direction, double distanceFromSplitter, bool? debug)
        {
            splitterOffset += distanceFromSplitter * ((int)direction == (int)SplitterArcDirection.Entry ? unitVectors.TowardsEntry : unitVectors.TowardsExit);

            // Equals 90 - 45 × direction: direction 0 gives 90, 2 gives 0 and 4 gives -90. The
            // ellipse arc ends 180 degrees further on.
            double incircleRotation = (-9 * (int)unitVectors.Direction + 18) * 5;
            double incircleEndAngle = (incircleRotation + 180);            
            double splitterStartAngle, splitterEndAngle;
            // The splitter arc starts 90 degrees before the incircle angle for Entry on left-hand
            // drive or Exit on right-hand drive, and 180 degrees before it in the other two cases.
            if (unitVectors.DriveOnLeft)
            {
                splitterStartAngle = incircleRotation + (direction == SplitterArcDirection.Entry ? -90 : -180);
                splitterEndAngle = splitterStartAngle + 90;
            }
            else
            {
                splitterStartAngle = incircleRotation + (direction == SplitterArcDirection.Exit ? -90 : -180);
                splitterEndAngle = splitterStartAngle + 90;
            }

            // Build the incircle path
            ShapeBuilder incircle = new ShapeBuilder(new Point(0, 0), new Point(0, 0), r1Major, r1Minor, rotation, incircleRotation, false);
            incircle.AddEllipticalArcSegment(new Point(0, 0), r1Major, r1Minor, rotation, incircleEndAngle, false, SweepDirection.Clockwise);

            // Build the splitter arc path
            Point splitterOrigin = (Point)(splitterArcRadius * (direction == SplitterArcDirection.Entry ? unitVectors.TowardsEntry : unitVectors.TowardsExit) + splitterOffset);
            ShapeBuilder splitterArc = new ShapeBuilder(new Point(0, 0), splitterOrigin, splitterArcRadius, splitterStartAngle, false);
            splitterArc.AddArcSegment(splitterOrigin, splitterArcRadius, splitterEndAngle, false, SweepDirection.Clockwise);

            // Compute points of intersection (add PathFigures to list of candidates)
            Point[] intersectionPoints = GetGeometryIntersectionPoints(incircle.Shape, splitterArc.Shape, unitVectors, debug);

            // Pick the point on the incircle setback from the outwards unit vector by the least angle
            int leastOffsetIndex = -1;
            // With no intersection points, leastOffsetIndex stays -1 and the return line throws
            // IndexOutOfRangeException.
            double leastOffsetAngle = double.MaxValue;
            for (int i = 0; i < intersectionPoints.Length; i++)
            {
                Point p = intersectionPoints[i];
                double offsetAngle = Math.Abs(Vector.AngleBetween((Vector)p, unitVectors.Outwards));
                if (offsetAngle < leastOffsetAngle)
                {
                    leastOffsetAngle = offsetAngle;
                    leastOffsetIndex = i;
                }
            }

            return intersectionPoints[leastOffsetIndex];
        }

        /// <summary>
        /// Widens each geometry into a band one unit wide, intersects the two bands and flattens
        /// the result. Each resulting figure is one overlap region, and the centre of its bounding
        /// box is taken as an intersection point. The array is empty when nothing overlaps.
        /// </summary>
        public static Point[] GetGeometryIntersectionPoints(Geometry g1, Geometry g2, LegUnitVectors unitVectors, bool? debug = null)
        {
            Geometry outline1 = g1.GetWidenedPathGeometry(new Pen(Brushes.Black, 1), .0001, ToleranceType.Absolute);
            Geometry outline2 = g2.GetWidenedPathGeometry(new Pen(Brushes.Black, 1), .0001, ToleranceType.Absolute);

            CombinedGeometry intersection = new CombinedGeometry(GeometryCombineMode.Intersect, outline1, outline2);
            PathGeometry points = intersection.GetFlattenedPathGeometry();

            Point[] intersectionPoints = new Point[points.Figures.Count];

            for (int i = 0; i < points.Figures.Count; i++)
            {
                Rect bounds = new PathGeometry(new PathFigure[] { points.Figures[i] }).Bounds;
                intersectionPoints[i] = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
            }

            // debug = true always shows the window, the default null shows it only when nothing
            // intersected, and false never shows it. ShowDialog blocks until the window is closed,
            // and WPF windows need an STA thread.
            if (debug == true || (debug == null && points.Figures.Count == 0))
            {
                Window window = new Window();
                window.Title = unitVectors.Direction + "";
                Canvas canvas = new Canvas();
                window.Content = canvas;
                // Scales by 4 and then moves 400 right and down, so the origin lands at canvas
                // (400, 400).
                TransformGroup trans = new TransformGroup();
                trans.Children.Add(new ScaleTransform(4, 4));
                trans.Children.Add(new TranslateTransform(400, 400));
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = g1, Stroke = Brushes.Red, RenderTransform = trans });
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = g2, Stroke = Brushes.Blue, RenderTransform = trans });

                // Find the point of intersection with the least angle from the outwards unit vector
                int minIndex = -1;
                double minAngle = double.MaxValue;
                ShapeBuilder builder = new ShapeBuilder(new Point(), new Point(), false);
                ShapeBuilder horizontalLine = new ShapeBuilder(new Point(), new Point(), false);
                horizontalLine.AddLine(new Point(), (Point)(unitVectors.Outwards * 10));
                horizontalLine.AddDebugPoint(new Point(), (Point)(unitVectors.Outwards * 10), 1);
                for (int i = 0; i < intersectionPoints.Length; i++)
                {
                    Point p = intersectionPoints[i];
                    double angle = Math.Abs(Vector.AngleBetween((Vector)p, unitVectors.Outwards));
                    if (angle < minAngle)
                    {
                        minAngle = angle;
                        minIndex = i;
                    }
                }
                // The point with the least angle to Outwards, which is the same rule
                // GetSplitterEndPoint uses, is drawn in green with a ten-unit Outwards line; the
                // others are drawn in red.
                for (int i = 0; i < points.Figures.Count; i++)
                {
                    if (i == minIndex)
                        horizontalLine.AddDebugPoint(new Point(), intersectionPoints[i], 1);
                    else
                        builder.AddDebugPoint(new Point(), intersectionPoints[i], 1);
                }
                Point pos = new Point(0, 0);
                ShapeBuilder debugileY = new ShapeBuilder(pos, new Point(-200, 0), false);
                debugileY.AddLine(pos, new Point(200, 0));
                ShapeBuilder debugileX = new ShapeBuilder(pos, new Point(0, -200), false);
                debugileX.AddLine(pos, new Point(0, 200));
                new ShapeBuilder(pos, pos, false);
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = debugileY.Shape, Stroke = Brushes.Black, RenderTransform = trans });
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = debugileX.Shape, Stroke = Brushes.Black, RenderTransform = trans });
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = builder.Shape, Stroke = Brushes.Red, RenderTransform = trans });
                canvas.Children.Add(new System.Windows.Shapes.Path() { Data = horizontalLine.Shape, Stroke = Brushes.Green, RenderTransform = trans });
                window.ShowDialog();
            }

            return intersectionPoints;
        }
    }
}
