/*
 * Computes and draws the painted line for one exit lane of a roundabout leg: a straight piece
 * along the exit, a curve toward the circulating carriageway and, in some layouts, an elliptical
 * arc beside the island, plus a rotated length label for short and parking lanes. The calls must
 * run in order. PreInitialize links each line to its neighbouring exit lines by lane number, and
 * Initialize follows those neighbour chains to classify a short lane. PreRender then derives all
 * points and angles from this leg, the legs before it and the centre island, and Render turns them
 * into path geometry. Distances are kept in metres and points in tenths of a metre, and Error
 * records which geometry step failed so that Render can fall back to a simpler curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using AlroVex.SI.Data;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    public class ExitLaneLine : IntersectionComponent
    {

        /// <summary>
        /// Set during PreRender only when the lane continues past the previous leg; it is the leg
        /// just before the last one reached by the backward walk, and its lane count decides where
        /// ContinuedArcEnd is placed.
        /// </summary>
        private RoundaboutLeg terminatingLeg;
        /// <summary>
        /// Count of the leg's exit lanes on the splitter side of this lane, stored at the end of
        /// PreRender.
        /// </summary>
        private int NumLanesFromSplitter;

        /// <summary>
        /// Only stores the leg and lane; every geometry value stays at its default until
        /// PreInitialize and PreRender run.
        /// </summary>
        public ExitLaneLine(RoundaboutLeg leg, Lane lane)
        {
            this.Leg = leg;
            this.Lane = lane;
        }

        /// <summary>
        /// Resets the error and the continued end, then links the neighbours by lane number: on
        /// left-hand drive the outer neighbour has the lane number minus one and the inner the
        /// number plus one, and on right-hand drive the reverse. Leg.ExitLines must already hold
        /// every line of the leg; a missing number gives null, and a duplicate number makes
        /// SingleOrDefault throw.
        /// </summary>
        public void PreInitialize()
        {
            this.ContinuedArcEnd = new Point(0, 0);
            this.Error = LaneLine.ErrorReason.None;
            this.OuterNeighbor = (from l in this.Leg.ExitLines
                                  where l.Lane.Laneno == this.Lane.Laneno + (this.Leg.Roundabout.DriveOnLeft ? -1 : 1)
                                  select l).SingleOrDefault();
            this.InnerNeighbor = (from l in this.Leg.ExitLines
                                  where l.Lane.Laneno == this.Lane.Laneno + (this.Leg.Roundabout.DriveOnLeft ? 1 : -1)
                                  select l).SingleOrDefault();
        }

        /// <summary>
        /// Classifies a lane of the Short type by where it sits among short lanes, so PreInitialize
        /// must have linked the neighbours first. Inner is tested first, so a lane whose inner and
        /// outer chains both qualify becomes outer-short, and one where neither qualifies becomes
        /// middle-short.
        /// </summary>
        public void Initialize()
        {
            if (this.ShortLaneType == enumSIShortLaneTypes.Short)
            {
                if (AllInnerLanesShort)
                {
                    this.IsOuterShort = true;
                }
                else if (AllOuterLanesShort)
                {
                    this.IsInnerShort = true;
                }
                else
                {
                    this.IsMiddleShort = true;
                }
            }
        }

        public void PreRender()
        {
            // The outer axes are the island radii widened by this leg's circulating width, giving
            // the outer edge of the carriageway used for the exit arc end.
            var majorR7 = this.Leg.Roundabout.CentreIsland.MajorR7;
            var minorR7 = this.Leg.Roundabout.CentreIsland.MinorR7;
            var outerMajorAxis = majorR7 + this.Leg.CirculatingWidth;
            var outerMinorAxis = minorR7 + this.Leg.CirculatingWidth;
            this.Leg.Roundabout.GetNewR7((int)this.Leg.PreviousLeg.Direction);

            // Kerb-side lanes include this lane and splitter-side lanes exclude it: on right-hand
            // drive with lanes 1 to 3, lane 2 has {1, 2} from the kerb and {3} from the splitter,
            // and left-hand drive mirrors the numbering.
            var lanesFromKerb = this.Leg.ExitLanes.Where(l => this.Leg.Roundabout.DriveOnLeft ? l.Laneno >= this.Lane.Laneno : l.Laneno <= this.Lane.Laneno);
            var lanesFromKerbCount = lanesFromKerb.Count();
            var lanesFromSplitter = this.Leg.ExitLanes.Where(l => this.Leg.Roundabout.DriveOnLeft ? l.Laneno < this.Lane.Laneno : l.Laneno > this.Lane.Laneno);
            var lanesFromSplitterCount = lanesFromSplitter.Count();

            // The lane maps onto a circulating lane of the previous leg: with 3 circulating lanes
            // and 2 used lanes it takes lane 1, and with 4 used lanes the result of -1 is raised
            // to 1. Each circulating lane's width is the previous leg's circulating width split
            // evenly.
            var usedLanes = lanesFromKerbCount - this.Leg.SpareExitLanes;
            var circulatingLane = Math.Max(this.Leg.PreviousLeg.CirculatingLanes - usedLanes, 1);
            var circulatingLaneWidth = this.Leg.PreviousLeg.CirculatingWidth / this.Leg.PreviousLeg.CirculatingLanes;

            // These are sums of the raw lane widths, converted from feet to metres on imperial
            // sites so that the later geometry works in metres.
            this.DistanceFromSplitter = lanesFromSplitter.Sum(l => l.Width);
            this.DistanceFromExitKerb = lanesFromKerb.Sum(l => l.Width);
            if (this.Leg.Roundabout.Units == enumSIUnits.ImperialUnits)
            {
                this.DistanceFromSplitter *= 0.3048;
                this.DistanceFromExitKerb *= 0.3048;
            }

            // Geometry is in metres and drawing points are in tenths of a metre, hence the factor
            // of 10 on every offset and on every helper result.
            this.ExitLineStart = this.Leg.SplitterLineStart + this.Leg.UnitVectors.TowardsExit * (this.DistanceFromSplitter * 10);
            this.ExitArcStart = this.Leg.SplitterExitStart + this.Leg.UnitVectors.TowardsExit * (this.DistanceFromSplitter * 10);

            // The line follows an ellipse a whole number of circulating lane widths out from the
            // island: an island radius of 20 with 5 m lanes and circulating lane 1 gives an axis
            // of 25.
            var circulatingOffset = circulatingLane * circulatingLaneWidth;
            var usedOffset = usedLanes * circulatingLaneWidth;
            this.MajorAxis = majorR7 + circulatingOffset;
            this.MinorAxis = minorR7 + circulatingOffset;

            // Close legs project the exit arc end straight from the splitter exit end. Other legs
            // have the helper place it on the outer edge, and any exception from the helper falls
            // back to the same projection.
            if (this.Leg.IsCloseToExitNeighbor)
            {
                this.ExitArcEnd = VectorUtils.ComputeCartesianCoordinate(this.Leg.SplitterExitEnd, this.Leg.SplitterExitEndAngle, this.DistanceFromSplitter * 10);
            }
            else
            {
                try
                {
                    this.ExitArcEnd = RoundaboutHelper.GetSplitterEndPoint(this.Leg.UnitVectors, outerMajorAxis, outerMinorAxis, this.Leg.Roundabout.Rotation, this.Leg.R5, this.Leg.SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit, this.DistanceFromSplitter, false);
                    this.ExitArcEnd = (Point)((Vector)this.ExitArcEnd * 10);
                }
                catch
                {
                    this.ExitArcEnd = VectorUtils.ComputeCartesianCoordinate(this.Leg.SplitterExitEnd, this.Leg.SplitterExitEndAngle, this.DistanceFromSplitter * 10);
                }
            }

            // Start of the island arc, on this lane's ellipse at the angle where the exit stop
            // line ends.
            this.IslandArcStart = VectorUtils.ComputeCartesianCoordinate(this.Leg.ExitStopLineEndAngle, this.MajorAxis * 10, this.MinorAxis * 10, this.Leg.Roundabout.Rotation);

            // Flags a lane that lands on or beyond the previous leg's outermost circulating lane.
            // With 2 circulating lanes, 1 used lane gives lane 1 and passes, while 0 used lanes
            // gives lane 2 and fails; a previous leg with 1 lane always fails. Later failures
            // overwrite this value, including the island arc end failure, which runs before the
            // BezierEnd branch reads it.
            if (circulatingLane >= this.Leg.PreviousLeg.CirculatingLanes || circulatingLane <= 0)
            {
                this.Error = LaneLine.ErrorReason.NotEnoughCirculatingLanes;
            }

            // The island arc end comes from the previous leg's splitter exit with an offset of -2.
            // If the helper throws, the point keeps its earlier value and the error is recorded.
            try
            {
                this.IslandArcEnd = RoundaboutHelper.GetSplitterEndPoint(this.Leg.PreviousLeg.UnitVectors, this.MajorAxis, this.MinorAxis, this.Leg.Roundabout.Rotation, this.Leg.PreviousLeg.R5, this.Leg.PreviousLeg.SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit, -2, false);
                this.IslandArcEnd = (Point)((Vector)this.IslandArcEnd * 10);
            }
            catch
            {
                this.Error = LaneLine.ErrorReason.NoIslandArcEnd;
            }

            try
            {
                // Prefers the arc start of the previous leg's solid line for this circulating
                // lane, at index circulatingLane - 1, so lane 2 reads SolidLines[1]. Otherwise an
                // entry-side point is computed, offset by the splitter distance when lanes ran out
                // and by -2 in other cases.
                if (this.Leg.PreviousLeg.SolidLines.Count() > 0 && this.Leg.PreviousLeg.SolidLines.Count() >= circulatingLane)
                {
                    this.BezierEnd = this.Leg.PreviousLeg.SolidLines[circulatingLane - 1].ArcStart;
                }
                else if (this.Error == LaneLine.ErrorReason.NotEnoughCirculatingLanes)
                {
                    this.BezierEnd = RoundaboutHelper.GetSplitterEndPoint(this.Leg.PreviousLeg.UnitVectors, this.MajorAxis, this.MinorAxis, this.Leg.Roundabout.Rotation, this.Leg.PreviousLeg.R3, this.Leg.PreviousLeg.SplitterEntryOutwardOffset, RoundaboutHelper.SplitterArcDirection.Entry, this.DistanceFromSplitter, false);
                    this.BezierEnd = (Point)((Vector)this.BezierEnd * 10);
                }
                else
                {
                    this.BezierEnd = RoundaboutHelper.GetSplitterEndPoint(this.Leg.PreviousLeg.UnitVectors, this.MajorAxis, this.MinorAxis, this.Leg.Roundabout.Rotation, this.Leg.PreviousLeg.R3, this.Leg.PreviousLeg.SplitterEntryOutwardOffset, RoundaboutHelper.SplitterArcDirection.Entry, -2, false);
                    this.BezierEnd = (Point)((Vector)this.BezierEnd * 10);
                }
            }
            catch
            {
                this.Error = LaneLine.ErrorReason.NoSolidArcStart;
            }

            // When the previous leg already has lines taken, the loop walks further back through
            // legs whose own previous leg also has lines taken, for as long as the lane still
            // fits. The step counter stops the walk after at most Legs.Count + 2 moves, so a ring
            // where every leg qualifies cannot loop forever.
            var leg = this.Leg.PreviousLeg;
            if (leg.CirculatingLanesLinesTaken > 0)
            {
                var steps = 0;
                while (leg.PreviousLeg.CirculatingLanesLinesTaken > 0 && circulatingLane <= leg.CirculatingLanes)
                {
                    if (steps++ > this.Leg.Roundabout.Legs.Count + 1)
                    {
                        break;
                    }
                    leg = leg.PreviousLeg;
                }
                // A continued arc is computed only when the lane is among the lines taken at the
                // leg reached. Its ellipse is that leg's outer edge pulled in by the width of the
                // used lanes. It ends at the terminating leg's splitter exit when that leg has
                // more circulating lanes than the lane number, and at the reached leg's own
                // splitter exit otherwise.
                if (circulatingLane <= leg.CirculatingLanesLinesTaken)
                {
                    var continuedOuterMajorAxis = majorR7 + leg.CirculatingWidth;
                    var continuedOuterMinorAxis = minorR7 + leg.CirculatingWidth;
                    var continuedMajorAxis = continuedOuterMajorAxis - usedOffset;
                    var continuedMinorAxis = continuedOuterMinorAxis - usedOffset;
                    this.terminatingLeg = leg.PreviousLeg;
                    if (circulatingLane < this.terminatingLeg.CirculatingLanes)
                    {
                        try
                        {
                            this.ContinuedArcEnd = RoundaboutHelper.GetSplitterEndPoint(this.terminatingLeg.UnitVectors, continuedMajorAxis, continuedMinorAxis, this.Leg.Roundabout.Rotation, this.terminatingLeg.R5, this.terminatingLeg.SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit, 0, false);
                            this.ContinuedArcEnd = (Point)((Vector)this.ContinuedArcEnd * 10);
                        }
                        catch
                        {
                            this.Error = LaneLine.ErrorReason.NoContinuedArcEnd;
                        }
                    }
                    else
                    {
                        try
                        {
                            this.ContinuedArcEnd = RoundaboutHelper.GetSplitterEndPoint(leg.UnitVectors, continuedMajorAxis, continuedMinorAxis, this.Leg.Roundabout.Rotation, leg.R5, leg.SplitterExitOutwardOffset, RoundaboutHelper.SplitterArcDirection.Exit, 0, false);
                            this.ContinuedArcEnd = (Point)((Vector)this.ContinuedArcEnd * 10);
                        }
                        catch
                        {
                            this.Error = LaneLine.ErrorReason.NoContinuedArcEnd;
                        }
                    }
                }
            }

            // The island arc start angle is the ellipse's tangent direction. Close legs measure it
            // at BezierEnd's polar angle about (0, 0) instead of the stop line angle. Right-hand
            // drive turns it by 180 degrees, matching the counterclockwise sweep that Render uses
            // there.
            if (this.Leg.IsCloseToExitNeighbor)
            {
                double bezierEndAngle, bezierEndRadius;
                VectorUtils.ComputePolarCoordinate(this.BezierEnd, new Point(), out bezierEndAngle, out bezierEndRadius);
                this.IslandArcStartAngle = VectorUtils.GetEllipseDirection(bezierEndAngle, this.MajorAxis / this.MinorAxis, this.Leg.Roundabout.Rotation);
            }
            else
            {
                this.IslandArcStartAngle = VectorUtils.GetEllipseDirection(this.Leg.ExitStopLineEndAngle, this.MajorAxis / this.MinorAxis, this.Leg.Roundabout.Rotation);
            }
            if (!this.Leg.Roundabout.DriveOnLeft)
            {
                this.IslandArcStartAngle -= 180;
            }

            // The exit arc end angle is perpendicular to the radius from the splitter exit origin,
            // turned by -90 or +90 depending on the drive side, so the curve leaves along the
            // tangent of a circle about that origin.
            double exitArcEndPolarAngle, exitArcEndRadius;
            VectorUtils.ComputePolarCoordinate(this.ExitArcEnd, this.Leg.SplitterExitOrigin, out exitArcEndPolarAngle, out exitArcEndRadius);
            this.ExitArcEndAngle = exitArcEndPolarAngle + (this.Leg.Roundabout.DriveOnLeft ? -90 : 90);
            this.NumLanesFromSplitter = lanesFromSplitterCount;
        }

        public RoundaboutLeg Leg { get; private set; }

        public Lane Lane { get; private set; }

        /// <summary>
        /// Casts the lane's stored short-lane code to the enum without checking its value.
        /// </summary>
        public enumSIShortLaneTypes ShortLaneType
        {
            get
            {
                return (enumSIShortLaneTypes)this.Lane.Shortlane_type;
            }
        }

        public bool IsInnerShort { get; private set; }

        public bool IsMiddleShort { get; private set; }

        public bool IsOuterShort { get; private set; }

        public bool IsShort
        {
            get
            {
                return IsInnerShort || IsMiddleShort || IsOuterShort;
            }
        }

        /// <summary>
        /// Parking lanes are those with short-lane code 2, while AllInnerLanesShort and
        /// AllOuterLanesShort test for code 1.
        /// </summary>
        public bool IsParking
        {
            get
            {
                return Lane.Shortlane_type == 2;
            }
        }

        /// <summary>
        /// Lane width in metres, converted from feet on imperial sites in the same way as the
        /// distances in PreRender.
        /// </summary>
        public double Width
        {
            get
            {
                if (this.Leg.Roundabout.Units == enumSIUnits.ImperialUnits)
                {
                    return this.Lane.Width * 0.3048;
                }
                return this.Lane.Width;
            }
        }

        public double Length
        {
            get
            {
                return this.Lane.Length;
            }
        }
        
        /// <summary>
        /// None after PreInitialize; PreRender overwrites it with each failing step, so it holds
        /// the last failure.
        /// </summary>
        public LaneLine.ErrorReason Error { get; private set; }
        
        public double MajorAxis { get; private set; }
        public double MinorAxis { get; private set; }
        public Point ExitArcStart { get; private set; }
        public Point ExitLineStart { get; private set; }
        public Point ExitArcEnd { get; private set; }
        public double ExitArcEndAngle { get; private set; }
        public Point IslandArcStart { get; private set; }
        public Point BezierEnd { get; private set; }
        /// <summary>
        /// Coordinates to which the outside-most line should curve to at the end, if there are not enough circulating lanes.
        /// </summary>
        public Point ContinuedArcEnd { get; private set; }
        public double IslandArcStartAngle { get; private set; }
        /// <summary>
        /// This is also where the next lane line should start.
        /// </summary>
        public Point IslandArcEnd { get; private set; }
        
        /// <summary>
        /// Units for this.Lane are given by the leg that *contains* the lane.
        /// </summary>
        public double DistanceFromExitKerb { get; private set; }
        /// <summary>
        /// Units for this.Lane are given by the leg that *contains* the lane.
        /// </summary>
        public double DistanceFromSplitter { get; private set; }
        public double DistanceFromIsland { get; private set; }

        /// <summary>
        /// Draws the straight exit piece from ExitLineStart to ExitArcStart, then one of three
        /// curve layouts chosen by Error and BezierEnd; PreRender must have run first.
        /// </summary>
        public override void Render(Point origin)
        {

            var line1 = new ShapeBuilder(origin, this.ExitLineStart, true);
            // A separate outline runs from the exit start, across the lane width and back; it is
            // kept as ParkingShape only for parking lanes.
            var parking = new ShapeBuilder(origin, this.ExitLineStart, false);

            line1.AddLine(origin, this.ExitArcStart);
            parking.AddLine(origin, this.ExitArcStart);

            parking.AddLine(origin, this.ExitArcStart + this.Width * 10 * this.Leg.UnitVectors.TowardsExit);
            parking.AddLine(origin, this.ExitLineStart + this.Width * 10 * this.Leg.UnitVectors.TowardsExit);
            if (this.IsParking)
            {
                this._ParkingShape = parking.Shape;
            }
            
            // After a geometry failure other than running out of circulating lanes, two beziers
            // join the exit to IslandArcStart through ExitArcEnd as a fallback.
            if (this.Error != LaneLine.ErrorReason.None && Error != LaneLine.ErrorReason.NotEnoughCirculatingLanes)
            {
                line1.AddBezierSegment(origin, this.Leg.Direction.Angle() + 180, 0.5, this.ExitArcEnd, this.ExitArcEndAngle + 180, 0.5);
                line1.AddBezierSegment(origin, this.ExitArcEndAngle, 0.5, this.IslandArcStart, this.IslandArcStartAngle + 180, 0.5); // This is not a great solution, but it might be better than no solution at all.
            }
            else if (BezierEnd != default(Point))
            {
                // Reached only when BezierEnd is not (0, 0). Close legs draw one curve from
                // BezierEnd back to ExitArcStart. Other legs curve to IslandArcStart and add a
                // separate figure along the lane ellipse from BezierEnd to IslandArcStart, taking
                // the large arc when the exit neighbour is more than 5 away.
                if (this.Leg.IsCloseToExitNeighbor)
                {
                    line1.StartNewFigure(origin, this.BezierEnd);
                    line1.AddBezierSegment(origin, this.IslandArcStartAngle, 0.5, this.ExitArcStart, this.Leg.Direction.Angle() + 180, 0.5);
                }
                else
                {
                    line1.AddBezierSegment(origin, this.Leg.Direction.Angle() + 180, 0.5, this.IslandArcStart, this.IslandArcStartAngle - 180, 0.5);
                    line1.StartNewFigure(origin, this.BezierEnd);
                    line1.AddEllipticalArcSegment(origin, this.MajorAxis * 10, this.MinorAxis * 10, this.Leg.Roundabout.Rotation, this.IslandArcStart, this.Leg.DistanceToExitNeighbor > 5, this.Leg.Roundabout.DriveOnLeft ? SweepDirection.Clockwise : SweepDirection.Counterclockwise);
               }
            }

            // Shape and DebugShape stay null until Render runs.
            this._Shape = line1.Shape;
            this._DebugShape = line1.DebugShape;

            // Short and parking lanes get a length label, and the length of the rounded text picks
            // the font size: "7" or "12" gives 25, "7.5" gives 17, and "12.5" or longer gives 15.
            // The text uses the current culture's number format.
            if (this.IsShort || this.IsParking)
            {
                string length = Math.Round(Length, 1).ToString();
                double size;
                switch (length.Length)
                {
                    case 1:
                    case 2:
                        size = 25;
                        break;
                    case 3:
                        size = 17;
                        break;
                    case 4:
                    default:
                        size = 15;
                        break;
                }

                TextBlock lengthLabel = new TextBlock()
                {
                    Text = length,
                    FontFamily = new FontFamily("Verdana"),
                    FontSize = size,
                    FontWeight = FontWeight.FromOpenTypeWeight(600)
                };
                lengthLabel.Measure(new Size(100, 100));
                // The label angle is the leg direction reversed and normalised into (-180, 180].
                // For example, direction 10 gives -170, which is past -90, so the label is turned
                // to 10 and shifted down by its height to stay upright on the same side.
                var angle = this.Leg.Direction.Angle() - 180.0;
                var height = 0.0;

                while (angle <= -180)
                {
                    angle += 360;
                }
                while (angle > 180)
                {
                    angle -= 360;
                }


                if (angle > 90 || angle < -90)
                {
                    angle += 180;
                    height = lengthLabel.DesiredSize.Height;
                }

                TransformGroup group = new TransformGroup();
                // Translating by half the width centres the label on its anchor before the
                // rotation is applied.
                group.Children.Add(new TranslateTransform(-lengthLabel.DesiredSize.Width / 2, height));
                group.Children.Add(new RotateTransform(angle));

                lengthLabel.RenderTransform = group;
                // The anchor is the middle of the lane across the exit, measured from the splitter
                // exit start and pushed 50 drawing units (5 m) outwards along the leg.
                var position = this.Leg.SplitterExitStart + (DistanceFromSplitter + Width / 2) * 10 * (this.Leg.UnitVectors.TowardsExit) + this.Leg.UnitVectors.Outwards * 50;
                Canvas.SetLeft(lengthLabel, position.X + origin.X);
                Canvas.SetTop(lengthLabel, position.Y + origin.Y);
                this.ShortLaneMarking = lengthLabel;
            }

            
        }

        /// <summary>
        /// Recurses along the inner chain and is true only if every inner neighbour has code 1; the
        /// lane's own code is checked only when it has no inner neighbour. AllOuterLanesShort does
        /// the same along the outer chain.
        /// </summary>
        public bool AllInnerLanesShort
        {
            get
            {
                if (this.InnerNeighbor == null)
                {
                    return Lane.Shortlane_type == 1;
                }
                return InnerNeighbor.Lane.Shortlane_type == 1 && this.InnerNeighbor.AllInnerLanesShort;
            }
        }

        public bool AllOuterLanesShort
        {
            get
            {
                if (this.OuterNeighbor == null)
                {
                    return Lane.Shortlane_type == 1;
                }
                return OuterNeighbor.Lane.Shortlane_type == 1 && this.OuterNeighbor.AllOuterLanesShort;
            }
        }
        
        public ExitLaneLine InnerNeighbor { get; private set; }
        public ExitLaneLine OuterNeighbor { get; private set; }

        /// <summary>
        /// Returns all inner neighbors, starting with the first and moving inwards. 
        /// </summary>
        public IEnumerable<ExitLaneLine> InnerNeighbors
        {
            get
            {
                var l = InnerNeighbor;
                while (l != null)
                {
                    yield return l;
                    l = l.InnerNeighbor;
                }
            }
        }


        /// <summary>
        /// Returns all outer neighbors, starting with the first and moving outwards. 
        /// </summary>
        public IEnumerable<ExitLaneLine> OuterNeighbors
        {
            get
            {
                var l = OuterNeighbor;
                while (l != null)
                {
                    yield return l;
                    l = l.OuterNeighbor;
                }
            }
        }

        /// <summary>
        /// Null unless the lane is a parking lane and Render has run.
        /// </summary>
        private System.Windows.Media.PathGeometry _ParkingShape;
        public System.Windows.Media.PathGeometry ParkingShape { get { return this._ParkingShape; } }

        private System.Windows.Media.PathGeometry _Shape;
        public override System.Windows.Media.PathGeometry Shape { get { return this._Shape; } }

        private System.Windows.Shapes.Path _DebugShape;
        public System.Windows.Shapes.Path DebugShape { get { return this._DebugShape; } }

        public TextBlock ShortLaneMarking { get; private set; }
    }
}
