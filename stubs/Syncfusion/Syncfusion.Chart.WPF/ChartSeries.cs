// Stand-in for the vendor's chart series, legend and annotations (Syncfusion.Chart.WPF): the data of
// one line of a plain WPF chart area. Only the members that the application's graph tab uses.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Chart
{
    public enum ChartTypes
    {
        /// <summary>A line through the points.</summary>
        Line,

        /// <summary>A line through the points, with a mark at each.</summary>
        LineMarker
    }

    /// <summary>
    /// A series of points read from the items of DataSource: x from the property BindingPathX (or
    /// the item's index when IsIndexed), y from the first of BindingPathsY. It is drawn, while
    /// IsVisible, against the area's PrimaryAxis (or XAxis) and its YAxis, with its Annotations.
    /// </summary>
    public class ChartSeries : FrameworkElement
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(object), typeof(ChartSeries), new PropertyMetadata(null, DataSourcePropertyChanged));

        public static new readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(ChartSeries), new PropertyMetadata(true, ValueChanged));

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(ChartSeries), new PropertyMetadata(null, ValueChanged));

        public static readonly DependencyProperty InteriorProperty =
            DependencyProperty.Register("Interior", typeof(Brush), typeof(ChartSeries), new PropertyMetadata(Brushes.Black, ValueChanged));

        private string _bindingPathX;
        private IEnumerable<string> _bindingPathsY;
        private double _strokeThickness = 1.0;
        private ChartTypes _type = ChartTypes.Line;
        private bool _isIndexed;
        private ChartAxis _xAxis;
        private ChartAxis _yAxis;
        private AnnotationsCollection _annotations;

        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public new bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public Brush Interior
        {
            get { return (Brush)GetValue(InteriorProperty); }
            set { SetValue(InteriorProperty, value); }
        }

        public string BindingPathX { get { return _bindingPathX; } set { _bindingPathX = value; Changed(); } }

        public IEnumerable<string> BindingPathsY { get { return _bindingPathsY; } set { _bindingPathsY = value; Changed(); } }

        public double StrokeThickness { get { return _strokeThickness; } set { _strokeThickness = value; Changed(); } }

        public ChartTypes Type { get { return _type; } set { _type = value; Changed(); } }

        public bool IsIndexed { get { return _isIndexed; } set { _isIndexed = value; Changed(); } }

        /// <summary>
        /// The horizontal axis; the area's PrimaryAxis when not set.
        /// </summary>
        public ChartAxis XAxis
        {
            get { return _xAxis ?? (Area != null ? Area.PrimaryAxis : null); }
            set { _xAxis = value; Changed(); }
        }

        /// <summary>
        /// The vertical axis; setting it adds the axis to the area's Axes.
        /// </summary>
        public ChartAxis YAxis
        {
            get { return _yAxis; }
            set
            {
                _yAxis = value;
                if (Area != null && value != null && !Area.Axes.Contains(value))
                {
                    Area.Axes.Add(value);
                }
                Changed();
            }
        }

        public AnnotationsCollection Annotations
        {
            get { return _annotations; }
            set
            {
                if (_annotations != null)
                {
                    _annotations.Items.CollectionChanged -= Annotations_CollectionChanged;
                }
                _annotations = value;
                if (value != null)
                {
                    value.Items.CollectionChanged += Annotations_CollectionChanged;
                }
                Changed();
            }
        }

        internal ChartArea Area { get; set; }

        /// <summary>
        /// The points of the series, in the order of its items.
        /// </summary>
        internal IEnumerable<Point> Points()
        {
            IEnumerable items = DataSource as IEnumerable;
            string pathY = BindingPathsY != null ? BindingPathsY.FirstOrDefault() : null;
            if (items == null || pathY == null)
            {
                yield break;
            }
            int index = 0;
            foreach (object item in items)
            {
                double x = IsIndexed ? index : ValueOf(item, BindingPathX);
                yield return new Point(x, ValueOf(item, pathY));
                index++;
            }
        }

        internal void Changed()
        {
            if (Area != null)
            {
                Area.Refresh();
            }
        }

        private static double ValueOf(object item, string propertyName)
        {
            PropertyInfo property = propertyName != null ? item.GetType().GetProperty(propertyName) : null;
            object value = property != null ? property.GetValue(item, null) : null;
            return value != null ? System.Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture) : double.NaN;
        }

        private static void DataSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChartSeries series = (ChartSeries)d;
            INotifyCollectionChanged oldItems = e.OldValue as INotifyCollectionChanged;
            if (oldItems != null)
            {
                oldItems.CollectionChanged -= series.DataSource_CollectionChanged;
            }
            INotifyCollectionChanged newItems = e.NewValue as INotifyCollectionChanged;
            if (newItems != null)
            {
                newItems.CollectionChanged += series.DataSource_CollectionChanged;
            }
            series.Changed();
        }

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChartSeries)d).Changed();
        }

        private void DataSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Changed();
        }

        private void Annotations_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Changed();
        }
    }

    /// <summary>
    /// Marks at points of a series: each item of Items (a ChartSeriesAnnotation) is shown through
    /// AnnotationsTemplate, centred on its X and Y.
    /// </summary>
    public class AnnotationsCollection
    {
        private readonly ObservableCollection<object> _items = new ObservableCollection<object>();

        public ObservableCollection<object> Items
        {
            get { return _items; }
        }

        public DataTemplate AnnotationsTemplate { get; set; }
    }

    public class ChartSeriesAnnotation
    {
        public double X { get; set; }

        public double Y { get; set; }

        public string Description { get; set; }

        public object Header { get; set; }
    }

    /// <summary>
    /// The legend of a chart area: lists the series in ItemsSource through ItemTemplate, each entry
    /// having its series as DataContext.
    /// </summary>
    public class ChartLegend : ItemsControl
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(Orientation), typeof(ChartLegend), new PropertyMetadata(Orientation.Vertical, OrientationPropertyChanged));

        public ChartLegend()
        {
            ApplyOrientation();
        }

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        // The series are elements, but an entry shows each through a template instead.
        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return false;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ((ContentPresenter)element).DataContext = item;
        }

        private static void OrientationPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ChartLegend)d).ApplyOrientation();
        }

        private void ApplyOrientation()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }
    }
}
