/*
 * Android fragments for the manager screens: a schedule list with search, exception switches and
 * coloured coverage and accuracy figures, plus three time-off screens for adding a comment,
 * viewing details and listing request info. Each fragment passes its layout resource to the base
 * constructor, finds and configures its views in OnViewCreated, then binds view properties and
 * buttons to its view model. Nav bar buttons added in OnViewCreated are removed again in
 * OnDestroyView, so a re-created view does not stack duplicate buttons.
 */
using System;
using Android.OS;
using Android.Views;
using TinyIoC;
using Consortium.Client.Droid;
using Android.Widget;
using Consortium.Client.Core;
using CalnoTec.Core.Services;
using CalnoTec.Core.MGR.ViewModels;
using Consortium.Controls.Droid;
using CalnoTec.Droid.MGR.Cells.Schedule;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.Shared.Controls;
using CalnoTec.Droid.Shared.Cells;
using Android.Content;
using Android.Text;
using Android.Graphics;
using Android.Text.Style;
using CalnoTec.Droid.Shared.Extensions;
using CalnoTec.Droid.MGR.Controls;
using Android.Runtime;
using Android.Views.InputMethods;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerScheduleView : ConsortiumFragment
    {
        /// <summary>
        /// Position passed to NavBar.InsertRightBarButton when the filter button is added among the
        /// right-hand buttons.
        /// </summary>
        private const int RightmostButtonIndex = 1;

        private const string PercentSymbol = "%";

        private readonly IESSConfigurationService m_essConfig;
        private CollectionControl m_schedule;
        private Switch m_scheduleCoverageExceptionToggle;
        private Switch m_exceptionToggle;
        private RefreshContainer _swipeRefreshLayout;
        private ScheduleSearchViewCell _searchViewCell;
        private TextView _scheduleAccuracyLabel;
        private TextView _scheduleCoverageLabel;

        private int m_index = 0;
        /// <summary>
        /// The setter always stores the index but scrolls only when it falls inside the current
        /// items. With 5 items, 0 to 4 select a row, while -1 or 5 are kept without moving the
        /// list.
        /// </summary>
        public int CenterOnIndex
        {
            get { return m_index; }
            set
            {
                m_index = value;

                if (m_schedule?.Items != null && m_index >= 0 && m_index < m_schedule.Items.Count)
                {
                    m_schedule.SetSelection(m_index);
                }
            }
        }

        private bool m_activeFilters = false;
        public BarButton FilterButton { get; set; }
        /// <summary>
        /// Swaps the filter icon between its active and inactive drawable, picking one of two icon
        /// pairs by the configuration flag. FilterButton must already exist, which holds once
        /// OnViewCreated has created it before the bindings are applied.
        /// </summary>
        public bool ActiveFilters
        {
            get { return m_activeFilters; }
            set
            {
                m_activeFilters = value;

                if (m_essConfig.PELDAVIKScheduleFilteringEnabled)
                {
                    FilterButton.SetBackgroundResource(value ? Resource.Drawable.IconPELDAVIKFilterActive : Resource.Drawable.IconPELDAVIKFilterInactive);
                }
                else
                {
                    FilterButton.SetBackgroundResource(value ? Resource.Drawable.IconFilterActive : Resource.Drawable.IconFilterInactive);
                }
            }
        }

        private string _scheduleCoverage;
        /// <summary>
        /// Stores the text and redraws the coverage label. Before OnViewCreated the label is null,
        /// so the value is only stored.
        /// </summary>
        public string ScheduleCoverage
        {
            get { return _scheduleCoverage; }
            set
            {
                _scheduleCoverage = value;
                SetColoredPercentValue(_scheduleCoverageLabel, value);
            }
        }

        private string _scheduleAccuracy;
        /// <summary>
        /// Same as ScheduleCoverage, but for the accuracy label.
        /// </summary>
        public string ScheduleAccuracy
        {
            get { return _scheduleAccuracy; }
            set
            {
                _scheduleAccuracy = value;
                SetColoredPercentValue(_scheduleAccuracyLabel, value);
            }
        }

        /// <summary>
        /// Looks up the search cell among the schedule's children on first use and caches it. A
        /// null result is not cached, so the next access scans again.
        /// </summary>
        public  ScheduleSearchViewCell SearchViewCell
        {
            get { return _searchViewCell ?? (_searchViewCell = GetSearchView()); }
        }

        /// <summary>
        /// The configuration service is resolved once here because the ActiveFilters setter and
        /// OnViewCreated both read its filtering flag.
        /// </summary>
        public ManagerScheduleView() : base(Resource.Layout.ManagerScheduleView)
        {
            m_essConfig = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The schedule table is looked up as a SearchCollectionControl and gets a search
            // header cell with a fixed height, plus row and section cell types.
            m_schedule = view.FindViewById<SearchCollectionControl>(Resource.Id.scheduleTable);
            m_schedule.RegisterSearchViewWithResourceID<ScheduleSearchViewCell>(Resource.Layout.CellSearchViewLayout);
            m_schedule.SearchViewHeight = (int)Resources.GetDimension(Resource.Dimension.schedule_search_view_cell_height);
            m_schedule.RegisterView<SortableManagerScheduleCell>();
            m_schedule.RegisterSection<SortableSectionCell>();

            // The demand table is set up only here and is not kept in a field.
            var demands = view.FindViewById<CollectionControl>(Resource.Id.demandTable);
            demands.RegisterView<SortableManagerDemandCell>();
            demands.RegisterSection<SortableSectionCell>();

            // The initial inactive icon matches the default false value of ActiveFilters.
            FilterButton = new BarButton(view.Context);

            if (m_essConfig.PELDAVIKScheduleFilteringEnabled)
            {
                FilterButton.SetBackgroundResource(Resource.Drawable.IconPELDAVIKFilterInactive);
            }
            else
            {
                FilterButton.SetBackgroundResource(Resource.Drawable.IconFilterInactive);
            }

            m_scheduleCoverageExceptionToggle = view.FindViewById<Switch>(Resource.Id.coverageExceptionFilterSwitch);
            // Both switches share one handler, which recomputes the combined exception filter from
            // both states.
            m_scheduleCoverageExceptionToggle.CheckedChange += FilterSwitch_CheckedChange;

            m_exceptionToggle = view.FindViewById<Switch>(Resource.Id.exceptionFilterSwitch);
            m_exceptionToggle.CheckedChange += FilterSwitch_CheckedChange;

            _swipeRefreshLayout = view.FindViewById<RefreshContainer>(Resource.Id.swipeRefreshLayout);

            _scheduleAccuracyLabel = view.FindViewById<TextView>(Resource.Id.schedule_accuracy);
            _scheduleCoverageLabel = view.FindViewById<TextView>(Resource.Id.schedule_coverage);

            NavBar.InsertRightBarButton(RightmostButtonIndex, FilterButton);

            // Applied last, so the property setters find FilterButton and both labels already
            // assigned. The schedule's search view item is bound to the whole view model ("this"),
            // and the filter button's visibility comes from IsFilteringAvailable through the
            // Visibility converter.
            CreateBindingSet<ManagerScheduleView, ManagerScheduleViewModel>().Bind(this).For(v => v.ActiveFilters).To(vm => vm.ActiveFilters).Bind(this).For(v => v.CenterOnIndex).To(vm => vm.CenterOnIndex).Bind(FilterButton).For("Click").To("ShowFilters").Bind(FilterButton).For(v => v.Visibility).To(vm => vm.IsFilteringAvailable).WithConversion("Visibility", null).Bind(m_schedule).For(v => v.SearchViewItem).To("this").Bind(_swipeRefreshLayout).For(v => v.RefreshCommand).To("RetrieveDataCurrent").Bind(this).For(v => v.ScheduleCoverage).To(vm => vm.ScheduleCoverage).Bind(this).For(v => v.ScheduleAccuracy).To(vm => vm.Accuracy).Apply();
        }

        /// <summary>
        /// The cached search cell belonged to the destroyed view, so it is cleared and looked up
        /// again later. The filter button is taken off the nav bar so the next OnViewCreated can
        /// insert a new one.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();

            _searchViewCell = null;

            if (NavBar != null)
            {
                NavBar.RemoveBarButton(FilterButton);
            }
        }

        /// <summary>
        /// Ignored until the bind context is a ManagerScheduleViewModel. FilteredToExceptions is
        /// true when either switch is on. The current search text is pushed again, which becomes
        /// null if no search cell is found among the children.
        /// </summary>
        private void FilterSwitch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (VM == null)
                return;

            VM.FilteredToExceptions = m_scheduleCoverageExceptionToggle.Checked || m_exceptionToggle.Checked;
            VM.SearchText = SearchViewCell?.SearchText;
        }

        /// <summary>
        /// Scans only the children the schedule currently holds, returning the first
        /// ScheduleSearchViewCell, or null if none is attached.
        /// </summary>
        private ScheduleSearchViewCell GetSearchView()
        {
            for (var index = 0; index < m_schedule.ChildCount; index++)
            {
                var possibleSearchCell = m_schedule.GetChildAt(index) as ScheduleSearchViewCell;
                if (possibleSearchCell != null)
                {
                    return possibleSearchCell;
                }
            }

            return null;
        }

        /// <summary>
        /// Null or blank text leaves the label unchanged, and text without a percent sign is shown
        /// plain. For "87.5%" the label shows "87.5" in black followed by a grey "%". Remove cuts
        /// from the first "%" to the end, so "87% (avg)" is shown as "87" and a grey "%".
        /// </summary>
        private void SetColoredPercentValue(TextView textView, string text)
        {
            if (textView == null || string.IsNullOrWhiteSpace(text))
                return;

            if (!text.Contains(PercentSymbol))
            {
                textView.SetText(text, TextView.BufferType.Normal);
                return;
            }

            var colouredText = new SpannableStringBuilder();
            var numberText = text.Remove(text.IndexOf(PercentSymbol, StringComparison.CurrentCultureIgnoreCase));
            colouredText.AppendApiSafe(numberText, new ForegroundColorSpan(Color.Black), SpanTypes.ExclusiveExclusive);
            colouredText.AppendApiSafe(PercentSymbol, new ForegroundColorSpan(Color.Rgb(106, 106, 106)), SpanTypes.ExclusiveExclusive);

            textView.SetText(colouredText, TextView.BufferType.Spannable);
        }

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        /// <summary>
        /// Null whenever BindContext is not a ManagerScheduleViewModel, which
        /// FilterSwitch_CheckedChange checks before use.
        /// </summary>
        public ManagerScheduleViewModel VM
        {
            get
            {
                return BindContext as ManagerScheduleViewModel;
            }
        }
    }

    /// <summary>
    /// Comment entry screen whose binding set has no bindings of its own; pressing Send on the
    /// keyboard only hides the keyboard.
    /// </summary>
    public class ManagerTimeOffAddCommentView : ConsortiumFragment
    {
        private EditText m_comment;

        public ManagerTimeOffAddCommentView() : base(Resource.Layout.ManagerTimeOffAddCommentView)
        {

        }

        public override void OnViewCreated(View view, Bundle savedState)
        {
            base.OnViewCreated(view, savedState);

            m_comment = view.FindViewById<EditText>(Resource.Id.comment);
            if (m_comment != null)
            {
                 m_comment.EditorAction += HandleEditorAction;
            }

            this.CreateBindingSet<ManagerTimeOffAddCommentView, ManagerTimeOffAddCommentViewModel>().Apply();
        }

        /// <summary>
        /// The editor handler is detached only if the field was found in OnViewCreated.
        /// </summary>
        public override void OnDestroy()
        {
            if (m_comment != null)
            {
                m_comment.EditorAction -= HandleEditorAction;
            }

            base.OnDestroy();
        }

        /// <summary>
        /// Handled stays false so the editor still runs its default action after the keyboard is
        /// hidden.
        /// </summary>
        private void HandleEditorAction(object sender, TextView.EditorActionEventArgs e)
        { 
            e.Handled =  false;

            if (e.ActionId == ImeAction.Send)
            {
                HideKeyboard();
            }
        }
    }

    /// <summary>
    /// Time-off details screen that puts a cancel button in the nav bar's right slot and shows or
    /// hides it from the view model's AllowApproval value.
    /// </summary>
    public class ManagerTimeOffDetailsView : ConsortiumFragment
    {
        private bool m_showApproveUI = false;

        public BarButton CancelButton { get; set; }

        /// <summary>
        /// With no NavBar only the field is updated, and the button keeps its earlier visibility.
        /// Invisible hides the button but keeps its layout space.
        /// </summary>
        public bool ShowApprovalUI
        {
            get => m_showApproveUI;
            set
            {
                if (NavBar != null)
                {
                    if (value)
                    {
                        CancelButton.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        CancelButton.Visibility = ViewStates.Invisible;
                    }
                }

                m_showApproveUI = value;
            }
        }

        public ManagerTimeOffDetailsView() : base(Resource.Layout.ManagerTimeOffDetailsView)
        {

        }

        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            CancelButton = new BarButton(view.Context);
            CancelButton.SetBackgroundResource(Resource.Drawable.CancelTimeOff);
            // Sets the nav bar's single right button; OnDestroyView removes it again.
            NavBar.RightButton  = CancelButton;

            // The click is bound with the string form "Click CancelRequest", which targets the
            // view model's CancelRequest.
            CreateBindingSet<ManagerTimeOffDetailsView, ManagerTimeOffDetailsViewModel>().Bind(this).For(v => v.ShowApprovalUI).To(vm => vm.AllowApproval)
                .Bind(CancelButton).To("Click CancelRequest")
                .Apply();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            if (NavBar != null)
            {
                NavBar.RemoveBarButton(CancelButton);
            }
        }

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }
    }

    /// <summary>
    /// Request info screen that only registers section and data cell types on its table; this class
    /// creates no binding set.
    /// </summary>
    public class ManagerTimeOffInfoView : ConsortiumFragment
    {
        private CollectionControl m_requestTable;

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public ManagerTimeOffInfoView() : base(Resource.Layout.ManagerTimeOffInfoView)
        {

        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_requestTable = view.FindViewById<CollectionControl>(Resource.Id.requestTable);
            m_requestTable.RegisterSection<SortableSectionCell>();
            m_requestTable.RegisterView<SortableSectionDataCell>();
        }
    }
}
