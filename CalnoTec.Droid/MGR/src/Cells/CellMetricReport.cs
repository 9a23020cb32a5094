/*
 * Shows one metric report as a list cell whose title sits above an inner table of metric entries.
 * The inner table's height is derived from the bound entry count. The header state tints the
 * background and walks the table's child views to recolour their text. Taps on the cell's button,
 * and metric-entry taps reported through the table's command, both end in this cell's
 * CustomCommand1 with the report view model. CellMetricEntry renders each table row and colours a
 * negative value red.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using System;
using System.Collections.Generic;
using TinyIoC;
using CalnoTec.Core.MGR.Models.WeeklyReport;
using CalnoTec.Droid.MGR.Converters;
using CalnoTec.Droid.Shared.Extensions;

namespace CalnoTec.Droid.MGR.Cells
{
    public class CellMetricReport : CollectionItemView
    {
        /// <summary>
        /// Height of one table row in dp; the table is sized to this times the entry count.
        /// </summary>
        private const int c_itemHeight = 20;
        private RelativeLayout m_background;
        private FrameLayout m_loadingRoot;
        private TextView m_title;
        private CollectionControl m_table;
        private Color m_primaryColour;
        private Color m_primaryTextColour;
        private List<MetricReportEntry> m_data;
        private bool m_isHeader;
        private bool m_isLoaded;

        /// <summary>
        /// Setting the entries resizes the inner table so all rows fit without scrolling inside the
        /// cell.
        /// </summary>
        public List<MetricReportEntry> Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;

                UpdateTableHeight();
            }
        }

        /// <summary>
        /// Setting this restyles the cell immediately; the null-conditional calls in the restyle
        /// tolerate views not yet found.
        /// </summary>
        public bool IsHeader
        {
            get
            {
                return m_isHeader;
            }
            set
            {
                m_isHeader = value;

                UpdateBackgroundAndTextColour();
            }
        }

        /// <summary>
        /// Setting this fades or restores the loading overlay through UpdateLoadingState.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return m_isLoaded;
            }
            set
            {
                m_isLoaded = value;

                UpdateLoadingState();
            }
        }

        public CellMetricReport(Context context, object dataContext) : base(context, dataContext)
        {
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            m_background = FindViewById<RelativeLayout>(Resource.Id.background);
            m_title = FindViewById<TextView>(Resource.Id.title);
            m_loadingRoot = FindViewById<FrameLayout>(Resource.Id.loadingRoot);
            m_table = FindViewById<CollectionControl>(Resource.Id.metrictable);
            // Rows of the inner table are rendered by CellMetricEntry.
            m_table.RegisterView<CellMetricEntry>();
            var button = FindViewById<Button>(Resource.Id.button);
            // Same view as m_table, looked up again; the null checks let layouts without a button
            // or table inflate.
            var table = FindViewById<CollectionControl>(Resource.Id.metrictable);
            if (button != null)
            {
                button.Click += OnClicked;
            }
            if (table != null)
            {
                // Entries reported through the table's command are routed into
                // OnMetricTableClicked.
                table.CustomCommand1 = new ConsortiumCommand<MetricReportEntry>(OnMetricTableClicked);
            }
            var appThemeString = TinyIoCContainer.Current.Resolve<IConfigurationService>().AppTheme.PrimaryColor;

            m_primaryColour = ColorUtility.FromHexString(appThemeString).HeaderTransparency();
            m_primaryTextColour = Color.Black;

            // Bound last so the setters see the views and theme colour, and the table height
            // follows the bound Data.
            this.CreateBindingSet<CellMetricReport, MetricReportData>()
                .Bind(this).For(v => v.IsHeader).To(vm => vm.IsOverview)
                .Bind(this).For(v => v.IsLoaded).To(vm => vm.IsLoaded)
                .Bind(this).For(v => v.Data).To(vm => vm.Data)
                .Apply();
        }

        private void UpdateBackgroundAndTextColour()
        {
            if (IsHeader == true)
            {
                m_background?.SetBackgroundColor(m_primaryColour);
                m_title?.SetBackgroundColor(m_primaryColour);
                m_table?.SetBackgroundColor(m_primaryColour);
            }
            else
            {
                m_background?.SetBackgroundColor(Color.White);
                m_title?.SetBackgroundColor(Color.White);
                m_table?.SetBackgroundColor(Color.White);
            }

            // Both colours are black with the present values, so only the backgrounds change
            // between states.
            if (IsHeader == true)
            {
                m_title?.SetTextColor(m_primaryTextColour);
                // Recolours only the views present in the table at the time of this call.
                SetChildTextColour(m_table, m_primaryTextColour);
            }
            else
            {
                m_title?.SetTextColor(Color.Black);
                SetChildTextColour(m_table, Color.Black);
            }
        }

        /// <summary>
        /// Depth-first walk that recolours every TextView below the given group and invalidates it
        /// so the change is redrawn.
        /// </summary>
        private void SetChildTextColour(ViewGroup view, Color color)
        {
            if (view != null)
            {
                for (int i = 0; i < view.ChildCount; ++i)
                {
                    var nextChild = view.GetChildAt(i);
				
                    if (nextChild is TextView textView)
                    {
						textView.SetTextColor(color);
                        textView.Invalidate();
                    }
                    
                    // A child that is not a ViewGroup becomes null here and ends that branch at
                    // the null check.
                    SetChildTextColour(nextChild as ViewGroup, color);
                }
            }
        }
        
        /// <summary>
        /// Same fade as the KPI cell: the 250 ms duration is scaled by the remaining alpha, so 0.6
        /// to 0 takes 150 ms, while a return to loading snaps to fully visible.
        /// </summary>
        private void UpdateLoadingState()
        {
            var oldTargetAlpha = m_loadingRoot.Alpha;
            float newTargetAlpha = IsLoaded == true ? 0 : 1;

            long duration = 250;

            long animationDuration = (long)(Math.Abs(oldTargetAlpha - newTargetAlpha) * duration);

            if (IsLoaded)
            {
                m_loadingRoot?.Animate().Alpha(newTargetAlpha).SetDuration(animationDuration);
            }
            else
            {
                m_loadingRoot.Alpha = newTargetAlpha;
            }
        }

        /// <summary>
        /// Sizes the table to the entry count, so a null Data gives 0 and five entries give 5 × 20
        /// = 100 dp converted to pixels.
        /// </summary>
        private void UpdateTableHeight()
        {
            if (m_table == null)
            {
                return;
            }
            int entryCount = 0;
            if (Data != null)
            {
                entryCount = Data.Count;
            }

            // The layout params are modified and reassigned so the new height is applied.
            var layoutParams = m_table.LayoutParameters;
            layoutParams.Height = UIUtility.ConvertDpToPixels(this, entryCount * c_itemHeight);
            m_table.LayoutParameters = layoutParams;

            m_table.Invalidate();

        }
        

        /// <summary>
        /// The clicked entry is passed only as the sender, which OnClicked ignores, so the command
        /// receives the whole report.
        /// </summary>
        void OnMetricTableClicked(MetricReportEntry entryClicked)
        {
            OnClicked(entryClicked, EventArgs.Empty);
        }
        /// <summary>
        /// Runs this cell's CustomCommand1 with the bound MetricReportData when the command exists
        /// and allows it.
        /// </summary>
        private void OnClicked(object sender, EventArgs e)
        {
            if (CustomCommand1 != null && CustomCommand1.CanExecute(BindContext as MetricReportData))
            {
                CustomCommand1.Execute(BindContext as MetricReportData);
            }
        }
    }

    /// <summary>
    /// One row of the metric table: a name and a formatted value, with the value turning red when
    /// negative.
    /// </summary>
    public class CellMetricEntry : CollectionItemView
    {
        private TextView Name { get; set; }
        private TextView Value { get; set; }
        private bool m_isSummary;

        /// <summary>
        /// Changing the summary flag is what triggers a colour refresh; the colour itself depends
        /// on the entry's value.
        /// </summary>
        public bool IsSummary
        {
            get
            {
                return m_isSummary;
            }
            set
            {
                m_isSummary = value;
                UpdateTextColour();
            }
        }

        private MetricReportEntry VM => BindContext as MetricReportEntry;

        public CellMetricEntry(Context context, object dataContext) : base(context, dataContext)
        {
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            Name = FindViewById<TextView>(Resource.Id.name);
            Value = FindViewById<TextView>(Resource.Id.value);
            Click += OnClicked;

            // VM.CurrencySymbol is read once when the binding is built, so the bind context must
            // already be a MetricReportEntry at inflation.
            this.CreateBindingSet<CellMetricEntry, MetricReportEntry>()
                .Bind(this).For(v => v.IsSummary).To(vm => vm.IsSummary)
                .Bind(Value).For(v => v.Text).ToViewModel().WithConversion(new ReportMetricValueFormatConverter(), VM.CurrencySymbol)
                .Apply();
        }

        private void UpdateTextColour()
        {
            var defaultColour = Color.Black;
            if (Name != null)
            {
                Name.SetTextColor(defaultColour);
            }
            if (Value != null)
            {
                // A null value counts as 0 and keeps the default colour; only values below zero
                // turn red.
                if (VM.Value.GetValueOrDefault() < 0)
                {
                    Value.SetTextColor(Color.Red);
                }
                else
                {
                    Value.SetTextColor(defaultColour);
                }
            }
        }

        /// <summary>
        /// Runs CustomCommand1 with this row's entry when the command exists and allows it.
        /// </summary>
        private void OnClicked(object sender, EventArgs e)
        {
            if (CustomCommand1 != null && CustomCommand1.CanExecute(BindContext as MetricReportEntry))
            {
                CustomCommand1.Execute(BindContext as MetricReportEntry);
            }
        }
    }
}
