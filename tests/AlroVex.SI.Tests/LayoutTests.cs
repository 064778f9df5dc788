using System;
using System.Windows;
using AlroVex.SI.Graphics.Layout.New;
using Xunit;

namespace AlroVex.SI.Tests
{
    /// <summary>
    /// The layout drawings' plane maths (WindowsBase Point/Vector only; WPF drawing does not run
    /// here): polar/cartesian conversions in the drawing's frame (0 degrees is north, angles run
    /// clockwise, y grows downwards) and the ellipse helpers that the roundabout islands rest on.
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
            var p = VectorUtils.ComputeCartesianCoordinate(new Point(1, 1), 45, 10, 6, 0);
            var expected = 60 / Math.Sqrt(18 + 50);
            Assert.Equal(expected, (p - new Point(1, 1)).Length, 9);
            Assert.Equal(10 * Math.Sqrt(1 - 0.36), VectorUtils.GetMinorAxis(10, 0.6), 9);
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
    }
}
