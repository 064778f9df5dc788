/*
 * Builds a WPF drawing of a roundabout on a canvas from the current site. It rebuilds the drawing
 * whenever the site submits changes, the refresh button is clicked, or the control first loads.
 * Reset calls OpenSite, which builds a Roundabout model, marks overlapping kerb points between
 * neighbouring legs and then calls RenderSite. RenderSite sets the canvas origin and size, then
 * adds the centre island, the kerb and each leg's lines, islands, arrows and labels as Path or
 * text children. Coordinates from the model are relative to the intersection centre and are
 * shifted by the origin when they are placed on the canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New.Arrows;
using AlroVex.SI.Graphics.Layout.New.RoundaboutComponents;


namespace AlroVex.SI.Graphics.Layout.New
{
    public partial class RoundaboutPicture : UserControl
    {
        /// <summary>
        /// Model rebuilt on every OpenSite; its Options dictionary is carried over from one rebuild
        /// to the next.
        /// </summary>
        private Roundabout roundabout;

        /// <summary>
        /// Canvas position of the intersection centre, as set by the most recent
        /// CalculateOriginAndBounds.
        /// </summary>
        public Point Origin { get { return origin; } }

        /// <summary>
        /// Holds (500, 500) only until the first render replaces it with a value derived from the
        /// leg extents.
        /// </summary>
        private Point origin = new Point(500, 500);

        /// <summary>
        /// When false, the extra 180-unit margin, leg names, north arrow and site-type image are
        /// all left out.
        /// </summary>
        private bool IncludeMargin;

        /// <summary>
        /// Guards UserControl_Loaded so that only the first Loaded event triggers a rebuild.
        /// </summary>
        private bool siteOpened;

        private Site site;

        /// <summary>
        /// Passed to each new Roundabout in OpenSite; the Site setter resets it to SingleUnit.
        /// </summary>
        private RoundaboutHelper.VehicleType vehicleType;

        /// <summary>
        /// Cleared on every render and created lazily by AddTestPoints.
        /// </summary>
        private ShapeBuilder debugPointSB;

        #region Site stuff

        /// <summary>
        /// The includeMargin flag is fixed for the life of the control; it is read later by
        /// CalculateOriginAndBounds, RenderLeg and Reset.
        /// </summary>
        public RoundaboutPicture(bool includeMargin)
        {
            InitializeComponent();
            IncludeMargin = includeMargin; 
        }

        /// <summary>
        /// Loaded can fire again when the control is re-added to the visual tree, so the flag keeps
        /// later loads from rebuilding the drawing.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!siteOpened)
            {
                Reset();
                siteOpened = true;
            }
        }

        #endregion

        /// <summary>
        /// Swapping the site moves the ChangesSubmitted subscription from the old site to the new
        /// one, so only the current site triggers redraws. Setting the site does not redraw by
        /// itself.
        /// </summary>
        public Site Site
        {
            get { return site; }
            set
            {
                // Unhooking the old site first keeps a replaced site from still calling Reset on
                // this control.
                if (site != null)
                {
                    site.ChangesSubmitted -= site_ChangesSubmitted;
                }
                site = value; 
                if (site != null)
                {
                    site.ChangesSubmitted += site_ChangesSubmitted;
                }
                
                // Every site change falls back to the single-unit vehicle type for the next model
                // build.
                vehicleType = RoundaboutHelper.VehicleType.SingleUnit;
            }
        }

        /// <summary>
        /// Any submitted change rebuilds the whole model and drawing through Reset.
        /// </summary>
        void site_ChangesSubmitted(object sender, EventArgs e)
        {
            Reset();
        }

        void site_GeometryChanged(object sender, EventArgs e)
        {
            Reset();
        }

        #region Site drawing

        /// <summary>
        /// Must run before RenderSite, because RenderSite reads the roundabout field that this
        /// method replaces.
        /// </summary>
        private void OpenSite()
        {
            // On the first build there is no earlier model, so null options go to the constructor.
            // After that, options toggled through item_Checked survive the rebuild.
            Dictionary<string, bool> options = null;
            if (roundabout != null)
            {
                options = roundabout.Options;
            }
            roundabout = new Roundabout(site, options);
            roundabout.VehicleType = vehicleType;

            // Sort legs by direction to begin with
            var legs = roundabout.Legs.Cast<RoundaboutLeg>().OrderBy(ri => (int)ri.Direction).ToList();

            // Runs before any rendering, so the OmitLastKerbExitPoint flags are already set when
            // the kerb and legs are drawn.
            CalculateOverlaps(legs);

            // RenderSite rebuilds the ordered leg list itself and does not use the local list
            // above.
            RenderSite();
        }

        #endregion

        /// <summary>
        /// Legs arrive sorted by direction. Each leg is paired with the one before it, and the
        /// first leg wraps around to pair with the last.
        /// </summary>
        private void CalculateOverlaps(List<RoundaboutLeg> legs)
        {
            for (int i = 0; i < legs.Count(); i++)
            {
                // Wraps around: for 4 legs, i = 0 pairs with index 3, i = 1 with index 0, and so
                // on.
                int j = i - 1;
                if (j == -1) j = legs.Count() - 1;
                RoundaboutLeg currentLeg = legs[i];
                RoundaboutLeg otherLeg = legs[j];

                // Treats directions as 8 steps around a circle. For example, current 0 and
                // previous 7 give 0 + 8 − 7 = 1, so the legs are adjacent. Current 5 and previous
                // 3 give 2, so they are not.
                int direction;
                if ((int)currentLeg.Direction < (int)otherLeg.Direction)
                {
                    direction = ((int)currentLeg.Direction + 8) - (int)otherLeg.Direction;
                }
                else
                {
                    direction = (int)currentLeg.Direction - (int)otherLeg.Direction;
                }

                // Check if the legs are next to each other
                if (direction == 1)
                {
                    // The two branches differ only in which kerb ends form the gap vector: exit of
                    // the previous leg to entry of this leg when driving on the left, and the
                    // reverse pairing otherwise.
                    if (roundabout.DriveOnLeft)
                    {
                        // The angle between the legs as seen from the centre of the intersection
                        double middleAngle, polarRadius;
                        // Only the angle of the gap vector between the two kerb end points is
                        // used; its length is discarded.
                        VectorUtils.ComputePolarCoordinate((Point)(otherLeg.KerbExitEnd - currentLeg.KerbEntryEnd), out middleAngle, out polarRadius);

                        double parallelAngleMiddle = middleAngle + 180;
                        double middleParallelAngle = middleAngle;
                        double parallelParallelAngle = parallelAngleMiddle;

                        // The gap angle is measured against the direction perpendicular to this
                        // leg's splitter entry end, then folded into the range (−180, 180] by the
                        // loops below.
                        middleParallelAngle -= (currentLeg.SplitterEntryEndAngle + 90);
                        parallelParallelAngle -= (otherLeg.SplitterExitEndAngle + 90);

                        while (middleParallelAngle > 180) middleParallelAngle -= 360;
                        while (middleParallelAngle <= -180) middleParallelAngle += 360;

                        while (parallelParallelAngle > 180) parallelParallelAngle -= 360;
                        while (parallelParallelAngle <= -180) parallelParallelAngle += 360;

                        // A positive folded angle, for example 190 − 110 = 80, marks the previous
                        // leg to drop its last kerb exit point.
                        if (middleParallelAngle > 0)
                        {
                            // The points are facing away from each other
                            otherLeg.OmitLastKerbExitPoint = true;
                        }
                    }
                    else
                    {
                        // The angle between the legs as seen from the centre of the intersection
                        double middleAngle, polarRadius;
                        // Same test for right-hand driving, using the previous leg's entry end and
                        // this leg's exit end.
                        VectorUtils.ComputePolarCoordinate((Point)(otherLeg.KerbEntryEnd - currentLeg.KerbExitEnd), out middleAngle, out polarRadius);

                        double parallelAngleMiddle = middleAngle + 180;
                        double middleParallelAngle = middleAngle;
                        double parallelParallelAngle = parallelAngleMiddle;

                        middleParallelAngle -= (currentLeg.SplitterEntryEndAngle + 90);
                        parallelParallelAngle -= (otherLeg.SplitterExitEndAngle + 90);

                        while (middleParallelAngle > 180) middleParallelAngle -= 360;
                        while (middleParallelAngle <= -180) middleParallelAngle += 360;

                        while (parallelParallelAngle > 180) parallelParallelAngle -= 360;
                        while (parallelParallelAngle <= -180) parallelParallelAngle += 360;

                        if (middleParallelAngle > 0)
                        {
                            // The points are facing away from each other
                            otherLeg.OmitLastKerbExitPoint = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here: the origin must be set before any shape is rendered, lane markings
        /// are precalculated for all legs before the kerb is drawn, and zero slip start points are
        /// filled in before any leg is drawn.
        /// </summary>
        private void RenderSite()
        {
            // It's important that we clear the canvas
            canvas.Children.Clear();

            // Points from AddTestPoints belong to a single render, so the builder is dropped along
            // with the old canvas children.
            debugPointSB = null;
            
            // It gets removed when clearing the canvas
            canvas.Children.Add(btnRefresh);

            // Every Render(origin) call below depends on the origin computed here.
            CalculateOriginAndBounds();
            
            #region - Islands -

            // Each model part must be rendered against the origin before its Shape geometry is
            // read.
            roundabout.CentreIsland.Render(origin);
            AddShapeToIntersection(Brushes.Black, CustomResources.IslandBrush, 3, roundabout.CentreIsland.Shape);

            #endregion

            var legs = roundabout.Legs.Cast<RoundaboutLeg>().OrderBy(ri => (int)ri.Direction).ToList();
            
            #region - Pre calculate lane markings
            // Both steps run for every leg before the kerb renders, which lets the kerb and later
            // legs use markings from any leg.
            foreach (RoundaboutLeg leg in legs)
            {
                leg.PreCalculateLaneMarkings();
                leg.CreateLaneMarkings();
            }
            #endregion

            #region - Kerb

            // Added with the default z-index of 10 and a transparent fill, so the kerb outline
            // sits above the parking bays at z-index 5.
            roundabout.Kerb.Render(origin);
            AddShapeToIntersection(Brushes.Black, 3, roundabout.Kerb.Shape);

            // Debug shapes are added only when the named option is set in the model's options,
            // which item_Checked changes by menu header.
            if (roundabout.GetOption("Kerb debug shape")) canvas.Children.Add(roundabout.Kerb.DebugShape);

            #endregion

            // Before we can draw the legs in order we have to set up the boundaries of the legs a little, so the legs
            // can overlap each other

            #region - Precalculate

            foreach (RoundaboutLeg leg in legs)
            {
                // Legs can be allocated null exit/entry start points in certain situations, e.g. when the points have
                // to be calculated at every turn by projecting the splitter entry/exit end points onto them.
                // Here this isn't the case, so the invalid points are fixed before any other legs get rendered.
                if (leg.EntrySlipStartPoint == new Point())
                {
                    // new Point() is (0, 0), so a point lying exactly at the intersection centre
                    // is treated as unset as well. The replacement angle is the leg direction
                    // turned by 180 degrees.
                    leg.EntrySlipStartPoint = leg.SplitterLineStart;
                    leg.EntrySlipStartAngle = leg.Direction.Angle() + 180;
                }
                if (leg.ExitSlipStartPoint == new Point())
                {
                    leg.ExitSlipStartPoint = leg.SplitterLineStart;
                    leg.ExitSlipStartAngle = leg.Direction.Angle() + 180;
                }
            }
            #endregion

            #region - Draw Legs in order
            // Shapes with the same z-index draw in child order, so the order in which legs are
            // added decides which leg draws on top where they overlap. Left-hand driving walks the
            // sorted legs backwards.
            if (roundabout.DriveOnLeft)
            {
                for (int i = legs.Count() - 1; i >= 0; i--)
                {
                    RoundaboutLeg leg = legs[i];
                    RenderLeg(leg, roundabout.Kerb.Shape);
                }
            }
            else
            {
                for (int i = 0; i < legs.Count(); i++)
                {
                    RoundaboutLeg leg = legs[i];
                    RenderLeg(leg, roundabout.Kerb.Shape);
                }
            }
            #endregion // The legs

            // Render circulating width
            roundabout.CentreIsland.RenderCirculatingWidthArrows(origin);

            // Z-index 11 keeps the circulating-width labels above the shapes at index 10.
            foreach (var label in roundabout.CentreIsland.CirculatingWidthLabels)
            {
                Panel.SetZIndex(label, 11);
                canvas.Children.Add(label);
            }
        }

        #region Leg stuff

        /// <summary>
        /// Draws one leg in a fixed sequence: stop line, approach lines, exit lines, splitter
        /// island, lane-discipline arrows, slip and continuous lanes, name label, and finally the
        /// leg's own Render. The kerb geometry is used only to trim the stop line.
        /// </summary>
        private void RenderLeg(RoundaboutLeg leg, Geometry kerb)
        {
            // Recomputes lane markings at draw time, after every leg's PreCalculateLaneMarkings
            // and CreateLaneMarkings have run in RenderSite.
            leg.CalculateLaneMarkings();

            // Used for radius for arc splitter
            double r = Math.Max(leg.R1, leg.NextLeg.R1);

            // Draw this legs splitter
            leg.SplitterIsland.Render(origin);

            // For detecting which lanes are one way
            if (!leg.IsOneWayExit)
            {
                #region - Give way/Stop line -

                // The stop line is an arc drawn from the splitter entry end to StopLineEnd, with
                // radius r * 10. That is the same factor CalculateOriginAndBounds applies to R1.
                // Left-hand driving sweeps counterclockwise and right-hand driving sweeps
                // clockwise.
                ShapeBuilder sb = new ShapeBuilder(origin, leg.SplitterIsland.SplitterEntryEnd, false);
                sb.AddArcSegment(origin, r * 10, false, roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise, leg.StopLineEnd);

                // Intersection points come back in canvas coordinates, which is why the origin is
                // subtracted below before they are compared with model points.
                var intersections = RoundaboutHelper.GetGeometryIntersectionPoints(kerb, sb.Shape, leg.UnitVectors, false);

                // The arc is trimmed only when it crosses the kerb exactly twice. With any other
                // count the untrimmed arc is kept as the stop line.
                if (intersections.Length == 2)
                {
                    // Keeps the crossing that lies farther from the current StopLineEnd and makes
                    // it the new end point. For example, crossings 2 and 9 units away give the
                    // 9-unit one.
                    if ((intersections[0] - (Vector)origin - leg.StopLineEnd).Length > (intersections[1] - (Vector)origin - leg.StopLineEnd).Length)
                    {
                        leg.StopLineEnd = intersections[0] - (Vector)origin;
                    }
                    else
                    {
                        leg.StopLineEnd = intersections[1] - (Vector)origin;
                    }
                    // The arc is rebuilt because StopLineEnd has moved and the first builder's
                    // shape used the old end point.
                    sb = new ShapeBuilder(origin, leg.SplitterIsland.SplitterEntryEnd, false);
                    sb.AddArcSegment(origin, r * 10, false, roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise, leg.StopLineEnd);
                }

                // One-way exit legs skip this block and keep whatever StopLine they already had.
                leg.StopLine = sb.Shape;

                #endregion
            }

            #region - Approach lanes -

            // Line for entire leg
            ShapeBuilder legLine = new ShapeBuilder(origin, leg.SplitterIsland.SplitterEntryEnd, false);

            // Carries the previous approach line's geometry forward, so each lane discipline knows
            // the line on either side of it.
            PathGeometry previousPath = null;

            #region - Individual approach lines -

            // Do all of the approach lines for this leg in order of their alignment
            foreach (ApproachLaneLine approachLineInfo in leg.ApproachLines.OrderBy(l => roundabout.DriveOnLeft ? -l.Lane.Laneno : l.Lane.Laneno))
            {
                // Lines are visited in ascending Laneno for right-hand driving and descending
                // Laneno for left-hand driving.
                approachLineInfo.Render(origin);

                // The overall leg line runs straight to the end of a continuous through lane and
                // curves on the r * 10 arc otherwise. A line ending at (0, 0) adds no segment.
                if (approachLineInfo.Lane.LaneApproach.IsContinuousThroughLane)
                {
                    legLine.AddLine(origin, approachLineInfo.LineEndPoint, false);
                }
                else if (approachLineInfo.LineEndPoint != new Point())
                {
                    legLine.AddArcSegment(origin, r * 10, false, roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise, approachLineInfo.LineEndPoint);
                }

                // A line with no outer neighbour is drawn only as part of the leg line, not as a
                // separate line and dashed pair.
                if (approachLineInfo.OuterNeighbor != null)
                {
                    AddShapeToIntersection(Brushes.Black, 2, approachLineInfo.Shape);
                    // WPF dash lengths are multiples of the stroke thickness, so {20, 20} at
                    // thickness 2 gives 40-pixel dashes and 40-pixel gaps.
                    AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 20, 20 }, approachLineInfo.DottedShape);
                }

                // Parking bays use z-index 5, so lines at the default of 10 draw over them.
                if (approachLineInfo.IsParking)
                {
                    AddShapeToIntersection(Brushes.LightGray, CustomResources.ParkingBayBrush, 2, approachLineInfo.ParkingShape, 5);
                }

                if (approachLineInfo.ShortLaneMarking != null)
                {
                    Panel.SetZIndex(approachLineInfo.ShortLaneMarking, 11);
                    canvas.Children.Add(approachLineInfo.ShortLaneMarking);
                }

                if (roundabout.GetOption("Approach line debug shape")) canvas.Children.Add(approachLineInfo.DebugShape);
                
                // Each discipline gets its own lane's line plus the line drawn just before it in
                // this ordering.
                LaneDiscipline laneDisc = leg.LaneDisciplines.SingleOrDefault(l => l.Lane == approachLineInfo.Lane);
                laneDisc.LineGeometry = approachLineInfo.Shape;
                laneDisc.PreviousLineGeometry = previousPath;

                // The first discipline visited gets null as its previous geometry.
                previousPath = laneDisc.LineGeometry;
            }
            #endregion

            #region - Conclude the approach line -

            // By default the lines will have already ended by connecting to the splitter island entry/exit ends, except in the case that the
            // outermost (furthest from the splitter) lane in which case we have to connect to the stop line (or omit it for 'Give way' and 'One way' exits)
            
            Lane outermostlane = leg.ApproachLanes.OrderBy(l => roundabout.DriveOnLeft ? l.Laneno : -l.Laneno).FirstOrDefault();
            // The outermost lane is first in the reverse of the approach-line order. When that
            // lane is a continuous through lane, the leg line ends at its straight segment
            // instead.
            if (outermostlane!= null && !outermostlane.LaneApproach.IsContinuousThroughLane)
            {
                // Note that this will be overwritten by the give way line if necessary
                legLine.AddArcSegment(origin, r * 10, false, roundabout.DriveOnLeft ? SweepDirection.Counterclockwise : SweepDirection.Clockwise, leg.StopLineEnd);
            }

            // The dash pattern {2, 1.3} at thickness 5 gives 10-pixel dashes with 6.5-pixel gaps.
            AddShapeToIntersection(Brushes.Black, 5, new DoubleCollection { 2, 1.3 }, legLine.Shape);

            #endregion

            #endregion

            #region - Exit lanes -

            // Solid exit lines render with no dash pattern.
            foreach (LaneLine exitLine in leg.SolidLines)
            {
                exitLine.Render(origin);

                AddShapeToIntersection(Brushes.Black, 2, exitLine.Shape);
            }
            
            // Exit lines without an outer neighbour are not drawn, but their parking bay, short
            // marking and debug shape still are.
            foreach (ExitLaneLine exitLine in leg.ExitLines)
            {
                exitLine.Render(origin);

                if (exitLine.OuterNeighbor != null)
                {
                    // The pattern {0, 20, 15, 0} at thickness 2 starts with a 40-pixel gap and
                    // then a 30-pixel dash, repeating.
                    AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 0, 20, 15, 0 }, exitLine.Shape);                
                }

                if (exitLine.IsParking)
                {
                    AddShapeToIntersection(Brushes.LightGray, CustomResources.ParkingBayBrush, 2, exitLine.ParkingShape, 5);
                }


                if (exitLine.ShortLaneMarking != null)
                {
                    Panel.SetZIndex(exitLine.ShortLaneMarking, 11);
                    canvas.Children.Add(exitLine.ShortLaneMarking);
                }

                if (roundabout.GetOption("Exit line debug shape")) canvas.Children.Add(exitLine.DebugShape);
            }

            #endregion

            #region - Splitter island-
            // A leg that is one-way in either direction gets an outline only. Otherwise the
            // splitter island is filled with the island brush.
            if (leg.IsOneWayApproach || leg.IsOneWayExit)
            {
                // Draw a thin black line
                AddShapeToIntersection(Brushes.Black, 3, leg.SplitterIsland.Shape);
            }
            else
            {
                AddShapeToIntersection(Brushes.Black, CustomResources.IslandBrush, 2, leg.SplitterIsland.Shape);
            }
            #endregion

            #region - Lane disciplines -
            // Arrows go at z-index 11 so they sit above lane lines. The discipline shape itself is
            // drawn only when its debug option is on.
            foreach (LaneDiscipline discipline in leg.LaneDisciplines)
            {
                discipline.Render(origin);

                Panel.SetZIndex(discipline.Arrow, 11);
                canvas.Children.Add(discipline.Arrow);

                if (roundabout.GetOption("Lane discipline debug shape")) AddShapeToIntersection(Brushes.Black, 2, discipline.Shape);
            }
            #endregion

            #region - Slip lanes -

            #region - Approach slip lanes -
            // Stays −1 when every approach slip lane has a through discipline.
            int giveWayPriorityLane = -1;

            // Ordered the same way as the approach lines. The loop records Count − i for the first
            // lane without a through discipline. With three lanes and that lane at i = 1, the
            // value is 2.
            List<Lane> lanes = leg.ApproachSlipLanes.OrderBy(l => roundabout.DriveOnLeft ? -l.Laneno : l.Laneno).ToList();
            for (int i = 0; i < lanes.Count; i++)
            {
                Lane l = lanes[i];
                // Check if this is the first lane with no through discipline
                bool hasThroughDiscipline = l.LaneApproach.HasDisciplineThrough;

                if (giveWayPriorityLane == -1 && !hasThroughDiscipline) giveWayPriorityLane = lanes.Count - i;
            }
            

            // Reverse of the ordering above, so skipping Count − i lanes in this list skips
            // everything up to and including the lane that was found.
            List<Lane> lanes2 = leg.ApproachSlipLanes.OrderBy(l => roundabout.DriveOnLeft ? l.Laneno : -l.Laneno).ToList();
            for (int i = 0; i < lanes2.Count; i++)
            {
                int laneIndex = i;
                Lane l = lanes2[i];

                IEnumerable<Lane> innerlanes = lanes2.Take(Math.Max(0, i - 1)).Reverse();
                IEnumerable<Lane> outerLanes = lanes2.Skip(i + 1);

                // Sum of the widths of every lane after this one in the reversed order. For widths
                // 3, 3.5, 3.5 at i = 0 this gives 7.
                double distanceToInnerNeighbour = lanes2.Skip(laneIndex + 1).Sum(l2 => l2.Width);
                // The same sum for every lane slip lane: the widths of the lanes past the give-way
                // lane. If no lane was found, Skip(−1) skips nothing and all widths are summed.
                double distanceToOuterNeighbour = lanes2.Skip(giveWayPriorityLane).Sum(l2 => l2.Width);

                // 0.3048 is metres per foot, so for any unit system other than MetreKilogram the
                // widths are converted before they reach SlipLane.
                if (leg.Roundabout.Units != enumSIUnits.MetreKilogram)
                {
                    distanceToInnerNeighbour *= 0.3048;
                    distanceToOuterNeighbour *= 0.3048;
                }

                bool hasThroughDiscipline = l.LaneApproach.HasDisciplineThrough;
                // Passes null for the matching exit lane, marks the last and first lanes in the
                // reversed order, and flags the lane as not continuous.
                SlipLane slipLane = new SlipLane(leg, l, innerlanes, outerLanes, null, distanceToInnerNeighbour,
                                                 distanceToOuterNeighbour, i == (lanes2.Count - 1), i == 0, false, hasThroughDiscipline, leg.DistanceToApproachNeighbor);
                slipLane.Render(origin);
                
                AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 10, 10 }, slipLane.Shape);

                // Shared slip lanes get a fine dotted edge and no arrow. Unshared lanes get a
                // longer dash and a z-index 11 arrow.
                if (slipLane.IsShared)
                {
                    AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 2, 3 }, slipLane.DottedShape);
                }
                else
                {
                    AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 10, 10 }, slipLane.DottedShape);

                    Panel.SetZIndex(slipLane.Arrow, 11);
                    canvas.Children.Add(slipLane.Arrow);
                }

                if (slipLane.ShortLaneMarking != null)
                {
                    canvas.Children.Add(slipLane.ShortLaneMarking);
                }

                AddShapeToIntersection(Brushes.Black, 2, slipLane.SolidShape);

                // Only the outermost slip lane contributes a stop line.
                if (slipLane.IsOuterMostLane) canvas.Children.Add(slipLane.StopLine);

                if (roundabout.GetOption("Slip lane debug shape"))
                {
                    canvas.Children.Add(slipLane.DebugShape);
                    canvas.Children.Add(slipLane.SolidDebugShape);
                    canvas.Children.Add(slipLane.DottedDebugShape);
                }
            }

            #endregion

            #region - Approach continuous lanes -

            // Continuous lanes use the reversed ordering, while the next leg's exit continuous
            // lanes use the forward ordering. The two lists are paired by position.
            List<Lane> lanes3 = leg.ApproachContinuousLanes.OrderBy(l => roundabout.DriveOnLeft ? l.Laneno : -l.Laneno).ToList();
            List<Lane> exitContinuousLanes = leg.NextLeg.ExitContinuousLanes.OrderBy(l => roundabout.DriveOnLeft ? -l.Laneno : l.Laneno).ToList();

            for (int i = 0; i < lanes3.Count; i++)
            {
                Lane l = lanes3[i];

                IEnumerable<Lane> innerlanes = lanes3.Take(Math.Max(0, i - 1)).Reverse();
                IEnumerable<Lane> outerLanes = lanes3.Skip(i + 1);
                // Pairing by index means the next leg must have at least as many exit continuous
                // lanes as this leg has approach continuous lanes.
                Lane exitLane = exitContinuousLanes[i];

                // Both distances are the summed widths of the lanes before this one. For widths
                // 3.5 and 3.5 at i = 1, each is 3.5.
                double distanceToInnerNeighbour = lanes3.Take(i).Sum(l2 => l2.Width);
                double distanceToOuterNeighbour = lanes3.Take(i).Sum(l2 => l2.Width);

                if (leg.Roundabout.Units != enumSIUnits.MetreKilogram)
                {
                    distanceToInnerNeighbour *= 0.3048;
                    distanceToOuterNeighbour *= 0.3048;
                }

                // Unlike the slip-lane call above, the outer distance comes before the inner one.
                // The lane is flagged as continuous and as having no through discipline.
                SlipLane slipLane = new SlipLane(leg, l, innerlanes, outerLanes, exitLane,
                                                  distanceToOuterNeighbour, distanceToInnerNeighbour,
                                                  i == (lanes3.Count - 1), i == 0, true, false, leg.DistanceToApproachNeighbor);

                slipLane.Render(origin);

                Panel.SetZIndex(slipLane.Arrow, 11); 
                canvas.Children.Add(slipLane.Arrow);
                
                if (slipLane.ShortLaneMarking != null)
                {
                    canvas.Children.Add(slipLane.ShortLaneMarking);
                }

                if (slipLane.MatchingShortLaneMarking != null)
                {
                    canvas.Children.Add(slipLane.MatchingShortLaneMarking);
                }

                AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 10, 10 }, slipLane.Shape);
                AddShapeToIntersection(Brushes.Black, 2, new DoubleCollection() { 10, 10 }, slipLane.DottedShape);
                AddShapeToIntersection(Brushes.Black, 3, slipLane.SolidShape);

                if (roundabout.GetOption("Continuous lane debug shape"))
                {
                    canvas.Children.Add(slipLane.DebugShape);
                    canvas.Children.Add(slipLane.SolidDebugShape);
                    canvas.Children.Add(slipLane.DottedDebugShape);
                }
            }
            #endregion
            #endregion

            #region - Leg name -

            // Leg name
            if (IncludeMargin) // Don't include for export
            {
                // Leg names are drawn only in the on-screen form with a margin, in 32-point
                // Verdana.
                TextBlock legName = new TextBlock() { Text = leg.Leg.Name , FontSize = 32, FontFamily = new FontFamily("Verdana") };
                // Measuring within 1000 × 100 fills DesiredSize, which the translations below use
                // to centre and offset the text.
                legName.Measure(new Size(1000, 100));
                
                // The rotation is folded into (−180, 180]. Any angle beyond ±90 is turned half a
                // turn so the text is never upside down. For example, −150 becomes 30 and the text
                // moves above the anchor point instead of below it.
                double rotation = leg.Direction.Angle() - 180;
                double yTranslate = 10;
                while (rotation <= -180) rotation += 360;
                while (rotation > 180) rotation -= 360;
                if (rotation > 90 || rotation < -90)
                {
                    rotation += 180;
                    yTranslate = -10 - legName.DesiredSize.Height;
                }

                // The horizontal shift of half the text width centres the name on the splitter
                // line start.
                double xTranslate = -legName.DesiredSize.Width / 2;

                // The translation is applied before the rotation, so both the centring offset and
                // the 10-pixel vertical offset turn with the text around its anchor point.
                TransformGroup tglabel = new TransformGroup();
                tglabel.Children.Add(new TranslateTransform(xTranslate, yTranslate));
                tglabel.Children.Add(new RotateTransform(rotation));

                legName.RenderTransform = tglabel;

                Point splitterStart = leg.SplitterLineStart;
                // The anchor point is the leg's splitter line start, shifted into canvas
                // coordinates by the origin.
                Canvas.SetLeft(legName, splitterStart.X + origin.X);
                Canvas.SetTop(legName, splitterStart.Y + origin.Y);

                canvas.Children.Add(legName);
            }

            #endregion

            // Runs after all the leg's parts have been added, so any element the leg creates here,
            // such as the metering icon, is ready to be added below.
            leg.Render(origin);

            if (leg.MeteringIconImage != null)
            {
                canvas.Children.Add(leg.MeteringIconImage);
            }
        }

        #endregion // Leg stuff

        #region Drawing functions

        /// <summary>
        /// The convenience overloads all end in the full overload. Their defaults are a transparent
        /// fill, an empty dash array (a solid stroke) and z-index 10.
        /// </summary>
        private void AddShapeToIntersection(Brush stroke, double strokeThickness, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, Brushes.Transparent, strokeThickness, shape, 10);
        }

        private void AddShapeToIntersection(Brush stroke, double strokeThickness, DoubleCollection strokeDashArray, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, Brushes.Transparent, strokeThickness, strokeDashArray, shape, 10);
        }

        private void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, fill, strokeThickness, shape, 10);
        }

        private void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, PathGeometry shape, int zIndex)
        {
            AddShapeToIntersection(stroke, fill, strokeThickness, new DoubleCollection(), shape, zIndex);
        }

        /// <summary>
        /// Wraps one geometry in a new Path, so each call adds one more child to the canvas.
        /// </summary>
        private void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, DoubleCollection strokeDashArray, PathGeometry shape, int zIndex)
        {
            Path p = new Path();
            p.Stroke = stroke;
            p.Fill = fill;
            p.StrokeThickness = strokeThickness;
            p.StrokeDashArray = strokeDashArray;
            p.Data = shape;
            // Children with a higher z-index draw on top; children with equal z-index draw in the
            // order they were added.
            Panel.SetZIndex(p, zIndex);
            canvas.Children.Add(p);
        }

        #endregion

        #region Testing methods

        /// <summary>
        /// Takes the drawing extents from the kerb line start points of all legs. It then widens
        /// them by an optional 180-unit margin and by at least the largest R1 times 10 (plus 60
        /// with the margin) on each side of the centre, and sizes the control to fit.
        /// </summary>
        private void CalculateOriginAndBounds()
        {
            // Max and Min throw if there are no legs, so a roundabout with at least one leg is
            // required.
            double maxX = Math.Max(roundabout.Legs.Cast<RoundaboutLeg>().Max(l => l.KerbLeftLineStart.X),
                                   roundabout.Legs.Cast<RoundaboutLeg>().Max(l => l.KerbRightLineStart.X));
            double maxY = Math.Max(roundabout.Legs.Cast<RoundaboutLeg>().Max(l => l.KerbLeftLineStart.Y),
                                   roundabout.Legs.Cast<RoundaboutLeg>().Max(l => l.KerbRightLineStart.Y));
            double minX = Math.Max(roundabout.Legs.Cast<RoundaboutLeg>().Min(l => l.KerbLeftLineStart.X),
                                   roundabout.Legs.Cast<RoundaboutLeg>().Min(l => l.KerbRightLineStart.X));
            double minY = Math.Max(roundabout.Legs.Cast<RoundaboutLeg>().Min(l => l.KerbLeftLineStart.Y),
                                   roundabout.Legs.Cast<RoundaboutLeg>().Min(l => l.KerbRightLineStart.Y));

            // This size is used to make room for the margin on the Graph
            double margin = 0;

            // The margin makes room around the drawing for leg names and the north arrow, which
            // are only added when IncludeMargin is set.
            if (IncludeMargin) margin += 180;

            maxX += margin;
            maxY += margin;
            minX -= margin;
            minY -= margin;

            // With a largest R1 of 20 and the margin on, each bound reaches at least 20 * 10 + 60
            // = 260 units from the centre.
            double spacingX = roundabout.Legs.Cast<RoundaboutLeg>().Max(l => l.R1) * 10;
            double spacingY = IncludeMargin ? 60 : 0;

            // These checks keep the circle of radius R1 * 10, used for the stop-line and approach
            // arcs, inside the canvas.
            maxX = Math.Max(maxX, spacingX + spacingY);
            maxY = Math.Max(maxY, spacingX + spacingY);
            minX = Math.Min(minX, -spacingX - spacingY);
            minY = Math.Min(minY, -spacingX - spacingY);

            // The control size is the full span of the bounds, so the drawing fits without
            // scaling.
            Width = maxX - minX;
            Height = maxY - minY;

            // Moves the minimum corner to canvas (0, 0). For example, minX = −700 gives an origin
            // X of 700.
            origin = new Point(-minX, -minY);
        }

        /// <summary>
        /// Collects marker points into a single shared builder created on first use. The builder is
        /// cleared on each render.
        /// </summary>
        private void AddTestPoints(params Point[] points)
        {
            if (debugPointSB == null)
            {
                debugPointSB = new ShapeBuilder(origin, new Point(), false);
                PathGeometry pointsPath = debugPointSB.Shape;
                ToolTipService.SetToolTip(pointsPath, new TextBlock() { Text = "Hello" });
            }
            foreach (var point in points)
            {
                debugPointSB.AddDebugPoint(origin, point, 1);
            }
        }

        #endregion

        #region Site picture stuff

        /// <summary>
        /// Rebuilds everything and then refreshes the context menu and the site-type image. Any
        /// exception is handed to Intersection.HandleLayoutException instead of propagating.
        /// </summary>
        public void Reset()
        {
            try
            {
                OpenSite();

                // We need the IncludeMargin option, because this also skips
                // the exporting of the North Arrow

                if (IncludeMargin)
                {
                    try
                    {
                        // If a NorthArrow is open in the main Leg Control,
                        // it will be removed from that layer, and added to the
                        // RoundaboutCanvas.

                        canvas.Children.Add(northArrow);

                    }
                    catch
                    {
                        // Hack - to prevent a run-time exception when the window first loads
                    }
                }

                // The context menu items are cleared on every rebuild.
                canvasContext.Items.Clear(); // Remove all the items in the collection.
                #region add icons to images

                string imageName;

                // Sitetype is stored as an int and compared against the intersection-type enum
                // values. Pedestrian and TUC sites choose a signalised icon when IsSignals is set.
                switch (Site.Sitetype)
                {
                    case (int)enumSIIntersectionTypes.Stop:
                        imageName = "drawingStopIcon";
                        break;
                    case (int)enumSIIntersectionTypes.Giveway:
                        imageName = "drawingGiveWayIcon";
                        break;
                    case (int)enumSIIntersectionTypes.Pedestrian:
                        if (Site.IsSignals)
                        {
                            imageName = "drawingPedestrianSignalisedIcon";
                        }
                        else
                        {
                            imageName = "drawingPedestrianIcon";
                        }
                        break;
                    case (int)enumSIIntersectionTypes.Roundabout:
                        imageName = "drawingRoundaboutIcon";
                        break;
                    case (int)enumSIIntersectionTypes.RoundaboutWithMetering:
                        imageName = "drawingRoundaboutMeteringIcon";
                        break;
                    case (int)enumSIIntersectionTypes.Signals:
                        imageName = "drawingSignalIcon";
                        break;
                    case (int)enumSIIntersectionTypes.TUC:
                        if (Site.IsSignals)
                        {
                            imageName = "drawingFreewaySignalisedIcon";
                        }
                        else
                        {
                            imageName = "drawingFreewayIcon";
                        }
                        break;
                    case (int)enumSIIntersectionTypes.MovConstTUC:
                        imageName = "drawingStopIcon";
                        break;
                    default:
                        imageName = null;
                        break;
                }

                // Unknown site types leave imageName null. In that case, or when IncludeMargin is
                // off, SiteTypeImage keeps its previous value.
                if (imageName != null && IncludeMargin)
                {
                    this.SiteTypeImage = CustomResources.GetCustomImage(imageName);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Hack - On 10/10/2014 Intersection was looking for a UI region, that no long
                // exists with the introduction of the new RSYS_RoundaboutControl

                Intersection.HandleLayoutException(ex);
            }
        }

        /// <summary>
        /// Set only inside Reset from the custom image resources.
        /// </summary>
        public DrawingImage SiteTypeImage { get; private set; }
        
        #endregion

        /// <summary>
        /// The menu header text is the option key, so it must match the strings passed to
        /// GetOption, such as "Kerb debug shape". The change takes effect on the next rebuild.
        /// </summary>
        private void item_Checked(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                // Writes into the current model's dictionary. OpenSite then hands that same
                // dictionary to the next model.
                roundabout.Options[((string) mi.Header)] = (bool) mi.IsChecked;
            }
        }

        /// <summary>
        /// Gives a manual way to redraw, for example after toggling a debug option.
        /// </summary>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Passes focus to this control itself when focus event routing reaches it.
        /// </summary>
        private void Picture_GotFocus(object sender, RoutedEventArgs e)
        {
            Focus();
        }
    }
}
