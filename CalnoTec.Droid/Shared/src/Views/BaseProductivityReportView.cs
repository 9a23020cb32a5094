/*
 * Shows a productivity report fragment with a tab strip, a metric table and a column chart, all
 * fed by a BaseProductivityReportViewModel through bindings. OnViewCreated finds and styles the
 * views with theme colours read in the constructor, builds the empty chart, and only then applies
 * the bindings. Each new GraphData from the view model rebuilds the chart's series from scratch,
 * each series coloured by its base colour and position. Tab taps go back to the view model, and
 * the chart follows the fragment's pause and resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using Com.CalmeLia.Charts;
using TinyIoC;
using CalnoTec.Core.ProductivityReport.Models;
using CalnoTec.Core.ViewModels;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Converters;
using ProductivityModule.Droid.Shared.Cells;

namespace CalnoTec.Droid.Shared.Views
{
    public class BaseProductivityReportView : ConsortiumFragment
    {
        /// <summary>
        /// Empty when no view model is bound or it has no currency service; SetGraphData puts this
        /// in front of the y-axis label format.
        /// </summary>
        public string CurrencySymbol => VM?.CurrencyConverterService != null ? VM.CurrencyConverterService.CurrencySymbol : string.Empty;
        public override Type AttachTarget => typeof(ConsortiumDrawerView);
        public BaseProductivityReportViewModel VM => BindContext as BaseProductivityReportViewModel;
        public List<ProductivityReportTab> Tabs
        {
            get => m_tabs;
            set
            {
                m_tabs = value;
                UpdateTabs();
            }
        }
        /// <summary>
        /// Bound to the view model's GraphData; every assignment, null included, rebuilds the chart
        /// through SetGraphData, so the chart must already exist.
        /// </summary>
        public List<ProductivityGraphData> GraphData
        {
            get => m_graphData;
            set
            {
                m_graphData = value;
                SetGraphData();
            }
        }
        /// <summary>
        /// Bound to the view model's TotalTabs. Padding is 200 split between the tabs by integer
        /// division, so 4 tabs give 50 and 3 give 66, while 0 or a negative count falls back to
        /// 200; nothing is applied until the segmented control has been found.
        /// </summary>
        public int TotalTabs
        {
            get => m_totalTabs;
            set
            {
                m_totalTabs = value;

                if(m_segmentedControl != null)
                {
                    m_segmentedControl.HorizontalPadding = value > 0 ? 200 / value : 200;
                }
            }
        }

        private IConfigurationService m_configService;

        private CollectionControl m_metricTable;
        private SegmentedControl m_segmentedControl;
        private RoundedFrameLayout m_tabsFrame;

        private Android.Graphics.Color m_primaryColour;
        private Android.Graphics.Color m_primaryTextColour;

        private Com.CalmeLia.Charts.IPelroriaChart m_pelroriaChart;
        private ChartView m_chart;

        private List<ProductivityReportTab> m_tabs;
        private List<ProductivityGraphData> m_graphData;

        public int m_totalTabs;

        public BaseProductivityReportView() : this(Resource.Layout.BaseProductivityReportView)
        {
        }

        /// <summary>
        /// The configuration service is resolved from the TinyIoC container, so it must be
        /// registered before the fragment is built, and both theme colours are parsed from hex
        /// strings only here.
        /// </summary>
        public BaseProductivityReportView(int layout) : base(layout)
        {
            m_configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            m_primaryColour = ColorUtility.FromHexString(m_configService.AppTheme.PrimaryColor);
            m_primaryTextColour = ColorUtility.FromHexString(m_configService.AppTheme.PrimaryTextColor);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            m_metricTable = view.FindViewById<CollectionControl>(Resource.Id.productivityReportMetricTable);
            m_metricTable.RegisterSection<ProductivityReportSectionCell>();
            m_metricTable.RegisterView<ProductivityReportDataCell>();

            m_tabsFrame = view.FindViewById<RoundedFrameLayout>(Resource.Id.productivity_tabs_frame);
            m_tabsFrame.SetBorderColor(m_primaryColour);

            m_segmentedControl = View.FindViewById(Resource.Id.productivity_tabs) as SegmentedControl;
            m_segmentedControl.OnSelectionChanged += SegmentedControl_OnSelectionChanged;
            // The colours swap between states: the selected segment is filled with the primary
            // colour and labelled in the primary text colour, and unselected segments use the
            // reverse.
            m_segmentedControl.SelectedColor = m_primaryColour;
            m_segmentedControl.UnSelectedColor = m_primaryTextColour;
            m_segmentedControl.SelectedTextColor = m_primaryTextColour;
            m_segmentedControl.UnSelectedTextColor = m_primaryColour;

            // The chart has to exist before the binding set is applied, because binding GraphData
            // calls SetGraphData, which reads m_pelroriaChart.
            CreateGraph();

            // Segments come from the view model's Tabs through
            // ProductivityTabsToSegmentsConverter, while TotalTabs and GraphData go to this view's
            // own setters.
            this.CreateBindingSet<BaseProductivityReportView, BaseProductivityReportViewModel>()
                 .Bind(this).For(v => v.TotalTabs).To(vm => vm.TotalTabs)
                 .Bind(m_segmentedControl).For(v => v.Segments).To(vm => vm.Tabs).WithConversion(new ProductivityTabsToSegmentsConverter())
                 .Bind(this).For(v => v.GraphData).To(vm => vm.GraphData)
                 .Apply();
        }

        private void UpdateTabs()
        {
        }

        /// <summary>
        /// Forwards the tapped segment's index to the view model; taps that arrive while no view
        /// model is bound are ignored.
        /// </summary>
        private void SegmentedControl_OnSelectionChanged(int tabIndex)
        {
            if(VM == null)
            {
                return;
            }

            VM.OnTabSelected(tabIndex);
        }

        /// <summary>
        /// Sets up the chart once: a category x axis and a number y axis with thin black lines and
        /// small ticks, a bordered legend below the plot area, and white backgrounds. No series are
        /// added here.
        /// </summary>
        private void CreateGraph()
        {
            m_chart = View.FindViewById(Resource.Id.chart) as ChartView;
            m_pelroriaChart = m_chart.PelroriaChart;

            CategoryAxis xAxis = new CategoryAxis();
            xAxis.Style.LineWidth = 1;
            xAxis.Style.LineColor = (int)Android.Graphics.Color.Black;
            xAxis.Style.TickStyle.LabelTextSize = 10;
            xAxis.Style.TickStyle.LineLength = 5;
            m_pelroriaChart.XAxis = xAxis;

            NumberAxis yAxis = new NumberAxis();
            yAxis.Style.LineWidth = 1;
            yAxis.Style.LineColor = (int)Android.Graphics.Color.Black;
            yAxis.Style.TickStyle.LabelTextSize = 10;
            yAxis.Style.TickStyle.LineLength = 5;
            yAxis.RangePaddingHigh = 10;
            m_pelroriaChart.YAxis = yAxis;

            m_pelroriaChart.Legend.Visibility = Android.Views.ViewStates.Visible;
            m_pelroriaChart.Legend.LegendPosition = Legend.Position.BottomCenter;
            m_pelroriaChart.Legend.LegendPlacement = Legend.Placement.OutsidePlotArea;
            m_pelroriaChart.Legend.Style.BackgroundColor = (int)Android.Graphics.Color.White;
            m_pelroriaChart.Legend.Style.BorderColor = m_primaryColour;
            m_pelroriaChart.Legend.Style.BorderWidth = 1.0f;
            m_pelroriaChart.Legend.Style.TextSize = 10;
            m_pelroriaChart.Legend.Style.Padding = 4;
            m_pelroriaChart.Legend.Style.CornerRadius = 30.0f;
            m_pelroriaChart.Legend.Style.SymbolCornerRadius = 10;
            m_pelroriaChart.Legend.Style.SymbolAlignment = Legend.SymbolAlignment.Right;
            m_pelroriaChart.Legend.Style.SymbolLabelGap = 0.0f;

            m_pelroriaChart.Style.BackgroundColor = (int)Android.Graphics.Color.White;
            m_pelroriaChart.Style.PlotAreaBackgroundColor = (int)Android.Graphics.Color.White;
            m_pelroriaChart.Style.CanvasBackgroundColor = (int)Android.Graphics.Color.White;
            m_pelroriaChart.YAxis.TickMarkClippingModeHigh = TickMark.ClippingMode.NeitherPersist;
        }

        /// <summary>
        /// Removes every existing series, then adds one column series per GraphData item plotting
        /// each entry's Day against its Value, and redraws. A null GraphData leaves the chart empty
        /// and returns before RedrawChart.
        /// </summary>
        private void SetGraphData()
        {
            // Copying into a list means removing series does not change the collection being
            // looped over.
            List<Series> series = m_pelroriaChart.Series.ToList();

            if(series != null)
            {
                foreach(Series s in series)
                {
                    if(s != null)
                    {
                        s.AnimationEnabled = false;
                        m_pelroriaChart.RemoveSeries(s);
                    }
                }
            }

            if(GraphData == null)
            {
                return;
            }

            foreach(ProductivityGraphData seriesData in GraphData)
            {
                SimpleDataAdapter dataAdaptor = new SimpleDataAdapter();

                foreach(ProductivityGraphDataEntry entry in seriesData.Data)
                {
                    dataAdaptor.Add(new DataPoint(entry.Day, entry.Value));
                }

                // After the clear above, Series.Count is the number of series added so far in this
                // loop, so it works as this series' position.
                int colour = GetColourForIndex(seriesData.Colour, m_pelroriaChart.Series.Count);

                ColumnSeries columnSeries = new ColumnSeries();
                columnSeries.DataAdapter = dataAdaptor;
                columnSeries.Title = seriesData.Title;
                // The y axis is shared, so each series overwrites the label format and the last
                // item in GraphData decides whether labels carry the currency symbol.
                NumberAxis yAxis = m_pelroriaChart.YAxis as NumberAxis;

                if(yAxis != null)
                {
                    yAxis.LabelFormat = seriesData.UsesCurrency ? new Java.Text.DecimalFormat(String.Format("{0}0", CurrencySymbol)) : new Java.Text.DecimalFormat("0");
                }

                columnSeries.Style.AreaColor = colour;
                columnSeries.Style.AreaColorGradient = colour;
                columnSeries.Style.LineShown = false;

                columnSeries.AnimationEnabled = true;
                columnSeries.EntryAnimation.YScaleCurve = new Com.CalmeLia.Charts.BounceAnimationCurve();
                columnSeries.EntryAnimation.Duration = 1;
                columnSeries.EntryAnimation.YOrigin = 0.0f;

                columnSeries.ExitAnimation.YScaleCurve = new Com.CalmeLia.Charts.FlatAnimationCurve();
                columnSeries.ExitAnimation.Duration = 0;
                columnSeries.ExitAnimation.YOrigin = 0.0f;

                m_pelroriaChart.AddSeries(columnSeries);
            }

            m_pelroriaChart.RedrawChart();
        }

        /// <summary>
        /// Spreads series around the colour wheel: the base hue is scaled from 0..360 to 0..1,
        /// shifted down by index / GraphData.Count, wrapped back into 0..1, and rebuilt with
        /// saturation and value of 0.9. A base hue of 180 with three series gives 180, 60 and 300
        /// (the last from -0.1667 wrapped to 0.8333).
        /// </summary>
        private int GetColourForIndex(string colour, int index)
        {
            Android.Graphics.Color color = ColorUtility.FromHexString(colour);
            float hue = color.GetHue() / 360;
            hue -= ((float)index / GraphData.Count);

            while(hue > 1 || hue < 0)
            {
                if(hue > 1)
                {
                    hue -= 1;
                }

                if(hue < 0)
                {
                    hue += 1;
                }
            }

            return (int)Android.Graphics.Color.HSVToColor(new float[] { hue * 360, 0.9f, 0.9f });
        }

        /// <summary>
        /// m_chart is set only in OnViewCreated, so these lifecycle calls rely on the view having
        /// been created.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            m_chart.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
            m_chart.OnResume();
        }
    }
}
