using System;
using System.Windows;
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The layout drawings' plane maths (WindowsBase Point/Vector only; WPF drawing does not run
    /// here): polar/cartesian conversions in the drawing's frame (0 degrees is north, angles run
    /// clockwise, y grows downwards), the ellipse helpers that the roundabout islands rest on, the
    /// legs' directions and unit vectors, and the circular splitter island geometry.
    /// </summary>
    public class LayoutTests
    {
        static void AssertPoint(double x, double y, Point actual)
        {
            Assert.Equal(x, actual.X, 9);
            Assert.Equal(y, actual.Y, 9);
        }

        [Fact]
        public void CartesianCoordinateIsMeasuredClockwiseFromNorthWithYDownwards()
        {
            AssertPoint(0, -10, VectorUtils.ComputeCartesianCoordinate(0, 10));
            AssertPoint(10, 0, VectorUtils.ComputeCartesianCoordinate(90, 10));
            AssertPoint(0, 10, VectorUtils.ComputeCartesianCoordinate(180, 10));
            AssertPoint(-10, 0, VectorUtils.ComputeCartesianCoordinate(-90, 10));
            // The origin overload shifts the result by the origin.
            AssertPoint(13, 4, VectorUtils.ComputeCartesianCoordinate(new Point(3, 4), 90, 10));
        }

        [Fact]
        public void PolarCoordinateInvertsCartesianOnBothHalvesAndOnTheVerticalAxis()
        {
            // Atan covers half a turn only: points west of the axis (X < 0) are moved into the
            // western half, and points on the axis (X = 0, an infinite slope) still give north or
            // south. Angles come back in (-180, 180].
            var cases = new[]
            {
                Tuple.Create(new Point(0, -7), 0.0), Tuple.Create(new Point(0, 7), 180.0),
                Tuple.Create(new Point(7, 0), 90.0), Tuple.Create(new Point(-7, 0), -90.0),
                Tuple.Create(VectorUtils.ComputeCartesianCoordinate(135, 7), 135.0),
                Tuple.Create(VectorUtils.ComputeCartesianCoordinate(-135, 7), -135.0),
                Tuple.Create(VectorUtils.ComputeCartesianCoordinate(-30, 7), -30.0),
                Tuple.Create(VectorUtils.ComputeCartesianCoordinate(30, 7), 30.0),
            };
            foreach (var c in cases)
            {
                double angle, radius;
                VectorUtils.ComputePolarCoordinate(c.Item1, out angle, out radius);
                Assert.Equal(7, radius, 9);
                Assert.True(Math.Abs(angle - c.Item2) < 1e-9, c.Item1 + " gave " + angle + ", not " + c.Item2);
            }

            // The origin overload measures from the origin.
            double angle2, radius2;
            VectorUtils.ComputePolarCoordinate(new Point(5, 12), new Point(5, 2), out angle2, out radius2);
            Assert.Equal(0, angle2, 9);
            Assert.Equal(10, radius2, 9);
        }

        [Fact]
        public void EllipseRadiusFollowsTheRotatedAxes()
        {
            // Unrotated, the major axis lies east-west and the minor axis north-south.
            AssertPoint(0, -6, VectorUtils.ComputeCartesianCoordinate(0, 10, 6, 0));
            AssertPoint(10, 0, VectorUtils.ComputeCartesianCoordinate(90, 10, 6, 0));
            // Rotated by 90 degrees the axes swap.
            AssertPoint(0, -10, VectorUtils.ComputeCartesianCoordinate(0, 10, 6, 90));
            AssertPoint(6, 0, VectorUtils.ComputeCartesianCoordinate(90, 10, 6, 90));
            // At 45 degrees the polar radius is ab / sqrt((b cos)^2 + (a sin)^2).
            var p = VectorUtils.ComputeCartesianCoordinate(45, 10, 6, 0);
            Assert.Equal(60 / Math.Sqrt(18 + 50), ((Vector)p).Length, 9);
        }

        [Fact]
        public void EllipseDirectionIsTheTangentAndUnfoldsPastAHalfTurn()
        {
            // On a circle (squashing 1) the tangent is the radius angle less 90, also for angles
            // that are folded into -90..90 before Atan and unfolded after.
            foreach (var angle in new[] { 10.0, 120, 270, -150 })
                Assert.Equal(angle - 90, VectorUtils.GetEllipseDirection(angle, 1, 0), 9);
            // Squashing steepens the tangent: tan(45) * 2 gives atan(2).
            Assert.Equal(Math.Atan(2) * 180 / Math.PI, VectorUtils.GetEllipseDirection(135, 2, 0), 9);
        }

        static void AssertVector(Point expected, Vector actual, string what)
        {
            Assert.True((new Vector(expected.X, expected.Y) - actual).Length < 1e-9, what + ": " + actual + ", not " + expected);
        }

        [Fact]
        public void LegDirectionsWrapIntoTheEightCompassPointsAndTurnClockwiseFromSouth()
        {
            // The signals layout casts Leg.Orientation straight to a LegDirection.
            foreach (enumSILegOrientations o in Enum.GetValues(typeof(enumSILegOrientations)))
                Assert.Equal(o.ToString(), ((Intersection.LegDirection)(int)o).ToString());

            Assert.Equal(Intersection.LegDirection.SouthWest, (-1).LegDirection());
            Assert.Equal(Intersection.LegDirection.SouthWest, (-9).LegDirection());
            Assert.Equal(Intersection.LegDirection.South, 8.LegDirection());
            Assert.Equal(Intersection.LegDirection.SouthWest, 15.LegDirection());
            Assert.Equal(Intersection.LegDirection.SouthEast, Intersection.LegDirection.West.Add(3));
            Assert.Equal(Intersection.LegDirection.SouthWest, Intersection.LegDirection.South.Add(-1));
            Assert.Equal(Intersection.LegDirection.East, ((Intersection.LegDirection)10).Normalize());

            // Angles in the drawing's frame, kept in (-180, 180]: South is 180, not -180.
            var angles = new[] { 180.0, 135, 90, 45, 0, -45, -90, -135 };
            for (int d = 0; d < 8; d++)
                Assert.Equal(angles[d], ((Intersection.LegDirection)d).Angle(), 9);
        }

        [Fact]
        public void LegUnitVectorsPointAlongEachLegAndEntrySwapsWithTheDrivingSide()
        {
            // The south leg leaves the centre downwards; clockwise travel there runs west.
            var south = new LegUnitVectors(Intersection.LegDirection.South, true);
            AssertVector(new Point(0, 1), south.Outwards, "south outwards");
            AssertVector(new Point(-1, 0), south.Clockwise, "south clockwise");
            AssertVector(new Point(1, 0), new LegUnitVectors(Intersection.LegDirection.East, true).Outwards, "east outwards");

            foreach (Intersection.LegDirection d in Enum.GetValues(typeof(Intersection.LegDirection)))
            {
                double a = d.Angle();
                var u = new LegUnitVectors(d, true);
                AssertVector(VectorUtils.ComputeCartesianCoordinate(a, 1), u.Outwards, d + " outwards");
                AssertVector(VectorUtils.ComputeCartesianCoordinate(a + 90, 1), u.Clockwise, d + " clockwise");
                AssertVector((Point)(-u.Outwards), u.Inwards, d + " inwards");
                AssertVector((Point)(-u.Clockwise), u.CounterClockwise, d + " counterclockwise");

                // Driving on the left, traffic enters on the clockwise side of the leg.
                Assert.Equal(u.Clockwise, u.TowardsEntry);
                Assert.Equal(u.CounterClockwise, u.TowardsExit);
                var right = new LegUnitVectors(d, false);
                Assert.Equal(u.CounterClockwise, right.TowardsEntry);
                Assert.Equal(u.Clockwise, right.TowardsExit);
            }
        }

        [Fact]
        public void CircularSplitterArcsMeetTheIncircleBesideTheLegAxis()
        {
            // Incircle radius 10, splitter arcs of radius 6 centred 6 to each side of the leg and 8
            // out: the exit and entry ends (in pixels, 10 a unit) lie on both circles, mirror each
            // other about the leg axis and are the crossing nearer the leg, not the far one.
            foreach (Intersection.LegDirection d in Enum.GetValues(typeof(Intersection.LegDirection)))
            {
                var u = new LegUnitVectors(d, true);
                var offset = 8 * u.Outwards;
                var exit = (Vector)RoundaboutHelper.GetSplitterEndPoint(u, 10, 6, offset, RoundaboutHelper.SplitterArcDirection.Exit) / 10;
                var entry = (Vector)RoundaboutHelper.GetSplitterEndPoint(u, 10, 6, offset, RoundaboutHelper.SplitterArcDirection.Entry) / 10;
                Assert.Equal(10, exit.Length, 9);
                Assert.Equal(10, entry.Length, 9);
                Assert.Equal(6, (exit - (6 * u.TowardsExit + offset)).Length, 9);
                Assert.Equal(6, (entry - (6 * u.TowardsEntry + offset)).Length, 9);
                Assert.Equal(Vector.Multiply(exit, u.Outwards), Vector.Multiply(entry, u.Outwards), 9);
                Assert.Equal(-Vector.Multiply(exit, u.Clockwise), Vector.Multiply(entry, u.Clockwise), 9);
                Assert.True(Vector.Multiply(exit, u.Outwards) > 9.9, d + ": exit end " + exit + " is the far crossing");
            }
        }
    }
}
