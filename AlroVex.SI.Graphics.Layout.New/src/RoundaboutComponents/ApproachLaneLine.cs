/*
 * Builds the painted markings for one approach lane of a roundabout leg. Lane lines of the same
 * leg are linked by lane number into inner and outer neighbour chains, and each short turn lane is
 * classed as inner, middle or outer. That class sets how far from the splitter the lane line
 * starts and ends, and where its arcs toward the centre island begin. The steps must run in order
 * on all lines of the leg before the next step starts: PreInitialize links neighbours, Initialize
 * reads neighbour lane types, PreRender reads the neighbours' short flags, and Render uses the
 * stored points.
 */
using AlroVex.SI.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;

namespace AlroVex.SI.Graphics.Layout.New.RoundaboutComponents
{
    /// <summary>
    /// Lengths are handled in metres and multiplied by 10 to give drawing units, both for stored
    /// points and when offsets are added in Render.
    /// </summary>
    public class ApproachLaneLine : IntersectionComponent
    {
        public ApproachLaneLine(RoundaboutLeg leg, Lane lane)
        {
            this.Leg = leg;
            this.Lane = lane;
        }

        public void PreInitialize()
        {
            // When driving on the left the inner neighbour has the next higher lane number,
            // otherwise the next lower. For example, lane 2 driving on the right has lane 1 inner
            // and lane 3 outer. SingleOrDefault gives null at the edge of the leg and throws if
            // two lines share a lane number.
            this.InnerNeighbor = this.Leg.ApproachLines.Where(
                l => l.Lane.Laneno == this.Lane.Laneno + (this.Leg.Roundabout.DriveOnLeft ? 1 : -1)).SingleOrDefault();
            this.OuterNeighbor = this.Leg.ApproachLines.Where(
                l => l.Lane.Laneno == this.Lane.Laneno + (this.Leg.Roundabout.DriveOnLeft ? -1 : 1)).SingleOrDefault();
        }

        public void Initialize()
        {
            // Only Turn short lanes get a position flag, and the checks run in a fixed order. If
            // every lane of the leg is a Turn short lane, the inner test passes first, so the lane
            // is marked inner.
            if (this.ShortLaneType == enumSIShortLaneTypes.Turn)
            {
                if (this.AllInnerLanesShort)
                {
                    this.IsInnerShort = true;
                }
                else if (this.AllOuterLanesShort)
                {
                    this.IsOuterShort = true;
                }
                else
                {
                    this.IsMiddleShort = true;
                }
            }
        }

        public void PreRender()
        {
            // innerLanes includes this lane itself through the >= or <= test, while outerLanes
            // excludes it. Driving on the right, lane 2 of 3 gives inner lanes {1, 2} and outer
            // lanes {3}.
            IEnumerable<Lane> innerLanes = this.Leg.ApproachLanes.Where(l => this.Leg.Roundabout.DriveOnLeft ? l.Laneno >= this.Lane.Laneno : l.Laneno <= this.Lane.Laneno);
            IEnumerable<Lane> outerLanes = this.Leg.ApproachLanes.Where(l => this.Leg.Roundabout.DriveOnLeft ? l.Laneno < this.Lane.Laneno : l.Laneno > this.Lane.Laneno);

            // This sums the raw Lane.Width values, not the unit-converted Width property.
            this.DistanceFromKerb = innerLanes.Sum(l => l.Width);

            // Inner neighbours, and this lane, that are middle or outer short add no width here,
            // so the line starts closer to the splitter than it ends. Example: an ordinary inner
            // neighbour of 3.5 m and this middle short lane of 3.0 m give a start of 3.5 and a
            // DistanceFromSplitter of 6.5.
            this.StartDistanceFromSplitter = this.InnerNeighbors.Sum(l => l.IsMiddleShort || l.IsOuterShort ? 0 : l.Width) +
                (this.IsMiddleShort || this.IsOuterShort ? 0 : this.Width);
            this.DistanceFromSplitter = this.InnerNeighbors.Sum(l => l.Width) + this.Width;

            // The entry arc starts on the splitter, offset toward the entry by this lane's outer
            // edge in drawing units.
            this.EntryArcStart = this.Leg.SplitterEntryStart + 
                this.DistanceFromSplitter * this.Leg.UnitVectors.TowardsEntry * 10;

            // These are the centre island's semi-axes, widened by the leg's fictitious circulating
            // width, and they form the ellipse on which the splitter end point is sought.
            double eInner = this.Leg.Roundabout.CentreIsland.MajorR7 + this.Leg.FictitiousCirculatingWidth;
            double pInner = this.Leg.Roundabout.CentreIsland.MinorR7 + this.Leg.FictitiousCirculatingWidth;
            // When the leg sits close to its approach neighbour, or when the helper throws, the
            // end point is instead taken by stepping from the splitter entry end along its angle.
            if (this.Leg.IsCloseToApproachNeighbor)
            {
                this.EntryArcEnd = VectorUtils.ComputeCartesianCoordinate(this.Leg.SplitterEntryEnd, this.Leg.SplitterEntryEndAngle,
                    this.DistanceFromSplitter * 10);
            }
            else
            {
                try
                {
                    this.EntryArcEnd = RoundaboutHelper.GetSplitterEndPoint(
                       this.Leg.UnitVectors, eInner, pInner, this.Leg.Roundabout.Rotation, 
                       this.Leg.R3,
                       this.Leg.SplitterEntryOutwardOffset,
                       RoundaboutHelper.SplitterArcDirection.Entry, this.DistanceFromSplitter, false);

                    // The helper's point is in metres, so it is scaled to drawing units here.
                    this.EntryArcEnd = (Point)((Vector)(this.EntryArcEnd) * 10);
                }
                catch
                {
                    this.EntryArcEnd = VectorUtils.ComputeCartesianCoordinate(this.Leg.SplitterEntryEnd, this.Leg.SplitterEntryEndAngle,
                        this.DistanceFromSplitter * 10);
                }
            }

            int innerLaneCount = innerLanes.Count();

            int nonSpareLaneCount = innerLaneCount - this.Leg.SpareExitLanes;
            double fictitiousExitLanes = Math.Max(this.Leg.NextLeg.CirculatingLanes, this.Leg.CirculatingLanes) - nonSpareLaneCount;

            // The number of lanes outside this one sets how far the island arc start lies beyond
            // the centre island.
            fictitiousExitLanes = outerLanes.Count();

            double laneWidth = this.Leg.NextLeg.CirculatingWidth / this.Leg.NextLeg.CirculatingLanes;
            double lanesWidth = fictitiousExitLanes * laneWidth;
            double innerR = this.Leg.Roundabout.CentreIsland.MajorR7;
            double innerR2 = this.Leg.Roundabout.CentreIsland.MinorR7;
            // Example: MajorR7 20 with one outer lane of width 4 gives outerR 24, or 240 drawing
            // units.
            double outerR = innerR + lanesWidth;
            double outerR2 = innerR2 + lanesWidth;

            // The island arc starts on the widened ellipse at the stop line's end angle, rotated
            // with the roundabout.
            this.IslandArcStart = VectorUtils.ComputeCartesianCoordinate(this.Leg.StopLineEndAngle, outerR * 10, outerR2 * 10, this.Leg.Roundabout.Rotation);

            // Near an exit neighbour, the tangent angle comes from the polar angle of the next
            // leg's splitter end point on the widened ellipse. Otherwise, or if that helper
            // throws, it comes from the stop line end angle.
            if (this.Leg.IsCloseToExitNeighbor)
            {
                try
                {
                    Point a = RoundaboutHelper.GetSplitterEndPoint(
                        this.Leg.NextLeg.UnitVectors, outerR, outerR2, 
                        this.Leg.Roundabout.Rotation, 
                        this.Leg.NextLeg.R3,
                        this.Leg.NextLeg.SplitterEntryOutwardOffset,
                        RoundaboutHelper.SplitterArcDirection.Entry, 0, false);
                    a = (Point)((Vector)(a) * 10);

                    double aPolarAngle, aPolarR1;
                    VectorUtils.ComputePolarCoordinate(a, default(Point),
                        out aPolarAngle, out aPolarR1);
                    // Angle of ellipse
                    this.IslandArcStartAngle = VectorUtils.GetEllipseDirection(aPolarAngle, outerR / outerR2, this.Leg.Roundabout.Rotation);
                }

                catch
                {
                    this.IslandArcStartAngle = VectorUtils.GetEllipseDirection(
                        this.Leg.StopLineEndAngle, outerR / outerR2, this.Leg.Roundabout.Rotation);
                }
            }
            else
            {
                this.IslandArcStartAngle = VectorUtils.GetEllipseDirection(
                    this.Leg.StopLineEndAngle, outerR / outerR2, this.Leg.Roundabout.Rotation);
            }
        }

        public RoundaboutLeg Leg
        {
            get;
            private set;
        }

        public Lane Lane
        {
            get;
            private set;
        }

        public enumSIShortLaneTypes ShortLaneType
        {
            get
            {
                return (enumSIShortLaneTypes)(this.Lane.Shortlane_type);
            }
        }

        public double Width
        {
            get
            {
                // English units store widths in feet, which are converted to metres. For example,
                // 12 ft becomes 3.6576 m.
                if (this.Leg.Roundabout.Units == enumSIUnits.English)
                {
                    return this.Lane.Width * 0.3048;
                }
                else
                {
                    return this.Lane.Width;
                }
            }
        }

        public double Length
        {
            get
            {
                // Length is passed on unconverted and is only used for the label text in Render.
                return this.Lane.Length;
            }
        }

        public bool AllInnerLanesShort
        {
            get
            {
                // The walk goes inward: an innermost line tests its own type, while any other line
                // tests its neighbour and recurses. The recursion depth equals the number of inner
                // lanes.
                if (this.InnerNeighbor == null)
                {
                    return this.Lane.Shortlane_type == (int)enumSIShortLaneTypes.Turn;
                }
                else
                {
                    return this.InnerNeighbor.Lane.Shortlane_type == (int)enumSIShortLaneTypes.Turn &&
                        this.InnerNeighbor.AllInnerLanesShort;
                }
            }
        }

        public bool AllOuterLanesShort
        {
            get
            {
                if (this.OuterNeighbor == null)
                {
                    return this.Lane.Shortlane_type == (int)enumSIShortLaneTypes.Turn;
                }
                else
                {
                    return this.OuterNeighbor.Lane.Shortlane_type == (int)enumSIShortLaneTypes.Turn &&
                        this.OuterNeighbor.AllOuterLanesShort;
                }
            }
        }
        public bool IsInnerShort
        {
            get;
            private set;
        }

        public bool IsMiddleShort
        {
            get;
            private set;
        }

        public bool IsOuterShort
        {
            get;
            private set;
        }

        public bool IsShort
        {
            get
            {
                return this.IsInnerShort || this.IsMiddleShort || this.IsOuterShort;
            }
        }

        public bool IsSlip
        {
            get
            {
                // Lanes without an approach record are never slips. Otherwise this reads
                // ControlType, so it can throw whenever that property throws.
                if (this.Lane.LaneApproach == null)
                {
                    return false;
                }
                else
                {
                    return this.ControlType == Intersection.ControlType.SlipGiveWay ||
                        this.ControlType == Intersection.ControlType.SlipStop ||
                        this.ControlType == Intersection.ControlType.Continuous;
                }
            }
        }

        public bool IsParking
        {
            get
            {
                return this.Lane.Shortlane_type == (int)enumSIShortLaneTypes.Parking;
            }
        }

        public Intersection.ControlType ControlType
        {
            get
            {
                if (this.Lane.LaneApproach == null)
                {
                    return Intersection.ControlType.Normal;
                }
                else
                {
                    // A Slip lane that is a continuous through lane counts as Normal, and any
                    // other Slip lane counts as Continuous. SlipTraffic maps Left to SlipGiveWay
                    // and UTurn to SlipStop, and any other movement breaks out to the exception.
                    // Lane types not listed also reach the throw.
                    switch ((enumSILaneTypes)this.Lane.LaneApproach.Type)
                    {
                        case enumSILaneTypes.Normal:
                            return Intersection.ControlType.Normal;
                        case enumSILaneTypes.Slip:

                            if (this.Lane.LaneApproach.IsContinuousThroughLane)
                            {
                                return Intersection.ControlType.Normal;
                            }
                            else
                            {
                                return Intersection.ControlType.Continuous;
                            }

                        case enumSILaneTypes.SlipTraffic:
                            if (this.Lane.LaneApproach.LaneMovType == (int)Intersection.MovementType.Left) // Left.
                            {
                                return Intersection.ControlType.SlipGiveWay;
                            }
                            else if (this.Lane.LaneApproach.LaneMovType == (int)Intersection.MovementType.UTurn) // U Turn.
                            {
                                return Intersection.ControlType.SlipStop;
                            }
                            break;
                        case enumSILaneTypes.SignalController:
                            return Intersection.ControlType.Signalised;
                    }

                    throw new ArgumentException();
                }
            }
        }

        public Point EntryArcStart
        {
            get;
            private set;
        }

        public Point EntryArcEnd
        {
            get;
            private set;
        }

        public double DistanceFromKerb
        {
            get;
            private set;
        }

        public double StartDistanceFromSplitter
        {
            get;
            private set;
        }

        public double DistanceFromSplitter
        {
            get;
            private set;
        }

        public Point IslandArcStart
        {
            get;
            private set;
        }

        public double IslandArcStartAngle
        {
            get;
            private set;
        }

        public override void Render(Point origin)
        {
            // This point lies on the splitter line at the lane's start distance, and it anchors
            // both the dotted link and the parking outline.
            Point shortOuterLinkControl = this.Leg.SplitterLineStart +
                this.Leg.UnitVectors.TowardsEntry * (this.StartDistanceFromSplitter * 10);

            // Short Outer Link Line.
            ShapeBuilder link1Pathbuilder = new ShapeBuilder(origin, this.EntryArcStart, true);
            // The first curve leaves EntryArcStart heading against the leg direction and reaches
            // EntryArcEnd perpendicular to the splitter end angle. Which side it turns to depends
            // on the driving side.
            BezierSegment step1Segment1 = link1Pathbuilder.AddBezierSegment(origin, this.Leg.Direction.Angle() - 180, 0.5,
                this.EntryArcEnd, this.Leg.Roundabout.DriveOnLeft ? this.Leg.SplitterEntryEndAngle - 90 : this.Leg.SplitterEntryEndAngle + 90, 0.5);

            // The parking outline is an open figure: back along the lane from the link point to
            // EntryArcStart, across one lane width toward the exit, then to the link point shifted
            // by that same width.
            if (this.IsParking)
            {
                // Parking is drawn as dotted line between parking start->parking end (= splitter start line).
                ShapeBuilder builder = new ShapeBuilder(origin, shortOuterLinkControl, false);
                builder.AddLine(origin, this.EntryArcStart);
                builder.AddLine(origin, this.EntryArcStart + this.Width * 10 * this.Leg.UnitVectors.TowardsExit);
                builder.AddLine(origin, shortOuterLinkControl + this.Width * 10 * this.Leg.UnitVectors.TowardsExit);

                this._ParkingShape = builder.Shape;
            }

            // Where the curve meets the stop line decides how much of the path is kept.
            Point[] intersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(this.Leg.StopLine, link1Pathbuilder.Shape, this.Leg.UnitVectors, false);
            link1Pathbuilder.IsDebug = false;

            // If the first curve misses the stop line, a second curve toward the island arc start
            // is appended. If that curve crosses, it is swapped for a new figure ending at the
            // crossing. If neither curve crosses, the two-segment path is kept and LineEndPoint is
            // left unchanged.
            if (intersectionPoints.Length == 0)
            {
                step1Segment1 = link1Pathbuilder.AddBezierSegment(origin,
                    this.Leg.SplitterEntryEndAngle + (this.Leg.Roundabout.DriveOnLeft ? 90 : -90), 0.5,
                    this.IslandArcStart, this.IslandArcStartAngle - (this.Leg.Roundabout.DriveOnLeft ? 0 : 180), 0.5);

                intersectionPoints = RoundaboutHelper.GetGeometryIntersectionPoints(this.Leg.StopLine, link1Pathbuilder.Shape, this.Leg.UnitVectors, false);

                if (intersectionPoints.Length > 0)
                {
                    // Remove last segment.
                    link1Pathbuilder.Shape.Figures.Last().Segments.Remove(step1Segment1);

                    // Add new segment to the end.
                    link1Pathbuilder.StartNewFigure(origin, this.EntryArcEnd);
                    link1Pathbuilder.AddBezierSegment(new Point(), this.Leg.Roundabout.DriveOnLeft ? this.Leg.SplitterEntryEndAngle - 90 : this.Leg.SplitterEntryEndAngle + 90, 0.5,
                        intersectionPoints[0], this.IslandArcStartAngle, 0.5);

                    // LineEndPoint is stored relative to origin, so it is independent of where the
                    // drawing is placed.
                    this.LineEndPoint = intersectionPoints[0] - (Vector)origin;
                }
            }
            else
            {
                // Last segment only added up to this arc.

                // Remove last segment.
                link1Pathbuilder.Shape.Figures.Last().Segments.Remove(step1Segment1);

                // Add new segment to the end.
                link1Pathbuilder.StartNewFigure(origin, this.EntryArcStart);
                // The first curve already crosses the stop line, so it is redrawn with the same
                // end tangents but finishing at the crossing point.
                link1Pathbuilder.AddBezierSegment(new Point(), this.Leg.Direction.Angle() - 180, 0.5,
                    intersectionPoints[0], this.Leg.Roundabout.DriveOnLeft ? this.Leg.SplitterEntryEndAngle - 90 : this.Leg.SplitterEntryEndAngle + 90, 0.5);

                this.LineEndPoint = intersectionPoints[0] - (Vector)origin;
            }

            this._Shape = link1Pathbuilder.Shape;

            // Short Inner Link Line.
            ShapeBuilder link2Pathbuilder = new ShapeBuilder(origin, shortOuterLinkControl, false);
            // The dotted link covers the stretch between the start distance and EntryArcStart,
            // which is the part of the lane taken by short lanes.
            link2Pathbuilder.AddBezierSegment(origin, this.Leg.Direction.Angle() + 180, 0.5,
                this.EntryArcStart,
                this.Leg.Direction.Angle(), 0.5);
            
            this._DottedShape = link2Pathbuilder.Shape;

            this._DebugShape = link1Pathbuilder.DebugShape;

            if (this.IsShort || this.IsParking)
            {
                // The font size follows the length of the text: "5" or "12" get 25, "7.5" gets 17,
                // and "12.5" gets 15.
                string text = Math.Round(this.Length, 1).ToString();
                double fontSize;

                switch (text.Length)
                {
                    case 1:
                    case 2:
                        fontSize = 25;
                        break;
                    case 3:
                        fontSize = 17;
                        break;
                    default:
                        fontSize = 15;
                        break;
                }

                TextBlock blk = new TextBlock()
                {
                    Text = text,
                    FontFamily = new FontFamily("Verdana"),
                    FontSize = fontSize,
                    FontWeight = FontWeight.FromOpenTypeWeight(600)
                };

                // Measure fills DesiredSize, which the centring and flip offsets below rely on.
                blk.Measure(new Size(100, 100));

                // The angle is brought into (-180, 180]. A label that would read upside down,
                // beyond ±90, is turned a half circle and moved below the anchor instead of above
                // it. Example: leg direction 0 gives -180, which becomes 180 and is then flipped
                // to 360.
                double blkAngle = this.Leg.Direction.Angle() - 180;
                while (blkAngle <= -180)
                {
                    blkAngle += 360;
                }
                while (blkAngle > 180)
                {
                    blkAngle -= 360;
                }

                double topTranslate = -blk.DesiredSize.Height;
                if (blkAngle > 90 || blkAngle < -90)
                {
                    blkAngle += 180;
                    topTranslate = blk.DesiredSize.Height;
                }

                TransformGroup group = new TransformGroup();
                // The text is centred horizontally on the anchor before it is rotated about it.
                group.Children.Add(new TranslateTransform(-blk.DesiredSize.Width / 2, topTranslate));
                group.Children.Add(new RotateTransform(blkAngle));
                blk.RenderTransform = group;

                // The label sits at the middle of the lane's width, 50 drawing units outward from
                // the splitter start.
                Point textOrigin = this.Leg.SplitterStart + (this.DistanceFromSplitter - this.Width / 2) * 10 * this.Leg.UnitVectors.TowardsEntry +
                    50 * this.Leg.UnitVectors.Outwards;

                Canvas.SetLeft(blk, textOrigin.X + origin.X);
                Canvas.SetTop(blk, textOrigin.Y + origin.Y);

                this.ShortLaneMarking = blk;
            }
        }

        public ApproachLaneLine InnerNeighbor
        {
            get;
            private set;
        }

        public ApproachLaneLine OuterNeighbor
        {
            get;
            private set;
        }

        /// <summary>
        /// The chain is enumerated lazily with the nearest neighbour first, and it excludes this
        /// line. PreRender sums over it, so PreInitialize must have run on every line of the leg.
        /// </summary>
        public IEnumerable<ApproachLaneLine> InnerNeighbors
        {
            get
            {
                ApproachLaneLine l = this.InnerNeighbor;
                while (l != null)
                {
                    yield return l;
                    l = l.InnerNeighbor;
                }
            }
        }

        public IEnumerable<ApproachLaneLine> OuterNeighbors
        {
            get
            {
                ApproachLaneLine l = this.OuterNeighbor;
                while (l != null)
                {
                    yield return l;
                    l = l.OuterNeighbor;
                }
            }
        }
        /// <summary>
        /// _Shape stays null until Render runs. DottedShape, DebugShape and ParkingShape work the
        /// same way, and ParkingShape stays null for lanes that are not parking.
        /// </summary>
        PathGeometry _Shape;
        public override PathGeometry Shape
        {
            get
            {
                return this._Shape;
            }
        }

        PathGeometry _DottedShape;

        public PathGeometry DottedShape
        {
            get
            {
                return this._DottedShape;
            }
        }

        Path _DebugShape;

        public Path DebugShape
        {
            get
            {
                return this._DebugShape;
            }
        }

        PathGeometry _ParkingShape;

        public PathGeometry ParkingShape
        {
            get
            {
                return this._ParkingShape;
            }
        }

        /// <summary>
        /// ShortLaneMarking is set only for short or parking lanes, and its Canvas position already
        /// includes the render origin.
        /// </summary>
        public TextBlock ShortLaneMarking
        {
            get;
            private set;
        }

        public Point LineEndPoint
        {
            get;
            private set;
        }
    }
}
