using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Enums;
using CalnoTec.Core.Services.Abstract;
using TinyIoC;
using System;
using CalnoTec.Core.Common;
using CalnoTec.Core.Services;
using CalnoTec.Core.Helpers;

namespace CalnoTec.Core.Models.Schedule
{
	/// <summary>
	/// An individual days' schedule from the perspective of one employee - past, future or today.
	/// </summary>
	public class BaseEmployeeScheduleDay : BaseScheduleDay
	{
		/// <summary>
		/// Stays null when built with the parameterless constructor, so GetScheduleAllocation and
		/// CalculateDetailDurationForScheduleEvent then throw on use; only the other constructor
		/// sets it.
		/// </summary>
		IShiftDurationService m_shiftDurationService;
		public BaseEmployeeScheduleDay()
		{
		}

		public BaseEmployeeScheduleDay(IShiftDurationService shiftDurationService)
		{
			m_shiftDurationService = shiftDurationService;
		}

		/// <summary>
		/// For events eg shifts (and rest days?), contains the hours per shift ID in key
		/// </summary>
		/// <value>The shift hours.</value>
		public Dictionary<int, double> ShiftHours { get; private set; }

		/// <summary>
		/// Get basic employee contact info
		/// </summary>
		/// <value>The employee.</value>
		public PELDAVIKEmployeeContactInformation Employee { get; set; }

		/// <summary>
		/// Get extra info for the employee, eg team & job, normally only app core session service has this
		/// </summary>
		/// <value>The employee from schedule.</value>
		public PELDAVIKScheduleEmployee EmployeeFromSchedule { get; set; }

		/// <summary>
		/// Gets or sets the attributes for this employee.
		/// </summary>
		/// <value>The attributes.</value>
		public List<PELDAVIKEmployeeAttribute> Attributes { get; set; }

		/// <summary>
		/// Gets or sets the fixed shifts for this employee.
		/// </summary>
		/// <value>The fixed shifts.</value>
		public List<PELDAVIKEmployeeAssignedJob> FixedShifts { get; set; }

		/// <summary>
		/// Gets or sets the week start date.
		/// </summary>
		/// <value>The week start date.</value>
		public DateTime WeekStartDate { get; set; }

		/// <summary>
		/// Gets or sets the schedule rules.
		/// </summary>
		/// <value>The schedule rules.</value>
		public List<PELDAVIKScheduleRule> ScheduleRules { get; set; }

		/// <summary>
		/// Gets or sets the schedule rule ID for this employee.
		/// </summary>
		/// <value>The schedule rule.</value>
		public int? ScheduleRule { get; set; }

		/// <summary>
		/// Calculates the day hours.
		/// </summary>
		/// <returns>The day hours.</returns>
		public TimeSpan CalculateDayHours(PELDAVIKBusinessUnitSettings buSettings, PELDAVIKVersion currentPeldavikVersion, DateTime? effectiveWeekStart)
		{
			var time = new TimeSpan();

			// Events is not null-checked here, so a day with no Events array throws rather than
			// returning zero.
			var shifts = Events;

			// Rebuilt on every call so the per-shift totals match the current Events before the
			// day-cut path reads them.
			ShiftHours = CalculateShiftHoursForEvents();
			foreach (var shift in shifts)
			{
				time += CalculateShiftHours(shift, buSettings,
				                            currentPeldavikVersion, true, effectiveWeekStart);
			}
			return time;
		}

		/// <summary>
		/// Sums raw End minus Start per ShiftId, so several events sharing one shift (split parts)
		/// give one combined figure, e.g. 09:00-12:00 and 13:00-17:00 give 7.0 hours. A missing
		/// Start or End counts as DateTime's default, not as zero length.
		/// </summary>
		Dictionary<int, double> CalculateShiftHoursForEvents()
		{
			var result = new Dictionary<int, double>();
			var events = Events.ToList();
			var eventsGroupedByShiftId = events.GroupBy(e => e.ShiftId);

			foreach (var eventGroup in eventsGroupedByShiftId)
			{
				double hours = 0;
				foreach (var group in eventGroup)
				{
					hours += (group.End.GetValueOrDefault() - group.Start.GetValueOrDefault()).TotalHours;
				}

				result.Add(eventGroup.Key, hours);
			}

			return result;
		}

		/// <summary>
		/// Calculates the shift hours using the employee & the schedule's assigned rule
		/// </summary>
		/// <returns>The shift hours.</returns>
		/// <param name="shift">Shift.</param>
		/// <param name="buSettings">Bu settings, queried by method if not set</param>
		public TimeSpan CalculateShiftHours(ScheduleEvent shift, PELDAVIKBusinessUnitSettings buSettings, PELDAVIKVersion currentPeldavikVersion, bool shouldUseDayCut = false, DateTime? effectiveWeekStart = null)
		{
			PELDAVIKScheduleRule rule = null;

			if (ScheduleRules != null)
			{
				// With no rule matching ScheduleRule (or ScheduleRule null and no rule with a null
				// ID), rule stays null and the allocation lookup decides what that means.
				rule = ScheduleRules.FirstOrDefault(x => x != null && x.ScheduleRuleID == ScheduleRule);
			}

			return CalculateShiftHours(shift, rule, buSettings, currentPeldavikVersion, shouldUseDayCut, effectiveWeekStart);
		}

		/// <summary>
		/// Calculates the shift hours using the specified rule
		/// </summary>
		/// <returns>The shift hours.</returns>
		/// <param name="shift">Shift.</param>
		/// <param name="rule">Rule.</param>
		/// <param name="buSettings">Bu settings.</param>
		public TimeSpan CalculateShiftHours(ScheduleEvent shift, PELDAVIKScheduleRule rule, PELDAVIKBusinessUnitSettings buSettings, PELDAVIKVersion currentPeldavikVersion, bool shouldUseDayCut = false, DateTime? effectiveWeekStart = null)
		{
			var time = new TimeSpan();

			// Non-shift events and shifts lacking either time contribute nothing to paid hours.
			if (!shift.IsShift || shift.Start == null || shift.End == null)
			{
				return new TimeSpan();
			}

			if(shouldUseDayCut)
			{
				var weekStartDate = WeekStartDate;

				// A midnight time of day is taken as a date with its time dropped, so the real
				// start time is recovered from effectiveWeekStart; a week that truly starts at
				// midnight takes this path too.
				if (weekStartDate.TimeOfDay == TimeSpan.Zero)
				{  // Have to use the effectiveweekstart-time since WeekStartDate is reset on DailyScheduleFactory.GetWeeklyPELDAVIKDailySites.
					weekStartDate = WeekHoursCalculationHelper.GetEffectiveWeekStartTimeForShiftOrJob(effectiveWeekStart.GetValueOrDefault(), WeekStartDate);
				}

				// The week boundary is exactly seven days after the effective week start, and
				// shift and detail times past it are treated as belonging to the next week.
				var dayCut = weekStartDate.AddDays(7);
				// Shift Timings
				var start = shift.Start.GetValueOrDefault();
				var end = shift.End.GetValueOrDefault();

				var allowedToTruncate = buSettings?.UseDayCut ?? false;

				// start and end may be narrowed to the part of the shift on this side of dayCut;
				// the untouched originals are passed alongside so the helper can tell which side
				// the shift began on.
				WeekHoursCalculationHelper.TruncateJobStartEndTimesForDayCut(ref start, ref end, shift.Start.GetValueOrDefault(), shift.End.GetValueOrDefault(), dayCut, allowedToTruncate, shift.IsPreviousWeek);

				var shiftDuration = end - start;
				// A shift that lies wholly beyond the cut, after truncation, pays nothing.
				if (shiftDuration <= TimeSpan.Zero)
				{
					return time;
				}

				// The allocation is looked up by the whole shift's hours across all its events,
				// not the truncated piece, so a shift split at the week boundary gets the same
				// rule band as if it were whole.
				double shiftHours = ShiftHours != null && ShiftHours.ContainsKey(shift.ShiftId)
																			? ShiftHours[shift.ShiftId] : shiftDuration.TotalHours;

				var allocation = GetScheduleAllocation(currentPeldavikVersion, rule, shift.Start.GetValueOrDefault(), shiftHours);

				var ruleExists = allocation != null;
				var breakMinutesPaid = 0;
				var mealMinutesPaid = 0;

				if (ruleExists)
				{
					breakMinutesPaid = allocation.BreakDurationPaid;
					mealMinutesPaid = allocation.MealDurationPaid;
				}

				var breakPaid = buSettings?.IsBreakPaid ?? false;
				var mealPaid = buSettings?.IsMealPaid ?? false;

				return CalculateJobDuration(
					shift,
					shiftDuration,
					start,
					end,
					ruleExists,
									  breakMinutesPaid,
									  mealMinutesPaid,
									  breakPaid,
									  mealPaid,
					dayCut,
					allowedToTruncate,
					shift.IsPreviousWeek);
			}
			else 
			{
				var shiftDuration = shift.End.GetValueOrDefault() - shift.Start.GetValueOrDefault();

				var allocation = GetScheduleAllocation(currentPeldavikVersion, rule, shift.Start.GetValueOrDefault(), shiftDuration.TotalHours);

				var ruleExists = allocation != null;
				var breakMinutesPaid = 0;
				var mealMinutesPaid = 0;

				if (ruleExists)
				{
					breakMinutesPaid = allocation.BreakDurationPaid;
					mealMinutesPaid = allocation.MealDurationPaid;
				}

				return CalculateJobDuration(
					shift,
					shiftDuration,
					ruleExists,
					breakMinutesPaid,
					mealMinutesPaid);
			}
		}

		protected PELDAVIKScheduleAllocation GetScheduleAllocation(PELDAVIKVersion currentPeldavikVersion, PELDAVIKScheduleRule rule, DateTime shiftStartTime, double shiftDurationHours)
		{
			return m_shiftDurationService.GetScheduleAllocation(currentPeldavikVersion, rule, shiftStartTime, shiftDurationHours);
		}

		/// <summary>
		/// Without day cut: with a rule, each break or meal is removed in full and then up to the
		/// rule's paid minutes are added back, e.g. a 30-minute meal with 20 paid minutes costs 10.
		/// Without a rule every break and meal is removed in full. Business unit paid flags are not
		/// used here.
		/// </summary>
		TimeSpan CalculateJobDuration(ScheduleEvent shift, TimeSpan shiftDuration, bool scheduleRuleExists, int breakMinutesPaid, int mealMinutesPaid)
		{
			var jobDuration = shiftDuration;

			if (shift.ScheduleDetails != null)
			{
				foreach (var detail in shift.ScheduleDetails)
				{
					if (scheduleRuleExists)
					{
						var timeDiff = detail.End - detail.Start;
						// Truncated to whole minutes, so seconds in a detail are never paid back.
						var totalMinutes = (int)timeDiff.TotalMinutes;

						if (detail.IsMeal || detail.IsBreak)
						{
							jobDuration = jobDuration.Subtract(timeDiff);
						}

						if (detail.IsBreak && breakMinutesPaid > 0)
						{
							jobDuration = jobDuration.Add(new TimeSpan(0, Math.Min(totalMinutes, breakMinutesPaid), 0));
						}
						else if (detail.IsMeal && mealMinutesPaid > 0)
						{
							jobDuration = jobDuration.Add(new TimeSpan(0, Math.Min(totalMinutes, mealMinutesPaid), 0));
						}
					}
					else if (detail.IsBreak || detail.IsMeal)
					{
						jobDuration -= detail.End - detail.Start;
					}
				}
			}

			return jobDuration;
		}

		/// <summary>
		/// Day-cut version: only non-role details that overlap the adjusted (possibly truncated)
		/// shift window are deducted. Details the business unit marks as paid are never deducted,
		/// even when a rule exists.
		/// </summary>
		TimeSpan CalculateJobDuration(ScheduleEvent shift, TimeSpan shiftDuration, DateTime adjustedShiftStart, DateTime adjustedShiftEnd, 
							   bool scheduleRuleExists, int breakMinutesPaid, int mealMinutesPaid, bool breakPaidBU, bool mealPaidBU, DateTime weekEnd, bool useDayCut, bool isFromLastWeek)
		{
			var jobDuration = shiftDuration;

			if (shift.ScheduleDetails != null)
			{
				// We need to only look at details which clash with the shift.
				foreach (var detail in shift.ScheduleDetails
						 .Where(d => d.IsRole == false && adjustedShiftStart < d.End && adjustedShiftEnd > d.Start))
				{
					var calculatedDuration = CalculateDetailDuration(adjustedShiftStart, adjustedShiftEnd, detail, weekEnd, detail.IsMeal,
										breakMinutesPaid, mealMinutesPaid, mealPaidBU, breakPaidBU, scheduleRuleExists, useDayCut, isFromLastWeek);

					if (!(detail.IsBreak && breakPaidBU) &&
						!(detail.IsMeal && mealPaidBU))
					{
						jobDuration = jobDuration.Subtract(calculatedDuration);
					}
				}
			}

			return jobDuration;
		}

		/// <summary>
		/// Returns the unpaid part of one break or meal. With a rule, minutes over the paid
		/// allowance; if the allowance covers the whole detail, nothing. Without a rule, the whole
		/// detail unless the business unit pays that kind.
		/// </summary>
		static TimeSpan CalculateDetailDuration(DateTime jobStart, DateTime jobEnd, ScheduleDetail detail, DateTime weekEnd, 
									  bool isMeal, int breakMinutesPaid, int mealMinutesPaid, bool mealPaidBU, bool breakPaidBU, bool scheduleRuleExists, 
									  bool useDayCut, bool isFromLastWeek = false)
		{
			var calculatedDuration = new TimeSpan();
			if (scheduleRuleExists)
			{
				int totalMinutes = (int)(detail.End - detail.Start).TotalMinutes;

				if (detail.IsBreak == true && breakMinutesPaid < totalMinutes)
				{
					// A detail ending at or after the week end is only counted for its overlap
					// with the job window, not its full unpaid excess.
					if (!useDayCut || detail.End < weekEnd)
					{
						calculatedDuration = new TimeSpan(0, totalMinutes - breakMinutesPaid, 0);
					}
					else
					{
						calculatedDuration = CalculateOverlappingDetailDuration(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
					}
				}
				else if (detail.IsMeal == true && mealMinutesPaid < totalMinutes)
				{
					if (!useDayCut || detail.End < weekEnd)
					{
						calculatedDuration = new TimeSpan(0, totalMinutes - mealMinutesPaid, 0);
					}
					else
					{
						calculatedDuration = CalculateOverlappingDetailDuration(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
					}
				}
			}
			else if (((detail.IsBreak == true) && !breakPaidBU) ||
					 ((detail.IsMeal == true) && !mealPaidBU))
			{
				if (!useDayCut || detail.End < weekEnd)
				{
					calculatedDuration = detail.End - detail.Start;
				}
				else
				{
					calculatedDuration = CalculateOverlappingDetailDuration(jobStart, jobEnd, detail, weekEnd, isFromLastWeek);
				}
			}

			return calculatedDuration;
		}

		/// <summary>
		/// Calculates the detail duration for a schedule event (JobLink)
		/// </summary>
		/// <param name="jobStart">Job start.</param>
		/// <param name="jobEnd">Job end.</param>
		/// <param name="detail">Detail.</param>
		/// <param name="weekEnd">Week end.</param>
		/// <param name="breakMinutesPaid">Break minutes paid.</param>
		/// <param name="mealMinutesPaid">Meal minutes paid.</param>
		/// <param name="mealPaidBU">If set to <c>true</c> meal paid b.</param>
		/// <param name="breakPaidBU">If set to <c>true</c> break paid b.</param>
		/// <param name="scheduleRuleExists">If set to <c>true</c> schedule rule exists.</param>
		/// <param name="useDayCut">If set to <c>true</c> use day cut.</param>
		/// <param name="isFromLastWeek">If set to <c>true</c> is from last week.</param>
		public TimeSpan CalculateDetailDurationForScheduleEvent(DateTime jobStart, DateTime jobEnd, Models.ScheduleData.TempShiftDetailData detail, DateTime weekEnd,
									  int breakMinutesPaid, int mealMinutesPaid, bool mealPaidBU, bool breakPaidBU, bool scheduleRuleExists,
									  bool useDayCut, bool isFromLastWeek = false)
		{
			return m_shiftDurationService.CalculateDetailDurationForScheduleEvent(jobStart, jobEnd, detail, weekEnd, breakMinutesPaid, mealMinutesPaid,
																				  mealPaidBU, breakPaidBU, scheduleRuleExists,
																				  useDayCut, isFromLastWeek);
		}

		/// <summary>
		/// Returns zero unless the detail straddles weekEnd or the shift comes from the previous
		/// week. The non-short-circuit | evaluates both sides but gives the same result as ||.
		/// </summary>
		static TimeSpan CalculateOverlappingDetailDuration(DateTime jobStart, DateTime jobEnd, ScheduleDetail detail, DateTime weekEnd, bool isFromLastWeek = false)
		{
			var calculatedDuration = new TimeSpan();

			if ((detail.Start < weekEnd && detail.End > weekEnd) | isFromLastWeek)
			{
				var breakRange = new Tuple<DateTime, DateTime>(detail.Start, detail.End);
				var jobRange = new Tuple<DateTime, DateTime>(jobStart, jobEnd);
				var rangeOverlap = TimeRangeIntersectionHelper.FindOverlappingRanges(breakRange, jobRange);

				if (rangeOverlap != null)
					calculatedDuration = rangeOverlap.Item2 - rangeOverlap.Item1;
			}

			return calculatedDuration;
		}
	}
}
