// Stand-in for the vendor's chart (Syncfusion.Chart.WPF): a plain WPF chart whose areas draw line
// series against a horizontal axis and one vertical axis per series, with a legend and annotations.
// Only the members that the application's graph tab uses.

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps.Packaging;

namespace Syncfusion.Windows.Chart
{
    /// <summary>
    /// Shows its Areas one above the other; Save writes what it shows to a file.
    /// </summary>
    public class Chart : Control
    {
        private readonly ObservableCollection<ChartArea> _areas = new ObservableCollection<ChartArea>();
        private readonly UniformGrid _host = new UniformGrid { Columns = 1 };

        public Chart()
        {
            AddLogicalChild(_host);
            AddVisualChild(_host);
            _areas.CollectionChanged += Areas_CollectionChanged;
        }

        public ObservableCollection<ChartArea> Areas
        {
            get { return _areas; }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _host;
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { _host }.GetEnumerator(); }
        }

        /// <summary>
        /// Writes the chart as shown, on white, to the file; the extension picks the format (bmp,
        /// jpg/jpeg, gif, tif/tiff, png, wdp, xps), and any other extension gives PNG.
        /// </summary>
        public void Save(string fileName)
        {
            Size size = new Size(ActualWidth, ActualHeight);
            if (size.Width < 1 || size.Height < 1)
            {
                size = new Size(640, 480);
                Measure(size);
                Arrange(new Rect(size));
                UpdateLayout();
            }
            DrawingVisual picture = new DrawingVisual();
            using (DrawingContext dc = picture.RenderOpen())
            {
                Rect bounds = new Rect(size);
                dc.DrawRectangle(Brushes.White, null, bounds);
                dc.DrawRectangle(new VisualBrush(this) { Viewbox = bounds, ViewboxUnits = BrushMappingMode.Absolute }, null, bounds);
            }

            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".xps")
            {
                File.Delete(fileName);
                using (XpsDocument document = new XpsDocument(fileName, FileAccess.ReadWrite))
                {
                    XpsDocument.CreateXpsDocumentWriter(document).Write(picture);
                }
                return;
            }

            BitmapEncoder encoder;
            switch (extension)
            {
                case ".bmp": encoder = new BmpBitmapEncoder(); break;
                case ".jpg":
                case ".jpeg": encoder = new JpegBitmapEncoder(); break;
                case ".gif": encoder = new GifBitmapEncoder(); break;
                case ".tif":
                case ".tiff": encoder = new TiffBitmapEncoder(); break;
                case ".wdp": encoder = new WmpBitmapEncoder(); break;
                default: encoder = new PngBitmapEncoder(); break;
            }
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(picture);
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            using (FileStream stream = File.Create(fileName))
            {
                encoder.Save(stream);
            }
        }

        private void Areas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _host.Children.Clear();
            foreach (ChartArea area in _areas)
            {
                _host.Children.Add(area);
            }
        }
    }

    /// <summary>
    /// A plot of Series against PrimaryAxis (horizontal) and each series' YAxis (vertical), with
    /// the Legend docked beside it. Axes holds the axes the area draws.
    /// </summary>
    public class ChartArea : Control
    {
        /// <summary>
        /// Set on an axis: grid lines across the plot at its labels.
        /// </summary>
        public static readonly DependencyProperty ShowGridLinesProperty =
            DependencyProperty.RegisterAttached("ShowGridLines", typeof(bool), typeof(ChartArea), new PropertyMetadata(false, AxisValueChanged));

        /// <summary>
        /// Set on an axis: the pen of its grid lines.
        /// </summary>
        public static readonly DependencyProperty GridLineStrokeProperty =
            DependencyProperty.RegisterAttached("GridLineStroke", typeof(Pen), typeof(ChartArea), new PropertyMetadata(null, AxisValueChanged));

        private readonly ObservableCollection<ChartSeries> _series = new ObservableCollection<ChartSeries>();
        private readonly ObservableCollection<ChartAxis> _axes = new ObservableCollection<ChartAxis>();
        private readonly Border _border = new Border();
        private readonly ChartDockPanel _dock = new ChartDockPanel();
        private readonly ChartPlot _plot;
        private ChartAxis _primaryAxis;
        private ChartLegend _legend;

        public ChartArea()
        {
            _plot = new ChartPlot(this);
            _dock.Children.Add(_plot);
            _border.Child = _dock;
            _border.SetBinding(Border.BackgroundProperty, new Binding("Background") { Source = this });
            _border.SetBinding(Border.BorderBrushProperty, new Binding("BorderBrush") { Source = this });
            _border.SetBinding(Border.BorderThicknessProperty, new Binding("BorderThickness") { Source = this });
            AddLogicalChild(_border);
            AddVisualChild(_border);
            _series.CollectionChanged += Series_CollectionChanged;
            _axes.CollectionChanged += Axes_CollectionChanged;
        }

        public ObservableCollection<ChartSeries> Series
        {
            get { return _series; }
        }

        public ObservableCollection<ChartAxis> Axes
        {
            get { return _axes; }
        }

        public ChartAxis PrimaryAxis
        {
            get { return _primaryAxis; }
            set
            {
                if (_primaryAxis != null)
                {
                    _axes.Remove(_primaryAxis);
                }
                _primaryAxis = value;
                if (value != null && !_axes.Contains(value))
                {
                    _axes.Add(value);
                }
                Refresh();
            }
        }

        public ChartLegend Legend
        {
            get { return _legend; }
            set
            {
                if (_legend != null)
                {
                    _dock.Children.Remove(_legend);
                }
                _legend = value;
                if (value != null)
                {
                    // The plot, added last, fills what the legend leaves.
                    _dock.Children.Insert(0, value);
                }
            }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _border;
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { _border }.GetEnumerator(); }
        }

        internal void Refresh()
        {
            _plot.Invalidate();
        }

        private static void AxisValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ChartAxis axis = d as ChartAxis;
            if (axis != null)
            {
                axis.Changed();
            }
        }

        private void Series_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ChartSeries series in e.OldItems)
                {
                    series.Area = null;
                }
            }
            foreach (ChartSeries series in _series)
            {
                series.Area = this;
                if (series.YAxis != null && !_axes.Contains(series.YAxis))
                {
                    _axes.Add(series.YAxis);
                }
            }
            Refresh();
        }

        private void Axes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (ChartAxis axis in e.OldItems)
                {
                    axis.Area = null;
                }
            }
            foreach (ChartAxis axis in _axes)
            {
                axis.Area = this;
            }
            Refresh();
        }
    }

    public enum ChartDock
    {
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>
    /// The dock panel of a chart area: an element goes to the side its ChartDockPanel.Dock names.
    /// </summary>
    public class ChartDockPanel : DockPanel
    {
        public static new readonly DependencyProperty DockProperty =
            DependencyProperty.RegisterAttached("Dock", typeof(ChartDock), typeof(ChartDockPanel), new PropertyMetadata(ChartDock.Left, DockPropertyChanged));

        private static void DockPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;
            if (element != null)
            {
                DockPanel.SetDock(element, (Dock)(int)(ChartDock)e.NewValue);
            }
        }
    }
}
