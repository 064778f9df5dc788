/*
 * Draws a road layout for a Site as WPF paths on a canvas and offers the layout's options as
 * checkable context-menu items. Reset runs on Loaded, on the refresh button and whenever the
 * assigned Site raises ChangesSubmitted. It clears the canvas, rebuilds the Signals model in
 * OpenSite, sizes the control and finds Origin in CalculateOriginAndBounds, and adds shapes in
 * RenderSite. It then rebuilds the menu from the model's Options and, when IncludeMargin is set,
 * picks SiteTypeImage. The signals field is the state they share: each rebuild takes the previous
 * model's Options dictionary, and the menu items write their checked state into it.
 */
using AlroVex.SI.Data;
using AlroVex.SI.Graphics.Layout.New.Arrows;
using AlroVex.SI.Graphics.Layout.New.SignalsComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AlroVex.SI.Graphics.Layout.New
{
    /// <summary>
    /// Interaction logic for SignalsPicture.xaml
    /// </summary>
    public partial class SignalsPicture : UserControl
    {
        /// <summary>
        /// Holds the layout model built by OpenSite; it is null until the first Reset, and its
        /// Options dictionary is passed on to each newly built model.
        /// </summary>
        Signals signals;
        /// <summary>
        /// Fixed by the constructor; when true the canvas also gets the refresh button, north arrow
        /// and road-name labels, the bounds grow by 60 on every side, the outward leg reach grows,
        /// and a site icon is chosen.
        /// </summary>
        bool IncludeMargin;
        Site site;

        /// <summary>
        /// The margin choice is set once here and cannot be changed later, because the field has no
        /// other writer.
        /// </summary>
        public SignalsPicture(bool includeMargin)
        {
            InitializeComponent();
            this.IncludeMargin = includeMargin;
        }

        /// <summary>
        /// The first drawing happens here, so Site should be assigned before the control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        public Site Site
        {
            get
            {
                return site;
            }
            set
            {
                // Detaching from the old site first means a replaced site no longer triggers
                // Reset. Assigning the same site again detaches and then reattaches it, so the
                // handler is never attached twice. Setting Site does not redraw by itself.
                if (site != null)
                {
                    site.ChangesSubmitted -= site_ChangesSubmitted;
                }

                site = value;

                if (site != null)
                {
                    site.ChangesSubmitted += site_ChangesSubmitted;
                }
            }
        }

        /// <summary>
        /// Canvas position of the model's (0,0), computed by CalculateOriginAndBounds and passed to
        /// signals.Render.
        /// </summary>
        public Point Origin { get; private set; }

        private void site_ChangesSubmitted(object sender, EventArgs e)
        {
            Reset();
        }

        public void Reset()
        {
            try
            {
                // Clear removes every child, including btnRefresh and northArrow, so those two are
                // re-added when the margin is shown.
                canvas.Children.Clear();

                if (IncludeMargin)
                {
                    canvas.Children.Add(btnRefresh);
                    canvas.Children.Add(northArrow);
                }

                OpenSite();

                // The menu is rebuilt after OpenSite because its keys come from the freshly built
                // model's Options.
                canvasContext.Items.Clear();

                MenuItem item;
                foreach (string s in signals.Options.Keys)
                {
                    item = new MenuItem();
                    item.Header = s;
                    item.IsCheckable = true;
                    // IsChecked is set before the handlers are attached, so loading the initial
                    // state does not write back into Options.
                    item.IsChecked = signals.Options[s];
                    // Both Checked and Unchecked go to the same handler, which copies the current
                    // IsChecked value.
                    item.Checked += item_Checked;
                    item.Unchecked += item_Checked;
                    canvasContext.Items.Add(item);
                }

                // SiteTypeImage is only assigned here, so without the margin it stays unset, and a
                // site type that matches no branch keeps whatever image was set before. TWO_WAY
                // gets the give-way icon, while Stop and Priority get the stop icon; the
                // Pedestrian and Freeway icons also depend on IsSignals.
                if (IncludeMargin)
                {
                    if (Site.Sitetype == (int)enumSIIntersectionTypes.Stop || Site.Sitetype == (int)enumSIIntersectionTypes.TWO_WAY)
                    {
                        //Give way icon
                        if (Site.Sitetype == (int)enumSIIntersectionTypes.TWO_WAY)
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingGiveWayIcon");
                        }
                        else
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingStopIcon");
                        }
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.Pedestrian)
                    {
                        //Pedestrian icon
                        if (Site.IsSignals)
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingPedestrianSignalisedIcon");
                        }
                        else
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingPedestrianIcon");
                        }
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.Roundabout)
                    {
                        //Roundabout icon
                        SiteTypeImage = CustomResources.GetCustomImage("drawingRoundaboutIcon");
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.RestrictedEntry)
                    {
                        //Roundabout metering icon
                        SiteTypeImage = CustomResources.GetCustomImage("drawingRoundaboutMeteringIcon");
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.Traffic_Light)
                    {
                        //signal icon
                        SiteTypeImage = CustomResources.GetCustomImage("drawingSignalIcon");
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.Freeway)
                    {
                        //Freeway icon
                        if (Site.IsSignals)
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingFreewaySignalisedIcon");
                        }
                        else
                        {
                            SiteTypeImage = CustomResources.GetCustomImage("drawingFreewayIcon");
                        }
                    }
                    else if (Site.Sitetype == (int)enumSIIntersectionTypes.Priority)
                    {
                        //Stop icon
                        SiteTypeImage = CustomResources.GetCustomImage("drawingStopIcon");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the rebuild, including failures in bounds or rendering, ends
                // up here, so the canvas may be left partly drawn.
                Intersection.HandleLayoutException(ex);
            }
        }

        public DrawingImage SiteTypeImage { get; private set; }

        /// <summary>
        /// Writes the toggled option back under its header text. Nothing is redrawn here; the
        /// change appears on the next Reset.
        /// </summary>
        private void item_Checked(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                string item = (string)mi.Header;
                signals.Options[item] = mi.IsChecked;
            }
        }

        /// <summary>
        /// Opens the data of the current site.
        /// </summary>
        private void OpenSite()
        {
            try
            {
                // On the first call signals is still null, so the new model is given no options;
                // later calls pass the previous dictionary on.
                Dictionary<string, bool> options = null;

                if (signals != null)
                {
                    options = signals.Options;
                }

                // If this constructor throws, the exception is swallowed and signals keeps its
                // previous model, or stays null on the first call. The later steps then use that
                // model, or fail inside Reset's try.
                signals = new Signals(Site, options);
            }
            catch (Exception)
            {
            }

            // These run outside the try, so their exceptions reach Reset's handler.
            CalculateOriginAndBounds();
            RenderSite();
        }

        /// <summary>
        /// Calculates the origin and bounds of the Situation Outline so that all items are rendered in bounds
        /// The origin of the picture is translated so all objects are contained in the picture.
        /// </summary>
        /// <remarks></remarks>
        private void CalculateOriginAndBounds()
        {
            //Deal with possibility of shifting of origin or all coordinates by creating a new list of points to perform calculations on.
            double totalLegLength = 32;
            // The outward reach per leg is totalLegLength * 10: 32 gives 320, or 39.25 gives 392.5
            // with the margin.
            if (IncludeMargin)
            {
                totalLegLength += 7.25;
            }

            // Each leg adds two extreme points, one from its entry end and one from its exit end,
            // each pushed outward and 120 units sideways. For example, an entry end (100,50) with
            // Outwards (1,0) and TowardsEntry (0,1) and no margin gives (420,170).
            IEnumerable<Point> ll1 = signals.Legs.Values.Select(l => l.LegEntryEnd + (totalLegLength * 10 * l.UnitVectors.Outwards) + (120 * l.UnitVectors.TowardsEntry));
            IEnumerable<Point> ll2 = signals.Legs.Values.Select(l => l.LegExitEnd + (totalLegLength * 10 * l.UnitVectors.Outwards) + (120 * l.UnitVectors.TowardsExit));
            IEnumerable<Point> ll = ll1.Concat(ll2);

            // These are the largest X, largest Y, smallest X and smallest Y. Max and Min throw on
            // an empty sequence, so a model with no legs fails here and is handled in Reset.
            double max = ll.Select<Point, double>(p => p.X).Max();
            double max1 = ll.Select<Point, double>(p => p.Y).Max();
            double min = ll.Select<Point, double>(p => p.X).Min();
            double min1 = ll.Select<Point, double>(p => p.Y).Min();

            //move all north and east a little for the north arrow
            if (IncludeMargin)
            {
                // Widens the box by 60 on every side, so both width and height grow by 120.
                max += 60;
                max1 += 60;
                min -= 60;
                min1 -= 60;
            }

            //specify width of control will be to cover all calculated points
            this.Width = max - min;
            this.Height = max1 - min1;

            //Point Origin is now where (0,0) will be in the canvas, at bottom left corner.
            Origin = new Point(-min, -min1);
        }

        private void RenderSite()
        {
            // Render is given Origin before any Geometries are read; the shapes below come from
            // the model's dictionaries after this call.
            signals.Render(Origin);

            //US Standard rendering - Draw Shapes in ZIndex order so that items over lap correctly.

            //SI_OUTLINES - Draw the basic roads first
            //Kerb
            AddShapeToIntersection(Brushes.Black, 2.5, signals.Geometries["Kerb"]);

            if (signals.Geometries.ContainsKey("PedestrianExtension"))
            {
                AddShapeToIntersection(Brushes.Black, 2.5, signals.Geometries["PedestrianExtension"]);
            }

            if (signals.Geometries.ContainsKey("SlipIslands"))
            {
                AddShapeToIntersection(Brushes.Black, CustomResources.IslandBrush, 2.5, signals.Geometries["SlipIslands"], 100);
            }

            foreach (SignalLeg leg in signals.Legs.Values)
            {
                if (leg.Geometries.ContainsKey("SlipIslandExtendedLine"))
                {
                    AddShapeToIntersection(Brushes.Black, 1, leg.Geometries["SlipIslandExtendedLine"]);
                }

                // The sign type is decided in this order: an AWS site uses Vehicle_light; a
                // sign-controlled site uses the legs' mapped movements; a site with signals uses
                // Vehicle_light; anything else uses Give_way.
                enumSISignControlType signType;

                if (Site.IsAWS)
                {
                    signType = enumSISignControlType.Vehicle_light;
                }
                else if (site.IsSignControlled)
                {
                    IEnumerable<Movement_vehicle_ltr_signcontrolled> mvs = leg.Leg.Lanes.Where(l => l.LaneApproach != null).SelectMany(l => l.LaneApproach.MappedMovements).Where(m => m.MovementVehicleLTRSigncontrolled != null).Select(m => m.MovementVehicleLTRSigncontrolled);

                    try
                    {
                        // Single needs exactly one distinct Sign_control on the leg. If every
                        // movement has the same value, that value is used. If there are two
                        // different values, or no sign-controlled movements at all, Single throws
                        // and the leg falls back to Give_way.
                        signType = (enumSISignControlType)mvs.Select(m => m.Sign_control).Distinct().Single();
                    }
                    catch
                    {
                        signType = enumSISignControlType.Give_way;
                    }
                }
                else if (Site.IsSignals)
                {
                    signType = enumSISignControlType.Vehicle_light;
                }
                else
                {
                    signType = enumSISignControlType.Give_way;
                }

                // No stop line is drawn for None or for one-way exit legs. Vehicle_light gives a
                // solid line, and other types give a 2,1.3 dash; both are 6 units thick.
                if (signType != enumSISignControlType.None && !leg.IsOneWayExit)
                {
                    AddShapeToIntersection(Brushes.Black, 6, signType == enumSISignControlType.Vehicle_light ? new DoubleCollection() : new DoubleCollection { 2, 1.3 }, leg.Geometries["StopLine"]);
                }

                if (leg.Geometries.ContainsKey("PedestrianCrossing"))
                {
                    if (signals.Site.IsPedCrossing)
                    {
                        // On pedestrian-crossing sites the crossing gets an opaque yellow-orange
                        // fill; otherwise only its outline is drawn.
                        AddShapeToIntersection(Brushes.Black, new SolidColorBrush(Color.FromArgb(255, 255, 201, 14)), 2.5, leg.Geometries["PedestrianCrossing"]);
                    }
                    else
                    {
                        AddShapeToIntersection(Brushes.Black, 2.5, leg.Geometries["PedestrianCrossing"]);
                    }
                }

                foreach (SignalLane lane in leg.EntryLanes)
                {
                    // Lane lines are skipped only when all three conditions hold together: the
                    // lane is innermost, it is inner short, and the leg has a non-zero median
                    // width.
                    if (!lane.IsInnerMostLane || !lane.IsInnerShort || leg.MedianWidth == 0)
                    {
                        if (lane.Geometries.ContainsKey("ParkingBayIsland"))
                        {
                            AddShapeToIntersection(Brushes.Black, CustomResources.ParkingBayBrush, 1, lane.Geometries["ParkingBayIsland"], 1);
                        }

                        if (lane.Geometries.ContainsKey("LaneLineSolid"))
                        {
                            // A lane with inner lanes gets a thin line (1); one without gets a 2.5
                            // edge line.
                            AddShapeToIntersection(Brushes.Black, lane.InnerLanes.Any() ? 1 : 2.5, lane.Geometries["LaneLineSolid"]);
                        }

                        if (lane.Geometries.ContainsKey("LaneLineDotted"))
                        {
                            if (lane.IsInnerMostLane)
                            {
                                AddShapeToIntersection(Brushes.Black, 2.5, lane.Geometries["LaneLineDotted"]);
                            }
                            else
                            {
                                // InnerNeighbor is only read in this branch, where the lane is not
                                // innermost. Short or parking lanes on either side give a fine 2,3
                                // dash; otherwise the dash array gives runs of 30 (dash lengths
                                // scale with stroke thickness).
                                bool status = lane.IsOuterShort || lane.InnerNeighbor.IsMiddleShort || lane.InnerNeighbor.IsInnerShort || lane.InnerNeighbor.IsParking || (lane.IsOuterMostLane && lane.IsParking);
                                if (status)
                                {
                                    AddShapeToIntersection(Brushes.Black, 1, new DoubleCollection { 2, 3 }, lane.Geometries["LaneLineDotted"]);
                                }
                                else
                                {
                                    AddShapeToIntersection(Brushes.Black, 1, new DoubleCollection { 0, 30, 30, 0 }, lane.Geometries["LaneLineDotted"]);
                                }
                            }
                        }
                    }

                    if (lane.Geometries.ContainsKey("SlipLaneLine"))
                    {
                        AddShapeToIntersection(Brushes.Black, lane.OuterLanes.Any() ? 1 : 2.5, lane.Geometries["SlipLaneLine"]);

                        // When the SlipLaneLineDebug option is on, the model's prebuilt debug
                        // shape is added as it is, outside the Path helpers.
                        if (signals.GetOption("SlipLaneLineDebug"))
                        {
                            canvas.Children.Add(lane.Shapes["SlipLaneLineDebug"]); //outer slip lane sliding window
                        }
                    }

                    if (lane.Geometries.ContainsKey("SlipEntryLine"))
                    {
                        AddShapeToIntersection(Brushes.Black, 1.0, new DoubleCollection { 2, 3 }, lane.Geometries["SlipEntryLine"]);
                    }

                    if (lane.Geometries.ContainsKey("InnerContinuousMiddleLine"))
                    {
                        AddShapeToIntersection(Brushes.Black, 2.5, lane.Geometries["InnerContinuousMiddleLine"]);
                    }

                    if (lane.Geometries.ContainsKey("ContinuousExitLaneLine"))
                    {
                        // Shared slip lanes get no continuation line. Otherwise the dash is 30,30,
                        // unless a matching exit lane exists and is short, in which case it is
                        // 2,3.
                        if (!lane.IsSharedSlip)
                        {
                            if (lane.MatchingExitLane == null)
                            {
                                AddShapeToIntersection(Brushes.Black, 1, new DoubleCollection { 30, 30 }, lane.Geometries["ContinuousExitLaneLine"]);
                            }
                            else
                            {
                                AddShapeToIntersection(Brushes.Black, 1, lane.MatchingExitLane.IsShort ? new DoubleCollection { 2, 3 } : new DoubleCollection { 30, 30 }, lane.Geometries["ContinuousExitLaneLine"]);
                            }
                        }
                    }

                    if (lane.Geometries.ContainsKey("ContinuousExitLaneLineSolid") && !lane.IsSharedSlip)
                    {
                        AddShapeToIntersection(Brushes.Black, 1, lane.Geometries["ContinuousExitLaneLineSolid"]);
                    }

                    if (lane.Geometries.ContainsKey("SlipEntryLaneLine"))
                    {
                        // Only the innermost slip lane draws this line: 2,3 when the lane is short
                        // and 30,30 otherwise.
                        if (lane.IsInnerMostSlipLane)
                        {
                            AddShapeToIntersection(Brushes.Black, 1, lane.IsShort ? new DoubleCollection { 2, 3 } : new DoubleCollection { 30, 30 }, lane.Geometries["SlipEntryLaneLine"]);
                        }
                    }

                    if (lane.Geometries.ContainsKey("SlipStopLine"))
                    {
                        // Give-way slip lines are dashed and placed at z-index 1, under the
                        // default 10; stop and signalised lines are solid. Any other control type
                        // draws nothing.
                        if (lane.ControlType == Intersection.ControlType.SlipGiveWay)
                        {
                            AddShapeToIntersection(Brushes.Black, 3.5, new DoubleCollection { 2, 1.3 }, lane.Geometries["SlipStopLine"], 1);
                        }
                        else if (lane.ControlType == Intersection.ControlType.SlipStop || lane.ControlType == Intersection.ControlType.Signalised)
                        {
                            AddShapeToIntersection(Brushes.Black, 3.5, lane.Geometries["SlipStopLine"]);
                        }
                    }

                    if (lane.Discpline.Arrow != null)
                    {
                        // At z-index 11 the lane arrow sits above the default-10 markings but
                        // below slip islands at 100.
                        Panel.SetZIndex(lane.Discpline.Arrow, 11);
                        canvas.Children.Add(lane.Discpline.Arrow);
                    }

                    if (lane.Controls.ContainsKey("ShortLaneText"))
                    {
                        canvas.Children.Add(lane.Controls["ShortLaneText"]);
                    }
                }

                foreach (SignalLane lane in leg.ExitLanes)
                {
                    // The innermost exit lane draws no lane line, and the same short/parking test
                    // as for entry lanes chooses between the 2,3 and 30,30 dash.
                    if (lane.Geometries.ContainsKey("LaneLine") && !lane.IsInnerMostLane)
                    {
                        bool status = lane.IsOuterShort || lane.InnerNeighbor.IsMiddleShort || lane.InnerNeighbor.IsInnerShort || lane.InnerNeighbor.IsParking || (lane.IsOuterMostLane && lane.IsParking);
                        if (status)
                        {
                            AddShapeToIntersection(Brushes.Black, 1, new DoubleCollection { 2, 3 }, lane.Geometries["LaneLine"]);
                        }
                        else
                        {
                            AddShapeToIntersection(Brushes.Black, 1, new DoubleCollection { 30, 30 }, lane.Geometries["LaneLine"]);
                        }
                    }

                    if (lane.Geometries.ContainsKey("ParkingBayIsland"))
                    {
                        AddShapeToIntersection(Brushes.Black, CustomResources.ParkingBayBrush, 1, lane.Geometries["ParkingBayIsland"], 1);
                    }

                    if (lane.Controls.ContainsKey("ShortLaneText"))
                    {
                        canvas.Children.Add(lane.Controls["ShortLaneText"]);
                    }
                }

                if (leg.Geometries.ContainsKey("Median"))
                {
                    Brush fill;

                    // Freeway-aligned medians are light grey; painted medians (width 0) are
                    // cross-hatched, diagonally when the Direction value is odd; any other median
                    // is an island. Painted medians get a transparent outline, so only the hatch
                    // shows.
                    if (leg.Leg.IsFreewayAlignedLeg)
                    {
                        fill = Brushes.LightGray;
                    }
                    else if (leg.MedianWidth == 0) //painted on road
                    {
                        if (((int)leg.Direction) % 2 == 1)
                        {
                            fill = CustomResources.DiagonalCrossHatchBrush;
                        }
                        else
                        {
                            fill = CustomResources.CrossHatchBrush;
                        }
                    }
                    else //physical median is an island
                    {
                        fill = CustomResources.IslandBrush;
                    }

                    AddShapeToIntersection(leg.MedianWidth == 0 ? Brushes.Transparent : Brushes.Black, fill, 2.5, leg.Geometries["Median"]);
                }

                if (leg.Geometries.ContainsKey("InnerShortIsland"))
                {
                    AddShapeToIntersection(Brushes.Black, CustomResources.IslandBrush, 2.5, leg.Geometries["InnerShortIsland"]);
                }

                if (IncludeMargin)
                {
                    // Road names are part of the margin and are not shown without it.
                    canvas.Children.Add(leg.RoadNameLabel);
                }
            }
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// Each shorter overload fills in defaults before reaching the six-argument form: a
        /// transparent fill, an empty dash array (a solid stroke) and z-index 10, unless one is
        /// given.
        /// </summary>
        void AddShapeToIntersection(Brush stroke, double strokeThickness, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, Brushes.Transparent, strokeThickness, shape);
        }

        void AddShapeToIntersection(Brush stroke, double strokeThickness, DoubleCollection strokeDashArray, PathGeometry shape, int zIndex)
        {
            AddShapeToIntersection(stroke, Brushes.Transparent, strokeThickness, strokeDashArray, shape, zIndex);
        }

        void AddShapeToIntersection(Brush stroke, double strokeThickness, DoubleCollection strokeDashArray, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, Brushes.Transparent, strokeThickness, strokeDashArray, shape, 10);
        }

        void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, PathGeometry shape)
        {
            AddShapeToIntersection(stroke, fill, strokeThickness, new DoubleCollection(), shape, 10);
        }

        void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, PathGeometry shape, int zIndex)
        {
            AddShapeToIntersection(stroke, fill, strokeThickness, new DoubleCollection(), shape, zIndex);
        }

        /// <summary>
        /// Builds one new Path per call from the given geometry and adds it to the canvas with its
        /// z-index. The shapes stay until the next Reset clears the canvas.
        /// </summary>
        void AddShapeToIntersection(Brush stroke, Brush fill, double strokeThickness, DoubleCollection strokeDashArray, PathGeometry shape, int zIndex)
        {
            var path = new Path();
            path.Stroke = stroke;
            path.Fill = fill;
            path.StrokeThickness = strokeThickness;
            path.StrokeDashArray = strokeDashArray;
            path.Data = shape;
            Panel.SetZIndex(path, zIndex);
            canvas.Children.Add(path);
        }
    }
}
