/*
 * Draws a templated selector shape whose fill, outline, label and label colour are dependency
 * properties, and can clip its template's root Canvas to chosen child shapes. Each property with a
 * change callback forwards to an overridable instance handler that calls InvalidateVisual. The
 * next render pass runs OnRender, which calls DoClipping to rebuild the clip from scratch.
 * Children join the clip when they are visible and tagged "clip". Changes to shapes inside the
 * template reach the clip only on the control's next render.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AlroVex.SI.UI.Controls {

    public class SelectorElement : Control {

        /// <summary>
        /// Defaults are a gray fill, a black outline 0.5 wide with round joins, empty text and gray
        /// text. Each of these properties, and CanvasClipping, registers a callback, so setting any
        /// of them redraws the control and rebuilds the clip.
        /// </summary>
        public static readonly DependencyProperty SelectorElementBrushProperty =
            DependencyProperty.Register("SelectorElementBrush", typeof(Brush), typeof(SelectorElement),
                new UIPropertyMetadata(Brushes.Gray, new PropertyChangedCallback(SelectorElementBrushPropertyChanged)));

        public static readonly DependencyProperty SelectorElementStrokeProperty =
            DependencyProperty.Register("SelectorElementStroke", typeof(Brush), typeof(SelectorElement),
                new UIPropertyMetadata(Brushes.Black, new PropertyChangedCallback(SelectorElementStrokePropertyChanged)));

        public static readonly DependencyProperty SelectorElementStrokeThicknessProperty =
            DependencyProperty.Register("SelectorElementStrokeThickness", typeof(double), typeof(SelectorElement),
                new UIPropertyMetadata(0.5, new PropertyChangedCallback(SelectorElementStrokeThicknessPropertyChanged)));

        public static readonly DependencyProperty SelectorElementStrokeLineJoinProperty =
            DependencyProperty.Register("SelectorElementStrokeLineJoin", typeof(PenLineJoin), typeof(SelectorElement),
                new UIPropertyMetadata(PenLineJoin.Round, new PropertyChangedCallback(SelectorElementStrokeLineJoinPropertyChanged)));

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(SelectorElement),
                new UIPropertyMetadata(string.Empty, new PropertyChangedCallback(TextPropertyChanged)));

        /// <summary>
        /// No change callback is registered here, so a new rotation value does not by itself
        /// trigger a redraw or a clip rebuild.
        /// </summary>
        public static readonly DependencyProperty TextRotationProperty =
            DependencyProperty.Register("TextRotation", typeof(int), typeof(SelectorElement),
                new UIPropertyMetadata(0));

        public static readonly DependencyProperty TextBrushProperty =
            DependencyProperty.Register("TextBrush", typeof(Brush), typeof(SelectorElement),
                new UIPropertyMetadata(Brushes.Gray, new PropertyChangedCallback(TextBrushPropertyChanged)));

        public static readonly DependencyProperty CanvasClippingProperty =
            DependencyProperty.Register("CanvasClipping", typeof(bool), typeof(SelectorElement),
                new UIPropertyMetadata(false, new PropertyChangedCallback(CanvasClippingPropertyChanged)));

        public SelectorElement() {
        }

        /// <summary>
        /// The `as` cast passes the changed object through to its own instance handler, which
        /// subclasses can override.
        /// </summary>
        private static void SelectorElementBrushPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).SelectorElementBrushPropertyChanged(args);
        }

        private static void SelectorElementStrokePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).SelectorElementStrokePropertyChanged(args);
        }

        private static void SelectorElementStrokeThicknessPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).SelectorElementStrokeThicknessPropertyChanged(args);
        }

        private static void SelectorElementStrokeLineJoinPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).SelectorElementStrokeLineJoinPropertyChanged(args);
        }

        private static void TextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).TextPropertyChanged(args);
        }

        private static void TextBrushPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).TextBrushPropertyChanged(args);
        }

        private static void CanvasClippingPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            (obj as SelectorElement).CanvasClippingPropertyChanged(args);
        }

        /// <summary>
        /// Overrides that want the redraw and clip rebuild must call InvalidateVisual themselves or
        /// call this base method.
        /// </summary>
        protected virtual void SelectorElementBrushPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void SelectorElementStrokePropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void SelectorElementStrokeThicknessPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void SelectorElementStrokeLineJoinPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void TextPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void TextBrushPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        protected virtual void CanvasClippingPropertyChanged(DependencyPropertyChangedEventArgs args) {
            this.InvalidateVisual();
        }

        public Brush SelectorElementBrush {
            get { return (Brush)this.GetValue(SelectorElementBrushProperty); }
            set { this.SetValue(SelectorElementBrushProperty, value); }
        }

        public Brush SelectorElementStroke {
            get { return (Brush)this.GetValue(SelectorElementStrokeProperty); }
            set { this.SetValue(SelectorElementStrokeProperty, value); }
        }

        public double SelectorElementStrokeThickness {
            get { return (double)this.GetValue(SelectorElementStrokeThicknessProperty); }
            set { this.SetValue(SelectorElementStrokeThicknessProperty, value); }
        }

        public PenLineJoin SelectorElementStrokeLineJoin {
            get { return (PenLineJoin)this.GetValue(SelectorElementStrokeLineJoinProperty); }
            set { this.SetValue(SelectorElementStrokeLineJoinProperty, value); }
        }

        public string Text {
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }

        /// <summary>
        /// Only a getter is exposed, so code changes this value through SetValue on
        /// TextRotationProperty.
        /// </summary>
        public int TextRotation {
            get { return (int)this.GetValue(TextRotationProperty); }
        }

        public Brush TextBrush {
            get { return (Brush)this.GetValue(TextBrushProperty); }
            set { this.SetValue(TextBrushProperty, value); }
        }

        public bool CanvasClipping {
            get { return (bool)this.GetValue(CanvasClippingProperty); }
            set { this.SetValue(CanvasClippingProperty, value); }
        }

        /// <summary>
        /// When CanvasClipping is false this returns without touching the canvas, so a clip
        /// assigned on an earlier render stays on the canvas.
        /// </summary>
        protected virtual void DoClipping() {
            if (!CanvasClipping) {
                return;
            }
            try {
                // Clipping applies only when the template produced exactly one visual child and
                // that child is a Canvas; any other shape of tree is skipped.
                if (VisualTreeHelper.GetChildrenCount(this) == 1) {
                    Canvas canvas = VisualTreeHelper.GetChild(this, 0) as Canvas;
                    if (canvas != null) {
                        PathGeometry clipGeometry = new PathGeometry();
                        // The new geometry is attached before it is filled, so if an exception
                        // stops the loop, the canvas is clipped to the shapes added so far.
                        // PathGeometry's default EvenOdd fill rule leaves areas where clip shapes
                        // overlap outside the clip.
                        canvas.Clip = clipGeometry;
                        // Hidden and collapsed children are skipped, so toggling a tagged shape's
                        // visibility changes the clip after the next render.
                        foreach (UIElement element in canvas.Children.OfType<UIElement>()
                                     .Where(i => i.Visibility == Visibility.Visible && (string)(i as FrameworkElement).Tag == "clip")) {
                            if (element is Path) {
                                // A clone is added so the clip does not share the path's own Data
                                // object.
                                clipGeometry.AddGeometry((element as Path).Data.Clone());
                            }
                            else if (element is Rectangle) {
                                // The rectangle's position comes from Canvas.Left and Canvas.Top
                                // and its size from the measured DesiredSize. For example, Left
                                // 10, Top 5 and a desired size of 20 by 8 give a clip rectangle
                                // spanning 10 to 30 across and 5 to 13 down.
                                clipGeometry.AddGeometry(new RectangleGeometry(new Rect(
                                    (double)element.GetValue(Canvas.LeftProperty),
                                    (double)element.GetValue(Canvas.TopProperty),
                                    element.DesiredSize.Width,
                                    element.DesiredSize.Height)));
                            }
                        }
                    }
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// The clip is rebuilt after the base render on every render pass, which each property
        /// callback triggers through InvalidateVisual.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            DoClipping();
        }

    } // End of class
} // End of namespace
