// Stand-in for the vendor's chart axis (Syncfusion.Chart.WPF): the range, labels and look of one axis
// of a plain WPF chart area. Only the members that the application's graph tab uses.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Chart
{
    /// <summary>
    /// A range of values from Start to End.
    /// </summary>
    public struct DoubleRange
    {
        public DoubleRange(double start, double end)
            : this()
        {
            Start = start;
            End = end;
        }

        public double Start { get; private set; }

        public double End { get; private set; }

        public double Delta
        {
            get { return End - Start; }
        }
    }

    public enum ChartRangePaddingType
    {
        /// <summary>The range runs from the smallest value to the largest.</summary>
        None,

        /// <summary>The range is widened to whole intervals around the values.</summary>
        Auto
    }

    [Flags]
    public enum ChartAxisLabelsMode
    {
        Default = 0,

        /// <summary>Turns labels that would overlap; labels on a vertical axis never do.</summary>
        AutoRotate = 1,

        /// <summary>Labels start at the range start and end at the range end, whole intervals or not.</summary>
        StartWithStartAndEndValue = 2
    }

    /// <summary>
    /// A label of an axis: the value it stands at and the text shown.
    /// </summary>
    public class ChartAxisLabel
    {
        internal ChartAxisLabel(double value, object content)
        {
            Value = value;
            Content = content;
        }

        public object Content { get; private set; }

        internal double Value { get; private set; }
    }

    /// <summary>
    /// One axis of a chart area. With IsAutoSetRange its VisibleRange comes from the values of the
    /// visible series drawn against it (x values for a horizontal axis, y values for a vertical
    /// one), else from Range. Labels stand every Interval (or a round interval that gives about
    /// five), formatted with LabelFormat.
    /// </summary>
    public class ChartAxis : DependencyObject
    {
        private const int MaxLabels = 1000;

        private object _header;
        private double _interval = double.NaN;
        private bool _isAutoSetRange = true;
        private string _labelFormat;
        private ChartAxisLabelsMode _labelsMode;
        private Pen _lineStroke = new Pen(Brushes.Black, 1.0);
        private Orientation _orientation = Orientation.Horizontal;
        private DoubleRange _range = new DoubleRange(0, 1);
        private ChartRangePaddingType _rangePadding = ChartRangePaddingType.None;
        private int _smallTicksPerInterval;
        private Pen _tickLineStroke;
        private double _tickSize = 5.0;
        private double _zoomFactor = 1.0;
        private bool _enableZooming;

        public object Header { get { return _header; } set { _header = value; Changed(); } }

        public double Interval { get { return _interval; } set { _interval = value; Changed(); } }

        public bool IsAutoSetRange { get { return _isAutoSetRange; } set { _isAutoSetRange = value; Changed(); } }

        public string LabelFormat { get { return _labelFormat; } set { _labelFormat = value; Changed(); } }

        public ChartAxisLabelsMode LabelsMode { get { return _labelsMode; } set { _labelsMode = value; Changed(); } }

        public Pen LineStroke { get { return _lineStroke; } set { _lineStroke = value; Changed(); } }

        public Orientation Orientation { get { return _orientation; } set { _orientation = value; Changed(); } }

        public DoubleRange Range { get { return _range; } set { _range = value; Changed(); } }

        public ChartRangePaddingType RangePadding { get { return _rangePadding; } set { _rangePadding = value; Changed(); } }

        /// <summary>
        /// Kept as set; the graph tab sets none (0), and the stand-in draws none.
        /// </summary>
        public int SmallTicksPerInterval { get { return _smallTicksPerInterval; } set { _smallTicksPerInterval = value; Changed(); } }

        /// <summary>
        /// The pen of the ticks; the LineStroke when not set.
        /// </summary>
        public Pen TickLineStroke { get { return _tickLineStroke ?? _lineStroke; } set { _tickLineStroke = value; Changed(); } }

        public double TickSize { get { return _tickSize; } set { _tickSize = value; Changed(); } }

        /// <summary>
        /// Kept as set; the graph tab shows the whole range (1), as the stand-in always does.
        /// </summary>
        public double ZoomFactor { get { return _zoomFactor; } set { _zoomFactor = value; Changed(); } }

        /// <summary>
        /// Whether the user may zoom; the stand-in offers no zooming, so the range stays as set.
        /// </summary>
        public bool EnableZooming { get { return _enableZooming; } set { _enableZooming = value; Changed(); } }

        public DoubleRange VisibleRange
        {
            get
            {
                return IsAutoSetRange ? AutoRange() : Range;
            }
        }

        public IEnumerable<ChartAxisLabel> VisibleLabels
        {
            get
            {
                DoubleRange range = VisibleRange;
                double interval = ActualInterval(range);
                bool startAndEnd = (LabelsMode & ChartAxisLabelsMode.StartWithStartAndEndValue) != 0;
                double tolerance = interval * 1e-9;
                double first = startAndEnd ? range.Start : Math.Ceiling(range.Start / interval - 1e-9) * interval;
                List<ChartAxisLabel> labels = new List<ChartAxisLabel>();
                for (int i = 0; i < MaxLabels; i++)
                {
                    double value = first + i * interval;
                    if (value > range.End + tolerance)
                    {
                        break;
                    }
                    labels.Add(NewLabel(value));
                }
                if (startAndEnd && (labels.Count == 0 || labels[labels.Count - 1].Value < range.End - tolerance))
                {
                    labels.Add(NewLabel(range.End));
                }
                return labels;
            }
        }

        internal ChartArea Area { get; set; }

        internal void Changed()
        {
            if (Area != null)
            {
                Area.Refresh();
            }
        }

        /// <summary>
        /// The interval between labels: Interval when positive, else a round one (1, 2 or 5 times a
        /// power of ten) that cuts the range into about five.
        /// </summary>
        internal double ActualInterval(DoubleRange range)
        {
            if (Interval > 0.0)
            {
                return Interval;
            }
            double span = Math.Abs(range.Delta);
            if (span == 0.0)
            {
                span = Math.Abs(range.Start) > 0.0 ? Math.Abs(range.Start) : 1.0;
            }
            double raw = span / 5.0;
            double magnitude = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
            double normal = raw / magnitude;
            return (normal <= 1.0 ? 1.0 : normal <= 2.0 ? 2.0 : normal <= 5.0 ? 5.0 : 10.0) * magnitude;
        }

        /// <summary>
        /// The values this axis shows: x values of the visible series of its area when horizontal,
        /// y values of the visible series that use it when vertical.
        /// </summary>
        internal IEnumerable<double> Values()
        {
            if (Area == null)
            {
                return Enumerable.Empty<double>();
            }
            bool horizontal = Orientation == Orientation.Horizontal;
            return Area.Series
                .Where(s => s.IsVisible && (horizontal ? s.XAxis == this : s.YAxis == this))
                .SelectMany(s => s.Points())
                .Select(p => horizontal ? p.X : p.Y)
                .Where(v => !double.IsNaN(v) && !double.IsInfinity(v));
        }

        private DoubleRange AutoRange()
        {
            double[] values = Values().ToArray();
            if (values.Length == 0)
            {
                return new DoubleRange(0, 1);
            }
            DoubleRange range = new DoubleRange(values.Min(), values.Max());
            if (RangePadding == ChartRangePaddingType.Auto)
            {
                double interval = ActualInterval(range);
                double start = Math.Floor(range.Start / interval) * interval;
                double end = Math.Ceiling(range.End / interval) * interval;
                range = new DoubleRange(start, end > start ? end : start + interval);
            }
            return range;
        }

        private ChartAxisLabel NewLabel(double value)
        {
            // Rounded to the interval's precision, so 0.1 * 3 reads 0.3.
            value = Math.Round(value, 12);
            string text = string.IsNullOrEmpty(LabelFormat) ? value.ToString() : value.ToString(LabelFormat);
            return new ChartAxisLabel(value, text);
        }
    }
}
