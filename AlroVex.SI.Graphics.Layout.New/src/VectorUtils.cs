using System;
using System.Windows;
using System.Windows.Media;

using AlroVex.SI.Data;

namespace AlroVex.SI.Graphics.Layout.New
{
    public static class VectorUtils
    {
        /// <summary>
        /// For an angle θ and a radius r, given in degrees, this function computes coordinates X & Y on a Cartesian system, with the origin at the centre of the Polar circle.
        /// The polar coordinate system is such that 0° is North and angles are measured clockwise.
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static Point ComputeCartesianCoordinate(double angle, double radius)
        {
            // Subtracting 90 turns north-based clockwise degrees into the screen frame, where y
            // grows downward. Example: angle 90, radius 10 gives (10, 0), i.e. east.
            double angleRadian = (Math.PI / 180) * (angle - 90);
            double x = radius * Math.Cos(angleRadian);
            double y = radius * Math.Sin(angleRadian);
            return new Point(x, y);
        }

        /// <summary>
        /// Same as ComputeCartesianCoordinate() but uses origin as a reference.
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="angle"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static Point ComputeCartesianCoordinate(Point origin, double angle, double radius)
        {
            Point retVal = ComputeCartesianCoordinate(angle, radius);
            retVal.Offset(origin.X, origin.Y);
            return retVal;
        }

        public static void ComputePolarCoordinate(Point cartesian, out double angle, out double radius)
        {
            radius = Math.Sqrt(Math.Pow(cartesian.X, 2) + Math.Pow(cartesian.Y, 2));
            // Atan only covers half a turn and divides by X, so X = 0 gives ±infinity and the
            // quadrant is fixed up below. The result falls between -180 and 180, not 0 to 360.
            double angleInRadian = Math.Atan(cartesian.Y / cartesian.X);
            angle = (angleInRadian / (Math.PI / 180)) + 90;
            // Points left of the origin are moved half a turn into the western half; points to the
            // right are kept in the eastern half.
            if (cartesian.X <= 0)
            {
                if (angle > 0 && angle < 180)
                {
                    angle -= 180;
                }
            }
            else
            {
                if (angle > -180 && angle < 0)
                {
                    angle += 180;
                }
            }
        }

        public static void ComputePolarCoordinate(Point origin, Point cartesian, out double angle, out double radius)
        {
            // Point is a struct, so Offset changes this local copy only and leaves the caller's
            // point as it was.
            Point withinOriginFrame = cartesian;
            withinOriginFrame.Offset(-origin.X, -origin.Y);
            ComputePolarCoordinate(withinOriginFrame, out angle, out radius);
        }

        /// <summary>
        /// Same as ComputeCartesianCoordinate() except uses major/minor axis of ellipse rather than radius
        /// </summary>
        /// <param name="startAngle"></param>
        /// <param name="majorAxis"></param>
        /// <param name="minorAxis"></param>
        /// <returns></returns>
        public static Point ComputeCartesianCoordinate(double startAngle, double majorAxis, double minorAxis, double rotation)
        {
            // Polar radius of an ellipse at this angle, r = ab / sqrt((b cos t)^2 + (a sin t)^2),
            // with the angle measured from the rotated axis. Example: a = 10, b = 5, t = 0 gives r
            // = 5.
            double angle = (startAngle - rotation + 90) * (Math.PI / 180);
            double radius = (majorAxis * minorAxis) / Math.Sqrt(Math.Pow(minorAxis * Math.Cos(angle), 2) + Math.Pow(majorAxis * Math.Sin(angle), 2));
            return ComputeCartesianCoordinate(startAngle, radius);
        }

        public static Point ComputeCartesianCoordinate(Point origin, double startAngle, double majorAxis, double minorAxis, double rotation)
        {
            double angle = (startAngle - rotation + 90) * (Math.PI / 180);
            double radius = (majorAxis * minorAxis) / Math.Sqrt(Math.Pow(minorAxis * Math.Cos(angle), 2) + Math.Pow(majorAxis * Math.Sin(angle), 2));
            return ComputeCartesianCoordinate(origin, startAngle, radius);
        }

        /// <summary>
        /// Gives you the orientation of the tangent (as a vector) to the ellipse at ellipseAngle
        /// </summary>
        /// <param name="ellipseAngle">The angle where you want to compute the tangent</param>
        /// <param name="ellipseSquashing">The deformation of the ellipse along the vertical axis (greater than 1 squashes towards the top) example: 1.002 (as provided by IntersectionGeometryHelper.GetSquashing)</param>
        /// <returns>The orientation of the tangent to the ellipse</returns>
        public static double GetEllipseDirection(double ellipseAngle, double ellipseSquashing, double rotation)
        {
            // Tan repeats every 180 degrees, so the angle is folded into -90..90 and the
            // half-turns are counted to undo the fold after Atan.
            double angle = ellipseAngle - 90 - rotation;

            //Make sure we are between -90 and 90
            int halfTurns = 0;
            while (angle < -90)
            {
                angle += 180;
                halfTurns += 1;
            }
            while (angle > 90)
            {
                angle -= 180;
                halfTurns -= 1;
            }

            double tan = Math.Tan(angle * (Math.PI / 180));
            // Scaling the tangent stretches the direction along the vertical axis; a squashing of
            // 1 leaves the circle's tangent as it is.
            tan *= ellipseSquashing;
            angle = (Math.Atan(tan) / (Math.PI / 180)) + rotation;

            angle -= halfTurns * 180;
            return angle;
        }

        public static double GetMinorAxis(double majorAxis, double eccentricity)
        {
            // b = a·sqrt(1 - e²); an eccentricity above 1 gives NaN. Example: a = 10, e = 0.6
            // gives 8.
            return Math.Sqrt(Math.Pow(majorAxis, 2) - Math.Pow(majorAxis, 2) * Math.Pow(eccentricity, 2));
        }

        public static DirectionPoint GetStartPointOnKerb(Point origin, PathSegment segment, Point segmentStart, Point referencePoint, double desiredDistance, Vector desiredDirectionFromReference)
        {
            PathFigure fig = new PathFigure();
            fig.StartPoint = segmentStart;
            fig.Segments.Add(segment);
            PathGeometry kerb = new PathGeometry();
            kerb.Figures.Add(fig);

            // Widening with a fine absolute tolerance flattens the curve into a dense polyline of
            // sample points. The code expects the first segment to be a PolyLineSegment and fails
            // on the cast otherwise.
            PathGeometry geometry = kerb.GetWidenedPathGeometry(new Pen(Brushes.Black, 1.0), 0.002, ToleranceType.Absolute);
            PolyLineSegment polyline = (PolyLineSegment)(geometry.Figures[0].Segments[0]);

            int index = -1;
            double minDifference = Double.MaxValue;
            // The last point is skipped because each candidate needs a following point to give the
            // kerb direction.
            for (int i = 0; i < polyline.Points.Count - 1; i++)
            {
                Vector reverse = polyline.Points[i] - referencePoint;

                // The distance is scaled by 10 before it is compared with the geometry lengths.
                double difference = Math.Abs((desiredDistance * 10) - (reverse.Length));
                if (difference < minDifference)
                {
                    double angleBetweenReverseAndDesired = Vector.AngleBetween(desiredDirectionFromReference, reverse);
                    // Only points on the desired side of the reference (less than 90 degrees off
                    // the desired direction) can be chosen.
                    if (Math.Abs(angleBetweenReverseAndDesired) < 90)
                    {
                        index = i;
                        minDifference = difference;
                    }
                }
            }

            if (index != -1)
            {
                Vector start = polyline.Points[index + 1] - polyline.Points[index];
                double orientation = Vector.AngleBetween(new Vector(0, -1), start);

                double angleBetween = Vector.AngleBetween(desiredDirectionFromReference, start);
                if (Math.Abs(angleBetween) < 90)
                {
                    // Flips the orientation so it points back against the desired direction along
                    // the kerb.
                    orientation += 180;
                }

                return new DirectionPoint(polyline.Points[index] - (Vector)origin, orientation);
            }
            else
            {
                // No sample point lay on the desired side of the reference point.
                throw new InvalidOperationException();
            }
        }
    }
}
