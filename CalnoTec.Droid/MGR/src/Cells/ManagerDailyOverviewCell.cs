/*
 * Shows one row of a manager's daily overview table, with an employee column, a job name column
 * and a start column that stacks scheduled and punched times. Bindings to DailyOverviewDetails
 * push the timecard, its converted scheduled text and its borrowed flag into properties, and their
 * setters refresh the text controls. The column builders call the same refresh methods, and each
 * method skips controls that are still null. The result therefore does not depend on whether
 * binding or column construction happens first. Punched times are coloured per span: green when
 * they match a planned shift, red when exceptions flag them or no shift was planned.
 */
using Android.Content;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using System.Linq;
using CalnoTec.Core;
using CalnoTec.Core.MGR.Models;
using CalnoTec.Core.MGR.Models.DailyOverview;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.iOS.MGR.Converters;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ManagerDailyOverviewCell : SortableSectionDataCell
    {
        #region Fields

        private FontService m_fontService;
        private ITimeFormatService m_timeFormatService;

        private TextControl m_jobName;
        private TextControl m_scheduledTime;
        private TextControl m_punchedTime;
        private View m_employeeCell;

        /// <summary>
        /// Cached so that BuildScheduledTimeCell can show a value that was bound before column 2
        /// was constructed.
        /// </summary>
        private string m_scheduledText;
        private SiteTimecardEntry m_timecard;
        private bool m_isEmployeeBorrowed;

        #endregion

        #region Properties

        public string ScheduledText
        {
            get { return m_scheduledText; }
            set
            {
                m_scheduledText = value;

                // Column 2 may not exist yet; in that case only the cached value is kept and
                // applied when the control is built.
                if (m_scheduledTime != null)
                {
                    m_scheduledTime.Text = ScheduledText;
                }
            }
        }

        /// <summary>
        /// Each refresh returns early or does nothing while its control is null, so assigning a
        /// timecard before the columns exist is harmless.
        /// </summary>
        public SiteTimecardEntry Timecard
        {
            get { return m_timecard; }
            set
            {
                m_timecard = value;
                BuildPunchText();
                BuildJobNameText();
            }
        }

        public bool IsEmployeeBorrowed
        {
            get { return m_isEmployeeBorrowed; }
            set
            {
                m_isEmployeeBorrowed = value;
                SetBorrowedStyle();
            }
        }

        #endregion

        #region Constructor

        public ManagerDailyOverviewCell(Context context, object dataContext)
            : base(context, dataContext)
        {
            // Both services are resolved from the TinyIoC container here; BuildPunchText resolves
            // the time service again if this field is null.
            m_fontService = TinyIoC.TinyIoCContainer.Current.Resolve<FontService>();
            m_timeFormatService = TinyIoC.TinyIoCContainer.Current.Resolve<ITimeFormatService>();
        }

        #endregion

        #region Child View Construction.

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            // The bindings are created after base inflation, with DailyOverviewDetails as the
            // source type.
            var set = this.CreateBindingSet<ManagerDailyOverviewCell, DailyOverviewDetails>();

            set.Bind(this).For(v => v.Timecard).To(vm => vm.Timecard);

            // ScheduledText is bound to the whole timecard rather than to one field, and
            // DailyOverviewTimeConverter turns it into the displayed string.
            set.Bind(this).For(v => v.ScheduledText).To(vm => vm.Timecard).WithConversion(new DailyOverviewTimeConverter(), null);

            // The binding uses a nested path, so it follows the IsEmployeeBorrowed value of the
            // current Timecard.
            set.Bind(this).For(v => v.IsEmployeeBorrowed).To(vm => vm.Timecard.IsEmployeeBorrowed);

            set.Apply();
        }

        /// <summary>
        /// Column 2 holds the scheduled and punched times, column 1 the job name, and column 0 the
        /// base employee view with a tap handler added. Any other index falls back to the base
        /// view.
        /// </summary>
        protected override View ConstructViewForColumn(int columnIdx)
        {
            switch (columnIdx)
            {
                case 2:
                    {
                        return BuildStartColumn();
                    }
                case 1:
                    {
                        return BuildJobNameColumn();
                    }
                case 0:
                    {
                        m_employeeCell = base.ConstructViewForColumn(columnIdx);
                        // A tap runs CustomCommand2 with the row's context; the as-cast passes
                        // null when the context is not a DailyOverviewDetails.
                        m_employeeCell.Click += (sender, e) =>
                        {
                            if (CustomCommand2 != null)
                            {
                                CustomCommand2.Execute(BindContext as DailyOverviewDetails);
                            }
                        };
                        return m_employeeCell;
                    }
            }
            return base.ConstructViewForColumn(columnIdx);
        }

        private View BuildJobNameColumn()
        {
            var container = new Android.Widget.RelativeLayout(this.Context);
            container.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, -1);
            var layout = new Android.Widget.LinearLayout(Context);
            layout.Orientation = Android.Widget.Orientation.Vertical;
            layout.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, -1);

            // The text and the borrowed style are applied here because bindings may already have
            // set Timecard and IsEmployeeBorrowed before this control existed.
            m_jobName = BuildJobNameCell();
            BuildJobNameText();
            SetBorrowedStyle();

            layout.AddView(m_jobName);
            container.AddView(layout);

            return container;

        }

        private View BuildStartColumn()
        {
            var container = new Android.Widget.RelativeLayout(this.Context);
            container.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, -1);
            var layout = new Android.Widget.LinearLayout(Context);
            layout.Orientation = Android.Widget.Orientation.Vertical;
            layout.LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(-1, -1);

            // Both controls must be assigned before SetBorrowedStyle and BuildPunchText run, since
            // those methods act only on non-null controls.
            m_scheduledTime = BuildScheduledTimeCell();
            m_punchedTime = BuildPunchedTimeCell();
            SetBorrowedStyle();
            BuildPunchText();


            layout.AddView(m_scheduledTime);
            layout.AddView(m_punchedTime);

            var toeLayoutParams = new Android.Widget.RelativeLayout.LayoutParams(60, 60);
            toeLayoutParams.AddRule(Android.Widget.LayoutRules.AlignParentRight);
            toeLayoutParams.AddRule(Android.Widget.LayoutRules.CenterVertical);

            container.AddView(layout);

            return container;
        }

        private TextControl BuildPunchedTimeCell()
        {
            var control = new TextControl(this.Context);
            // A height of 0 with weight 1 lets the punched and scheduled rows split the vertical
            // layout equally.
            control.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, 0) { Weight = 1 };
            FormatCell(ref control, 12, true);
            return control;
        }

        private TextControl BuildScheduledTimeCell()
        {
            var control = new TextControl(this.Context);
            control.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, 0) { Weight = 1 };
            FormatCell(ref control, 12, true);
            control.Text = ScheduledText;
            return control;
        }

        private TextControl BuildJobNameCell()
        {
            var control = new TextControl(this.Context);
            control.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, 0) { Weight = 1 };
            FormatCell(ref control, 12, false);
            return control;
        }
        #endregion

        /// <summary>
        /// Shows the name of the first job, or an empty string when the job list is null or empty.
        /// With no timecard or no control, the current text is left unchanged.
        /// </summary>
        private void BuildJobNameText()
        {
            if (Timecard != null && m_jobName != null)
            {
                string jobName = string.Empty;

                if (Timecard.Jobs != null && Timecard.Jobs.Count > 0)
                {
                    jobName = Timecard.Jobs.First().JobName;
                }

                m_jobName.Text = jobName;
            }
        }

        #region Helper Methods

        private void SetBorrowedStyle()
        {
            // Only the borrowed case changes anything. The job name keeps its typeface but becomes
            // italic, and the scheduled time switches from the weighted half height to
            // match-parent height.
            if (IsEmployeeBorrowed)
            {
                // m_jobName is null before column 1 exists; the column build applies the style again.
                if (m_jobName != null)
                {
                    m_jobName.SetTypeface(m_jobName.Typeface, Android.Graphics.TypefaceStyle.Italic);
                }
                if (m_scheduledTime != null)
                {
                    m_scheduledTime.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(-1, -1);
                }
            }
        }

        private void FormatCell(ref TextControl textControl, int textSize, bool useDefaultHighlightColour = true)
        {
            // The text appearance is applied first because the calls after it override its colour,
            // size and typeface.
            textControl.SetTextAppearance(this.Context, Android.Resource.Style.TextAppearanceMedium);

            textControl.SetTextColor(Android.Graphics.Color.Black);

            textControl.SetTextSize(Android.Util.ComplexUnitType.Dip, textSize);

            if (useDefaultHighlightColour)
            {
                textControl.SetHighlightColor(Resources.GetColor(Android.Resource.Color.PrimaryTextDark));
            }

            textControl.Gravity = GravityFlags.Center;
            textControl.Typeface = m_fontService.Get(Resource.String.app_font_light);
        }

        /// <summary>
        /// Builds a single string with the start punch, " - ", and the end punch, or one exception
        /// message. It then colours the start part and the end part with separate spans, using
        /// highlightStart to mark where the start part ends.
        /// </summary>
        private void BuildPunchText()
        {
            if (m_punchedTime == null)
            {
                return;
            }

            m_punchedTime.Text = string.Empty;
            if (Timecard != null)
            {
                m_timeFormatService = m_timeFormatService ?? TinyIoC.TinyIoCContainer.Current.Resolve<ITimeFormatService>();

                var blackColor = Android.Graphics.Color.Black;
                var greenColor = new Android.Graphics.Color(25, 178, 25, 255);
                var redColor = Android.Graphics.Color.Red;

                var startColor = blackColor;
                var endColor = blackColor;
                var highlightStart = 0;
                var shouldHighlightEnd = false;
                var text = string.Empty;

                // Both strings are built up front from GetValueOrDefault, but each is appended
                // only when the matching actual time has a value. A trailing "*" marks a punch
                // that was edited.
                var startText = string.Format("{0}{1}", m_timeFormatService.FormatTime(Timecard.ShiftStartActual.GetValueOrDefault()), Timecard.ShiftStartActualEdited ? "*" : string.Empty);
                var endText = string.Format("{0}{1}", m_timeFormatService.FormatTime(Timecard.ShiftEndActual.GetValueOrDefault()), Timecard.ShiftEndActualEdited ? "*" : string.Empty);

                if (Timecard.ShiftStartActual.HasValue || Timecard.ShiftEndActual.HasValue)
                {
                    if (Timecard.ShiftStartActual.HasValue)
                    {
                        // Exceptions are matched by substring of their text. An early or late
                        // clock-in makes the start red.
                        if (Timecard.Exceptions.Any(x => x.Text.Contains("In Early") || x.Text.Contains("In Late")))
                        {
                            text += startText;
                            startColor = redColor;
                        }
                        else if (!Timecard.ShiftStartPlanned.HasValue && !Timecard.ShiftEndPlanned.HasValue)
                        {
                            text += startText;
                            startColor = redColor;
                        }
                        else
                        {
                            text += startText;
                            startColor = greenColor;
                        }
                    }

                    // highlightStart stays 0 when there is no start punch. This makes the span
                    // code below skip all colouring.
                    highlightStart = text.Length;

                    text += " - ";

                    shouldHighlightEnd = true;
                    if (Timecard.ShiftEndActual.HasValue)
                    {
                        if (Timecard.Exceptions.Any(x => x.Text.Contains("Out Early") || x.Text.Contains("Out Late")))
                        {
                            text += endText;
                            endColor = redColor;
                        }
                        else if (!Timecard.ShiftStartPlanned.HasValue && !Timecard.ShiftEndPlanned.HasValue)
                        {
                            text += endText;
                            endColor = redColor;
                        }
                        else
                        {
                            text += endText;
                            endColor = greenColor;
                        }
                    }
                    else if (Timecard.Exceptions.Any(x => x.Text.Contains("Out Late")))
                    {
                        text += "Missing";
                        endColor = redColor;
                    }
                    else
                    {
                        text += "          ";
                    }
                }
                else if (Timecard.Exceptions.Any(x => x.Text.Contains("Unknown")))
                {
                    if (Timecard.Exceptions != null && Timecard.Exceptions.Count > 0)
                    {
                        text += Timecard.Exceptions.First().Text;
                    }
                    else
                    {
                        text += "Unknown";
                    }

                    startColor = redColor;
                    highlightStart = text.Length;
                }

                // A spannable buffer is used so that colour spans can be attached to the text
                // afterwards.
                m_punchedTime.SetText(text, Android.Widget.TextView.BufferType.Spannable);

                var spannable = Android.Runtime.Extensions.JavaCast<Android.Text.ISpannable>(m_punchedTime.TextFormatted);
                // Example: FormatTime gives "08:00" and "16:30", the shift is planned and there
                // are no exceptions. The text is "08:00 - 16:30" and highlightStart is 5, so span
                // 0–5 is green and span 8–13 is green. The +3 skips the " - " separator.
                if (highlightStart > 0)
                {
                    spannable.SetSpan(new Android.Text.Style.ForegroundColorSpan(startColor), 0, highlightStart, Android.Text.SpanTypes.ExclusiveExclusive);
                    if (shouldHighlightEnd && (highlightStart + 3) < text.Length)
                    {
                        spannable.SetSpan(new Android.Text.Style.ForegroundColorSpan(endColor), highlightStart + 3, text.Length, Android.Text.SpanTypes.ExclusiveExclusive);
                    }
                }
            }
        }
        #endregion
    }
}
