/*
 * Shows the available unfilled shifts for one day and lets the user pick one up. The date
 * spinner's OnUpdatedDate event, wired in OnViewInit, runs LoadAvailableShifts. That method
 * fetches shifts for the spinner's current date and publishes them as Items. Picking a shift opens
 * a yes/no confirmation, and a yes sends the pickup request, reports the outcome and reloads the
 * list.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.Controls;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
    public class ShiftPickupListViewModel : WFMViewModel
    {
        #region Variables
        public static readonly string LandingPageName = "ShiftPickup";
        private readonly IAvailableUnfilledShiftsService m_service;

        private readonly IAlertBox m_alertBox;
        private readonly IModuleSettingsService m_moduleSettingsService;
        private readonly IStringService m_localiser;
        private readonly IToastService m_toastService;


        private IEnumerable<AvailableShift> m_items;
        private IDateSpinnerHandler m_dateSpinner;
        #endregion

        protected override string AnalyticsViewModelName
        {
            get { return "ESS: Available Shifts"; }
        }

        public string EmptyString { get; set; }

        public IEnumerable<AvailableShift> Items
        {
            get { return m_items; }
            set
            {
                m_items = value;
                RaisePropertyChanged(() => Items);
            }
        }

        /// <summary>
        /// The getter is worked out from Items. The setter discards its value and only raises a
        /// change notification. After an empty or failed load, Items holds one placeholder row, so
        /// HasItems is true.
        /// </summary>
        public bool HasItems
        {
            get
            {
                return !Items.IsNullOrEmpty();
            }

            set
            {
                RaisePropertyChanged(() => HasItems);
            }
        }

        public IDateSpinnerHandler DateSpinner
        {
            get { return m_dateSpinner; }
            set
            {
                m_dateSpinner = value;
                RaisePropertyChanged(() => DateSpinner);
            }
        }


        #region Public Methods

        public ShiftPickupListViewModel(IAvailableUnfilledShiftsService service,
                                        IAlertBox alertBox,
                                        ESSModuleSettingsService moduleSettings,
                                        IStringService localiser,
                                        Consortium.App.Core.IConfigurationService config,
                                        IToastService toastService) : base(config, localiser)
        {
            m_alertBox = alertBox;
            m_service = service;


            m_moduleSettingsService = moduleSettings;
            m_localiser = localiser;
            m_toastService = toastService;

            // The spinner is built here but its event is only subscribed in OnViewInit, so no load
            // can start before the view initialises.
            DateSpinner = new DateSpinnerHandler(localiser, config, moduleSettings);
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);

            // The handler is attached before Init, so any date update raised during Init already
            // reaches LoadAvailableShifts.
            DateSpinner.OnUpdatedDate += LoadAvailableShifts;

            DateSpinner.Init(System.DateTime.Now, CalnoTec.Core.Controls.DateSpinner.TimePeriod.Day, false);
        }

        public override void OnViewReload()
        {
            // Skips the reload while a load is in progress, so requests do not overlap.
            if (Loading || BackgroundLoading)
            {
                return;
            }

            LoadAvailableShifts();
        }

        public void OnEarlyReturn(bool reload)
        {
            if (reload)
            {
                LoadAvailableShifts();
            }
        }

        private async void LoadAvailableShifts()
        {
            Loading = true;
            // Clears the previous day's shifts so they are not shown while the new request is
            // pending.
            Items = null;
            RaisePropertyChanged(() => Items);

            // The requested date is captured so the response can be matched against the spinner
            // after the await.
            DateTime start = DateSpinner.CurrentDate;

            Result<IEnumerable<AvailableShift>> response = await m_service.GetAvailableUnfilledShifts(start);

            // If the user moved the spinner during the request, this stale response is dropped and
            // the newer load sets the flags. For example, Monday is requested, the user spins to
            // Tuesday, and Monday's result arrives: the dates differ, so it returns.
            if (start != DateSpinner.CurrentDate)
            {
                return;
            }

            if (response.Success && response.Object.Any())
            {
                Items = response.Object;
            }
            else
            {
                // A failed or empty result becomes a single row that carries the localised empty
                // text, so the list shows a message instead of nothing.
                List<AvailableShift> shifts = new List<AvailableShift>();

                shifts.Add(new AvailableShift { EmptyString = Localiser.Get("availableshifts_empty_string") });

                Items = shifts;
            }

            // Clearing both flags lets OnViewReload trigger loads again.
            Loading = BackgroundLoading = false;

            RaisePropertyChanged(() => HasItems);
        }

        private async void AcceptAvailableShift(string shiftID)
        {
            // Loading is not cleared here. The reload below clears it whether or not the pickup
            // succeeded.
            Loading = true;

            Result<AvailableShift> result = await m_service.AcceptShiftPickupRequest(shiftID);

            if (!result.Success)
            {
                m_alertBox.ShowOK(base.Localiser.Get("availableshifts_confirm_pickup_error_title"), 
                                  base.Localiser.Get("availableshifts_confirm_pickup_error_body"), null);
            }
            else
            {
                m_toastService.Show(Localiser.Get("availableshifts_confirm_complete_toast"));
            }

            LoadAvailableShifts();
        }

        public void ShiftSelected(AvailableShift shift)
        {
            // Rows without a ShiftID open no confirmation.
            if (string.IsNullOrEmpty(shift.ShiftID))
            {
                return;
            }

            // The body is formatted with the shift date, start time and end time. The format
            // patterns themselves are looked up through the localiser.
            m_alertBox.ShowYesNo(Localiser.Get("availableshifts_confirm_pickup_title"),
                                    string.Format(Localiser.Get("availableshifts_confirm_pickup_body"),
                                    shift.Start.ToString(Localiser.Get("dd/MM/yyyy")), 
                                    shift.Start.ToString(Localiser.Get("HH:mm")),
                                    shift.End.ToString(Localiser.Get("HH:mm"))), 

                                    (choice) =>
                                    {
                                        // A choice value of 1 is treated as confirmation. Any
                                        // other value does nothing.
                                        if (choice == 1)
                                        {
                                            AcceptAvailableShift(shift.ShiftID);
                                        }
                                    }
                                );
        }

        #endregion
    }
}
