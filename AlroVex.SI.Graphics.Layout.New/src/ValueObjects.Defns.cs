/*
 * Pairs a point with an angle, shown in degrees by ToString, so a position and its heading travel
 * together. As a struct, each assignment copies both fields.
 */
using System.Windows;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ContinuousLinq;
using ContinuousLinq.Reactive;

namespace AlroVex.SI.Graphics.Layout.New
{
    public struct DirectionPoint
    {
        public Point Point;
        public double Angle;

        public DirectionPoint(Point point, double angle)
        {
            Point = point;
            Angle = angle;
        }

        public override string ToString()
        {
            return Point + ", " + Angle + "°";
        }
    }
}
