using System.Linq;
using System.Windows;
using System.Windows.Media;
using ContinuousLinq.Reactive;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    /// <summary>
    /// Builds the splitter island for one roundabout leg; Shape stays null until Render has run.
    /// </summary>
    public class SplitterIsland : IntersectionComponent
    {
        private PathGeometry _Shape;
        public SplitterIsland(RoundaboutLeg leg)
        {
            Leg = leg;
        }

        public RoundaboutLeg Leg { get; private set; }
        public override PathGeometry Shape { get { return _Shape; } }

        public Point SplitterEntryEnd { get; private set; }
        public Point SplitterExitEnd { get; private set; }
        public PathSegment SplitterEntryArcSegment { get; private set; }

        /// <summary>
        /// Outline runs entry end, circle-side arc, exit arc back to entry start, then a second
        /// figure for the short-lane tails; a one-way side replaces its edge with a new figure,
        /// leaving that side open.
        /// </summary>
        public override void Render(Point origin)
        {
            var s = new ShapeBuilder(origin, Leg.SplitterEntryStart, false);

            SplitterEntryEnd = Leg.SplitterEntryEnd;
            SplitterExitEnd = Leg.SplitterExitEnd;

            //If one-lane roundabout, extend the splitter to create a large triangular area to encourage correct lane usage
            if (Leg.CirculatingLanes == 1 && Leg.R3 > 30 && Leg.R5 > 30)
            {
                // The 15-unit extension goes only toward a side that has traffic, so a one-way
                // exit or approach keeps its computed end point.
                if (!Leg.IsOneWayExit)
                    SplitterEntryEnd += 15 * Leg.UnitVectors.TowardsExit;
                if (!Leg.IsOneWayApproach)
                    SplitterExitEnd += 15 * Leg.UnitVectors.TowardsEntry;
            }

            // With the approach side one-way a new figure already starts at the entry start, so the
            // closing line to the entry start is skipped.
            var isOneWay = Leg.IsOneWayApproach;

            if (Leg.IsOneWayExit)
                s.StartNewFigure(origin, SplitterEntryEnd);
            else
                SplitterEntryArcSegment = s.AddBezierSegment(origin, Leg.Direction.Angle() + 180, 0.5, SplitterEntryEnd, Leg.SplitterEntryEndAngle + (Leg.Roundabout.DriveOnLeft ? -90 : 90), 0.5);

            // Radius is R1 scaled by 10, the same scale used for the other distances in this
            // shape.
            s.AddArcSegment(
                origin,
                Leg.R1 * 10,
                false,
                Leg.Roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise,
                SplitterExitEnd);

            if (Leg.IsOneWayApproach)
                s.StartNewFigure(origin, Leg.SplitterEntryStart);
            else
                s.AddArcSegment(
                    origin,
                    Leg.R5 * (Leg.Roundabout.HasCloseLegs ? 10 : 13),
                    false,
                    Leg.Roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise,
                    Leg.SplitterExitStart);

            if (!isOneWay)
                s.AddLine(origin, Leg.SplitterEntryStart);
            s.AddLine(origin, Leg.SplitterEntryShortStart);

            //Beziers curve from the start of the approach short lane (after line from entry to shortlanestart) to the start of the exit short lane
            var start = Leg.SplitterLineStart + (Leg.ApproachInnerShortLaneEndDistanceFromCentre * 10 * Leg.UnitVectors.TowardsEntry);
            // Both points lie on the splitter line, moved by the short-lane end distance times 10,
            // toward entry or toward exit.
            var end = Leg.SplitterLineStart + (Leg.ExitInnerShortLaneEndDistanceFromCentre * 10 * Leg.UnitVectors.TowardsExit);

            //Move to point to the start of the approach short lane
            s.StartNewFigure(origin, start);
            // The last argument lets the curve be drawn unstroked when that side is one-way, so
            // the figure stays continuous without showing an edge.
            s.AddBezierSegment(
                origin,
                Leg.Direction.Angle() + 180,
                0.5,
                Leg.SplitterEntryShortStart,
                Leg.Direction.Angle(),
                0.5,
                !Leg.IsOneWayExit);

            s.AddLine(origin, Leg.SplitterExitShortStart);

            s.AddBezierSegment(
                origin,
                Leg.Direction.Angle(),
                0.5,
                end,
                Leg.Direction.Angle() - 180,
                0.5,
                !Leg.IsOneWayApproach);

            _Shape = s.Shape;
        }
    }
}
