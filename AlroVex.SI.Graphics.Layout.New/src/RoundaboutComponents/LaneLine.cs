/*
 * Computes and draws one circulating lane line of a roundabout as an elliptical arc a set number
 * of lane widths out from the centre island, from a leg's entry splitter point to its exit
 * splitter point. The constructor does all the geometry: the radii, the arc end points scaled by
 * 10, and, when the leg has circulating lane lines taken, a continued end point found by walking
 * back through previous legs. Render turns these into Shape and, if a continued end was found,
 * ContinuedShape. Failures in the geometry helper are caught and reported through Error rather
 * than thrown.
 */
using System.Windows;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class LaneLine : IntersectionComponent
    {
        public enum ErrorReason
        {
            None,
            NotEnoughCirculatingLanes,
            NoIslandArcEnd,
            NoSolidArcStart,
            NoContinuedArcEnd
        }

        /// <summary>
        /// None unless a geometry lookup threw; a later failure overwrites an earlier reason, so
        /// only the last one is reported.
        /// </summary>
        public ErrorReason Error { get; private set; }

        /// <summary>
        /// Render reads it only when DottedArcEnd is not (0,0), which happens only in the branch
        /// that also sets it.
        /// </summary>
        private RoundaboutLeg terminatingLeg;

        public RoundaboutLeg Leg { get; private set; }

        public int NumLanesFromCentreIsland { get; private set; }

        public double MajorAxis { get; private set; }

        public double MinorAxis { get; private set; }

        public Point ArcStart { get; private set; }

        public Point ArcEnd { get; private set; }

        public Point DottedArcEnd { get; private set; }

        public bool CloseToNeighbor { get; private set; }

        private PathGeometry _Shape;

        private PathGeometry _ContinuedShape;

        public LaneLine(RoundaboutLeg leg, int numLanesFromCentreIsland, bool closeToNeighbor)
        {
            Leg = leg;

            NumLanesFromCentreIsland = numLanesFromCentreIsland;

            // (0,0) means no continued arc; Render builds ContinuedShape only when this has been
            // moved.
            DottedArcEnd = new Point(0, 0);

            CloseToNeighbor = closeToNeighbor;

            double islandRxa = Leg.Roundabout.CentreIsland.MajorR7;
            double islandRya = Leg.Roundabout.CentreIsland.MinorR7;

            // Example: a circulating width of 8 over 2 lanes gives laneWidth 4. With island radii
            // 20 and 14 and one lane from the island, the line radii are 24 and 18.
            double laneWidth = this.Leg.CirculatingWidth / this.Leg.CirculatingLanes;

            double lineRxa = islandRxa + (numLanesFromCentreIsland * laneWidth);
            double lineRya = islandRya + (numLanesFromCentreIsland * laneWidth);

            // Distance from this line to the outer edge of the circulating width, reused to keep
            // the continued end the same distance inside another leg's outer edge. Example: 2
            // lanes of 4 with the line one lane out gives 4.
            double newRxa = (this.Leg.CirculatingLanes - numLanesFromCentreIsland) * laneWidth;

            MajorAxis = lineRxa;
            MinorAxis = lineRya;

            try
            {
                // Exit end at the leg's R5 and exit offset with offset -2; the result is scaled by
                // 10, like the radii in Render.
                ArcEnd = RoundaboutHelper.GetSplitterEndPoint(Leg.UnitVectors, MajorAxis, MinorAxis, Leg.Roundabout.Rotation, Leg.R5, Leg.SplitterExitOutwardOffset,
                    RoundaboutHelper.SplitterArcDirection.Exit, -2, false);
                ArcEnd = (Point)((Vector)ArcEnd * 10);
            }
            catch
            {
                Error = ErrorReason.NoIslandArcEnd;
            }

            try
            {
                if (Error == ErrorReason.NotEnoughCirculatingLanes)
                {
                    ArcStart = RoundaboutHelper.GetSplitterEndPoint(Leg.UnitVectors, MajorAxis, MinorAxis, Leg.Roundabout.Rotation, Leg.R3, Leg.SplitterEntryOutwardOffset,
                        RoundaboutHelper.SplitterArcDirection.Entry, numLanesFromCentreIsland * laneWidth, false);
                    ArcStart = (Point)((Vector)ArcStart * 10);
                }
                else
                {
                    // Entry end at the leg's R3 and entry offset; a failure here replaces any
                    // earlier error with NoSolidArcStart.
                    ArcStart = RoundaboutHelper.GetSplitterEndPoint(Leg.UnitVectors, MajorAxis, MinorAxis, Leg.Roundabout.Rotation, Leg.R3, Leg.SplitterEntryOutwardOffset,
                        RoundaboutHelper.SplitterArcDirection.Entry, -2, false);
                    ArcStart = (Point)((Vector)ArcStart * 10);
                }
            }
            catch
            {
                Error = ErrorReason.NoSolidArcStart;
            }



            var currLeg = Leg;

            // Only for legs with circulating lane lines taken: walks back through previous legs
            // while they also have some and this line's lane count fits the current leg, stopping
            // before the walk would return to Leg.
            if (currLeg.CirculatingLanesLinesTaken > 0)
            {
                while (currLeg.PreviousLeg.CirculatingLanesLinesTaken > 0 && numLanesFromCentreIsland <= currLeg.CirculatingLanes)
                {
                    currLeg = currLeg.PreviousLeg;
                    if (currLeg.PreviousLeg == Leg) break;
                }
                // If this line is within the lines taken at the leg reached, it continues to an
                // exit point on an ellipse kept newRxa inside that leg's outer circulating edge.
                // Example: island 20, that leg's width 12 and newRxa 4 give 28.
                if (numLanesFromCentreIsland <= currLeg.CirculatingLanesLinesTaken)
                {
                    double Rxa2 = islandRxa + currLeg.CirculatingWidth;
                    double Rya2 = islandRya + currLeg.CirculatingWidth;

                    double DottedMajorAxis = Rxa2 - newRxa;
                    double DottedMinorAxis = Rya2 - newRxa;

                    terminatingLeg = currLeg.PreviousLeg;
                    // The end goes on the leg before currLeg when that leg has more circulating
                    // lanes than the line's position, otherwise on currLeg itself; both use offset
                    // 0.
                    if (numLanesFromCentreIsland < terminatingLeg.CirculatingLanes)
                    {
                        try
                        {

                            DottedArcEnd = RoundaboutHelper.GetSplitterEndPoint(terminatingLeg.UnitVectors, DottedMajorAxis, DottedMinorAxis, Leg.Roundabout.Rotation, terminatingLeg.R5, terminatingLeg.SplitterExitOutwardOffset,
                                RoundaboutHelper.SplitterArcDirection.Exit, 0, false);
                            DottedArcEnd = (Point)((Vector)DottedArcEnd * 10);
                        }
                        catch
                        {
                            Error = ErrorReason.NoContinuedArcEnd;
                        }
                    }
                    else
                    {
                        try
                        {

                            DottedArcEnd = RoundaboutHelper.GetSplitterEndPoint(currLeg.UnitVectors, DottedMajorAxis, DottedMinorAxis, Leg.Roundabout.Rotation, currLeg.R5, currLeg.SplitterExitOutwardOffset,
                                RoundaboutHelper.SplitterArcDirection.Exit, 0, false);
                            DottedArcEnd = (Point)((Vector)DottedArcEnd * 10);
                        }
                        catch
                        {
                            Error = ErrorReason.NoContinuedArcEnd;
                        }

                    }

                }
            }

        }
        /// <summary>
        /// Uses the constructor's points; ArcStart or ArcEnd stays at its default if its lookup
        /// failed. The arc is never flagged large and turns counter-clockwise for left-hand
        /// driving, clockwise otherwise.
        /// </summary>
        public override void Render(Point origin)
        {
            ShapeBuilder builder = new ShapeBuilder(origin, ArcStart, false);

            builder.AddEllipticalArcSegment(origin, MajorAxis * 10, MinorAxis * 10, Leg.Roundabout.Rotation, ArcEnd, false, Leg.Roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise);

            _Shape = builder.Shape;

            if (DottedArcEnd != new Point())
            {
                // Steps from terminatingLeg round to Leg, normalised to 0..7; more than 4 makes
                // the continued arc a large arc. Example: Leg at 2 and terminatingLeg at 7 give 8
                // - (2 - 7) = 13, reduced to 5.
                int span = 8 - ((int)Leg.Direction - (int)terminatingLeg.Direction);
                while (span < 0) span += 8;
                while (span > 7) span -= 8;

                // Starts at the main arc's end point, so the two shapes meet.
                ShapeBuilder continuedBuilder = new ShapeBuilder(new Point(), builder.EndPoint, false);

                continuedBuilder.AddEllipticalArcSegment(origin, MajorAxis * 10, MinorAxis * 10,
                    Leg.Roundabout.Rotation, DottedArcEnd, span > 4, Leg.Roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise);

                _ContinuedShape = continuedBuilder.Shape;
            }


        }

        public override PathGeometry Shape
        {
            get
            {
                return _Shape;
            }
        }

        /// <summary>
        /// Null unless Render found a continued end.
        /// </summary>
        public PathGeometry ContinuedShape
        {
            get
            {
                return _ContinuedShape;
            }
        }

    }
}
