/*
 * Drives a form where an employee picks a time-off type, a date range and, for a partial day,
 * start and end times, then submits a holiday request. Each picker button records in
 * m_pickerReturn which field it is filling before showing a picker view model. The matching
 * OnReturn overload routes the picked value, or a clear, back into that field and resets the
 * marker to None. Property setters keep FromDate no later than ToDate and re-raise CanSubmit.
 * SubmitRequest checks CanSubmit, builds the period with SetupRequestPeriod, applies configured
 * limits, posts the request and turns a failed result into an alert by trying the result handler,
 * then message names, then numeric codes.
 */
using Consortium.Client.Core;
using Consortium.App.Core;
using Consortium.Controls.Core;

using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using PELDAVIK.WFM.API.Private.ContractParameters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Common;

using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    public class RaiseHolidayRequestViewModel : WFMViewModel
    {
        /// <summary>
        /// Fetches the accrual types in Init and posts the request in SubmitRequest.
        /// </summary>
        private readonly EmployeeHolidayRequestService m_requestService;

        private readonly ISpinnerService m_spinnerService;
        private readonly IAlertBox m_alertService;
        /// <summary>
        /// Gets the first chance at a failed submit result and also shows the fallback
        /// unknown-error alert when no branch matches.
        /// </summary>
        private readonly ResultHandler m_resultHandler;
        private readonly IConfigurationService m_configService;
        /// <summary>
        /// Supplies the two submit limits, MaxTimeOffWeeksInFuture and MaxTimeOffBookingDays; a
        /// value of 0 turns either check off.
        /// </summary>
        private readonly IESSConfigurationService m_essConfigurationService;
        private readonly IToastService m_toastService;

        /// <summary>
        /// Set once in the constructor from the device platform and passed to every picker this
        /// view model opens.
        /// </summary>
        private ViewShowType m_selectorShowType;

        /// <summary>
        /// True only after OnViewInit received a "date" value; after a successful submit it makes
        /// the view close instead of resetting the form.
        /// </summary>
        private bool m_forShift;

        /// <summary>
        /// Used only to compute RemainingCharacters; the Comment setter stores text of any length.
        /// </summary>
        public const int MAX_COMMENT_CHARS = 255;

        /// <summary>
        /// Identifies which picker is open, so the shared OnReturn callbacks know which property a
        /// returned value belongs to.
        /// </summary>
        public enum PickerReturnType
        {
            None,
            FromDate,
            ToDate,
            FromTime,
            ToTime,
            AccrualType
        }

        /// <summary>
        /// Set by each On...Button method before its picker is shown and reset to None by every
        /// OnReturn overload, so a return that arrives while it is None changes nothing.
        /// </summary>
        private PickerReturnType m_pickerReturn;

        protected override string AnalyticsViewModelName => "ESS: Raise Holiday Request";

        bool m_isPartialDay;
        /// <summary>
        /// Switching mode re-raises CanSubmit because a partial day also needs both times before it
        /// can be submitted.
        /// </summary>
        public bool IsPartialDay
        {
            get { return m_isPartialDay; }
            set
            {
                m_isPartialDay = value;

                RaisePropertyChanged(() => IsPartialDay);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        DateTime? m_fromDate;
        public DateTime? FromDate
        {
            get { return m_fromDate; }
            set
            {
                m_fromDate = value;
                // Moving the start past the current end clears the end rather than leaving an
                // inverted range; e.g. with ToDate on the 10th, setting FromDate to the 12th
                // leaves ToDate null.
                if (m_toDate.HasValue && m_fromDate.HasValue && m_toDate < m_fromDate)
                {
                    // The ToDate setter runs here; it sees m_toDate null and leaves FromDate
                    // alone, so the two setters do not call each other in a loop.
                    ToDate = null;
                }

                // If the to date is null, we'll set it to the same as FromDate.
                else if (!m_toDate.HasValue)
                {
                    ToDate = value;
                }

                RaisePropertyChanged(() => FromDate);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        DateTime? m_toDate;
        public DateTime? ToDate
        {
            get { return m_toDate; }
            set
            {
                m_toDate = value;
                // Mirror of the FromDate rule: an end before the start clears the start. The
                // FromDate setter then finds ToDate set and not earlier, so it leaves it alone and
                // there is no recursion.
                if (m_fromDate.HasValue && m_toDate.HasValue && m_fromDate > m_toDate)
                {
                    FromDate = null;
                }
                RaisePropertyChanged(() => ToDate);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        DateTime? m_fromTime;
        public DateTime? FromTime
        {
            get { return m_fromTime; }
            set
            {
                m_fromTime = value;

                RaisePropertyChanged(() => FromTime);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        DateTime? m_toTime;
        public DateTime? ToTime
        {
            get { return m_toTime; }
            set
            {
                m_toTime = value;

                RaisePropertyChanged(() => ToTime);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        private string m_comment;
        public string Comment
        {
            get { return m_comment; }
            set
            {
                m_comment = value;

                RaisePropertyChanged(() => Comment);

                // Counts down from 255 and stops at 0: a null comment gives 255, a 300-character
                // one gives 255 - 300 = -45, which is clamped to 0.
                var numRemaining = MAX_COMMENT_CHARS - (m_comment?.Length ?? 0);
                this.RemainingCharacters = numRemaining >= 0 ? numRemaining : 0;
            }
        }

        private int m_remainingCharacters;
        public int RemainingCharacters
        {
            get { return m_remainingCharacters; }
            set
            {
                m_remainingCharacters = value;
                RaisePropertyChanged(() => RemainingCharacters);
            }
        }

        private string m_errorMessage;
        public string ErrorMessage
        {
            get { return m_errorMessage; }
            set
            {
                m_errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        List<AdjustmentType> m_accrualTypes;
        public List<AdjustmentType> AccrualTypes
        {
            get { return m_accrualTypes; }
            set
            {
                m_accrualTypes = value;
                RaisePropertyChanged(() => AccrualTypes);
                // HasTimeOffType is computed from AccrualTypes, so it is announced again whenever
                // the list is replaced.
                RaisePropertyChanged(() => HasTimeOffType);
            }
        }

        AdjustmentType m_selectedType;
        public AdjustmentType SelectedType
        {
            get { return m_selectedType; }
            set
            {
                m_selectedType = value;

                RaisePropertyChanged(() => SelectedType);
                RaisePropertyChanged(() => CanSubmit);
            }
        }

        public bool HasTimeOffType
        {
            // False for a null list as well as an empty one.
            get { return AccrualTypes != null && AccrualTypes.Count > 0; }
        }

        public bool CanSubmit
        {
            get
            {
                // These HasValue checks also guard the .Value reads in SetupRequestPeriod, which
                // SubmitRequest only reaches when this property is true.
                if (SelectedType == null || !FromDate.HasValue || !ToDate.HasValue)
                {
                    return false;
                }
                
                if (IsPartialDay)
                {
                    // Only the presence of both times is checked here, not their order.
                    return (ToTime.HasValue && FromTime.HasValue);
                }

                return true;
            }
        }

        bool m_CanRaisePartialDay;
        public bool CanRaisePartialDay
        {
            get { return m_CanRaisePartialDay; }
            set
            {
                m_CanRaisePartialDay = value;
                RaisePropertyChanged(() => CanRaisePartialDay);
            }
        }

        public RaiseHolidayRequestViewModel(EmployeeHolidayRequestService requestService, IAlertBox alertService, 
            ISpinnerService spinnerService, ResultHandler resultHandler, IConfigurationService configService,
            IMobileDevice device, IStringService stringService, IESSConfigurationService essConfigurationService, IToastService toastService): base(configService, stringService)
        {
            m_toastService = toastService;
            m_requestService = requestService;
            m_alertService = alertService;
            m_spinnerService = spinnerService;
            m_resultHandler = resultHandler;
            m_configService = configService;
            m_essConfigurationService = essConfigurationService;
            // Read from the app config key CanRaisePartialDay, defaulting to true; the
            // IsPartialDay setter does not consult it.
            CanRaisePartialDay = m_configService.AppConfig.GetBoolean("CanRaisePartialDay", defaultValue: true);
            // iOS gets ViewShowType.OverlayHorizontal and every other platform ModalRoot, for all
            // pickers opened from this view model.
            if (device.Platform == Platform.iOS)
            {
                m_selectorShowType = ViewShowType.OverlayHorizontal;
            }
            else
            {
                m_selectorShowType = ViewShowType.ModalRoot;
            }
        }

        /// <summary>
        /// Resets every input except IsPartialDay and reloads the accrual types; SubmitRequest
        /// calls it again after a successful standalone submit to clear the form.
        /// </summary>
        public async Task Init()
        {
            // FromDate is cleared while ToDate may still hold a value, so the FromDate setter's
            // copy-to-ToDate branch does not run; ToDate is then cleared on its own.
            FromDate = null;
            ToDate = null;
            FromTime = null;
            ToTime = null;
            SelectedType = null;
            // An empty string rather than null, which also resets RemainingCharacters to 255.
            Comment = string.Empty;

            this.Loading = true;
            var result = await m_requestService.GetAccrualTypes();
            // The list is taken straight from result.Object, so a null there leaves HasTimeOffType
            // false and makes OnTypeButton show its no-type alert.
            AccrualTypes = result.Object;
            this.Loading = false;
        }

        /// <summary>
        /// Opened for a shift, the form asks for its date ("date") off.
        /// </summary>
        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            if (values != null && values.HasValue("date"))
            {
                // The "date" value fixes both ends of the request to that one day with the time
                // stripped.
                m_forShift = true;
                FromDate = values.GetObject<DateTime>("date").Date;
                // The FromDate setter has already copied the date into an empty ToDate; this line
                // also overrides a later ToDate left from earlier input.
                ToDate = FromDate;
            }
        }

        public void SetToAllDay()
        {
            IsPartialDay = false;
        }

        public void SetToPartialDay()
        {
            IsPartialDay = true;
        }

        public void OnReturn(int pickerResult, bool done)
        {
            switch (m_pickerReturn)
            {
                case PickerReturnType.AccrualType:
                    // The picker rows were built from AccrualTypes in the same order, so the index
                    // maps straight back; an index outside the list, such as -1, leaves
                    // SelectedType unchanged.
                    if (pickerResult >= 0 && pickerResult < AccrualTypes.Count)
                    {
                        SelectedType = AccrualTypes[pickerResult];
                    }
                    break;
            }

            m_pickerReturn = PickerReturnType.None;
        }

        public void OnReturn(DateTime date)
        {
            switch (m_pickerReturn)
            {
                case PickerReturnType.FromDate:
                    // Date pickers keep only the date part, while the time pickers below keep the
                    // whole DateTime, of which SetupRequestPeriod uses only TimeOfDay.
                    FromDate = date.Date;
                    break;

                case PickerReturnType.FromTime:
                    FromTime = date;
                    break;

                case PickerReturnType.ToDate:
                    ToDate = date.Date;
                    break;

                case PickerReturnType.ToTime:
                    ToTime = date;
                    break;
            }

            m_pickerReturn = PickerReturnType.None;
        }

        public void OnReturn(bool clearResult)
        {
            // true clears the field the open picker was for; false only forgets which picker was
            // open and keeps the value.
            if (clearResult)
            {
                switch (m_pickerReturn)
                {
                    case PickerReturnType.FromDate:
                        FromDate = null;
                        break;

                    case PickerReturnType.FromTime:
                        FromTime = null;
                        break;

                    case PickerReturnType.ToDate:
                        ToDate = null;
                        break;

                    case PickerReturnType.ToTime:
                        ToTime = null;
                        break;

                    case PickerReturnType.AccrualType:
                        SelectedType = null;
                        break;
                }
            }

            m_pickerReturn = PickerReturnType.None;
        }

        public void OnTypeButton()
        {
            // With nothing to pick from, an alert is shown and no picker opens, so m_pickerReturn
            // stays as it was.
            if(AccrualTypes == null || AccrualTypes.Count <= 0)
            {
                m_alertService.ShowOK(Localiser.Get("raiserequest_notimeofftype_title"), Localiser.Get("raiserequest_notimeofftype_message"));
                return;
            }
            m_pickerReturn = PickerReturnType.AccrualType;

            // Compares the current selection with each item using ==; no match, including no
            // selection at all, gives -1, which the next line turns into the first row.
            int selectedRow = AccrualTypes.FindIndex(a => (a == SelectedType));

            if (selectedRow == -1) selectedRow = 0;

            ShowViewModel<PickerViewModel>(new
            {
                title = Localiser.Get("select_type"),
                rows = AccrualTypes.Select(a => a.Name).ToList(),
                selectedRow = selectedRow
            },
            m_selectorShowType);
        }

        public void OnFromDateButton()
        {
            m_pickerReturn = PickerReturnType.FromDate;

            // The earliest start is tomorrow: on the 14th the picker allows the 15th onward. It
            // opens on the current FromDate or, if unset, on tomorrow.
            var fromDate = DateTime.Now.AddDays(1).Date;
            var toDate = DateTime.MaxValue.Date;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_start_date"),
                mode = DatePickerMode.Date,
                minDate = fromDate,
                maxDate = toDate,
                initialDate = FromDate ?? fromDate,
                clearButtonTitle = Localiser.Get("clear")
            },
            m_selectorShowType);
        }

        public void OnToDateButton()
        {
            m_pickerReturn = PickerReturnType.ToDate;

            // The end cannot precede the chosen start; with no start chosen, tomorrow is the
            // floor, as in OnFromDateButton.
            var fromDate = FromDate ?? DateTime.Now.Date.AddDays(1).Date;
            var toDate = DateTime.MaxValue.Date;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_end_date"),
                mode = DatePickerMode.Date,
                minDate = fromDate,
                maxDate = toDate,
                initialDate = ToDate ?? fromDate,
                clearButtonTitle = Localiser.Get("clear")
            },
            m_selectorShowType);
        }

        public void OnFromTimeButton()
        {
            m_pickerReturn = PickerReturnType.FromTime;

            // Time mode allows the full DateTime range, moves in 15-minute steps and, when
            // FromTime is unset, opens at 09:00 today.
            var fromDate = DateTime.MinValue.Date;
            var toDate = DateTime.MaxValue.Date;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_start_time"),
                mode = DatePickerMode.Time,
                minDate = fromDate,
                maxDate = toDate,
                minuteInterval = 15,
                initialDate = FromTime ?? DateTime.Now.Date.AddHours(9),
                clearButtonTitle = Localiser.Get("clear")
            },
            m_selectorShowType);
        }

        public void OnToTimeButton()
        {
            m_pickerReturn = PickerReturnType.ToTime;

            // Same settings as OnFromTimeButton, but seeded from ToTime.
            var fromDate = DateTime.MinValue.Date;
            var toDate = DateTime.MaxValue.Date;

            ShowViewModel<WFMDatePickerViewModel>(new
            {
                title = Localiser.Get("select_end_time"),
                mode = DatePickerMode.Time,
                minDate = fromDate,
                maxDate = toDate,
                minuteInterval = 15,
                initialDate = ToTime ?? DateTime.Now.Date.AddHours(9),
                clearButtonTitle = Localiser.Get("clear")
            },
            m_selectorShowType);
        }

        public async Task SubmitRequest()
        {
            // Returning here keeps the .Value reads in SetupRequestPeriod and SelectedType.Value
            // below from running on empty fields.
            if (CanSubmit == false)
            {
                return;
            }

            DateTime start;
            DateTime end;

            // The out arguments are passed crosswise, so local end receives the period's start and
            // local start its end; every later use in this method keeps that crossing, and
            // RaiseHolidayRequest gets the start first.
            this.SetupRequestPeriod(out end, out start);

            //Check Max Weeks In Future
            int maxWeeksInFuture = m_essConfigurationService.MaxTimeOffWeeksInFuture;
            // e.g. a limit of 4 weeks allows 28 days; today the 1st, a period from the 20th (19
            // days away) to the 31st (30 days away) is rejected because 30 > 28.
            if (maxWeeksInFuture != 0)
            {
                TimeSpan startDiff = end.Date - DateTime.Now.Date;
                TimeSpan endDiff = start.Date - DateTime.Now.Date;
                int totalMaxdays = maxWeeksInFuture * 7;
                if (startDiff.TotalDays > totalMaxdays || endDiff.TotalDays > totalMaxdays)
                {
                    m_alertService.ShowOK(Localiser.Get("raiserequest_toofarinfuture_title"), string.Format(Localiser.Get("raiserequest_toofarinfuture_message"), maxWeeksInFuture));
                    return;
                }
            }

            //Check Max Booking Days
            int maxBookingDays = m_essConfigurationService.MaxTimeOffBookingDays;
            // Compares the whole-day span between the two dates: a single-day request gives 0, and
            // with a limit of 5 the 1st to the 7th gives 6 and is rejected, while the 1st to the
            // 6th gives 5 and passes.
            if (maxBookingDays != 0)
            {
                if ((start.Date - end.Date).TotalDays > maxBookingDays)
                {
                    m_alertService.ShowOK(Localiser.Get("raiserequest_maxdays_title"), Localiser.Get("raiserequest_maxdays_message"));
                    return;
                }
            }

            var dismisser = m_spinnerService.Show(Localiser.Get("submitting"));

            // The post starts before the delay and runs alongside it, so the spinner stays up for
            // at least about one second even when the server answers sooner.
            var postTask = m_requestService.RaiseHolidayRequest(end, start, SelectedType.Value, Comment);
            await Task.Delay(1000);
            await postTask;
            var result = postTask.Result;
            m_spinnerService.Dismiss(dismisser);

            // On success a form opened for a shift closes with success = true; otherwise a toast
            // is shown and Init clears the form and reloads the types.
            if(result.Object==true)
            {
                // Opened for a shift the form goes back to its day; as the drawer's own screen it
                // stays, says the request was sent and is reset for the next one.
                if (m_forShift)
                {
                    Close(new { success = true });
                }
                else
                {
                    m_toastService.Show(Localiser.Get("raiserequest_sent"));
                    await Init();
                }
                return;
            }

            // Handle the special result cases.
            if (m_resultHandler.TryHandleResponse(result))
            {
                return;
            }

            // Attempt to handle any specific error codes
            if (CheckErrorCode(result))
            {
                return;
            }

            // Use some basic parsing to determine what to
            // do here.
            var argsSuccess = true;
            // Numeric codes are reached only after the result handler and CheckErrorCode both
            // decline. Codes 6 to 9 share the overlap alert, and 12 to 16 and 19 share the
            // too-long alert.
            if (result.Code == 9 || result.Code == 8
                || result.Code == 7 || result.Code == 6)
            {
                m_alertService.ShowOK(Localiser.Get("raiserequest_overlap_title"), Localiser.Get("raiserequest_overlap_message"));
            }
            else if (result.Code == 12 || result.Code == 13 ||
                result.Code == 14 || result.Code == 15 ||
                result.Code == 16 || result.Code == 19)
            {
                m_alertService.ShowOK(Localiser.Get("raiserequest_toolong_title"), Localiser.Get("raiserequest_toolong_message"));
            }
            else if (result.Code == 21 || result.Code == 22 ||
                result.Code == 23)
            {
                // Only the MaxDaysSetting argument is read; argsSuccess decides between the plain
                // max-days text and the one formatted with that number.
                var msg = result.Arguments.ToString();
                var maxDays = int.Parse(ParseHelper.GetArgValueClass<string>(msg, "MaxDaysSetting", ref argsSuccess));
                var maxDaysMessage = Localiser.Get("raiserequest_maxdays_message");

                if (argsSuccess)
                {
                    maxDaysMessage = string.Format(Localiser.Get("raiserequest_maxdays_message_args"), maxDays);
                }

                m_alertService.ShowOK(Localiser.Get("raiserequest_maxdays_title"), maxDaysMessage);
            }
            else if (result.Code == 24)
            {
                m_alertService.ShowOK(Localiser.Get("raiserequest_zerolength_title"), Localiser.Get("raiserequest_zerolength_message"));
            }
            else if (result.Code == 0 && result.Message == "StartMustBeBeforeEnd")
            {
                // Code 0 alone is not enough here; the message must also be StartMustBeBeforeEnd,
                // otherwise the result falls through to the unknown-error branch.
                m_alertService.ShowOK(Localiser.Get("raiserequest_invaliddate_title"), Localiser.Get("raiserequest_invaliddate_message"));
            }
            else if (result.Code == 11)
            {
                // Same blackout handling as in CheckErrorCode, except that the date pattern is
                // itself passed through Localiser.Get, so a localisation can supply its own
                // format.
                var arguments = postTask.Result.Arguments.ToString();
                var name = ParseHelper.GetArgValueClass<string>(arguments, "Name", ref argsSuccess);
                var bStart = ParseHelper.GetArgValueStruct<DateTime>(arguments, "Start", ref argsSuccess);
                var bEnd = ParseHelper.GetArgValueStruct<DateTime>(arguments, "End", ref argsSuccess);
                var blackoutMessage = Localiser.Get("raiserequest_blackout_message");
                if (argsSuccess)
                {
                    var dateFormat = Localiser.Get("dd/MM/yyyy");
                    blackoutMessage = string.Format(Localiser.Get("raiserequest_blackout_message_args"), name, bStart.ToString(dateFormat), bEnd.ToString(dateFormat));
                }
                m_alertService.ShowOK(Localiser.Get("raiserequest_blackout_title"), blackoutMessage);
            }
            else if (result.Code == 17)
            {
                var arguments = result.Arguments.ToString();
                var required = int.Parse(ParseHelper.GetArgValueClass<string>(arguments, "RequiredDays", ref argsSuccess));
                var actual = int.Parse(ParseHelper.GetArgValueClass<string>(arguments, "ActualDays", ref argsSuccess));
                // The format arguments are passed actual days first, then required days.
                var minTimeMessage = string.Format(Localiser.Get("raiserequest_tooclose_message"), actual, required);
                m_alertService.ShowOK(Localiser.Get("raiserequest_tooclose_title"), minTimeMessage);
            }
            else
            {
                // Anything matched by none of the branches above goes to the result handler's
                // generic error alert.
                m_resultHandler.ShowUnknownError(result);
            }
        }

        private bool CheckErrorCode(Result<bool> result)
        {
            // Only errors marked with the PELDAVIK source are matched by message name here.
            // Anything else returns false so that SubmitRequest tries the numeric codes.
            if (result.ErrorSource != "PELDAVIK") return false;

            bool argsSuccess = true;

            // ?. keeps a null Arguments from throwing here; arguments is then null and is passed
            // on as it is.
            var arguments = result.Arguments?.ToString();

            // Each matched message shows its own alert and returns true, which stops SubmitRequest
            // before the numeric code checks.
            if (result.Message == "MinTimeInAdvanceForSelf")
            {
                var minTimeAdvance = int.Parse(ParseHelper.GetArgValueClass<string>(arguments, "RequiredDays", ref argsSuccess));
                var actualTimeAdvance = int.Parse(ParseHelper.GetArgValueClass<string>(arguments, "ActualDays", ref argsSuccess));
                var minTimeMessage = string.Format(Localiser.Get("raiserequest_tooclose_message"), actualTimeAdvance, minTimeAdvance);
                m_alertService.ShowOK(Localiser.Get("raiserequest_tooclose_title"), minTimeMessage);
                return true;
            }

            if (result.Message == "TimeOffBlackoutPeriodOverlapForSelf")
            {
                // There was a blackout period for what was selected.
                var name = ParseHelper.GetArgValueClass<string>(arguments, "Name", ref argsSuccess);
                var bStart = ParseHelper.GetArgValueStruct<DateTime>(arguments, "Start", ref argsSuccess);
                var bEnd = ParseHelper.GetArgValueStruct<DateTime>(arguments, "End", ref argsSuccess);
                var blackoutMessage = Localiser.Get("raiserequest_blackout_message");
                if (argsSuccess)
                {
                    // Here the date pattern is the fixed dd/MM/yyyy, unlike the code 11 branch in
                    // SubmitRequest.
                    blackoutMessage = string.Format(Localiser.Get("raiserequest_blackout_message_args"), name, bStart.ToString("dd/MM/yyyy"), bEnd.ToString("dd/MM/yyyy"));
                }
                m_alertService.ShowOK(Localiser.Get("raiserequest_blackout_title"), blackoutMessage);
                return true;
            }

            // Both the single-day and the multiple-day overlap messages lead to the same alert.
            if (result.Message == "TimeOffRequestCannotOverlapExistingTimeOffRequestForMultipleDay" || result.Message == "TimeOffRequestCannotOverlapExistingTimeOffRequestForSingleDay")
            {
                // There was a time off request against any of these dates already.
                var overlapMessage = Localiser.Get("raiserequest_overlap_message");
                m_alertService.ShowOK(Localiser.Get("raiserequest_overlap_title"), overlapMessage);
                return true;
            }

            if (result.Message == "TimeOffRequestLongerThanClientSettingForSelf")
            {
                var maxDaysMessage = Localiser.Get("raiserequest_maxdays_message");
                // argsSuccess picks the number-formatted message only when the argument lookup
                // succeeded; otherwise the plain max-days text set above is kept.
                var maxDays = int.Parse(ParseHelper.GetArgValueClass<string>(arguments, "MaxDaysSetting", ref argsSuccess));
                if (argsSuccess)
                {
                    maxDaysMessage = string.Format(Localiser.Get("raiserequest_maxdays_message_args"), maxDays);
                }

                m_alertService.ShowOK(Localiser.Get("raiserequest_maxdays_title"), maxDaysMessage);
                return true;
            }
            // An unmatched message from this source also returns false, so SubmitRequest still
            // goes on to the numeric codes.
            return false;
        }

        private void SetupRequestPeriod(out DateTime start, out DateTime end)
        {
            start = FromDate.Value.Date;
            // A full-day request runs from midnight of FromDate to 23:59 of ToDate; e.g. the 3rd
            // to the 5th gives 3rd 00:00 to 5th 23:59.
            end = ToDate.Value.Date + new TimeSpan(23, 59, 0);
            if (IsPartialDay == true)
            {
                // A partial day takes only the clock time from the time pickers; e.g. FromDate the
                // 3rd with FromTime 09:00, and ToDate the 3rd with ToTime 13:30, gives 3rd 09:00
                // to 3rd 13:30.
                start = start.Add(FromTime.Value.TimeOfDay);

                // end is rebuilt from the bare ToDate so that the 23:59 added above does not stack
                // with ToTime.
                end = ToDate.Value.Date;
                end = end.Add(ToTime.Value.TimeOfDay);
            }

            // SpecifyKind only changes the Kind flag and leaves the clock time as it is, so
            // neither value is marked as local or UTC.
            start = DateTime.SpecifyKind(start, DateTimeKind.Unspecified);
            end = DateTime.SpecifyKind(end, DateTimeKind.Unspecified);
        }
    }
}
