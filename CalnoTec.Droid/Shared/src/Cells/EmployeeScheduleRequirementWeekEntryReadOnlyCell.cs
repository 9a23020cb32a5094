/*
 * A read-only list cell showing one day of an employee's weekly availability or schedule
 * requirement. The constructor resolves the localisation, configuration and time-format services
 * from the container. OnFinishInflate finds the job row and text controls in the inflated layout.
 * OnShow then fills them from the bound entry and tints the background when the day is modified.
 */
using System;
using System.Linq;
using Android.Content;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.Services;

namespace CalnoTec.Droid.Shared.Cells
{
    public class EmployeeScheduleRequirementWeekEntryReadOnlyCell : CollectionItemView
    {
        private readonly IStringService m_localiser;
        private readonly IESSConfigurationService m_essConfigurationService;
        private readonly ITimeFormatService m_timeFormatService;
        private TextControl m_timespanText;
        private TextControl m_jobText;
        private Android.Widget.LinearLayout m_jobRow;

        /// <summary>
        /// Null when the bind context is missing or of another type, in which case OnShow changes
        /// only the background.
        /// </summary>
        public EmployeeAvailabilityRequestWeekColumnDetailEntry EmployeeAvailabilityRequestDetails
        {
            get
            {
                return BindContext as EmployeeAvailabilityRequestWeekColumnDetailEntry;
            }
        }

        public EmployeeScheduleRequirementWeekEntryReadOnlyCell(Context context, object dataContext) : base(context, dataContext)
        {
            // TinyIoC's Resolve throws if a service is not registered, so construction fails
            // without these registrations.
            m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            m_essConfigurationService = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
            m_timeFormatService = TinyIoCContainer.Current.Resolve<ITimeFormatService>();
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            // These fields stay null until inflation finishes; OnShow dereferences them and so
            // depends on this having run.
            m_jobRow = FindViewById<Android.Widget.LinearLayout>(Resource.Id.jobRow);
            m_jobText = FindViewById<TextControl>(Resource.Id.job);
            m_timespanText = FindViewById<TextControl>(Resource.Id.timespanText);
        }

        public override void OnShow()
        {
            base.OnShow();
            // Setting white first means a cell shown earlier for a modified day returns to white
            // when shown again for an unmodified one.
            this.SetBackgroundColor(Android.Graphics.Color.White);

            if (EmployeeAvailabilityRequestDetails != null)
            {
                if (EmployeeAvailabilityRequestDetails.DayIsModified)
                {
                    ColorFromHexConverter converter = new ColorFromHexConverter();
                    // The configured hex string is converted to an Android colour; the cast
                    // assumes the converter returns a Color.
                    Android.Graphics.Color converted = (Android.Graphics.Color)converter.ConvertValue(m_essConfigurationService.ModifiedCellBackgroundColour, null);
                    this.SetBackgroundColor(converted);
                }

                // The job row is hidden by default and made visible only when the first span is a
                // fixed shift.
                m_jobRow.Visibility = Android.Views.ViewStates.Gone;

                // Only the first time span is displayed. With no span list, an empty one or a null
                // first entry, the time text is left as it was.
                if(EmployeeAvailabilityRequestDetails.TimeSpans != null && EmployeeAvailabilityRequestDetails.TimeSpans.Any() && EmployeeAvailabilityRequestDetails.TimeSpans[0] != null)
				{
                    if (EmployeeAvailabilityRequestDetails.TimeSpans[0].IsFixedShift)
                    {
                        m_jobRow.Visibility = Android.Views.ViewStates.Visible;
                        // A null or empty job list shows a localised placeholder rather than a
                        // blank job line.
                        if (String.IsNullOrEmpty(EmployeeAvailabilityRequestDetails.TimeSpans[0].JobList))
                        {
                            m_jobText.Text = m_localiser.Get("manager_employeeschedulerequirementdetails_fixed_no_job");
                        }
                        else
                        {
                            m_jobText.Text = EmployeeAvailabilityRequestDetails.TimeSpans[0].JobList;
                        }
                    }

                    // A missing Start or End stays an empty string, so with only Start set the
                    // template gets the formatted start as {0} and "" as {1}.
                    var startTime = "";
                    var endTime = "";

                    if (EmployeeAvailabilityRequestDetails.TimeSpans[0].Start.HasValue)
                    {
                        startTime = m_timeFormatService.FormatTimespan(EmployeeAvailabilityRequestDetails.TimeSpans[0].Start.Value);
                    }
                    if (EmployeeAvailabilityRequestDetails.TimeSpans[0].End.HasValue)
                    {
                        endTime = m_timeFormatService.FormatTimespan(EmployeeAvailabilityRequestDetails.TimeSpans[0].End.Value);
                    }

                    // The localised template is given exactly two arguments; String.Format throws
                    // if it references a placeholder beyond {1}.
                    m_timespanText.Text = String.Format(m_localiser.Get("employeeschedulerequirements_timespan"), startTime, endTime);
				}
                else if (EmployeeAvailabilityRequestDetails.AvailabilityRangeType == EmployeeAvailabilityRangeType.AllDay)
                {
                    // An all-day entry has no span; it reads as all day.
                    m_timespanText.Text = Context.GetString(Resource.String.raiserequest_allday);
                }
            }
        }
    }
}
