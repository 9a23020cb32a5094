/*
 * Keeps an employee's schedule days and works out totals from them: punched hours from each day's
 * time card, scheduled hours from the paid hours of shift events, and whether any day has punches.
 * None of these totals is stored; each is computed on read, so the Days setter announces a change
 * for all of them. The constructor turns the configured default view text into a starting view,
 * with Month as the fallback. RetrieveData loads shifts from the spinner's current date to its
 * next date and hands each result, with its cache flag, to OnLoad through a callback.
 */
using System;
using CalnoTec.Core.ViewModels;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models;
using Consortium.App.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Common;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.ViewModels
{
	public abstract class BaseEmployeeScheduleViewModel : BaseScheduleViewModel
	{
		protected readonly IEmployeeScheduleService m_scheduleService;
		public bool ExtraWeek { get; set; }
		public bool HolidayEnabled { get; set; }

		protected enum DefaultRoot {
			Month,
			Week,
			Day
		}
		protected DefaultRoot StartingViewModel { get; set; }

		public override BaseScheduleDay[] Days {
			get { return m_days; }
			// The totals below are computed from m_days, so they must be announced here as well,
			// or bound views would keep showing the totals for the old days.
			set {
				m_days = value;
				RaisePropertyChanged(() => Days);
				RaisePropertyChanged(() => NetPunchedHours);
				RaisePropertyChanged(() => NetScheduledHours);
				RaisePropertyChanged(() => HasTimeCardData);
			}
		}

		public bool HasTimeCardData {
			get { 
				if (Days != null) {
					foreach (BaseScheduleDay day in Days)
					{
						// A day counts only if it has at least one punch; a time card with an
						// empty or null punch array counts the same as no time card.
						if ((day.TimeCardData != null) && (day.TimeCardData.Punches != null) && day.TimeCardData.Punches.Length > 0)
							return true;
					}
					return false;
				} else {
					return false;
				}
			}
		}
		/// <summary>
		/// Days without a time card add nothing, so days of 7.5 hours, none and 8 hours total 15.5.
		/// </summary>
		public double NetPunchedHours {
			get { 
				double returnValue = 0;
				if (Days != null) {
					foreach (BaseScheduleDay day in Days)
					{
						if (day.TimeCardData != null)
							returnValue += day.TimeCardData.NetPunchedHours;
					}
				}
				return returnValue;
			}
		}
		public double NetScheduledHours {
			get { 
				double returnValue = 0;
				if (Days != null) {
					foreach (BaseScheduleDay day in Days)
					{
						foreach (ScheduleEvent ev in day.Events)
						{
							// Only events flagged as shifts add their ShiftPaidHours; other events
							// on the day add nothing.
							if (ev.IsShift)
								returnValue += ev.ShiftPaidHours;
						}
					}
				}
				return returnValue;
			}
		}

		public BaseEmployeeScheduleViewModel(IConfigurationService configService,
		                                     IESSConfigurationService essConfigurationService,
		                                     IEmployeeScheduleService scheduleService,
											 ResultHandler resultHandler,
											 ESSModuleSettingsService moduleSettings,
			Consortium.Client.Core.IStringService stringService)
			: base(resultHandler, moduleSettings, configService, stringService)
		{
			m_scheduleService = scheduleService;
			string defaultRoot = essConfigurationService.DefaultESSScheduleView;
			// Any value other than exactly "Week" or "Day", including null and other letter case,
			// leaves Month.
			StartingViewModel = DefaultRoot.Month;
			if (defaultRoot == "Week")
				StartingViewModel = DefaultRoot.Week;
			if (defaultRoot == "Day")
				StartingViewModel = DefaultRoot.Day;
			HolidayEnabled = essConfigurationService.HolidayEnabled;
		}

		protected async override void RetrieveData()
		{
			Loading = true;
			DateTime start = DateSpinner.CurrentDate;
			// Cancelling through Token ends the load quietly, other exceptions are reported to
			// AppCenterService, and finally clears Loading in every case.
			try {
				// A load for a date the spinner has since left is not shown.
				await m_scheduleService.GetShiftsBetween(start, DateSpinner.NextDate, (result, cache) => { if (start == DateSpinner.CurrentDate) OnLoad(result, cache); }, ExtraWeek, Token);
			} catch (OperationCanceledException) {
			} catch (Exception ex) {
				AppCenterService.ExceptionHandled(ex);
			} finally {
				Loading = false;
			}
		}
	}
}
