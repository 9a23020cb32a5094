/*
 * Drives the screen where an employee builds and submits a new availability request: a start date,
 * an optional end date, and either one week of day rows (WeekData) or one week per rotation slot
 * (MultiWeeks). Date pickers, the week detail screen and the schedule constraints screen are
 * opened with ShowViewModel, and their results come back through OnViewWillReturn and
 * OnViewDidReturn, which update the dates, weeks, constraints and the CanSave flag. When
 * BrivoNorCustomServicesEnabled is set, picking a start date loads the employee's current
 * availability and rotation, and the custom submission later reuses that data. Submit checks
 * validity, then DoSubmit picks one of three request builders by rotation, configuration and
 * server version, sends the result and closes on success.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Consortium.App.Core;
using Consortium.Client.Core;

using CalnoTec.Core.ESS.Services;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Common;

using CalnoTec.Core.Services;
using CalnoTec.Core.Common;
using CalnoTec.Core.Models.Availability;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;
using System.Threading.Tasks;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.ViewModels;
using Consortium.Controls.Core;
using System.Linq;
using PELDAVIK.WFM.API.CustomServices.Commands;
using PELDAVIK.WFM.API.Shared.Models.Employee.Availability;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// WeekData, CanSave, PickType, m_pickerEntry, m_moduleSettings and CreateDataForWeek are not
    /// declared here; they come from the inherited week detail view model, which this class extends
    /// with dates, rotation weeks and submission.
    /// </summary>
    public class EmployeeScheduleRequirementsAddViewModel : EmployeeScheduleRequirementsAddWeekDetailViewModel
    {
        protected override string AnalyticsViewModelName => "ESS: Schedule Requirements (Add)";

        /// <summary>
        /// Server message that DoSubmit's newer path compares case-insensitively; on a match, the
        /// localised text is formatted with the DevMessage entry stored under
        /// c_availabilityMinDaysInAdvanceValue.
        /// </summary>
        const string c_availabilityMinDaysInAdvanceError = "AvailabilityRequestErrorCodes.AvailabilityCannotBeBeforeMinDaysInAdvance";
        const string c_availabilityMinDaysInAdvanceValue = "MinDaysInAdvance";
        /// <summary>
        /// Result codes checked against data.Code after a failed list-based submission: 3 shows the
        /// overlap alert, and 418 shows the server's own message instead of the generic body.
        /// </summary>
        const int SCHEDULE_REQUEST_CONFLICT = 3;
        const int CREATE_REQUEST_ERROR = 418;

        readonly IEmployeeInfoService m_employeeService;
        readonly ResultHandler m_resultHandler;
        readonly IAlertBox m_alertService;
        readonly ISpinnerService m_spinnerService;
        readonly IToastService m_toastService;
        readonly IESSConfigurationService m_essConfig;
        readonly IJDAVersionService m_peldavikVersionService;

        /// <summary>
        /// Set by RequestCurrentAvailabilityForStartDate when a load succeeds; the custom-service
        /// builder reads RotationStart and NumberOfWeeks from it and refuses to build while it is
        /// null.
        /// </summary>
        internal EmployeeAvailabilityRequestModel m_originalModel;

        DateTime? m_startDate;
        public DateTime? StartDate
        {
            get { return m_startDate; }
            set
            {
                // CanSubmit and ShowScheduleConstraintsButton both read StartDate in their
                // getters, so the setter raises them too to keep their bindings current.
                m_startDate = value;
                RaisePropertyChanged(() => StartDate);
                RaisePropertyChanged(() => CanSubmit);
                RaisePropertyChanged(() => ShowScheduleConstraintsButton);
            }
        }

        DateTime? m_endDate;
        public DateTime? EndDate
        {
            get { return m_endDate; }
            set
            {
                // Only EndDate is raised here, because no derived property in this class reads the
                // end date.
                m_endDate = value;
                RaisePropertyChanged(() => EndDate);
            }
        }

        /// <summary>
        /// Set to true after a load under custom services when the loaded range has an end;
        /// ShowEndDatePicker returns at once while it is set.
        /// </summary>
        bool m_endDateIsDisabled = false;
        public bool EndDateIsDisabled
        {
            get { return m_endDateIsDisabled; }
            set
            {
                m_endDateIsDisabled = value;
                RaisePropertyChanged(() => EndDateIsDisabled);
            }
        }

        public bool CanSubmit
        {
            // Submission needs an unsaved change and a start date; the end date may stay null, and
            // every builder then passes a null end.
            get { return CanSave && StartDate.HasValue; }
        }

        /// <summary>
        /// Holds the hint shown under custom services before a start date is chosen; a successful
        /// load sets it to an empty string.
        /// </summary>
        string m_emptyLabel;
        public string EmptyLabel
        {
            get { return m_emptyLabel; }
            set
            {
                m_emptyLabel = value;
                RaisePropertyChanged(() => EmptyLabel);
            }
        }

        /// <summary>
        /// Keeps the last message from the custom-service checks, which is also shown in an alert;
        /// a later passing check does not reset it.
        /// </summary>
        string m_validationError;
        public string ValidationError
        {
            get { return m_validationError; }
            set
            {
                m_validationError = value;
                RaisePropertyChanged(() => ValidationError);
            }
        }

        /// <summary>
        /// Set only by a successful load whose rotation has more than one week; while non-null it
        /// replaces WeekData for validity, for the custom builder and for DoSubmit's choice of
        /// path.
        /// </summary>
        List<EmployeeAvailabilityRequestWeek> m_multiWeeks;
        public List<EmployeeAvailabilityRequestWeek> MultiWeeks
        {
            get { return m_multiWeeks; }
            set
            {
                m_multiWeeks = value;
                RaisePropertyChanged(() => MultiWeeks);
            }
        }
        protected override bool AllRequirementsAreValid
        {
            get
            {
                // Every week is evaluated with a non-short-circuit AND, so all weeks are checked;
                // an empty list yields true. With no rotation list, the base check on the single
                // week applies.
                if (MultiWeeks != null)
                {
                    bool allIsValid = true;
                    foreach (var week in MultiWeeks)
                    {
                        allIsValid &= week.AllRequirementsAreValid;
                    }
                    return allIsValid;
                }

                return base.AllRequirementsAreValid;
            }
        }

        /// <summary>
        /// Comes from the loaded model or from the constraints screen, whichever arrived last, and
        /// is converted and validated only in the custom-service builder.
        /// </summary>
        List<EmployeeAvailabilityConstraintsEntry> m_scheduleConstraints;

        bool m_showScheduleConstraintsButton = false;
        public bool ShowScheduleConstraintsButton
        {
            // The stored flag alone is not enough: the button shows only once a start date exists,
            // e.g. true flag with null StartDate gives false.
            get { return m_showScheduleConstraintsButton && StartDate.HasValue; }
            set
            {
                m_showScheduleConstraintsButton = value;
                RaisePropertyChanged(() => ShowScheduleConstraintsButton);
            }
        }

        /// <summary>
        /// Stores the services used for loading, alerts, spinners, toasts and submission; the title
        /// is set here and again in OnViewInit.
        /// </summary>
        public EmployeeScheduleRequirementsAddViewModel(
            ISpinnerService spinnerService,
            IAlertBox alertService,
            IEmployeeInfoService employeeService,
            ResultHandler resultHandler,
            IMobileDevice device,
            IToastService toastService,
            IConfigurationService configuration,
            IStringService stringService,
            ESSModuleSettingsService moduleSettings,
            IESSConfigurationService essConfig,
            IJDAVersionService peldavikVersionService) :
        base(configuration, stringService, device, moduleSettings)
        {

            Title = Localiser.Get("employeeschedulerequirementsadd_title");
            m_employeeService = employeeService;
            m_resultHandler = resultHandler;
            m_alertService = alertService;
            m_spinnerService = spinnerService;
            m_toastService = toastService;
            m_essConfig = essConfig;
            m_peldavikVersionService = peldavikVersionService;
            SetReturnParams = false;
        }


        /// <summary>
        /// The constraints screen returns its edited list under "scheduleConstraints", which
        /// replaces the list that will be converted at submission.
        /// </summary>
        public override void OnViewDidReturn(IConfiguration values)
        {
            base.OnViewDidReturn(values);

            if (values.HasValue("scheduleConstraints"))
            {
                m_scheduleConstraints = values.GetObject<List<EmployeeAvailabilityConstraintsEntry>>("scheduleConstraints");
            }
        }

        /// <summary>
        /// Handles returns from both the week detail screen and the date pickers; PickType records
        /// which picker was opened, and it is None for other returns, so neither date case runs
        /// then.
        /// </summary>
        public async override void OnViewWillReturn(IConfiguration values)
        {
            base.OnViewWillReturn(values);

            if (values.HasValue("weekData"))
            {
                var value = values.GetObject<EmployeeAvailabilityRequestWeek>("weekData");
                if (value != null)
                {
                    // WeekId is one-based, so week 1 replaces index 0; CanSave becomes true so
                    // closing will prompt to submit or discard.
                    MultiWeeks[value.WeekId - 1] = value;
                    RaisePropertyChanged(() => MultiWeeks);
                    CanSave = true;
                }
            }

            // Falls back to today when no "date" value came back or it fails to parse.
            DateTime? now = DateTime.Now.Date;
            if (values.HasValue("date") && DateTime.TryParse(values.GetString("date"), out var pickedDate))
                now = pickedDate;

            // A clear result marks the form changed only if the field held a value, and never
            // turns an existing true CanSave back to false.
            if (values.HasValue("clearResult") && values.GetBoolean("clearResult"))
            {
                switch (PickType)
                {
                    case PickerType.Start:
                        CanSave = CanSave || StartDate.HasValue;
                        StartDate = null;
                        break;
                    case PickerType.End:
                        CanSave = CanSave || EndDate.HasValue;
                        EndDate = null;
                        break;
                }
            }
            else
            {
                switch (PickType)
                {
                    case PickerType.Start:
                        if (now.HasValue)
                        {
                            // Under custom services the picked date is passed through
                            // GetStartOfWeek with the module's first day of week before it is
                            // stored.
                            now = m_essConfig.BrivoNorCustomServicesEnabled ? now.Value.Date.GetStartOfWeek(
                            m_moduleSettings.FirstDayOfWeek.DayOfWeek) : now.Value;
                        }
                        // CanSave turns true only when the date differs, e.g. picking the same
                        // start date again leaves an unchanged form unchanged.
                        CanSave = CanSave || now != StartDate;
                        StartDate = now;

                        if (m_essConfig.BrivoNorCustomServicesEnabled)
                        {
                            // Runs after StartDate is assigned because the load reads StartDate;
                            // it replaces the weeks, end date and constraints.
                            await RequestCurrentAvailabilityForStartDate();
                        }
                        break;
                    case PickerType.End:
                        if (now.HasValue)
                        {
                            // Under custom services the picked end date is passed through
                            // GetEndOfWeek with the same first day of week.
                            now = m_essConfig.BrivoNorCustomServicesEnabled ? now.Value.Date.GetEndOfWeek(
                            m_moduleSettings.FirstDayOfWeek.DayOfWeek) : now.Value;
                        }
                        CanSave = CanSave || now != EndDate;
                        EndDate = now;
                        break;
                }
            }

            // Resetting the picker state stops a later return, such as one from the week detail
            // screen, from reapplying a date.
            PickType = PickerType.None;
            m_pickerEntry = null;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            Title = Localiser.Get("employeeschedulerequirementsadd_title");
            EndDateIsDisabled = false;

            // Under custom services the screen starts without data and shows a hint; weeks arrive
            // only after a start date is picked and loaded.
            if (m_essConfig.BrivoNorCustomServicesEnabled)
            {
                EmptyLabel = Localiser.Get("employee_myavailability_no_start_flow_hint");
                WeekData = null;
                MultiWeeks = null;
            }
            else if (values.HasValue("currentData"))
            {
                var currentData = values.GetObject<EmployeeAvailabilityRequestModel>("currentData");
                if (currentData != null)
                {
                    // The week number comes from the current range start, the rotation start and
                    // the rotation length, and only the first slot (index 0) is built from the
                    // current data.
                    var weekNumberToUse = AvailabilityHelper.CalculateWeekNumberForCycleStartDate(
                        currentData.DateRange.Start,
                        currentData.RotationStart,
                        currentData.NumberOfWeeks
                    );

                    WeekData = CreateDataForWeek(currentData, weekNumberToUse, 0);
                }
            }

            // Whenever neither branch produced a week, including the custom-services branch, an
            // empty week is built so the screen has rows to show.
            if (WeekData == null)
            {
                WeekData = CreateEmptyWeek();
            }

            ShowScheduleConstraintsButton = m_essConfig.BrivoNorCustomServicesEnabled;
        }

        /// <summary>
        /// Builds seven day rows by casting 0 to 6 to DayOfWeek (Sunday through Saturday), each
        /// with one week column of range type 0, then hands them to CreateDataForWeek with week
        /// number -1 and index 0.
        /// </summary>
        EmployeeAvailabilityRequestWeek CreateEmptyWeek()
        {
            var data = new EmployeeAvailabilityRequestModel
            {
                DayRows = new List<EmployeeAvailabilityRequestDayRow>()
            };

            for (int i = 0; i < 7; i++)
            {
                var dayRow = new EmployeeAvailabilityRequestDayRow
                {
                    DayOfWeek = (DayOfWeek)i,
                    WeekColumns = new List<EmployeeAvailabilityRequestWeekColumn>()
                };

                dayRow.WeekColumns.Add(
                    new EmployeeAvailabilityRequestWeekColumn
                    {
                        AvailabilityRangeType = 0
                    }
                );

                data.DayRows.Add(dayRow);
            }

            return CreateDataForWeek(data, -1, 0);
        }

        async Task RequestCurrentAvailabilityForStartDate()
        {
            // Without a start date there is nothing to look up, so the call does nothing and
            // Loading is untouched.
            if (!StartDate.HasValue)
                return;

            Loading = true;

            var minWait = Task.Delay(1000); // Gets around super fast requests that don't show animations properly
            var data = await m_employeeService.GetMyAvailabilityInformation(StartDate.Value);

            // The delay and the request run together, so loading lasts at least one second: a 200
            // ms reply waits until 1000 ms, while a 1500 ms reply adds no extra wait.
            await minWait;

            if (data.Success && data.Object != null)
            {
                m_originalModel = data.Object;

                EmptyLabel = string.Empty;
                // Both week containers are cleared before the rebuild, so switching from a
                // multi-week rotation to a single week leaves no stale rotation list behind.
                MultiWeeks = null;
                WeekData = null;
                EndDateIsDisabled = false;

                var numberOfWeeks = data.Object.NumberOfWeeks;
                var weekNumberToUse = AvailabilityHelper.CalculateWeekNumberForCycleStartDate(
                    StartDate,
                    data.Object.RotationStart,
                    numberOfWeeks
                );

                // The end date is copied from the loaded range, giving null when the range is
                // absent; under custom services a present end locks the end picker.
                EndDate = data.Object.DateRange?.End;
                if (m_essConfig.BrivoNorCustomServicesEnabled)
                {
                    if (EndDate.HasValue)
                    {
                        EndDateIsDisabled = true;
                    }
                }

                // A rotation of n weeks gives n sections built with slot indexes 0 to n-1 and the
                // same week number, e.g. 3 weeks gives indexes 0, 1 and 2; one week or zero weeks
                // fill WeekData from index 0 instead.
                if (numberOfWeeks > 1)
                {
                    var sections = new List<EmployeeAvailabilityRequestWeek>();
                    for (var i = 0; i < numberOfWeeks; i++)
                    {
                        sections.Add(CreateDataForWeek(data.Object, weekNumberToUse, i));
                    }

                    MultiWeeks = sections;
                }
                else
                {
                    WeekData = CreateDataForWeek(data.Object, weekNumberToUse, 0);
                }

                // The loaded constraints replace any list edited earlier on the constraints
                // screen.
                m_scheduleConstraints = data.Object.Constraints;
            }
            else
            {
                var titleText = Localiser.Get("employee_myavailability_requestcurrent_failed_title");
                var bodyText = Localiser.Get("employee_myavailability_requestcurrent_failed_body");

                // A successful reply with no object gets its own message body, separate from a
                // failed request.
                if (data.Success && data.Object == null)
                {
                    bodyText = Localiser.Get("manager_employee_availability_no_current_body");
                }

                m_alertService.ShowOK(titleText, bodyText);
            }

            Loading = false;
        }

        /// <summary>
        /// PickType is set before the picker opens so OnViewWillReturn knows which field the result
        /// belongs to; the picker starts at the current start date or today and has no range
        /// limits.
        /// </summary>
        public void ShowStartDatePicker()
        {
            PickType = PickerType.Start;

            var defaultValue = DateTime.Now.Date;
            if (StartDate.HasValue)
                defaultValue = StartDate.Value;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_start_date"),
                mode = DatePickerMode.Date,
                minDate = DateTime.MinValue,
                maxDate = DateTime.MaxValue,
                minuteInterval = 15,
                defaultValue,
                neutralButtonText = Localiser.Get("clear")
            }, m_selectorShowType);
        }

        public void ShowEndDatePicker()
        {
            // The end picker needs a start date and an unlocked end; minDate is the start date, so
            // the picker offers no earlier end.
            if (!StartDate.HasValue || EndDateIsDisabled) { return; }
            PickType = PickerType.End;

            var defaultValue = DateTime.Now.Date;
            if (EndDate.HasValue)
                defaultValue = EndDate.Value;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_end_date"),
                mode = DatePickerMode.Date,
                minDate = StartDate,
                maxDate = DateTime.MaxValue,
                minuteInterval = 15,
                defaultValue,
                neutralButtonText = Localiser.Get("clear")
            }, m_selectorShowType);
        }

        /// <summary>
        /// The edited week comes back through OnViewWillReturn under "weekData" and replaces its
        /// slot in MultiWeeks.
        /// </summary>
        public void OnWeekSelected(EmployeeAvailabilityRequestWeek week)
        {
            ShowViewModel<EmployeeScheduleRequirementsAddWeekDetailViewModel>(new
            {
                weekData = week
            });
        }

        public bool CanClose()
        {
            // With nothing unsaved, or with the token cancelled, the screen may close at once.
            if (!CanSave || Token.IsCancellationRequested) { return true; }

            m_alertService.ShowOptions(
                Localiser.Get("employeeschedulerequirementweek_save_title"),
                Localiser.Get("employeeschedulerequirementweek_submit_body"),
                new List<string>{
                    Localiser.Get("employeeschedulerequirementweek_submit_submit"),
                    Localiser.Get("employeeschedulerequirementweek_save_discard"),
                }, Localiser.Get("employeeschedulerequirementweek_save_cancel"), (i) =>
                {
                    // Case 1 starts Submit without awaiting it, and Submit closes the screen on
                    // success; case 2 clears CanSave first so the next CanClose call allows
                    // closing; any other choice leaves the screen open.
                    switch (i)
                    {
                        case 1:
                            _ = Submit();
                            break;
                        case 2:
                            CanSave = false;
                            Close();
                            break;
                        default:
                            break;
                    }
                });

            // Returning false holds the close until the user picks an option in the callback.
            return false;
        }

        public async Task Submit()
        {
            // Submit does nothing without a start date and an unsaved change, or after
            // cancellation; invalid times show an alert and send nothing.
            if (!CanSubmit || Token.IsCancellationRequested) { return; }

            if (!AllRequirementsAreValid)
            {
                m_alertService.ShowOK(Localiser.Get("employeeschedulerequirementdetails_invalidtimeerror_title"), Localiser.Get("employeeschedulerequirementdetails_invalidtimeerror_message"));
            }
            else
            {
                await DoSubmit();
            }
        }

        /// <summary>
        /// Builds the detail list: a header with start, end and an empty comment, then one detail
        /// per day of WeekData; the capacity of 8 fits the header plus seven days. StartDate.Value
        /// relies on CanSubmit having been checked.
        /// </summary>
        internal List<PELDAVIKRequestAvailabilityDetail> PrepareRequestCreatedToSubmit()
        {
            var details = new List<PELDAVIKRequestAvailabilityDetail>(8)
                {
                    new PELDAVIKEmployeeCreateRequestAvailability(StartDate.Value, EndDate, string.Empty)
                };

            foreach (var week in WeekData.AssociatedWeekData)
            {
                // A day is all-day available, or unavailable when it holds exactly one entry with
                // a non-empty EmptyString; otherwise the first span of its first entry is its
                // available window.
                if (week.IsAllDay)
                {
                    details.Add(new PELDAVIKEmployeeRequestAvailabilityAvailableAllDay(week.Day));

                }
                else if (week.Entries.Count > 0 && (week.Entries.Count == 1 && !string.IsNullOrEmpty(week.Entries[0].EmptyString)))
                {
                    details.Add(new PELDAVIKEmployeeRequestAvailabilityUnavailable(week.Day));
                }
                else
                {
                    // Span offsets are added to today's date with Unspecified kind, e.g. 08:30
                    // becomes today at 08:30; a missing start or end counts as midnight through
                    // GetValueOrDefault.
                    var startTime = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(week.Entries[0].TimeSpans[0].Start.GetValueOrDefault());
                    var endTime = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(week.Entries[0].TimeSpans[0].End.GetValueOrDefault());

                    // A zero-length window, e.g. 09:00 to 09:00, is sent as an unavailable day.
                    if (endTime == startTime)
                    {
                        details.Add(new PELDAVIKEmployeeRequestAvailabilityUnavailable(week.Day));
                    }
                    else
                    {
                        DateTime? unavailableStart = null;
                        DateTime? unavailableEnd = null;

                        // A second entry's first span becomes a second window on the same day; if
                        // it has zero length, both of its ends are dropped back to null.
                        if (week.Entries.Count > 1)
                        {
                            unavailableStart = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(week.Entries[1].TimeSpans[0].Start.GetValueOrDefault());
                            unavailableEnd = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(week.Entries[1].TimeSpans[0].End.GetValueOrDefault());

                            if (unavailableEnd == unavailableStart)
                            {
                                unavailableEnd = unavailableStart = null;
                            }
                        }

                        details.Add(new PELDAVIKEmployeeRequestAvailabilityAvailablePartialDay(
                            startTime,
                            endTime,
                            unavailableStart,
                            unavailableEnd,
                            week.Day
                        ));
                    }
                }
            }

            return details;
        }

        /// <summary>
        /// Builds the custom-service detail list for every rotation week; on any failed check it
        /// shows an alert and returns null, and DoSubmit then sends nothing.
        /// </summary>
        internal List<PELDAVIKRequestAvailabilityDetail> PrepareRequestCreatedToSubmitToBrivoNorCustomService()
        {
            var details = new List<PELDAVIKRequestAvailabilityDetail>();

            if (m_originalModel == null)
            {
                m_alertService.ShowOK(Localiser.Get("employee_myavailability_requestcurrent_failed_title"),
                                      Localiser.Get("employee_myavailability_requestcurrent_failed_body"));
                return null;
            }

            // The header carries the loaded rotation start as the cycle base date and the rotation
            // length, so the server can place each tagged week.
            details.Add(new PELDAVIKEmployeeBrivoNorCustomCreateAvailability
            {
                StartBusinessDate = StartDate.Value,
                EndBusinessDate = EndDate,
                CycleBaseDate = m_originalModel.RotationStart,
                Comment = string.Empty,
                NumberOfWeeks = m_originalModel.NumberOfWeeks
            });


            // All rotation weeks are used when loaded; otherwise the single WeekData counts as the
            // only week, and every detail is tagged with its week's WeekId.
            var PossibleWeeks = new List<EmployeeAvailabilityRequestWeek>();
            if (MultiWeeks != null)
            {
                PossibleWeeks.AddRange(MultiWeeks);
            }
            else
            {
                PossibleWeeks.Add(WeekData);
            }

            for (var i = 0; i < PossibleWeeks.Count; i++)
            {
                var week = PossibleWeeks[i];

                foreach (var entry in week.AssociatedWeekData)
                {
                    // Days are classified as in the non-custom builder: all-day, single
                    // EmptyString entry, zero-length first window, or partial day with an optional
                    // second window.
                    if (entry.IsAllDay)
                    {
                        details.Add(new PELDAVIKEmployeeBrivoNorCustomAvailabilityAvailableAllDay
                        {
                            DayOfWeek = entry.Day,
                            WeekNumber = week.WeekId
                        });

                    }
                    else if (entry.Entries.Count > 0 && (entry.Entries.Count == 1 && !string.IsNullOrEmpty(entry.Entries[0].EmptyString)))
                    {
                        details.Add(new PELDAVIKEmployeeBrivoNorCustomAvailabilityUnavailable
                        {
                            DayOfWeek = entry.Day,
                            WeekNumber = week.WeekId
                        });
                    }
                    else
                    {
                        var startTime = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(entry.Entries[0].TimeSpans[0].Start.GetValueOrDefault());
                        var endTime = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(entry.Entries[0].TimeSpans[0].End.GetValueOrDefault());

                        if (endTime == startTime)
                        {
                            details.Add(new PELDAVIKEmployeeBrivoNorCustomAvailabilityUnavailable
                            {
                                DayOfWeek = entry.Day,
                                WeekNumber = week.WeekId
                            });
                        }
                        else
                        {
                            DateTime? unavailableStart = null;
                            DateTime? unavailableEnd = null;

                            if (entry.Entries.Count > 1)
                            {
                                unavailableStart = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(entry.Entries[1].TimeSpans[0].Start.GetValueOrDefault());
                                unavailableEnd = DateTime.SpecifyKind(DateTime.Now.Date, DateTimeKind.Unspecified).Add(entry.Entries[1].TimeSpans[0].End.GetValueOrDefault());

                                if (unavailableEnd == unavailableStart)
                                {
                                    unavailableEnd = unavailableStart = null;
                                }
                            }

                            // Only a partial day is checked against the fixed-shift data for the
                            // same day of that week; days without fixed-shift data pass.
                            var fixedWeekData = week.FixedShiftWeekData.FirstOrDefault(p => p.Day == entry.Day);
                            if (fixedWeekData != null)
                            {
                                var isFixedShiftWeek = true;
                                foreach (var item in fixedWeekData.Entries)
                                {
                                    if (item.IsEmptyEntry)
                                    {
                                        continue;
                                    }

                                    // The flag is reassigned for each non-empty item, so the last
                                    // non-empty item decides, and with none the flag stays true.
                                    // Example: a fixed item 10:00 to 14:00 passes with
                                    // availability 09:00 to 17:00, but fails with 11:00 to 17:00
                                    // unless the second window covers it.
                                    isFixedShiftWeek = startTime.TimeOfDay <= item.From && endTime.TimeOfDay >= item.To;

                                    if (unavailableStart.HasValue && unavailableEnd.HasValue && !isFixedShiftWeek)
                                    {
                                        isFixedShiftWeek = unavailableStart.Value.TimeOfDay <= item.From
                                            && unavailableEnd.Value.TimeOfDay >= item.To;
                                    }
                                }

                                if (!isFixedShiftWeek)
                                {
                                    // The message is formatted with the day name and week id, and
                                    // building stops at the first failing day.
                                    ValidationError = string.Format(Localiser.Get("availability_fixed_shift_validation_warning_message"),
                                                                                  entry.Day.ToString(), week.WeekId);

                                    m_alertService.ShowOK(Localiser.Get("validation_error"),
                                                          ValidationError);
                                    return null;
                                }
                            }

                            details.Add(new PELDAVIKEmployeeBrivoNorCustomAvailabilityAvailablePartialDay
                            {
                                DayOfWeek = entry.Day,
                                WeekNumber = week.WeekId,
                                StartTimestamp = startTime,
                                StartTimestamp2 = unavailableStart,
                                EndTimestamp = endTime,
                                EndTimestamp2 = unavailableEnd
                            });
                        }
                    }
                }
            }

            // Constraints are built from the start date and the current list, and are appended
            // after all day details only when validation returns an empty message.
            var constraints = AvailabilityHelper.ConvertToPELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints(StartDate, m_scheduleConstraints);
            var validationError = AvailabilityHelper.ValidateScheduleConstraints(constraints, m_essConfig, Localiser);
            if (string.IsNullOrEmpty(validationError))
            {
                details.Add(constraints);
            }
            else
            {
                ValidationError = validationError;
                m_alertService.ShowOK(Localiser.Get("validation_error"),
                                      ValidationError);
                return null;
            }

            // The cross-week fixed-shift validation runs last, so it applies only once all per-day
            // checks and constraints have passed.
            var validationErrorFixedShift = AvailabilityHelper.ValidateFixedShiftAvailability(PossibleWeeks, m_essConfig, Localiser);
            if (!string.IsNullOrEmpty(validationErrorFixedShift))
            {
                ValidationError = validationErrorFixedShift;
                m_alertService.ShowOK(Localiser.Get("validation_error"),
                                      ValidationError);
                return null;
            }

            return details;
        }

        async Task DoSubmit()
        {
            SpinnerToken spinner;

            // Servers up to the 2016.1 category take the list of detail items, as does a
            // multi-week rotation (only the custom services load one, and their commands carry
            // each week); newer ones take a single request object built from ranges.
            if (MultiWeeks != null || (int)m_peldavikVersionService.Version <= (int)Consortium.Client.Core.Models.VersionSupportCategory.PELDAVIK2016_1)
            {
                List<PELDAVIKRequestAvailabilityDetail> values = null;

                // The configuration flag alone picks the builder here; the other one,
                // PrepareRequestCreatedToSubmit, reads only WeekData.
                if (m_essConfig.BrivoNorCustomServicesEnabled)
                {
                    values = PrepareRequestCreatedToSubmitToBrivoNorCustomService();
                }
                else
                {
                    values = PrepareRequestCreatedToSubmit();
                }

                // A null list means the builder has already shown its alert, so no spinner is
                // shown and nothing is sent.
                if (values != null)
                {
                    spinner = m_spinnerService.Show(Localiser.Get("shiftswap_details_submitting"));
                    var data = await m_employeeService.RaiseRequestAvailability(values.ToArray());

                    // The spinner is dismissed before the result is inspected, so any alert that
                    // follows is not hidden behind it.
                    m_spinnerService.Dismiss(spinner);

                    if (data.Success)
                    {
                        m_toastService.Show(Localiser.Get("employeeSchedulerequirementdetails_request_created_successfully"));
                        // CanSave is cleared before closing so CanClose does not prompt, and the
                        // caller receives requestSubmitted.
                        CanSave = false;
                        Close(new { requestSubmitted = true });
                    }
                    else
                    {
                        // The shared result handler gets the first chance; only unhandled failures
                        // fall through to the code and message checks below.
                        if (!m_resultHandler.TryHandleResponse(data))
                        {
                            if (data.Code == SCHEDULE_REQUEST_CONFLICT)
                            {
                                m_alertService.ShowOK(Localiser.Get("employeeSchedulerequirementdetails_raiserequest_overlap_title"), Localiser.Get("employeeSchedulerequirementdetails_raiserequest_overlap_message"));
                            }
                            else if (data.Message == "AvailabilityCannotStartInPeriodWithRotations")
                            {
                                m_alertService.ShowOK(Localiser.Get("employeeSchedulerequirementdetails_raiserequest_overlap1_title"), Localiser.Get("employeeSchedulerequirementdetails_raiserequest_overlap1_message"));
                            }
                            else if (data.Code == CREATE_REQUEST_ERROR)
                            {
                                m_alertService.ShowOK(Localiser.Get("employeeSchedulerequirementdetails_error_creating_request_title"),
                                                      data.Message);
                            }
                            else
                            {
                                m_alertService.ShowOK(Localiser.Get("employeeSchedulerequirementdetails_error_creating_request_title"),
                                                          Localiser.Get("employeeSchedulerequirementdetails_error_creating_request_body"));
                            }
                            
                        }
                    }
                }
            }
            else
            {
                // Newer servers without a loaded rotation get one request object built from the
                // week's time ranges.
                var request = PrepareRequestCreatedToSubmit2018();

                spinner = m_spinnerService.Show(Localiser.Get("shiftswap_details_submitting"));
                var data = await m_employeeService.RaiseRequestAvailability(request);

                m_spinnerService.Dismiss(spinner);
                if (data.Success)
                {
                    m_toastService.Show(Localiser.Get("employeeSchedulerequirementdetails_request_created_successfully"));
                    CanSave = false;
                    Close(new { requestSubmitted = true });
                }
                else
                {
                    if (!m_resultHandler.TryHandleResponse(data))
                    {
                        // The server message is used as a localisation key; for the minimum-days
                        // error with the value present in DevMessage, the localised text is
                        // formatted with that value.
                        var message = Localiser.Get(data.Message);
                        if (data.Message.Equals(c_availabilityMinDaysInAdvanceError, System.StringComparison.CurrentCultureIgnoreCase) && data.DevMessage != null && data.DevMessage.ContainsKey(c_availabilityMinDaysInAdvanceValue))
                        {
                            message = string.Format(message, data.DevMessage[c_availabilityMinDaysInAdvanceValue]);
                        }

                        m_alertService.ShowOK(Localiser.Get("employeeSchedulerequirementdetails_error_creating_request_title"), message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a single request with ID 0, status Created and Unspecified-kind dates, with a
        /// null end when no end date was picked.
        /// </summary>
        PELDAVIKEmployeeCreateAvailabilityRequest PrepareRequestCreatedToSubmit2018()
        {
            PELDAVIKEmployeeCreateAvailabilityRequest request = new PELDAVIKEmployeeCreateAvailabilityRequest()
            {
                ID = 0,
                Start = DateTime.SpecifyKind(StartDate.Value, DateTimeKind.Unspecified),
                End = EndDate == null ? null : DateTime.SpecifyKind(EndDate.Value, DateTimeKind.Unspecified),
                Comment = string.Empty,
                Rank = 0,
                Status = AvailabilityRequestStatusCode.Created.ToString(),
                RequestedTimestamp = null,
                LastStatusUpdateUserName = string.Empty,
                LastStatusUpdateUserID = 0,
                LastStatusUpdateTimestamp = null
            };

            foreach (var week in WeekData.AssociatedWeekData)
            {
                // An all-day day becomes one range flagged IsAllDay with no offsets.
                if (week.IsAllDay)
                {
                    request.AvailabilityRequestRange.Add(new PELDAVIKAvailabilityRequestRange
                    {
                        AvailabilityType = AvailabilityType.Available.ToString(),
                        DayOfWeek = ((int)week.Day),
                        IsAllDay = true,
                    });
                }
                else
                {
                    // Every span of every entry that has both ends and a non-zero length becomes
                    // its own Available range, e.g. 08:00 to 12:00 and 13:00 to 17:00 give two
                    // ranges, while 09:00 to 09:00 is dropped; a day with no such spans adds no
                    // range at all.
                    List<EmployeeAvailabilityRequestDayRange> weeksData = week.Entries
                                                               .Where(e => e.TimeSpans != null && e.TimeSpans.Any())
                                                               .SelectMany(e => e.TimeSpans)
                                                               .Where(t => t.Start.HasValue
                                                                              && t.End.HasValue
                                                                              && t.Start.Value != t.End.Value)
                                                               .ToList();

                    if (weeksData != null && weeksData.Any())
                    {
                        foreach (var t in weeksData)
                        {
                            request.AvailabilityRequestRange.Add(new PELDAVIKAvailabilityRequestRange
                            {
                                AvailabilityType = AvailabilityType.Available.ToString(),
                                DayOfWeek = ((int)week.Day),
                                StartOffset = t.Start.Value,
                                EndOffset = t.End.Value
                            });
                        }
                    }
                }
            }

            return request;
        }

        /// <summary>
        /// Opens the constraints screen with the current list and isSubmit set; the edited list
        /// comes back through OnViewDidReturn.
        /// </summary>
        public void OnViewScheduleConstraints()
        {
            ShowViewModel<EmployeeScheduleConstraintsViewModel>(
                new
                {
                    constraints = m_scheduleConstraints,
                    isSubmit = true
                }
            );
        }
    }
}
