/*
 * Builds the drawing geometry for a signal-controlled junction from a Site. The constructor wraps
 * each site leg in a SignalLeg keyed by its direction, then runs PreInitialize, Initialize and
 * PreRender as passes over every leg. Render walks the legs in drive-side order, joining each
 * leg's entry end to the next leg's exit end with a kerb corner or slip island. It appends the
 * leg's own kerb, trims pedestrian crossing lines against those corners, and stores the results
 * under fixed keys. GetNextLeg and GetPreviousLeg step through directions until they reach an
 * existing leg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using AlroVex.SI.Data;

namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
    public class Signals: IIntersectionComponent
    {
        public enum LegControlTypes
        {
            MajorRoad,
            GiveWay,
            Stop
        }

        public const double MINIMUM_KERB_RADIUS = 4;
        public const double OUTER_LINE_THICKNESS = 2.5;
        public const double INNER_LINE_THICKNESS = 1;
        public const double INTERSECTION_PADDING = 6;
        /// <summary>
        /// When supplied by the caller, this is the caller's own dictionary, so options that
        /// GetOption adds as false show up there too.
        /// </summary>
        public Dictionary<string, bool> Options { get; set; }

        Dictionary<string, PathGeometry> _Geometries = new Dictionary<string, PathGeometry>();
        Dictionary<string, PathGeometry> _DebugGeometries = new Dictionary<string, PathGeometry>();
        Dictionary<string, Path> _Shapes = new Dictionary<string, Path>();
        Dictionary<string, Path> _DebugShapes = new Dictionary<string, Path>();
        
        /// <summary>
        /// Site is assigned and every leg is added before any pass runs, because the neighbour
        /// lookups search the complete Legs dictionary and DriveOnLeft reads Site.
        /// </summary>
        public Signals(Site site, Dictionary<string, bool> options)
        {
            if (options == null)
                Options = new Dictionary<string, bool>();
            else
                Options = options;

            Site = site;

            // The keys negate the lane number when driving on the left, so an ascending sort
            // reverses: lanes 1, 2, 3 give keys -1, -2, -3 and sort as 3, 2, 1. On the right, the
            // keys are the plain numbers. The two pairs share opposite keys.
            OrderEntryInToOut = OrderExitOutToIn = (SignalLane l) => DriveOnLeft ? -l.Lane.Laneno : l.Lane.Laneno;
            OrderEntryOutToIn = OrderExitInToOut = (SignalLane l) => DriveOnLeft ? l.Lane.Laneno : -l.Lane.Laneno;

            // Legs are sorted by the integer value of their direction. Two site legs with the same
            // direction make Add throw ArgumentException.
            Legs = new SortedDictionary<Intersection.LegDirection, SignalLeg>(new LambdaComparer<Intersection.LegDirection>((d1, d2) => (int)d1 - (int)d2));
            foreach (var leg in Site.Legs)
            {
                Legs.Add(leg.Orientation.LegDirection(), new SignalLeg(this, leg));
            }

            PreInitialize();
            Initialize();
            PreRender();
        }

        /// <summary>
        /// Gets the value associated with a particular option.
        /// </summary>
        public bool GetOption(string optionName)
        {
            // A missing option is stored as false, so later reads find the key directly.
            if (Options.ContainsKey(optionName))
                return Options[optionName];
            else
            {
                Options.Add(optionName, false);
                return false;
            }
        }

        public void PreInitialize()
        {
            //Adjust the lane matching numbers to support legs with lane drops
            foreach (var leg in Legs.Values)
            {
                // This loop finishes for every leg before the next loop calls any leg's
                // PreInitialize, so each leg's PreInitialize runs after all lane matching has been
                // adjusted.
                leg.AdjustLaneMatching();
            }

            foreach (var leg in Legs.Values)
            {
                leg.PreInitialize();
            }

            // True when any leg's DistanceToNextLeg is below 2. Min throws
            // InvalidOperationException when the site has no legs.
            HasCloseLegs = Legs.Values.Min((l) => l.DistanceToNextLeg) < 2;
        }

        public void Initialize()
        {
            foreach (var leg in Legs.Values)
            {
                leg.Initialize();
            }
        }

        public void PreRender()
        {
            foreach (var leg in Legs.Values)
            {
                leg.PreRender();
            }
        }

        public void Render(Point origin)
        {
            //Order the legs and draw the layout geometry in this order to ensure that all legs of the intersection link with each other correctly
            var legs = Legs.Values.OrderBy(l => DriveOnLeft ? (int)l.Direction : -(int)l.Direction);
            // The kerb path starts at the first leg's next-leg exit end, which is where the first
            // corner below begins. Each iteration then ends the path at its own leg's exit end.
            var kb = new ShapeBuilder(origin, legs.First().NextLeg.LegExitEnd, true);
            // sgb collects slip-island outlines and psgb collects pedestrian-crossing extensions,
            // each as separate figures.
            var sgb = new ShapeBuilder(false);
            var psgb = new ShapeBuilder(false);

            foreach (var l in legs)
            {
                // The next leg's direction reversed is the starting tangent of every kerb corner
                // Bezier drawn for this pair of legs.
                var mainCentreTurnAngle = l.NextLeg.Direction.Angle() + 180;
                
                double Width1SideOfCentre = l.WidthEntrySideOfCentre;
                double Width2SideOfCentre = l.NextLeg.WidthExitSideOfCentre;
                // Each leg end plus one unit outwards gives a second point, defining the line
                // along that leg's edge for the intersection test below.
                var arm1Outer = l.LegEntryEnd + l.UnitVectors.Outwards;
                var arm2Outer = l.NextLeg.LegExitEnd + l.NextLeg.UnitVectors.Outwards;
                
                //copied across the intersection function (line intersection) from here
                double x1 = l.LegEntryEnd.X, y1 = l.LegEntryEnd.Y;
                double x2 = arm1Outer.X, y2 = arm1Outer.Y;
                double x3 = l.NextLeg.LegExitEnd.X, y3 = l.NextLeg.LegExitEnd.Y;
                double x4 = arm2Outer.X, y4 = arm2Outer.Y;
                double x12 = x1 - x2;
                double x34 = x3 - x4;
                double y12 = y1 - y2;
                double y34 = y3 - y4;
                // This is the determinant form of the meeting point of two lines, with c as the
                // denominator. For example, points (0,0),(1,0) and (0,5),(0,6) give c = 1, a = b =
                // 0 and a meeting point of (0,0). Parallel edges make c zero.
                double c = x12 * y34 - y12 * x34;
                double a = x1 * y2 - y1 * x2;
                double b = x3 * y4 - y3 * x4;

                double x = (a * x34 - x12 * b) / c;
                double y = (a * y34 - y12 * b) / c;

                Point mainIntersection;
                
                //If the x and y values are undefined for whatever reason, use a value in the middle of the legs
                if (double.IsNaN(x) || double.IsInfinity(x) || double.IsNaN(y) || double.IsInfinity(y))
                    mainIntersection = l.LegEntryEnd + (l.NextLeg.LegExitEnd - l.LegEntryEnd) / 2;
                //else, store the intersection location for use when drawing more detailed features
                else
                    mainIntersection = new Point(x, y);

                //original calculation of this intersection point ended here

                var distanceToArm1 = (mainIntersection - l.LegEntryEnd).Length / 10;
                // The divide by 10 is undone when shorterArm multiplies back by 10. The shorter
                // distance therefore ends up in the same point units as LegEntryEnd.
                var distanceToArm2 = (mainIntersection - l.NextLeg.LegExitEnd).Length / 10;

                double shorterArm;
                
                // Equal distances take distanceToArm1.
                if (distanceToArm1 > distanceToArm2)
                    shorterArm = distanceToArm2 * 10;
                else
                    shorterArm = distanceToArm1 * 10;

                //Where no entry slip
                if (!l.HasEntrySlip)
                {
                    // If the entry arm is strictly nearer and the legs are two steps apart, the
                    // corner starts with a straight run from a point offset inward and back along
                    // the entry. The Bezier then finishes at LegEntryEnd. Equal distances, or any
                    // other DistanceToNextLeg, fall to the 14-unit default branch.
                    if (distanceToArm1 < distanceToArm2 && l.DistanceToNextLeg == 2)
                    {
                        var exitPoint = l.LegEntryEnd + shorterArm * l.UnitVectors.Inwards + shorterArm * l.UnitVectors.TowardsEntry;
                        kb.AddLine(
                            origin,
                            exitPoint);
                        // EntryKerbCurveStart records where each corner Bezier begins, so the
                        // second loop can rebuild that curve as a standalone figure.
                        l.EntryKerbCurveStart = exitPoint;
                        l.EntryKerbCurve = kb.AddBezierSegment(
                           origin,
                           mainCentreTurnAngle,
                           0.5,
                           l.LegEntryEnd,
                           l.Direction.Angle() + 180,
                           0.5);
                    }
                    else if (distanceToArm1 > distanceToArm2 && l.DistanceToNextLeg == 2)
                    {
                        // In this branch the Bezier comes first from the next leg's exit end to
                        // the offset point, and a straight line then finishes at LegEntryEnd.
                        var exitPoint = l.NextLeg.LegExitEnd + shorterArm * l.NextLeg.UnitVectors.Inwards + shorterArm * l.NextLeg.UnitVectors.TowardsExit;
                        l.EntryKerbCurveStart = l.NextLeg.LegExitEnd;
                        l.EntryKerbCurve = kb.AddBezierSegment(
                           origin,
                           mainCentreTurnAngle,
                           0.5,
                           exitPoint,
                           l.Direction.Angle() + 180,
                           0.5);

                        kb.AddLine(
                            origin,
                            l.LegEntryEnd);
                    }
                    else
                    {
                        // The default corner is a line to 14 units inside the next leg's exit end,
                        // then a Bezier to 14 units inside this leg's entry end.
                        l.EntryKerbCurveStart = l.NextLeg.LegExitEnd + 14 * l.NextLeg.UnitVectors.Inwards;

                        kb.AddLine(
                            origin,
                            l.NextLeg.LegExitEnd + 14 * l.NextLeg.UnitVectors.Inwards);
                        l.EntryKerbCurve = kb.AddBezierSegment(
                           origin,
                           mainCentreTurnAngle,
                           0.5,
                           l.LegEntryEnd + 14 * l.UnitVectors.Inwards,
                           l.Direction.Angle() + 180,
                           0.5);
                    }
                }

                // The leg renders after its corner is added and before its Kerb geometry is
                // appended below.
                l.Render(origin);

                if (l.HasEntrySlip)
                {
                    kb.AddLine(origin, l.LegEntryEnd, false);
                    // For example, distanceToArm2 = 3 gives width1 = 9, so the exit-side island
                    // edge sits 90 units outward from the meeting point.
                    var width1 = 4 + Math.Max(distanceToArm2, 5); //8ft = 2.4m (for a single lane slip)
                    var width2 = 4 + Math.Max(distanceToArm1, 4.5); //6.2ft = 1.9m (for a single lane slip)

                    // The ±15 degrees is added to the closing Bezier's start tangent and
                    // subtracted from its end tangent, turning the island's return in toward the
                    // drive side.
                    var kerbReturnAngle = DriveOnLeft ? -15 : 15;
                    l.NextLeg.SlipIslandExitStart = mainIntersection + (width1 * 10) * l.NextLeg.UnitVectors.Outwards;
                    l.SlipIslandEntryStart = mainIntersection + (width2 * 10) * l.UnitVectors.Outwards;
                    // This 70-unit default is replaced by a 23.33-unit triangle tip when a slip
                    // lane is short.
                    var SlipIslandEntryEnd = l.SlipIslandEntryStart + 70 * l.UnitVectors.Outwards;

                    sgb.StartNewFigure(origin, l.NextLeg.SlipIslandExitStart);

                    // Legs one step apart shape the island along the pedestrian crossing inner
                    // starts. The line to the exit-side start is skipped while that point is still
                    // default(Point).
                    if (l.DistanceToNextLeg == 1)
                    {
                        if(l.NextLeg.PedestrianExitInnerStart != default(Point))
                            sgb.AddLine(origin, l.NextLeg.PedestrianExitInnerStart);
                        sgb.AddBezierSegment(
                            origin,
                            l.NextLeg.Direction.Angle() + 180,
                            0.5,
                            l.PedestrianEntryInnerStart,
                            l.Direction.Angle() + 180,
                            0.5
                            );
                    }
                    else
                        sgb.AddLine(origin, mainIntersection);

                    sgb.AddLine(origin, l.SlipIslandEntryStart);
                    
                    // The end treatment runs only when no slip lane is shared. A short lane ends
                    // the island in a triangle, and otherwise a separate extended line goes into
                    // the leg's Geometries under a fixed key.
                    if (!l.EntrySlipLanes.Any(l1 => l1.IsSharedSlip))
                    {
                        if (l.EntrySlipLanes.Any((l1) => l1.IsShort))
                        {
                            //Create a triangle for the end of the island
                            SlipIslandEntryEnd = l.SlipIslandEntryStart + 23.333333333333336 * l.UnitVectors.Outwards;
                            sgb.AddLine(origin, SlipIslandEntryEnd);
                        }
                        else
                        {
                            var sb = new ShapeBuilder(origin, l.SlipIslandEntryStart, false);
                            sb.AddLine(origin, SlipIslandEntryEnd);

                            sb.AddLine(origin, l.SlipIslandEntryStart, false);

                            l.Geometries.Add("SlipIslandExtendedLine", sb.Shape);
                        }
                    }
                    
                    // The island closes with a Bezier back to the exit-side start where its figure
                    // began.
                    sgb.AddBezierSegment(
                       origin,
                       l.Direction.Angle() + 180 + kerbReturnAngle,
                       0.5,
                       l.NextLeg.SlipIslandExitStart,
                       l.NextLeg.Direction.Angle() + 180 - kerbReturnAngle,
                       0.5);
                }

                // Single() requires the leg's Kerb geometry to hold exactly one figure and throws
                // otherwise; its segments continue the combined kerb path.
                foreach (var f in l.Geometries["Kerb"].Figures.Single().Segments)
                {
                    kb.CurrentFigure.Segments.Add(f);
                }
                // Points inside the builder are offset by origin, so the end point is stored
                // shifted and the next corner draws on from this leg's exit end.
                kb.EndPoint = l.LegExitEnd + (Vector)origin;
            }

            //Extend the pedestrian crossing inners where they end before their counterparts in the opposite direction
            foreach (var l in legs)
            {
                // The first loop sets EntryKerbCurve only in the branch for legs without an entry
                // slip.
                if (l.EntryKerbCurve != null)
                {
                    if (l.NextLeg.PedestrianMovements.Any() && !l.NextLeg.HasExitSlip)
                    {
                        // The corner is rebuilt as an open figure, shifted by origin to match the
                        // points that the intersection test returns.
                        var exitKerbGeometry = new PathGeometry();
                        var figure = new PathFigure(l.EntryKerbCurveStart + (Vector)origin, new PathSegment[] { l.EntryKerbCurve }, false);
                        exitKerbGeometry.Figures.Add(figure);

                        var crossingLayoutGeometry = new ShapeBuilder(origin, l.NextLeg.PedestrianExitInnerStart, false);
                        // A 40-unit test line starts from the exit crossing's inner start and runs
                        // toward the exit, against which the corner curve is intersected.
                        crossingLayoutGeometry.AddLine(origin, l.NextLeg.PedestrianExitInnerStart + 40 * l.NextLeg.UnitVectors.TowardsExit);

                        var intersections = RoundaboutHelper.GetGeometryIntersectionPoints(exitKerbGeometry, crossingLayoutGeometry.Shape, l.NextLeg.UnitVectors, false);
                        if (intersections.Length > 0)
                        {
                            var endPoint = intersections[0] - (Vector)origin;
                            var closestDistance = (endPoint - l.NextLeg.PedestrianExitInnerStart).Length;

                            // The loop keeps the hit closest to the crossing's inner start. For
                            // example, hits at distances 30 and 12 keep the one at 12.
                            for (int i = 1; i < intersections.Count(); i++)
                            {
                                var possibleEndpoint = intersections[i] - (Vector)origin - l.NextLeg.PedestrianExitInnerStart;
                                var possibleDistance = possibleEndpoint.Length;

                                if (possibleDistance < closestDistance)
                                {
                                    endPoint = intersections[i] - (Vector)origin;
                                    possibleEndpoint = endPoint - l.NextLeg.PedestrianExitInnerStart;
                                    closestDistance = possibleEndpoint.Length;
                                }
                            }

                            // The extension is drawn from the kerb hit back to the crossing's
                            // inner start; the entry case below draws the reverse way.
                            psgb.StartNewFigure(origin, endPoint);
                            psgb.AddLine(origin, l.NextLeg.PedestrianExitInnerStart);
                        }
                    }

                    if (l.PedestrianMovements.Any() && !l.HasEntrySlip)
                    {
                        var entryKerbGeometry = new PathGeometry();
                        var figure = new PathFigure(l.EntryKerbCurveStart + (Vector)origin, new PathSegment[] { l.EntryKerbCurve }, false);
                        entryKerbGeometry.Figures.Add(figure);

                        var crossingLayoutGeometry = new ShapeBuilder(origin, l.PedestrianEntryInnerStart, false);
                        crossingLayoutGeometry.AddLine(origin, l.PedestrianEntryInnerStart + 40 * l.UnitVectors.TowardsEntry);

                        var intersections = RoundaboutHelper.GetGeometryIntersectionPoints(entryKerbGeometry, crossingLayoutGeometry.Shape, l.UnitVectors, false);
                        if (intersections.Length > 0)
                        {
                            var endPoint = intersections[0] - (Vector)origin;
                            var closestDistance = (endPoint - l.PedestrianEntryInnerStart).Length;
                            
                            for (int i = 1; i < intersections.Count(); i++)
                            {
                                var possibleEndpoint = intersections[i] - (Vector)origin - l.PedestrianEntryInnerStart;
                                var possibleDistance = possibleEndpoint.Length;

                                if (possibleDistance < closestDistance)
                                {
                                    endPoint = intersections[i] - (Vector)origin;
                                    possibleEndpoint = endPoint - l.PedestrianEntryInnerStart;
                                    closestDistance = possibleEndpoint.Length;
                                }
                            }

                            psgb.StartNewFigure(origin, l.PedestrianEntryInnerStart);
                            psgb.AddLine(origin, endPoint);
                        }
                    }
                }
            }
            
            // Children render only after every leg, kerb and pedestrian extension is complete.
            foreach (var l in legs)
            {
                l.RenderChildren(origin);
            }

            // Dictionary.Add with fixed keys means Render can run only once per instance; a second
            // call throws ArgumentException.
            Geometries.Add("Kerb", kb.Shape);
            Geometries.Add("SlipIslands", sgb.Shape);
            Geometries.Add("PedestrianExtension", psgb.Shape);

            Shapes.Add("KerbDebug", kb.DebugShape);
        }

        public void RenderChildren(Point origin)
        {
        }

        public SignalLeg GetNextLeg(Intersection.LegDirection direction)
        {
            // The step is -1 when driving on the left and +1 on the right; GetPreviousLeg uses the
            // opposite step.
            return GetExistingLegDirection(direction, DriveOnLeft ? -1 : 1, 0);
        }

        public SignalLeg GetPreviousLeg(Intersection.LegDirection direction)
        {
            return GetExistingLegDirection(direction, DriveOnLeft ? 1 : -1, 0);
        }

        public SignalLeg GetLeg(Intersection.LegDirection legDirection)
        {
            if (Legs.ContainsKey(legDirection))
                return Legs[legDirection];
            else
                return null;
        }

        /// <summary>
        /// Recursive method to find the first populated leg direction -
        /// </summary>
        SignalLeg GetExistingLegDirection(Intersection.LegDirection direction, int jump, int stepsTaken)
        {
            // Calls with stepsTaken 0 to 7 each look up one direction, so the call throws once
            // eight consecutive lookups find no leg, for example when Legs is empty.
            if (stepsTaken > 7)
                throw new InvalidOperationException("GetNextLeg and GetPreviousLeg can only be called after all legs have been added to the signals.Legs collection.");

            direction = direction.Add(jump);
            if (Legs.ContainsKey(direction))
                return Legs[direction];
            else
                return GetExistingLegDirection(direction, jump, ++stepsTaken);
        }

        /// <summary>
        /// Converts any imperial measurement to metric: does not convert values that are already metric
        /// </summary>
        /// <param name="measurement">A measurement in feet</param>
        public double GetMetric(double measurement)
        {
            // For example, 10 feet in an imperial site returns 3.048.
            if (Units == enumSIUnits.Imperial)
                return measurement * 0.3048;
            else
                return measurement;
        }

        public AlroVex.SI.Data.Site Site { get; private set; }
        public SortedDictionary<Intersection.LegDirection, SignalLeg> Legs { get; private set; }
        /// <summary>
        /// DriveOnLeft is read from Site on every access, so the lane-ordering lambdas and leg
        /// ordering follow the current Site value.
        /// </summary>
        public bool DriveOnLeft { get { return Site.Driveonleft; } }
        public bool DriveOnRight { get { return !Site.Driveonleft; } }
        public bool HasCloseLegs { get; private set; }
        public enumSIUnits Units { get { return (AlroVex.SI.Data.enumSIUnits)Site.Units; } }
        public Func<SignalLane, int> OrderEntryInToOut { get; private set; }
        public Func<SignalLane, int> OrderExitInToOut { get; private set; }
        public Func<SignalLane, int> OrderEntryOutToIn { get; private set; }
        public Func<SignalLane, int> OrderExitOutToIn { get; private set; }
        public Dictionary<string, PathGeometry> Geometries { get { return _Geometries; } }
        public Dictionary<string, PathGeometry> DebugGeometries { get { return _DebugGeometries; } }
        public Dictionary<string, Path> Shapes { get { return _Shapes; } }
        public Dictionary<string, Path> DebugShapes { get { return _DebugShapes; } }
    }
}
