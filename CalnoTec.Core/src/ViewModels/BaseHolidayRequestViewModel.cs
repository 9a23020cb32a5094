/*
 * Base view model for viewing a single holiday request and cancelling it. OnViewInit reads the
 * request and employee ids from the view configuration, loads the request through the request
 * service, and passes the result to HandleLoadResponse. HandleLoadResponse either stores the
 * request or shows an error and closes the view. CanCancel depends on the loaded Request, so the
 * Request setter also raises its change. CancelRequest asks for confirmation, sends the
 * cancellation, reports the outcome, and closes the view.
 */
using System;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.App;
using CalnoTec.Core.Common;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;
using Consortium.Client.Core.Extensions;

namespace CalnoTec.Core.ViewModels
{
    public abstract class BaseHolidayRequestViewModel : WFMViewModel
    {
        /// <summary>
        /// Starts as true, but OnViewInit replaces it with the "canCancel" value, which defaults to
        /// false. A view opened without that key therefore cannot cancel.
        /// </summary>
        public bool CanCancelOverride { get; set; } = true;
        public HolidayRequest Request
        {
            get => m_request;
            set
            {
                m_request = value;
                RaisePropertyChanged(() => Request);
                // CanCancel is computed from Request, so bindings must be told it changed whenever
                // a new request arrives.
                RaisePropertyChanged(() => CanCancel);
            }
        }

        public string CancelRequestLabel { get; set; }

        private readonly IHolidayRequestInfoService m_requestService;
        private readonly ResultHandler m_resultHandler;
        private readonly IAlertBox m_alertBox;
        private readonly IToastService m_toastService;

        private HolidayRequest m_request;

        public BaseHolidayRequestViewModel(IHolidayRequestInfoService requestService, ResultHandler resultHandler, IAlertBox alertBox, IConfigurationService configuration, IStringService stringService, IToastService toastService) : base(configuration, stringService)
        {
            m_requestService = requestService;
            m_resultHandler = resultHandler;
            m_alertBox = alertBox;
            m_toastService = toastService;
            CancelRequestLabel = Localiser.Get("cancel_request");
        }

        public override async void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);

            Loading = true;

            // When "id" or "employeeID" is missing, 0 is passed to the service unchanged.
            long requestID = 0;
            if (values.HasValue("id"))
            {
                requestID = values.GetObject<long>("id");
            }
            int employeeID = 0;
            if (values.HasValue("employeeID"))
            {
                employeeID = values.GetInt("employeeID");
            }
            CanCancelOverride = values.GetBoolean("canCancel", false);

            Task<Result<HolidayRequest>> holidayRequestTask = m_requestService.GetTimeOffRequest(requestID, employeeID);

            var request = await holidayRequestTask;

            HandleLoadResponse(request);

            Loading = false;
        }

        /// <summary>
        /// True only when cancelling is allowed, a request is loaded, and that request's status is
        /// Submitted. Any other status hides the cancel action.
        /// </summary>
        public virtual bool CanCancel => CanCancelOverride && Request != null && Request.RequestStatus == PELDAVIK.WFM.API.RequestStatus.Submitted;

        public virtual void CancelRequest()
        {
            m_alertBox.ShowYesNo(
                Localiser.Get("cancelled_holiday_request_title"),
                Localiser.Get("cancelled_holiday_request_body"),
                async (choice) =>
                {
                    // Only choice 1 sends the cancellation. Any other answer leaves the request
                    // and the view as they are.
                    if (choice == 1)
                    {
                        // A null LastModifiedTimestamp is sent as the default value for its type.
                        Task<Result<bool>> requestTask = m_requestService.CancelHolidayRequest(Request.StartDate, Request.EndDate, Request.PayAdjustmentID, Request.ID, Request.LastModifiedTimestamp.GetValueOrDefault());

                        await requestTask;
                        if (requestTask.Result.Object)
                        {
                            m_toastService.Show(Localiser.Get("cancelled_holiday_request_successfully"));
                        }
                        else
                        {
                            m_alertBox.ShowOK(Localiser.Get("cancelled_holiday_request_failure_title"), Localiser.Get("cancelled_holiday_request_failure_body"), null);
                        }
                        // Closes with cancelled = true after either the success toast or the
                        // failure alert.
                        Close(new { cancelled = true });
                    }
                });

        }

        /// <summary>
        /// Resets both loading flags first, so the spinner clears whatever the outcome.
        /// </summary>
        private void HandleLoadResponse(Result<HolidayRequest> holidayResponse)
        {
            Loading = false;
            BackgroundLoading = false;

            if (holidayResponse.Success)
            {
                Request = holidayResponse.Object;
                return;
            }

            // Failures the result handler recognises are left to it. Code 1002 gets the not-found
            // alert, and any other code gets the generic error. In both cases the view closes when
            // the alert is dismissed.
            if(!m_resultHandler.TryHandleResponse(holidayResponse))
            {
                if(holidayResponse.Code == 1002)
                {
                    m_alertBox.ShowOK(Localiser.Get("requestview_notfound_title"), Localiser.Get("requestview_notfound_message"), x => Close());
                }
                else
                {
                    m_resultHandler.ShowUnknownError(holidayResponse, Close);
                }
            }

        }
    }
}
