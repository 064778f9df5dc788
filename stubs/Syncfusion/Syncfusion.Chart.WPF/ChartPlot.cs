// Stand-in for the vendor's chart drawing (Syncfusion.Chart.WPF): the panel of a plain WPF chart area
// that draws its axes and line series, and places the axis headers and the series annotations.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Syncfusion.Windows.Chart
{
    /// <summary>
    /// Draws the area's horizontal axis (PrimaryAxis) below the plot and its vertical axes side by
    /// side to the left of it, each with its header above; then each visible series as a line (and
    /// marks, for LineMarker) and its annotations.
    /// </summary>
    internal class ChartPlot : Panel
    {
        private const double Gap = 3.0;
        private const double MarkSize = 6.0;

        private readonly ChartArea _area;
        private readonly Dictionary<ChartAxis, ContentPresenter> _headers = new Dictionary<ChartAxis, ContentPresenter>();
        private readonly List<KeyValuePair<ChartSeries, ContentPresenter>> _annotations = new List<KeyValuePair<ChartSeries, ContentPresenter>>();
        private bool _stale = true;

        // Worked out by ArrangeOverride for OnRender.
        private Rect _plot;
        private readonly Dictionary<ChartAxis, double> _axisLeft = new Dictionary<ChartAxis, double>();

        public ChartPlot(ChartArea area)
        {
            _area = area;
            ClipToBounds = true;
        }

        internal void Invalidate()
        {
            _stale = true;
            InvalidateMeasure();
            InvalidateVisual();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            if (_stale)
            {
                _stale = false;
                Rebuild();
            }
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            ChartAxis xAxis = _area.PrimaryAxis;
            ChartAxis[] yAxes = VerticalAxes();

            // The vertical axes stand side by side left of the plot, the first one nearest to it.
            double left = 0.0;
            double top = 0.0;
            Dictionary<ChartAxis, double> widths = new Dictionary<ChartAxis, double>();
            foreach (ChartAxis axis in yAxes)
            {
                double labels = axis.VisibleLabels.Select(l => Text(l.Content).Width).DefaultIfEmpty(0.0).Max();
                double width = axis.TickSize + Gap + labels + Gap;
                ContentPresenter header;
                if (_headers.TryGetValue(axis, out header))
                {
                    width = Math.Max(width, header.DesiredSize.Width + Gap);
                    top = Math.Max(top, header.DesiredSize.Height);
                }
                widths[axis] = width;
                left += width;
            }
            double bottom = 0.0;
            if (xAxis != null)
            {
                bottom = xAxis.TickSize + Gap + Text("0").Height + Gap;
                ContentPresenter header;
                if (_headers.TryGetValue(xAxis, out header))
                {
                    bottom += header.DesiredSize.Height;
                }
            }
            double textHeight = Text("0").Height;
            top = Math.Max(top, textHeight / 2.0) + Gap;
            double right = Math.Max(Gap, xAxis != null ? xAxis.VisibleLabels.Select(l => Text(l.Content).Width / 2.0).DefaultIfEmpty(0.0).Max() : 0.0);
            _plot = new Rect(left, top, Math.Max(0.0, finalSize.Width - left - right), Math.Max(0.0, finalSize.Height - top - bottom));

            _axisLeft.Clear();
            double x = _plot.Left;
            foreach (ChartAxis axis in yAxes)
            {
                _axisLeft[axis] = x;
                ContentPresenter header;
                if (_headers.TryGetValue(axis, out header))
                {
                    header.Arrange(new Rect(new Point(x - widths[axis], 0.0), header.DesiredSize));
                }
                x -= widths[axis];
            }
            if (xAxis != null)
            {
                ContentPresenter header;
                if (_headers.TryGetValue(xAxis, out header))
                {
                    Point at = new Point(_plot.Left + (_plot.Width - header.DesiredSize.Width) / 2.0, finalSize.Height - header.DesiredSize.Height);
                    header.Arrange(new Rect(at, header.DesiredSize));
                }
            }

            foreach (KeyValuePair<ChartSeries, ContentPresenter> annotation in _annotations)
            {
                ChartSeriesAnnotation data = annotation.Value.Content as ChartSeriesAnnotation;
                Point at = data != null ? Map(annotation.Key, new Point(data.X, data.Y)) : new Point(double.NaN, double.NaN);
                Size size = annotation.Value.DesiredSize;
                if (double.IsNaN(at.X) || double.IsNaN(at.Y))
                {
                    annotation.Value.Arrange(new Rect(0, 0, 0, 0));
                }
                else
                {
                    annotation.Value.Arrange(new Rect(new Point(at.X - size.Width / 2.0, at.Y - size.Height / 2.0), size));
                }
            }
            return finalSize;
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            ChartAxis xAxis = _area.PrimaryAxis;
            if (_plot.Width <= 0.0 || _plot.Height <= 0.0)
            {
                return;
            }

            foreach (ChartAxis axis in VerticalAxes())
            {
                double at;
                if (_axisLeft.TryGetValue(axis, out at))
                {
                    DrawAxis(dc, axis, at);
                }
            }
            if (xAxis != null)
            {
                DrawAxis(dc, xAxis, _plot.Bottom);
            }

            dc.PushClip(new RectangleGeometry(_plot));
            foreach (ChartSeries series in DrawnSeries())
            {
                Point[] points = series.Points().Select(p => Map(series, p)).Where(p => !double.IsNaN(p.X) && !double.IsNaN(p.Y)).ToArray();
                Pen pen = new Pen(series.Interior, series.StrokeThickness);
                for (int i = 1; i < points.Length; i++)
                {
                    dc.DrawLine(pen, points[i - 1], points[i]);
                }
                if (series.Type == ChartTypes.LineMarker)
                {
                    foreach (Point point in points)
                    {
                        dc.DrawRectangle(series.Interior, null, new Rect(point.X - MarkSize / 2.0, point.Y - MarkSize / 2.0, MarkSize, MarkSize));
                    }
                }
            }
            dc.Pop();
        }

        /// <summary>
        /// Draws the axis line, ticks, labels and grid lines; at is the x of a vertical axis or the
        /// y of a horizontal one.
        /// </summary>
        private void DrawAxis(DrawingContext dc, ChartAxis axis, double at)
        {
            bool horizontal = axis.Orientation == Orientation.Horizontal;
            DoubleRange range = axis.VisibleRange;
            List<ChartAxisLabel> labels = axis.VisibleLabels.ToList();
            Pen gridPen = axis.GetValue(ChartArea.GridLineStrokeProperty) as Pen ?? new Pen(Brushes.LightGray, 0.5);
            bool grid = (bool)axis.GetValue(ChartArea.ShowGridLinesProperty);

            if (horizontal)
            {
                dc.DrawLine(axis.LineStroke, new Point(_plot.Left, at), new Point(_plot.Right, at));
            }
            else
            {
                dc.DrawLine(axis.LineStroke, new Point(at, _plot.Top), new Point(at, _plot.Bottom));
            }

            foreach (ChartAxisLabel label in labels)
            {
                double position = Position(axis, range, label.Value);
                FormattedText text = Text(label.Content);
                if (horizontal)
                {
                    if (grid)
                    {
                        dc.DrawLine(gridPen, new Point(position, _plot.Top), new Point(position, _plot.Bottom));
                    }
                    dc.DrawLine(axis.TickLineStroke, new Point(position, at), new Point(position, at + axis.TickSize));
                    dc.DrawText(text, new Point(position - text.Width / 2.0, at + axis.TickSize + Gap));
                }
                else
                {
                    if (grid)
                    {
                        dc.DrawLine(gridPen, new Point(_plot.Left, position), new Point(_plot.Right, position));
                    }
                    dc.DrawLine(axis.TickLineStroke, new Point(at - axis.TickSize, position), new Point(at, position));
                    dc.DrawText(text, new Point(at - axis.TickSize - Gap - text.Width, position - text.Height / 2.0));
                }
            }
        }

        /// <summary>
        /// Makes a presenter for each axis header and each annotation of the series drawn.
        /// </summary>
        private void Rebuild()
        {
            foreach (ContentPresenter presenter in InternalChildren.OfType<ContentPresenter>())
            {
                // An element shown as content must leave this presenter before another shows it.
                presenter.Content = null;
            }
            InternalChildren.Clear();
            _headers.Clear();
            _annotations.Clear();

            List<ChartAxis> axes = VerticalAxes().ToList();
            if (_area.PrimaryAxis != null)
            {
                axes.Add(_area.PrimaryAxis);
            }
            foreach (ChartAxis axis in axes.Where(a => a.Header != null))
            {
                ContentPresenter header = new ContentPresenter { Content = axis.Header };
                _headers[axis] = header;
                InternalChildren.Add(header);
            }
            foreach (ChartSeries series in DrawnSeries().Where(s => s.Annotations != null))
            {
                foreach (object item in series.Annotations.Items)
                {
                    ContentPresenter annotation = new ContentPresenter { Content = item, ContentTemplate = series.Annotations.AnnotationsTemplate };
                    _annotations.Add(new KeyValuePair<ChartSeries, ContentPresenter>(series, annotation));
                    InternalChildren.Add(annotation);
                }
            }
        }

        private ChartAxis[] VerticalAxes()
        {
            return _area.Axes.Where(a => a.Orientation == Orientation.Vertical).ToArray();
        }

        private IEnumerable<ChartSeries> DrawnSeries()
        {
            return _area.Series.Where(s => s.IsVisible && s.XAxis != null && s.YAxis != null).ToArray();
        }

        private Point Map(ChartSeries series, Point value)
        {
            if (series.XAxis == null || series.YAxis == null)
            {
                return new Point(double.NaN, double.NaN);
            }
            return new Point(Position(series.XAxis, series.XAxis.VisibleRange, value.X), Position(series.YAxis, series.YAxis.VisibleRange, value.Y));
        }

        /// <summary>
        /// Where a value falls on the plot: an x for a horizontal axis, a y for a vertical one. A
        /// range of no width is taken as one unit wide around its start.
        /// </summary>
        private double Position(ChartAxis axis, DoubleRange range, double value)
        {
            double start = range.Start;
            double delta = range.Delta;
            if (delta == 0.0)
            {
                start -= 0.5;
                delta = 1.0;
            }
            double share = (value - start) / delta;
            return axis.Orientation == Orientation.Horizontal ? _plot.Left + share * _plot.Width : _plot.Bottom - share * _plot.Height;
        }

        private FormattedText Text(object content)
        {
            return new FormattedText(
                content != null ? content.ToString() : string.Empty,
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight,
                new Typeface(TextElement.GetFontFamily(this), TextElement.GetFontStyle(this), TextElement.GetFontWeight(this), TextElement.GetFontStretch(this)),
                TextElement.GetFontSize(this),
                TextElement.GetForeground(this),
                VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }
    }
}
