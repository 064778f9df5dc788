/*
 * Draws one closed polygon around a set of legs. For every Leg in OutlinedLegs, four fixed
 * template points are rotated by the leg's Angle about the centre of the control and appended in
 * order. The resulting point list becomes one closed path, filled with OutlineFill and stroked
 * with OutlineStroke at OutlineStrokeThickness. Changes to the style properties, and collection
 * changes reported through the legs' default collection view, invalidate the visual, and OnRender
 * rebuilds the whole geometry each time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Delineates the Site Outline: lines that connect the ends of legs
    /// </summary>
    public class SiteOutline : Control
    {
        /// <summary>
        /// Template corners of one leg's end in control units, before rotation, forming a U shape
        /// whose x span of 120 to 180 is symmetric about 150. The points do not scale with
        /// ActualWidth or ActualHeight, and only the pivot of the rotation follows the control's
        /// size.
        /// </summary>
        protected static Point[] pointsLeg = new Point[]
        {
            new Point(120, 222.5),
            new Point(120, 270),
            new Point(180, 270),
            new Point(180, 222.5)
        };

        public static readonly DependencyProperty OutlinedLegsProperty =
            DependencyProperty.Register(
            "OutlinedLegs",
            typeof(IEnumerable<Leg>),
            typeof(SiteOutline),
            new UIPropertyMetadata(null, new PropertyChangedCallback(OutlinedLegsPropertyChanged)));

        private static void OutlinedLegsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).OutlinedLegsPropertyChanged(args);
        }

        public static readonly DependencyProperty OutlineFillProperty =
            DependencyProperty.Register(
            "OutlineFill",
            typeof(Brush),
            typeof(SiteOutline),
            new UIPropertyMetadata(
                Brushes.Transparent,
                new PropertyChangedCallback(OutlineFillPropertyChanged)));

        private static void OutlineFillPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).OutlineFillPropertyChanged(args);
        }


        public static readonly DependencyProperty OutlineStrokeProperty =
        DependencyProperty.Register(
        "OutlineStroke",
        typeof(Brush),
        typeof(SiteOutline),
        new UIPropertyMetadata(
                Brushes.Black,
                new PropertyChangedCallback(OutlineStrokePropertyChanged)));

        private static void OutlineStrokePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).OutlineStrokePropertyChanged(args);
        }

        /// <summary>
        /// The thickness is passed straight into the Pen that is built on each render.
        /// </summary>
        public static readonly DependencyProperty OutlineStrokeThicknessProperty =
        DependencyProperty.Register(
        "OutlineStrokeThickness",
        typeof(double),
        typeof(SiteOutline),
        new UIPropertyMetadata(
                (double)1.0, // Thin line
                new PropertyChangedCallback(OutlineStrokeThicknessPropertyChanged)));

        private static void OutlineStrokeThicknessPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).OutlineStrokeThicknessPropertyChanged(args);
        }


        /// <summary>
        /// ShowText and ShowCompass only trigger a redraw, and RenderSiteOutline does not consult
        /// them.
        /// </summary>
        public static readonly DependencyProperty ShowTextProperty =
        DependencyProperty.Register(
        "ShowText",
        typeof(bool),
        typeof(SiteOutline),
        new UIPropertyMetadata(
                (bool)true,
                new PropertyChangedCallback(ShowTextPropertyChanged)));

        private static void ShowTextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).ShowTextPropertyChanged(args);
        }

        public static readonly DependencyProperty ShowCompassProperty =
        DependencyProperty.Register(
        "ShowCompass",
        typeof(bool),
        typeof(SiteOutline),
        new UIPropertyMetadata(
                (bool)true,
                new PropertyChangedCallback(ShowCompassPropertyChanged)));

        private static void ShowCompassPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as SiteOutline).ShowCompassPropertyChanged(args);
        }

        static SiteOutline()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SiteOutline), new FrameworkPropertyMetadata(typeof(SiteOutline)));
        }

        public IEnumerable<Leg> OutlinedLegs
        {
            get { return (IEnumerable<Leg>)this.GetValue(OutlinedLegsProperty); }
            set { this.SetValue(OutlinedLegsProperty, value); }
        }

        public Brush OutlineFill
        {
            get { return (Brush)this.GetValue(OutlineFillProperty); }
            set { this.SetValue(OutlineFillProperty, value); }
        }

        public Brush OutlineStroke
        {
            get { return (Brush)this.GetValue(OutlineStrokeProperty); }
            set { this.SetValue(OutlineStrokeProperty, value); }
        }

        public double OutlineStrokeThickness
        {
            get { return (double)this.GetValue(OutlineStrokeThicknessProperty); }
            set { this.SetValue(OutlineStrokeThicknessProperty, value); }
        }

        public bool ShowText
        {
            get { return (bool)this.GetValue(ShowTextProperty); }
            set { this.SetValue(ShowTextProperty, value); }
        }

        public bool ShowCompass
        {
            get { return (bool)this.GetValue(ShowCompassProperty); }
            set { this.SetValue(ShowCompassProperty, value); }
        }


        /// <summary>
        /// Subscribes to the default view of the new collection, so additions, removals and moves
        /// that the source reports trigger InvalidateVisual. GetDefaultView returns null for a null
        /// value, and the check skips that case.
        /// </summary>
        protected virtual void OutlinedLegsPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            var view = CollectionViewSource.GetDefaultView(args.NewValue);
            if (view != null)
            {
                view.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(view_CollectionChanged);
            }
        }

        protected virtual void OutlineFillPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }

        protected virtual void OutlineStrokePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }

        protected virtual void OutlineStrokeThicknessPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }

        protected virtual void ShowTextPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }

        protected virtual void ShowCompassPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }

        protected virtual void CountPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            InvalidateVisual();
        }


        /// <summary>
        /// The outline goes into this element's own drawing content before the base call, and
        /// template children render above their parent's drawing, so they appear on top of it.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderSiteOutline(drawingContext);
            base.OnRender(drawingContext);
        }


        private void view_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            InvalidateVisual();
        }

        private void RenderSiteOutline(DrawingContext dc)
        {
            
            PathGeometry pg = null;

            if (OutlinedLegs == null) { return; }
            // Construct list of PathSegments defining path
            List<PathSegment> pathSegments = new List<PathSegment>();

            RotateTransform rt;
            // Legs are joined in enumeration order, so the polygon's shape follows the order of
            // OutlinedLegs, and each leg contributes exactly four points.
            foreach (Leg leg in OutlinedLegs)
            {
                // Angles are in degrees, clockwise on screen, about the control's centre. For
                // example, a 300 by 300 control has its centre at (150, 150), and a leg Angle of
                // 90 maps the template point (120, 270) to (30, 120), while an Angle of 0 leaves
                // the points unchanged.
                rt = new RotateTransform(leg.Angle, ActualWidth / 2, ActualHeight / 2);
                foreach (Point pt in pointsLeg)
                {
                    // The second argument marks each segment as stroked, so the pen draws every
                    // edge, including the edges that join one leg to the next.
                    pathSegments.Add(new LineSegment(rt.Transform(pt), true));
                }
            }

            // An empty collection yields no segments, and returning here also keeps First below
            // from throwing on an empty list. The figure then starts at the first point, so the
            // first segment has zero length, and IsClosed draws the edge from the last point back
            // to the start.
            if (pathSegments.Count == 0) { return; }

            // Generate Geometry from PathSegments
            pg = new PathGeometry() { Figures = { new PathFigure((pathSegments.First() as LineSegment).Point, pathSegments, true) } };


            // Render line strip
            dc.DrawGeometry(OutlineFill, new Pen(OutlineStroke, OutlineStrokeThickness), pg);
        }
    }
}
