/*
 * Draws an outputset's graph tuples as a line-marker chart inside a tab, with one series per site
 * series property, each on its own vertical axis with a label on every point. Setting the site, or
 * the site raising OutputsetChanged, runs CleanChart and then CreateChartArea, which builds the X
 * axis, legend and bound series and computes _maxDelay. Y axes are built only in
 * chartSeries_TargetUpdated, when a series' Visible binding transfers true, and they read
 * _maxDelay, so the area must exist first. Hiding a series removes its axis and annotations, and
 * either change refreshes the legend. The chart can also be saved to a file.
 */
namespace AlroVex.SI.UI.TabItems
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using System.Windows.Threading;

    using Microsoft.Win32;

    using AlroVex.SI.Data;
    using AlroVex.SI.UI.Controls;

    using Syncfusion.Windows.Chart;

    public partial class GraphTabItem : OutputsetBasedTabItem
    {
        /// <summary>
        /// The one area currently built, or null after CleanChart or when there is no data to show;
        /// refreshLegend and the hide path read it.
        /// </summary>
        private ChartArea chartArea;
        /// <summary>
        /// Name of the Output_graph_tuple property used for X, both by the series binding and by
        /// reflection in addAnnotations, so the two always agree.
        /// </summary>
        private string _xPropertyName = "X_value";
        /// <summary>
        /// Largest value of both delay columns over all tuples, set in CreateChartArea and read
        /// when a delay graph's Y axis is scaled.
        /// </summary>
        private double _maxDelay;

        public GraphTabItem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Routed command owned by this tab; saveGraphCommand_Executed below saves the chart when
        /// it runs.
        /// </summary>
        public static RoutedCommand SaveGraphCommand = new RoutedCommand("SaveGraphCommand", typeof(GraphTabItem));

        public override void FocusOnContent()
        {
            // Focus is moved only while the tab is shown, and it goes into the main window's focus
            // scope.
            if (this.IsVisible)
            {
                FocusManager.SetFocusedElement(System.Windows.Application.Current.MainWindow, this.chart);
            }
        }

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // Unsubscribing stops the previous site's later outputset changes from rebuilding this
            // chart.
            if (args.OldValue != null)
            {
                (args.OldValue as global::AlroVex.SI.Data.Site).OutputsetChanged -= Site_OutputsetChanged;
            }
            // Runs even when the new site is null, so a cleared site leaves an empty chart.
            CleanChart();


            if (this.Site != null)
            {
                this.Site.OutputsetChanged += Site_OutputsetChanged;
                CreateChartArea();
            }
        }

        void Site_OutputsetChanged(object sender, EventArgs e)
        {
            // Invoke runs the rebuild on the dispatcher thread, which owns the chart elements, and
            // blocks the thread that raised the event until it finishes.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
            delegate()
            {
                CleanChart();
                CreateChartArea();
            }));
        }

        private void CleanChart()
        {
            // Each series is detached from TargetUpdated so it can't build axes after removal, and
            // its annotations and Y axis are dropped from the area.
            foreach (ChartArea chartArea in this.chart.Areas)
            {
                if (chartArea.Series != null)
                {
                    foreach (ChartSeries s in chartArea.Series)
                    {
                        s.TargetUpdated -= chartSeries_TargetUpdated;
                        s.Annotations.Items.Clear();
                        chartArea.Axes.Remove(s.YAxis);
                    }
                    chartArea.Series.Clear();
                }

                if (chartArea.Legend != null)
                {
                    chartArea.Legend.ItemsSource = null;
                    chartArea.Legend = null;
                }

                // Unhooked so a discarded area never refreshes a legend.
                chartArea.Loaded -= chartArea_Loaded;
            }
            this.chart.Areas.Clear();
            this.chartArea = null;
        }

        private void CreateChartArea()
        {
            // Without a site or tuples the chart stays empty and chartArea stays null.
            if (this.Site == null || this.Outputset == null || this.Outputset.Output_graph_tuples == null || this.Outputset.Output_graph_tuples.Count == 0)
            {
                return;
            }

            chartArea = new ChartArea();
            chartArea.Background = Brushes.Transparent;
            chartArea.BorderBrush = Brushes.Black;
            chartArea.BorderThickness = new Thickness(1.0);

            // Set the Loaded event handler, so Legend items can be added after the legend has been rendered
            chartArea.Loaded += chartArea_Loaded;

            // Initialise the axes and legend for the chart area, and add the chart area to the chart.
            var xAxis = new ChartAxis();
            xAxis.SetValue(ChartArea.ShowGridLinesProperty, true);
            xAxis.SmallTicksPerInterval = 0;
            xAxis.TickSize = 4.0;
            // Whole-number X labels; addAnnotations reuses this format for the X part of each
            // point label.
            xAxis.LabelFormat = "F0";
            xAxis.ZoomFactor = 1.0;
            xAxis.LineStroke = new Pen(Brushes.Black, 1.0);
            xAxis.TickLineStroke = new Pen(Brushes.Black, 1.0);
            xAxis.SetValue(ChartArea.GridLineStrokeProperty, new Pen(Brushes.Black, 0.5));

            // Picks the X axis header by analysis method; Method_not_set, Optimum_cycle_time
            // without an optimisation flag of 1, and values outside the enum leave it unset.
            AlroVex.SI.Data.enumSIAnalysisMethod analysisMethod = (enumSIAnalysisMethod)(this.Site.AnalysisData.Analysis_method);
            switch (analysisMethod)
            {
                case enumSIAnalysisMethod.Method_not_set:
                    break;

                case enumSIAnalysisMethod.Optimum_cycle_time:
                    if (this.Site.CurrentSequence != null && this.Site.CurrentSequence.Cycle_time_optimisation == 1)
                    {
                        xAxis.Header = TryFindResource("outputGraphsXAxisHeaderOptimumCycleTime") as string;
                    }
                    break;

                case enumSIAnalysisMethod.Sensitivity_Analysis:
                    // The resource string is used as a format string, with the analysed
                    // parameter's name as its argument.
                    xAxis.Header = string.Format(TryFindResource("outputGraphsXAxisHeaderSensitivityAnalysis") as string, 
                        this.Site.AnalysisData.AnalysedSensitivityParameter.ParameterName);
                    break;

                case enumSIAnalysisMethod.Design_Life_Analysis:
                    xAxis.Header = TryFindResource("outputGraphsXAxisHeaderDesignLifeAnalysis") as string;
                    break;

                case enumSIAnalysisMethod.Flow_Scale_Analysis:
                    xAxis.Header = TryFindResource("outputGraphsXAxisHeaderFlowScaleAnalysis") as string;
                    break;
            }

            chartArea.PrimaryAxis = xAxis;

            ChartLegend legend = new ChartLegend();
            // TryFindResource yields null when the template is missing, leaving the legend's
            // default item look.
            legend.ItemTemplate = TryFindResource("LegendsTemplate") as System.Windows.DataTemplate;
            legend.SetValue(ChartDockPanel.DockProperty, ChartDock.Right);
            legend.Orientation = System.Windows.Controls.Orientation.Vertical;
            legend.Background = Brushes.Transparent;
            legend.BorderThickness = new Thickness(0.0);
            legend.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            chartArea.Legend = legend;

            this.chart.Areas.Add(chartArea);            

            // Ascending order then LastOrDefault gives the maximum; e.g. worst-move delays 2, 7, 5
            // and average delays 3, 9 give _maxDelay 9. Count is known to be nonzero here.
            var lasti = Outputset.Output_graph_tuples.OrderBy(g => g.Delay_control_average_worstmov).LastOrDefault();
            if (lasti != null)
            {
                _maxDelay = lasti.Delay_control_average_worstmov;
            }

            lasti = Outputset.Output_graph_tuples.OrderBy(g => g.Delay_control_average).LastOrDefault();
            if (lasti != null && lasti.Delay_control_average > _maxDelay)
            {
                _maxDelay = lasti.Delay_control_average;
            }

            // One series per property in the site's sorted order, each bound one-way to the whole
            // tuple collection and reading X from _xPropertyName and Y from the property's
            // Datafieldname.
            foreach (var graph_seriesproperty in this.Site.SortedGraph_seriesproperty)
            {
                ChartSeries chartSeries = new ChartSeries();
                Binding b = new Binding();
                b.Source = this.Outputset;
                b.Path = new PropertyPath("Output_graph_tuples");
                b.Mode = BindingMode.OneWay;
                chartSeries.SetBinding(ChartSeries.DataSourceProperty, b);
                chartSeries.BindingPathX = _xPropertyName;
                chartSeries.BindingPathsY = new string[] { graph_seriesproperty.Datafieldname };
                // The property object rides in Tag; the TargetUpdated handler, addAnnotations and
                // the annotation header read it back.
                chartSeries.Tag = graph_seriesproperty;
                chartSeries.Label = graph_seriesproperty.Graphname;
                chartSeries.StrokeThickness = 3;
                chartSeries.Type = ChartTypes.LineMarker;
                // Points sit at their real X values, not at their index positions.
                chartSeries.IsIndexed = false;
                chartSeries.Interior = graph_seriesproperty.InteriorBrush;
                chartSeries.TargetUpdated += chartSeries_TargetUpdated;

                Binding visibleBinding = new Binding();
                visibleBinding.Source = graph_seriesproperty;
                visibleBinding.Path = new PropertyPath("Visible");
                // Raises TargetUpdated on the series on each Visible transfer, including the
                // first; the handler is attached above before this binding is set, so the first
                // transfer builds the Y axis.
                visibleBinding.NotifyOnTargetUpdated = true;
                visibleBinding.Mode = BindingMode.OneWay;
                chartSeries.SetBinding(ChartSeries.IsVisibleProperty, visibleBinding);

                AnnotationsCollection annotations = new AnnotationsCollection();
                annotations.AnnotationsTemplate = TryFindResource("AnnotTemplate") as System.Windows.DataTemplate;
                chartSeries.Annotations = annotations;

                chartArea.Series.Add(chartSeries);
            }

            // To ensure reasonable granularity in the X direction
            if (this.Outputset.Output_graph_tuples.Count > 1)
            {
                // A span from 1 up to 3 is widened to whole numbers with a step of 1: visible 2.4
                // to 4.1 (delta 1.7) becomes 2 to 5. A span from 3 up to 5 keeps its auto range
                // with a step of 1, and other spans are left as they are.
                var range = xAxis.VisibleRange;
                double rangeDelta = range.Delta;

                if (rangeDelta >= 1 && rangeDelta < 3)
                {
                    int newStart = (int)xAxis.VisibleRange.Start;
                    int newEnd = (int)xAxis.VisibleRange.End + 1;
                    xAxis.IsAutoSetRange = false;
                    xAxis.Range = new DoubleRange((double)newStart, (double)newEnd);
                    xAxis.Interval = 1.0;
                }
                else if (rangeDelta >= 3 && rangeDelta < 5)
                {
                    xAxis.Interval = 1.0;
                }                
            }
            else if (this.Outputset.Output_graph_tuples.Count == 1)
            {
                // A single point gets one unit either side; X = 10 gives a range of 9 to 11.
                var gt = this.Outputset.Output_graph_tuples[0];
                xAxis.IsAutoSetRange = false;
                xAxis.Range = new DoubleRange(gt.X_value - 1, gt.X_value + 1);
                xAxis.Interval = 1.0;
            }
        }

        void chartArea_Loaded(object sender, RoutedEventArgs e)
        {
            refreshLegend();
        }


        private void refreshLegend()
        {
            // Only visible series appear; the Where query is lazy and is evaluated when the legend
            // enumerates it.
            chartArea.Legend.ItemsSource = chartArea.Series.Where(s => s.IsVisible == true);
        }
        private void chartSeries_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            ChartSeries series = sender as ChartSeries;

            // Only Visible changes matter; other target updates are ignored.
            if (e.Property == ChartSeries.IsVisibleProperty)
            {
                if (series.IsVisible == true)
                {
                    if (this.Outputset != null && this.Outputset.Output_graph_tuples != null)
                    {
                        ChartAxis axis = new ChartAxis();
                        axis.Orientation = System.Windows.Controls.Orientation.Vertical;
                        axis.EnableZooming = false;
                        axis.LabelsMode = ChartAxisLabelsMode.AutoRotate | ChartAxisLabelsMode.StartWithStartAndEndValue;
                        System.Windows.Media.Pen pen = new Pen();
                        pen.Brush = (series.Tag as Graph_seriesproperty).InteriorBrush;
                        pen.Thickness = 1.0;
                        axis.LineStroke = pen;
                        System.Windows.Controls.TextBlock tb = new System.Windows.Controls.TextBlock();
                        tb.Text = (series.Tag as Graph_seriesproperty).AxisHeader;
                        tb.Margin = new Thickness(0.0, 20.0, 0.0, 0.0);
                        tb.Foreground = (series.Tag as Graph_seriesproperty).InteriorBrush;
                        axis.Header = tb;
                        Graph_seriesproperty gsp = series.Tag as Graph_seriesproperty;

                        // To keep the Longest delay axis scale reasonable (e.g. not so that a value of zero is charted as high as 
                        // a value of the largest queue delay)
                        if (gsp.Graphid == 4 || gsp.Graphid == 17)
                        {
                            // Puts the largest delay at 95% of the axis height: _maxDelay 19 gives
                            // end 20 and interval 2.
                            double end = (this._maxDelay / 9.5) * 10.0;
                            
                            double interval = end / 10.0;
                            
                            axis.IsAutoSetRange = false;
                            axis.Range = new DoubleRange(0, end);
                            
                            axis.Interval = interval;
                            // Below 1, decimals match the interval's first significant digit: 0.05
                            // has log10 −1.30, floored to −2, so F2; 0.5 gives F1.
                            if (interval > 0.0 && interval < 1.0)
                            {
                                double exponent = Math.Log10(interval);
                                axis.LabelFormat = string.Format("F{0}", Math.Abs((int)(Math.Floor(exponent))));
                            }
                            else
                                axis.LabelFormat = "F0";
                            series.YAxis = axis;
                        }
                        else  // end Longest delay axis scale
                        {
                            // The axis is given to the series before VisibleRange is read below.
                            axis.RangePadding = ChartRangePaddingType.Auto;
                            axis.IsAutoSetRange = true;
                            series.YAxis = axis;

                            
                            // To ensure that the axis starts at 0 if everything would be positive
                            if (gsp.Graphid != 3 && axis.VisibleRange.Start < 0.0 && axis.VisibleRange.End > 0.0)
                            {
                                var end = axis.VisibleRange.End;
                                axis.IsAutoSetRange = false;
                                axis.Range = new DoubleRange(0, end);
                            }
                            // Sets the label format to match the decimals on the labels it now
                            // shows.
                            axis.LabelFormat = axisLabelFormat(axis);
                        }
                        // Must follow the LabelFormat assignment, because addAnnotations reads the
                        // Y axis format.
                        addAnnotations(series);
                    }
                }
                else
                {
                    // A hidden series loses its point labels and its axis, so a later show builds
                    // both afresh.
                    series.Annotations.Items.Clear();
                    chartArea.Axes.Remove(series.YAxis);
                }
                // Runs after either branch so the legend tracks visibility.
                refreshLegend();
            }
        }

        private string axisLabelFormat(ChartAxis axis)
        {
            // Finds the largest count of digits after the current culture's decimal separator
            // among the visible label strings; labels "0.25" and "0.5" give F2, and no separators
            // or no string labels give F0.
            int maxDecimals = 0;

            foreach (ChartAxisLabel label in axis.VisibleLabels)
            {
                string labelString = label.Content as string;
                if (labelString != null)
                {
                    int commaIndex = labelString.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                    if (commaIndex >= 0)
                    {
                        maxDecimals = Math.Max(maxDecimals, labelString.Length - 1 - commaIndex);
                    }
                }
            }

            return "F" + maxDecimals;
        }

        private void addAnnotations(ChartSeries chartSeries)
        {
            // Reads X and Y by reflection using the same property names as the bindings, unboxing
            // each as float.
            System.Reflection.PropertyInfo xPropertyInfo = typeof(Output_graph_tuple).GetProperty(_xPropertyName);
            System.Reflection.PropertyInfo yPropertyInfo = typeof(Output_graph_tuple).GetProperty(chartSeries.BindingPathsY.First());

            foreach (Output_graph_tuple t in Outputset.Output_graph_tuples)
            {
                float xvalue = (float)xPropertyInfo.GetValue(t, null);
                float yvalue = (float)yPropertyInfo.GetValue(t, null);

                int decimalPlaces = 0;
                // Point labels show one decimal more than the Y axis: F2 on the axis gives F3,
                // e.g. "(12, 3.142)"; an unparsable format leaves 0, which becomes 1.
                int.TryParse(chartSeries.YAxis.LabelFormat.Substring(1), out decimalPlaces);
                decimalPlaces += 1;
                string labelString = string.Format("({0:" + chartSeries.XAxis.LabelFormat + "}, {1:F" + decimalPlaces + "})", xvalue, yvalue);

                // Header carries Nameresource, which Rectangle_Loaded turns into a brush resource
                // key.
                chartSeries.Annotations.Items.Add(new ChartSeriesAnnotation
                {
                    X = (double)xvalue,
                    Y = (double)yvalue,
                    Description = labelString,
                    Header = (chartSeries.Tag as Graph_seriesproperty).Nameresource
                });
            }
        }

        private void Rectangle_Loaded(object sender, RoutedEventArgs e)
        {
            Rectangle rect = sender as Rectangle;
            // Only rectangles bound to an annotation get a stroke; the brush is "brush_" plus its
            // header, or null when no such resource exists.
            if (!(rect.DataContext is ChartSeriesAnnotation))
                return;

            ChartSeriesAnnotation annot = rect.DataContext as ChartSeriesAnnotation;
            Brush brush = TryFindResource("brush_" + annot.Header) as Brush;
            rect.Stroke = brush;
        }

        private void saveGraphCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Bitmap(*.bmp)|*.bmp|" +
                         "JPEG(*.jpg,*.jpeg)|*.jpg;*.jpeg|" +
                         "Gif (*.gif)|*.gif|" +
                         "TIFF(*.tiff)|*.tiff|" +
                         "PNG(*.png)|*.png|" +
                         "WDP(*.wdp)|*.wdp|" +
                         "Xps file (*.xps)|*.xps|" +
                         "All files (*.*)|*.*";
            // The chart is saved only when the user confirms a file name; the filter offers image
            // formats, XPS and any file.
            if (dialog.ShowDialog() == true)
                this.chart.Save(dialog.FileName);
        }
    }
}
