/*
 * Renders one employee's shift as a row in a sortable schedule grid. Column 0 is a clickable
 * employee label, column 1 is a vertical stack of job-transfer labels, and column 2 is a stack of
 * per-job time views with an exception badge. OnFinishInflate binds most properties to an
 * EmployeeShift, and most of their setters call BuildUI. BuildUI sizes the row to one fixed height
 * per job, picks the row colours, and grows or shrinks the reused child views to match the job
 * counts. Columns are created lazily in ConstructViewForColumn, so BuildUI only fills them once
 * they exist, and CleanUp detaches and disposes them so a later pass can create them again.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using System;
using System.Collections.Generic;
using TinyIoC;
using CalnoTec.Core;
using CalnoTec.Core.MGR.Converters;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.Services.Schedule.Abstract;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Droid.MGR.Converters;
using CalnoTec.Droid.MGR.Utilities;
using CalnoTec.Droid.Shared.Controls;
using CalnoTec.Droid.Shared.Extensions;
using CalnoTec.Droid.Shared.Cells;
using Consortium.App.Core;

namespace CalnoTec.Droid.MGR.Cells
{
    public class SortableManagerScheduleCell : SortableSectionDataCell
    {
        /// <summary>
        /// Height of one job line in dp; BuildUI converts it to pixels and multiplies it by the
        /// number of job transfers to get the row height.
        /// </summary>
        private const int CELL_HEIGHT = 60; // DP for rotation

        private FontService m_fontService;
        private ITimeFormatService m_timeFormatService;
        private IStringService m_stringService;

        private DateTime m_shiftStart;
        private DateTime m_shiftEnd;
        private bool m_isBorrowed;
        /// <summary>
        /// Added to DateTime.Now in ShiftIsCurrent to estimate the business unit's current time.
        /// The constructor computes it once, so later clock or offset changes are not picked up
        /// unless the property is set again.
        /// </summary>
        private TimeSpan m_BUTimeOffset;
        private readonly IConfigurationService m_configurationService;

        private readonly ShiftSummaryTimeConverter m_timeConverter;
        private readonly ShiftSummaryDurationConverter m_shiftSummaryDurationConverter;
        private readonly JobDetailTimeConverter m_jobDetailConverter;
        private readonly ShiftSummaryPunchTimeConverterForJob m_punchDetailConverter;

        private Color m_colourInactive;
        private Color m_colourActive;
        private Color m_colourPreviousDay;

        /// <summary>
        /// Each label here sits in m_jobsRoot directly followed by a separator view, so m_jobsRoot
        /// holds two children per label, and BuildUI relies on that pairing when it removes rows.
        /// </summary>
        private List<TextControl> m_jobLabels = new List<TextControl>();
        private LinearLayout m_jobsRoot;
        private RelativeLayout m_exceptionContainer;
        private ImageView m_exceptionImage;
        private TextView m_exceptionCount;
        private TextControl m_employeeCell;

        private ImageView m_borrowedImage;

        private FixedShiftBorder m_fixedShiftBorder;

        private LinearLayout m_scheduleTimeRootLayout;
        /// <summary>
        /// Kept parallel to the children of m_scheduleTimeRootLayout, one entry per job time line;
        /// BuildScheduledJobDetails indexes both by the same position.
        /// </summary>
        private readonly List<ShiftSummaryCellControl> m_shiftViews = new List<ShiftSummaryCellControl>();

        private ShiftSummary m_shiftSummary;
        private int m_count;
        private bool m_hasUnacknowledgedException;
        private readonly Color m_separatorColour;

        /// <summary>
        /// Setting this rebuilds the whole row, as do Shift, ShiftEnd, IsBorrowed and
        /// HasUnacknowledgedException, so one new binding context can trigger several BuildUI
        /// passes in a row.
        /// </summary>
        public DateTime ShiftStart
        {
            get
            {
                return m_shiftStart;
            }
            set
            {
                m_shiftStart = value;
                BuildUI();
            }
        }

        public DateTime ShiftEnd
        {
            get
            {
                return m_shiftEnd;
            }
            set
            {
                m_shiftEnd = value;
                BuildUI();
            }
        }

        public bool IsBorrowed
        {
            get
            {
                return m_isBorrowed;
            }
            set
            {
                m_isBorrowed = value;
                BuildUI();
            }
        }

        public TimeSpan BUTimeOffset
        {
            get { return m_BUTimeOffset; }
            set { m_BUTimeOffset = value; }
        }

        public ShiftSummary Shift
        {
            get
            {
                return m_shiftSummary;
            }
            set
            {
                m_shiftSummary = value;
                BuildUI();
            }
        }

        /// <summary>
        /// Unlike the other bound properties, this does not rebuild; it only refreshes the badge
        /// text, and it does nothing until BuildScheduledJobDetails has captured the label.
        /// </summary>
        public int ExceptionCount
        {
            get
            {
                return m_count;
            }
            set
            {
                m_count = value;

                if (m_exceptionCount != null)
                    m_exceptionCount.Text = string.Format("{0}", ExceptionCount);
            }
        }

        /// <summary>
        /// True only for a shift that is not time off and whose bounds include the estimated server
        /// time. Example: start 09:00, end 17:00, server time 12:00 gives true, while a time-off
        /// shift over the same hours gives false.
        /// </summary>
        private bool ShiftIsCurrent
        {
            get
            {
                var serverTime = DateTime.Now + BUTimeOffset;
                return Shift != null && !Shift.IsTimeOff && ShiftStart <= serverTime && ShiftEnd >= serverTime;
            }
        }

        public bool HasUnacknowledgedException
        {
            get { return m_hasUnacknowledgedException; }
            set
            {
                m_hasUnacknowledgedException = value;
                BuildUI();
            }
        }

        /// <summary>
        /// Plain auto property with no rebuild, so its value takes effect on the next BuildUI or
        /// OnShow.
        /// </summary>
        public bool IsPreviousDay { get; set; }

        /// <summary>
        /// Resolves every service from the TinyIoC container, and reads Schedule.BUSettings from
        /// the schedule model service, so a schedule must already be loaded when a cell is
        /// constructed.
        /// </summary>
        public SortableManagerScheduleCell(Context context, object dataContext)
            : base(context, dataContext)
        {
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();
            m_timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
            m_stringService = TinyIoCContainer.Current.Resolve<IStringService>();
            
            var modelService = TinyIoCContainer.Current.Resolve<IScheduleModelService>();
            // The result is a TimeSpan, which ShiftIsCurrent adds to the local time.
            BUTimeOffset = modelService.Schedule.BUSettings.BusinessUnitOffset - DateTimeOffset.Now;
            m_configurationService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            m_separatorColour = ColorUtility.FromHexString(m_configurationService.AppTheme.LightSeparatorColor);
            m_timeConverter = new ShiftSummaryTimeConverter();
            m_shiftSummaryDurationConverter = new ShiftSummaryDurationConverter();
            m_jobDetailConverter = new JobDetailTimeConverter(m_stringService, m_timeFormatService, TinyIoCContainer.Current.Resolve<IEffectiveStartTimeService>());
            m_punchDetailConverter = new ShiftSummaryPunchTimeConverterForJob(m_timeFormatService, m_stringService);
        }

        /// <summary>
        /// Sets the three row colours and the binding set after the layout is inflated; the bound
        /// setters can then call BuildUI, which reads these colours.
        /// </summary>
        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_colourInactive = Color.Transparent;
            m_colourActive = Resources.GetColor(Resource.Color.gloodoo_light_blue);
            m_colourPreviousDay = Color.LightGray;

            m_fixedShiftBorder = FindViewById<FixedShiftBorder>(Resource.Id.fixedshiftborder);

            // Each binding routes a field of the EmployeeShift view model into a cell property,
            // and ShiftStart and ShiftEnd come from the nested Shift.
            var cellBindingSet = CreateBindingSet<SortableManagerScheduleCell, EmployeeShift>();
            cellBindingSet.Bind(this).For(v => v.HasUnacknowledgedException).To(vm => vm.HasUnacknowledgedException);
            cellBindingSet.Bind(this).For(v => v.Shift).To(vm => vm.Shift);
            cellBindingSet.Bind(this).For(v => v.ShiftStart).To(vm => vm.Shift.Start);
            cellBindingSet.Bind(this).For(v => v.ShiftEnd).To(vm => vm.Shift.End);
            cellBindingSet.Bind(this).For(v => v.ExceptionCount).To(vm => vm.ExceptionCount);
            cellBindingSet.Bind(this).For(v => v.IsBorrowed).To(vm => vm.Employee.IsBorrowed);
            cellBindingSet.Bind(this).For(v => v.IsPreviousDay).To(vm => vm.IsPreviousDay);
            cellBindingSet.Apply();
        }

        /// <summary>
        /// Rebuilds before styling, so that the job labels styled below are the ones BuildUI just
        /// created or reused.
        /// </summary>
        public override void OnShow()
        {
            base.OnShow();
            BuildUI();

            // Italics apply only to previous-day rows whose shift is not running now; every other
            // row has its typefaces reset to the default.
            if (!ShiftIsCurrent && IsPreviousDay)
                ShowAsPreviousDay();
            else
                ShowAsCurrentDay();
            
        }

        private void BuildUI()
        {
            // At least one job line is always laid out. Example: null JobTransfers gives 1 and the
            // row is 60 dp high; three transfers give 3 and the row is 180 dp, converted to
            // pixels.
            var maxJobs = Math.Max(1, Shift?.JobTransfers?.Length ?? 0);
            var displayHeight = CalnoTec.Droid.MGR.Utilities.Helpers.DPtoPX(CELL_HEIGHT);

            m_root.LayoutParameters.Height = displayHeight * maxJobs;
            m_root.SetBackgroundColor(GetRowBackgroundColour());

            // If the binding context is not an EmployeeShift, this is null and
            // BuildScheduledJobDetails leaves the time column untouched.
            var shift = BindContext as EmployeeShift;
            BuildScheduledJobDetails(shift);
            if (m_borrowedImage != null)
            {
                m_borrowedImage.Visibility = IsBorrowed ? ViewStates.Visible : ViewStates.Gone;
                var highlightColour = m_highlightFrame != null ? m_highlightFrame.Background.GetBackgroundColour() : Color.Transparent;
                var borrowedColour = Context.Resources.GetColor(Resource.Color.denied_holiday);

                // CompareColours returns the squared RGB distance, so 16384 is a distance of 128.
                // Example: a (0,0,0) highlight against a (200,50,50) colour gives 40000 + 2500 +
                // 2500 = 45000, above 16384, so the pin is tinted; colours closer than that get a
                // white pin instead.
                if (CompareColours(highlightColour, borrowedColour) > 16384)
                    m_borrowedImage.SetColorFilter(borrowedColour);
                else
                    m_borrowedImage.SetColorFilter(Color.White);
            }

            if (m_jobsRoot != null)
            {
                // Grows or shrinks the label list so it has exactly maxJobs entries, keeping the
                // existing labels for reuse.
                if (m_jobLabels.Count != maxJobs)
                {
                    if (m_jobLabels.Count > maxJobs)
                    {
                        var countToRemove = m_jobLabels.Count - maxJobs;
                        for (int i = 0; i < countToRemove; ++i)
                        {
                            // The last child is always a separator, so the separator is removed by
                            // position first and then its label is removed by reference.
                            m_jobsRoot.RemoveViewAt(m_jobsRoot.ChildCount - 1);
                            m_jobsRoot.RemoveView(m_jobLabels[m_jobLabels.Count - 1]);
                            m_jobLabels.RemoveAt(m_jobLabels.Count - 1);
                        }
                    }

                    if (m_jobLabels.Count < maxJobs)
                    {
                        var countToAdd = maxJobs - m_jobLabels.Count;
                        for (int i = 0; i < countToAdd; ++i)
                        {
                            // Each new label is followed by its own separator, which keeps the
                            // label-then-separator pairing that the removal loop expects.
                            m_jobLabels.Add(BuildTextControl());
                            m_jobsRoot.AddView(m_jobLabels[m_jobLabels.Count - 1]);
                            m_jobsRoot.AddView(BuildSeparator());
                        }
                    }
                }

                // Time-off shifts tint the job column, but if the row background is already that
                // colour, the labels stay transparent so the row colour shows through.
                var JobColumnColour = GetCellBackgroundColour();
                if (m_root.Background.GetBackgroundColour() == JobColumnColour)
                    JobColumnColour = Color.Transparent;

                for (int i = 0; i < maxJobs; ++i)
                {
                    var jobControl = m_jobLabels[i];
                    // When there are at least two column values, the first label shows Columns[1]
                    // and the later labels show JobTransfers at the same index. Example: with
                    // JobTransfers ["A","B"], label 0 shows Columns[1] and label 1 shows "B". A
                    // null JobTransfers makes the comparison false, so the label is emptied.
                    if (i == 0 && Columns?.Length > 1)
                        jobControl.Text = Columns[1];
                    else if (i < Shift?.JobTransfers?.Length)
                        jobControl.Text = Shift.JobTransfers[i];
                    else
                        jobControl.Text = string.Empty;

                    FormatCell(jobControl);
                    jobControl.SetBackgroundColor(JobColumnColour);
                }
            }

            // Keeps the fixed-shift border as tall as the row after the row height has changed.
            if (m_fixedShiftBorder != null && m_fixedShiftBorder.LayoutParameters.Height != m_root.LayoutParameters.Height)
                m_fixedShiftBorder.LayoutParameters.Height = m_root.LayoutParameters.Height;
        }

        /// <summary>
        /// A current shift always gets the active colour; otherwise previous-day rows are grey and
        /// other rows are transparent.
        /// </summary>
        private Color GetRowBackgroundColour()
        {
            var cellColour = IsPreviousDay ? m_colourPreviousDay : m_colourInactive;
            if (!ShiftIsCurrent)
                return cellColour;
            
            return m_colourActive;            
        }

        private Color GetCellBackgroundColour()
        {
            if (Shift != null && Shift.IsTimeOff)
            {
                return Resources.GetColor(Resource.Color.approved_holiday);
            }                
            return Color.Transparent;
        }

        /// <summary>
        /// Detaches each column root from its parent before disposing it, then nulls the fields, so
        /// ConstructViewForColumn builds fresh views next time.
        /// </summary>
        protected override void CleanUp()
        {
            base.CleanUp();

            if (m_jobsRoot?.Parent is ViewGroup)
                (m_jobsRoot.Parent as ViewGroup).RemoveView(m_jobsRoot);

            if (m_scheduleTimeRootLayout?.Parent is ViewGroup)
                (m_scheduleTimeRootLayout.Parent as ViewGroup).RemoveView(m_scheduleTimeRootLayout);

            if (m_employeeCell?.Parent is ViewGroup)
                (m_employeeCell.Parent as ViewGroup).RemoveView(m_employeeCell);

            if (m_jobsRoot != null)
            {
                m_jobsRoot.RemoveAllViews();
                m_jobsRoot.Dispose();
                m_jobsRoot = null;
            }

            if (m_scheduleTimeRootLayout != null)
            {
                m_scheduleTimeRootLayout.RemoveAllViews();
                m_scheduleTimeRootLayout.Dispose();
                m_scheduleTimeRootLayout = null;
            }

            if (m_employeeCell != null)
            {
                m_employeeCell.Dispose();
                m_employeeCell = null;
            }

            // Empties both lists so the next BuildUI regrows them from zero to match the new
            // column roots.
            m_jobLabels?.Clear();
            m_shiftViews?.Clear();

            // Nulled so that the ??= style lookups in BuildScheduledJobDetails take the badge
            // widgets from the first new shift view.
            m_exceptionContainer = null;
            m_exceptionCount = null;
            m_exceptionImage = null;
        }

        /// <summary>
        /// Maps grid column indexes to views: 0 is the employee name, 1 is the job transfers and 2
        /// is the job times; any other index uses the base cell's default view.
        /// </summary>
        protected override View ConstructViewForColumn(int columnIdx)
        {
            switch (columnIdx)
            {
                case 2:
                    // Daily job detail lines.
                    return BuildStartRootColumn();

                case 1:
                    // Job transfers.
                    return BuildJobRootColumn();

                case 0:
                    // The label and its click handler are created only once per lifetime, until
                    // CleanUp, so repeated calls do not add duplicate handlers. The click passes
                    // the bound EmployeeShift to CustomCommand3.
                    if (m_employeeCell == null)
                    {
                        m_employeeCell = base.ConstructViewForColumn(columnIdx) as TextControl;
                        m_employeeCell.Click += (sender, e) => CustomCommand3?.Execute(BindContext as EmployeeShift);
                    }

                    FormatCell(m_employeeCell);
                    return m_employeeCell;

                default:
                    return base.ConstructViewForColumn(columnIdx);
            }
        }

        private View BuildJobRootColumn()
        {
            // While the job stack is still attached, its frame holder is returned as-is, so the
            // column is not rebuilt on repeated calls.
            if (m_jobsRoot?.Parent != null)
                return m_jobsRoot.Parent as View;

            // Need a frame layout to be able to - dynamically - generate column dividers.
            var frameHolder = new FrameLayout(Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent)
            };

            m_jobsRoot = new LinearLayout(Context);
            m_jobsRoot.Orientation = Orientation.Vertical;
            m_jobsRoot.LayoutParameters = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            frameHolder.AddView(m_jobsRoot);

            return frameHolder;
        }

        private View BuildStartRootColumn()
        {
            // Same reuse rule as BuildJobRootColumn, applied to the job time stack.
            if (m_scheduleTimeRootLayout?.Parent != null)
                return m_scheduleTimeRootLayout.Parent as View;

            // Need a frame layout to be able to - dynamically - generate column dividers.
            var frameHolder = new FrameLayout(Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent)
            };

            m_scheduleTimeRootLayout = new LinearLayout(Context);
            m_scheduleTimeRootLayout.Orientation = Orientation.Vertical;
            m_scheduleTimeRootLayout.LayoutParameters = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
            frameHolder.AddView(m_scheduleTimeRootLayout);

            return frameHolder;
        }

        /// <summary>
        /// Works only once the time column exists and a shift is bound. It assumes m_shiftViews has
        /// one entry per child of the layout, which holds as long as only this method adds or
        /// removes those children.
        /// </summary>
        private void BuildScheduledJobDetails(EmployeeShift summary)
        {
            if (m_scheduleTimeRootLayout != null && summary != null)
            {
                var childCount = m_scheduleTimeRootLayout.ChildCount;
                // At least one time line is shown. Example: 2 JobTimes with 3 existing children
                // removes one; null JobTimes needs 1.
                var needed = Math.Max(1, summary?.Shift?.JobTimes?.Count ?? 0);
                if (childCount != needed)
                {
                    if (childCount > needed)
                    {
                        var leftToRemove = childCount - needed;
                        for (var idx = 0; idx < leftToRemove; ++idx)
                        {
                            m_scheduleTimeRootLayout.RemoveViewAt(m_scheduleTimeRootLayout.ChildCount - 1);
                            m_shiftViews.RemoveAt(m_shiftViews.Count - 1);
                        }
                    }

                    if (childCount < needed)
                    {
                        var leftToAdd = needed - childCount;
                        for (var idx = 0; idx < leftToAdd; ++idx)
                        {
                            var view = new ShiftSummaryCellControl();
                            // Each added line inflates its own ShiftCellColumn layout and shares
                            // the cell's converters and separator colour.
                            view.SetupView(LayoutInflater.From(Context).Inflate(Resource.Layout.ShiftCellColumn, null));
                            view.SeparatorColour = m_separatorColour;
                            view.ShiftSummaryDurationConverter = m_shiftSummaryDurationConverter;
                            view.JobDetailConverter = m_jobDetailConverter;
                            view.PunchDetailConverter = m_punchDetailConverter;
                            m_scheduleTimeRootLayout.AddView(view.Root);
                            m_shiftViews.Add(view);
                        }
                    }
                }

                for (var idx = 0; idx < needed; ++idx)
                {
                    // Each view, new or reused, takes this row's flags before its punch text is styled.
                    m_shiftViews[idx].IsPreviousDay = IsPreviousDay;
                    m_shiftViews[idx].ShiftIsCurrent = ShiftIsCurrent;
                    m_shiftViews[idx].SetupSummary(summary, idx);

                    if (idx == 0)
                    {
                        // View 0 is never removed, because needed is at least 1, so the badge
                        // widgets captured from it stay valid until CleanUp nulls them.
                        m_exceptionContainer = m_exceptionContainer ?? m_shiftViews[idx].ExceptionsContainer;
                        m_exceptionCount = m_exceptionCount ?? m_shiftViews[idx].ExceptionsCount;
                        m_exceptionImage = m_exceptionImage ?? m_shiftViews[idx].ExceptionsImage;
                        
                        // The badge shows only when the bound shift reports at least one
                        // exception.
                        var exceptionsPresent = summary.ExceptionCount > 0;
                        m_exceptionContainer.Visibility = exceptionsPresent ? ViewStates.Visible : ViewStates.Gone;

                        if (exceptionsPresent)
                        {
                            if (HasUnacknowledgedException)
                            {
                                m_exceptionImage.SetImageResource(Resource.Drawable.WarningIconEmpty);
                                m_exceptionCount.Text = summary.ExceptionCount.ToString();
                                m_exceptionCount.Visibility = ViewStates.Visible;
                            }
                            else
                            {
                                // The count label is hidden for acknowledged exceptions. The
                                // unacknowledged branch makes it visible again.
                                m_exceptionCount.Visibility = ViewStates.Gone;
                                m_exceptionImage.SetImageResource(Resource.Drawable.Acknowledge_On);
                            }
                            // Indents the first line's job layout by the warning container width
                            // so the text does not sit under the badge.
                            m_shiftViews[idx].JobsVerticalLayout.SetPadding(Resources.GetDimensionPixelOffset(Resource.Dimension.warning_container_width), 0, 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called per highlight frame; each call creates a new pin image and overwrites
        /// m_borrowedImage, so the field refers to the most recently created frame's image.
        /// </summary>
        protected override FrameLayout CreateHighlightFrame(int i)
        {
            var root = base.CreateHighlightFrame(i);

            //the relativelayout required to ensure vertical alignment of childviews
            var layout = new RelativeLayout(Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent)
            };

            // The image is centred vertically and pinned to the left edge of the frame.
            var imageLayoutParams = new RelativeLayout.LayoutParams(CELL_HEIGHT, CELL_HEIGHT);
            imageLayoutParams.AddRule(LayoutRules.AlignParentLeft);
            imageLayoutParams.AddRule(LayoutRules.CenterVertical);

            m_borrowedImage = BuildBorrowedImage(imageLayoutParams);
            layout.AddView(m_borrowedImage);

            root.AddView(layout);

            return root;
        }

        /// <summary>
        /// A zero height with weight 1 makes every label take an equal share of the column height.
        /// </summary>
        private TextControl BuildTextControl()
        {
            var jobLabel = new TextControl(Context);
            jobLabel.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0) { Weight = 1f };
            FormatCell(jobLabel);

            return jobLabel;
        }

        /// <summary>
        /// A 1 dp line in the theme's light separator colour, placed after each job label.
        /// </summary>
        private FrameLayout BuildSeparator()
        {
            var height = CalnoTec.Droid.MGR.Utilities.Helpers.DPtoPX(1);
            var separator = new FrameLayout(Context)
            {
                LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, height)
            };
            separator.SetBackgroundColor(m_separatorColour);

            return separator;
        }

        /// <summary>
        /// Applied when a label is created and again on every BuildUI pass, so the style is
        /// restored after a rebind.
        /// </summary>
        public void FormatCell(TextControl textControl)
        {
            textControl.SetTextAppearance(Context, Android.Resource.Style.TextAppearanceMedium);
            textControl.SetTextColor(new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.black)));
            textControl.SetTextSize(ComplexUnitType.Sp, 11);
            textControl.SetHighlightColor(Resources.GetColor(Android.Resource.Color.PrimaryTextDark));
            textControl.Gravity = GravityFlags.Center;
        }

        private ImageView BuildBorrowedImage(RelativeLayout.LayoutParams l)
        {
            var borrowedImage = new ImageView(Context)
            {
                LayoutParameters = l
            };
            borrowedImage.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.StoreLocationPin));
            borrowedImage.SetScaleType(ImageView.ScaleType.FitCenter);
            borrowedImage.SetPadding(5, 0, 5, 0);

            return borrowedImage;
        }

        /// <summary>
        /// Squared Euclidean distance over the red, green and blue channels; alpha is ignored, and
        /// the result ranges from 0 for equal colours to 195075 for black against white.
        /// </summary>
        private float CompareColours(Color firstColour, Color secondColour)
        {
            float rDiff = firstColour.R - secondColour.R;
            float gDiff = firstColour.G - secondColour.G;
            float bDiff = firstColour.B - secondColour.B;

            return rDiff * rDiff + gDiff * gDiff + bDiff * bDiff;
        }

        /// <summary>
        /// Keeps each label's current typeface and applies the italic style to it.
        /// </summary>
        private void ShowAsPreviousDay()
        {
            m_employeeCell?.SetTypeface(m_employeeCell.Typeface, TypefaceStyle.Italic);
            foreach (var job in m_jobLabels)
                job.SetTypeface(job.Typeface, TypefaceStyle.Italic);
        }

        /// <summary>
        /// Setting the typeface to null returns each label to the default typeface, which undoes
        /// the italics from ShowAsPreviousDay.
        /// </summary>
        private void ShowAsCurrentDay()
        {
            if (m_employeeCell != null)
                m_employeeCell.Typeface = null;
            
            foreach (var job in m_jobLabels)
                job.Typeface = null;
        }
    }
}
