/*
 * Checks one temp employee's week against its scheduling constraints and turns any breaches into
 * warning records, and on request into localised messages. CalculateWarning clears the employee's
 * warnings and then runs the check methods. Each check compares the employee's days, shifts and
 * hours with Constraints, using the minor-specific limits where IsMinor is set. Breaches become
 * TempWarningData records built by CreateWarning: most go through AddWeeklyWarning, while per-day
 * hour limits go straight into DailyWarnings. GetWarning works apart from that pass: given a
 * warning ID, it recomputes the figures behind that warning from the same employee data and
 * formats a ScheduleWarning. Some helpers, such as the consecutive-day count, serve both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Core.Models.ScheduleData.Util
{
    /// <summary>
    /// Stateless helpers: every method reads or mutates only the TempEmployeeData passed in.
    /// </summary>
    public static class TempScheduleWarnings
    {
        /*
		 18 = Temp Unavaliable
		 19 = Min Hours Between Shifts
		 24 = Temp Time off
		 25 = Min Hours Day
		 26 = Max Hours Day
		 27 = Min Hours Week
         29 = Max Days Week
         30 = Max Consecutive Days Week
         35 = Temp Min Hours Between Split
         36 = Temp Max Hours Between Split
         41 = Temp Max Time Before Rest
         44 = Max Consecutive Days Across Weeks
         54 = Temp Unassigned Role
		 55 = Max Hours Week
		 */

        public static void CalculateWarning(TempEmployeeData employee)
        {
            // Warnings are cleared first so that repeated calculations on the same employee do not
            // pile up duplicate records.
            employee.ResetEmployeeWarnings();

            // Each check adds its own records independently, so one employee can collect several
            // warnings of different types in one pass.
            CheckMinMaxHoursWeek(employee);
            CheckMinMaxHoursDay(employee);
            CheckMaxDaysWeek(employee);
            CheckMaxConsecutiveDays(employee);
            CheckUnavailability(employee);
            CheckShiftMinHoursBetweenDays(employee);          
        }   

        /// <summary>
        /// Returns null for the across-weeks consecutive-days type when start is null or outside
        /// the employee's week, and for min-hours-between-shifts when no positive shortfall is
        /// found; callers must handle a null result.
        /// </summary>
        public static ScheduleWarning GetWarning(int warningID, int? shiftID, DateTime? start, double hours, double days, TempEmployeeData employee, IStringService localiser)
        {
            ScheduleWarning outWarning = new ScheduleWarning();
            outWarning.WarningID = warningID;
            outWarning.ShiftID = shiftID.HasValue ? shiftID : null;
            outWarning.Date = start;
            outWarning.ReferenceID = employee.EmployeeID;
            outWarning.ReferenceDisplayString = employee.Name;

            // A missing start becomes DateTime.MinValue, so day names in the messages still format
            // rather than throw.
            DateTime startDate = !start.HasValue ? DateTime.MinValue : start.Value;

            double dayHours = 0;
            double diffHours;
            double? minMaxHours;
            int? dayMaxDays;

            // Numeric results below are built from nullable doubles and ints; if a constraint is
            // null, the arithmetic yields null, which string.Format renders as empty text.
            switch (warningID)
            {
                case (int)PELDAVIKWarningType.TempUnavailable:
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_generalunavailability"), startDate.ToString("dddd"));
                break;                

                case (int)PELDAVIKWarningType.TempTimeOff:
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_timeoffconflict"), startDate.ToString("dddd"));
                break;

                case (int)PELDAVIKWarningType.TempMaxHoursBeforeRest:
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxtimebeforerest"), startDate.ToString("dddd"));
                break;

                case (int)PELDAVIKWarningType.TempNoRoleAssigned:
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_unassignedrole"), startDate.ToString("dddd"));
                break;

                case (int)PELDAVIKWarningType.TempMaxConsecDaysAcrossWeeks:
                    // A null start makes both lifted comparisons false, so it falls to the null
                    // branch.
                    if (start >= employee.WeekStart && start < employee.WeekStart.AddDays(7))
                    {
                        DateTime newStart = employee.WeekStart;
                        // newStart goes in as WeekStart and comes back as the first date of the
                        // longest run, which may lie in the previous week.
                        int totalDays = CalculateMaxDaysAcrossWeeksDates(employee, ref newStart);
                        // Inclusive end: a 5-day run starting on day X ends on X+4, which can fall
                        // in the following week.
                        DateTime newEnd = newStart.AddDays(totalDays - 1);

                        // The date pattern itself is fetched through the localiser, keyed by the
                        // pattern text.
                        outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxconsecutivedayscross"), employee.Constraints.MaxConsecutiveDaysAcrossWeeks ?? 0, newStart.ToString(localiser.Get("dd/MM/yyyy")), newEnd.ToString(localiser.Get("dd/MM/yyyy")));
                    }
                    else
                    {
                        outWarning = null;
                    }
                break;

                case (int)PELDAVIKWarningType.TempMinHoursBetweenSplits:
                    // A missing minimum is replaced by int.MinValue, so the less-than test can
                    // never pass and the helper returns that value made positive.
                    diffHours = GetHoursBetweenSplit(employee, startDate, (double)(employee.Constraints.MinHoursBetweenSplits ?? int.MinValue), (totalHours, constHours) => totalHours < constHours); 
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_minhoursbetweensplit"), startDate.DayOfWeek, diffHours, employee.Constraints.MinHoursBetweenSplits);
                break;

                case (int)PELDAVIKWarningType.TempMaxHoursBetweenSplits:
                    // Worked example: constraint 4, gap 5 gives 4-5 = -1, reported as 1 hour over.
                    diffHours = GetHoursBetweenSplit(employee, startDate, (double)(employee.Constraints.MaxHoursBetweenSplits ?? int.MaxValue), (totalHours, constHours) => totalHours > constHours);
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_temp_maxhoursbetweensplit"), startDate.DayOfWeek, diffHours, employee.Constraints.MaxHoursBetweenSplits);
                break;

                case (int)PELDAVIKWarningType.TempMaxHoursWeek:
                    // Requires MaxHoursPerWeek to have a value, since .Value on an empty nullable
                    // throws. The first argument is the overage, e.g. 42 hours against 40 gives 2.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxhoursweek"), hours - (double)employee.Constraints.MaxHoursPerWeek.Value, employee.Constraints.MaxHoursPerWeek.Value);
                break;

                case (int)PELDAVIKWarningType.TempMaxDaysWeek:
                    // Like the weekly hours case, this reads MaxDaysPerWeek.Value and so needs the
                    // constraint set.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxdaysweek"), days - employee.Constraints.MaxDaysPerWeek.Value, employee.Constraints.MaxDaysPerWeek.Value);
                break;

                case (int)PELDAVIKWarningType.TempMinHoursBetweenShifts:
                    // The difference comes from the same CanWorkShiftMinHoursBetweenDays result
                    // used by CheckShiftMinHoursBetweenDays; zero means no breach was found.
                    double diff = GetHoursDifferenceForEmployeeDataDay(employee, start);
                    if (diff > 0)
                    {
                        // The previous calendar day is named as the other side of the gap.
                        outWarning.DisplayString = string.Format(localiser.Get("jdawarning_temp_minhoursbetweenshifts"), startDate.ToString("dddd"), diff, startDate.AddDays(-1).ToString("dddd"), employee.Constraints.MinHoursBetweenShifts);
                    }
                    else
                    {
                        outWarning = null;
                    }
                break;

                case (int)PELDAVIKWarningType.TempMaxHoursDay:
                    minMaxHours = FindMinMaxHoursConstraint(employee, startDate, true);
                    dayHours = FindDayHours(employee, startDate);
                    // Overage is day hours minus the limit, e.g. 10 hours against a max of 8 gives
                    // 2.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxhoursday"), dayHours - minMaxHours, minMaxHours, startDate.ToString("dddd"));
                break;

                case (int)PELDAVIKWarningType.TempMinHoursDay:
                    minMaxHours = FindMinMaxHoursConstraint(employee, startDate, false);
                    dayHours = FindDayHours(employee, startDate);
                    // Shortfall is the limit minus day hours, e.g. min 4 with 3 hours worked gives
                    // 1. For minors, the min lookup always returns null.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_minhoursday"), minMaxHours - dayHours, minMaxHours, startDate.ToString("dddd"));
                break;

                case (int)PELDAVIKWarningType.TempMinHoursWeek:
                    minMaxHours = employee.Constraints.MinHoursPerWeek.HasValue ? (double)employee.Constraints.MinHoursPerWeek.Value : null;
                    // Shortfall example: min 20, worked 15, gives 5.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_temp_minhoursweek"), minMaxHours - hours, minMaxHours);
                break;

                case (int)PELDAVIKWarningType.TempMaxConsecDaysWeek:
                    dayMaxDays = FindMaxConsecutiveDaysConstraint(employee);
                    int consec = FindLargestConsecutiveDays(employee);
                    // consec - dayMaxDays stays nullable, so a missing limit formats as empty
                    // text.
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_maxconsecutivedays"), consec - dayMaxDays, dayMaxDays);
                break;

                default:
                    outWarning.DisplayString = string.Format(localiser.Get("jdawarning_unknown"));
                break;
            }
            return outWarning;
        }
        /// <summary>
        /// Gets the Max/Min hours between a split between 2 shifts for that employee.
        /// Any gap less than the constHours will always be counted
        /// </summary>
        /// <param name="employee">The employee to check</param>
        /// <param name="startDate">Only check the shifts for this day</param>
        /// <param name="constHoursBetweenSplit">Anything passing the comparer test below this will always be returned</param>
        /// <param name="comparer">Comparer function to check if the hours between splits is bigger/smaller than the constraint</param>
        /// <returns>The gap between 2 shifts for that day. Returns the constraint value if there is no splits</returns>
        public static double GetHoursBetweenSplit(TempEmployeeData employee, DateTime startDate, double constHoursBetweenSplit, Func<double, double, bool> comparer)
        {
            // Matches by weekday only, taking the first day in Days with that DayOfWeek.
            TempEmployeeDayData day = employee.Days.FirstOrDefault(d => d.DayStart.DayOfWeek == startDate.DayOfWeek);
            // Starts at the constraint value, which is returned unchanged when no gap passes the
            // comparer.
            double resultHours = constHoursBetweenSplit;

            // MaxValue marks "no previous shift yet", so the first shift only records its end.
            DateTime lastEnd = DateTime.MaxValue;
            foreach (var shift in day?.Shifts)
            {
                if (lastEnd != DateTime.MaxValue)
                {
                    // Shifts are taken in their stored order; gaps are measured from the previous
                    // shift's end to this shift's start.
                    TimeSpan ts = shift.Start - lastEnd;
                    double totalHours = ts.TotalHours;

                    // Only the first qualifying gap is used; the loop stops there.
                    if (comparer(totalHours, resultHours))
                    {
                        // Leaves constraint minus gap, e.g. min 2 with a 1.5-hour gap gives 0.5.
                        resultHours -= totalHours;
                        break;
                    }
                }
                lastEnd = shift.End;
            }

            // Result is made non-negative so it reads as a size of breach in either direction.
            return resultHours < 0 ? resultHours * -1 : resultHours;
        }

        private static int? FindMaxConsecutiveDaysConstraint(TempEmployeeData employee)
        {
            // Minors use the per-week minor limit; everyone else uses MaxConsecutiveDays. Either
            // may be null.
            return employee.IsMinor ? employee.Constraints.MinorMaxConsecDaysInWeek : employee.Constraints.MaxConsecutiveDays; 
        }

        /// <summary>
        /// Finds the longest run of days with Hours &gt; 0 within Days[0..6], so Days must hold at
        /// least seven entries.
        /// </summary>
        private static int FindLargestConsecutiveDays(TempEmployeeData employee)
        {
            int totalConsecutiveDays = 0;

            // Tries each index as a run start. For example, hours [0,5,5,5,0,5,5] give runs of
            // 0,3,2,1,0,2,1, so the result is 3.
            for (int j = 0; j < 7; j++)
            {
                int tempDays = 0;
                for (int i = j; i < 7; i++)
                {
                    if (employee.Days[i].Hours > 0)
                    {
                        tempDays++;
                    }
                    else
                    {
                        // A day without hours ends the run from this start.
                        break;
                    }
                }
                totalConsecutiveDays = tempDays > totalConsecutiveDays ? tempDays : totalConsecutiveDays;
            }
            return totalConsecutiveDays;
        }

        /// <summary>
        /// Looks up the day limit for startDate's calendar date; returns null when no entry matches
        /// or the matched entry has no value.
        /// </summary>
        private static double? FindMinMaxHoursConstraint(TempEmployeeData employee, DateTime startDate, bool max)
        {
            if (!employee.IsMinor)
            {
                foreach (var day in employee.Constraints.MinMaxHoursByDays)
                {
                    if (startDate.Date == day.Date)
                    {
                        // Returns from the first entry with the same date, ignoring any later
                        // duplicates.
                        return max ? (double?)day.MaxHours : (double?)day.MinHours;
                    }
                }
            }
            else
            {
                foreach (var day in employee.Constraints.MinorDayMaxHours)
                {
                    if (startDate.Date == day.Date)
                    {
                        // Minor entries only carry a maximum, so a min request for a minor falls
                        // through to null.
                        if (max)
                        {
                            return (double?)day.MaxHours;
                        }
                    }
                }
            }
            return null;
        }

        #region Temp Time Off Check

        /// <summary>
        /// Raises at most one unavailability warning per day, however many of its shifts fall
        /// outside availability.
        /// </summary>
        private static void CheckUnavailability(TempEmployeeData employee)
        {
            foreach (var day in employee.Days)
            {
                bool warning = false;
                int shiftId = -1;
                foreach (var shift in day.Shifts)
                {
                    if (!employee.AvailableForShiftTimes(shift.Start, shift.End))
                    {
                        warning = true;
                        // No break here, so the recorded shift is the last unavailable one in the
                        // day.
                        shiftId = shift.ShiftID;
                    }
                }

                if (warning)
                {
                    // -1 never reaches CreateWarning, because warning is only true after shiftId
                    // has been set.
                    employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempUnavailable, employee.WeekStart, day.DayStart, shiftId));
                }
            }
        }


        #endregion

        #region Schedule Data Construction - Employee

        //Daily
        private static void CheckMinMaxHoursWeek(TempEmployeeData employee)
        {            
            // Both limits are strict: hours equal to a limit raise nothing.
            if(employee.Constraints.MaxHoursPerWeek.HasValue)
            {
                if(employee.Hours > (double) employee.Constraints.MaxHoursPerWeek.Value)
                {
                    employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempMaxHoursWeek, employee.WeekStart, null, null));
                }
            }
            if(employee.Constraints.MinHoursPerWeek.HasValue)
            {
                if(employee.Hours < (double) employee.Constraints.MinHoursPerWeek.Value)
                {
                    employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempMinHoursWeek, employee.WeekStart, null, null));
                }
            }
        }

        private static void CheckMaxDaysWeek(TempEmployeeData employee)
        {
            // Skipped when there is no limit; a day count equal to the limit is not a breach.
            if(employee.Constraints.MaxDaysPerWeek != null && employee.DaysWorked > employee.Constraints.MaxDaysPerWeek.Value)
            {
                employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempMaxDaysWeek, employee.WeekStart, null, null));
            }                        
        }

        /// <summary>
        /// Matches on calendar date, not time of day; returns 0 when the date is not in Days.
        /// </summary>
        private static double FindDayHours(TempEmployeeData employee, DateTime dayDate)
        {
            foreach (var day in employee.Days)
            {
                if (day.DayStart.Date == dayDate.Date)
                {
                    return day.Hours;
                }
            }
            return 0;
        }

        private static void CheckMinMaxHoursDay(TempEmployeeData employee)
        {
            // Unlike the other checks, this one tolerates a null employee or Constraints.
            if (employee != null && employee.Constraints != null)
            {
                if (!employee.IsMinor)
                {
                    foreach (var constraintDay in employee.Constraints.MinMaxHoursByDays)
                    {
                        foreach (var employeeDay in employee.Days)
                        {
                            if (employeeDay.DayStart.Date == constraintDay.Date)
                            {
                                // For non-minors, a missing maximum or minimum for a day skips
                                // that check.
                                if (constraintDay.MaxHours.HasValue && employeeDay.Hours > (double)constraintDay.MaxHours.Value)
                                {
                                    // Day-level hour breaches go straight into DailyWarnings
                                    // rather than through AddWeeklyWarning.
                                    employee.DailyWarnings.Add(CreateWarning(PELDAVIKWarningType.TempMaxHoursDay, employee.WeekStart, constraintDay.Date, null));
                                }
                                if (constraintDay.MinHours.HasValue && employeeDay.Hours < (double)constraintDay.MinHours.Value)
                                {
                                    employee.DailyWarnings.Add(CreateWarning(PELDAVIKWarningType.TempMinHoursDay, employee.WeekStart, constraintDay.Date, null));
                                }
                                // Only the first employee day with a matching date is checked for
                                // each constraint entry.
                                break;
                            }
                        }
                    }

                }
                else if (employee.IsMinor)
                {
                    // For minors, only maximum hours are checked; there is no minimum.
                    foreach (var constraintDay in employee.Constraints.MinorDayMaxHours)
                    {
                        foreach (var employeeDay in employee.Days)
                        {
                            if (employeeDay.DayStart.Date == constraintDay.Date)
                            {
                                // A missing minor maximum counts as 0 here, so any hours worked on
                                // that date raise the warning.
                                if (employeeDay.Hours > (double)constraintDay.MaxHours.GetValueOrDefault())
                                {
                                    employee.DailyWarnings.Add(CreateWarning(PELDAVIKWarningType.TempMaxHoursDay, employee.WeekStart, constraintDay.Date, null));
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Compares the longest run inside this week only; runs that span weeks are handled by the
        /// across-weeks calculation.
        /// </summary>
        private static void CheckMaxConsecutiveDays(TempEmployeeData employee)
        {
            int? dayMaxDays = FindMaxConsecutiveDaysConstraint(employee);

            // No applicable limit means no check at all.
            if (dayMaxDays != null)
            {
                int totalConsecutiveDays = FindLargestConsecutiveDays(employee);

                if (totalConsecutiveDays > dayMaxDays.Value)
                {
                    employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempMaxConsecDaysWeek, employee.WeekStart, null, null));
                }
            }
        }

        //Shift

        private static void CheckShiftMinHoursBetweenDays(TempEmployeeData employee)
        {
            // At most one warning per day, tagged with the first shift that breaches.
            foreach (var day in employee.Days)
            {
                bool warning = false;
                int? shiftId = null;
                foreach (var shift in day.Shifts)
                {
                    // Breaches are judged entirely by CanWorkShiftMinHoursBetweenDays; a null
                    // result counts as no breach.
                    if (employee.CanWorkShiftMinHoursBetweenDays(shift)?.CreateWarning ?? false)
                    {
                        warning = true;
                        shiftId = shift.ShiftID;
                        break;
                    }
                }

                if(warning)
                {
                    employee.AddWeeklyWarning(CreateWarning(PELDAVIKWarningType.TempMinHoursBetweenShifts, employee.WeekStart, day.DayStart, shiftId));
                }
            }
        }       

        /// <summary>
        /// Builds a record marked for display and as newly added; dates left null keep
        /// TempWarningData's default values.
        /// </summary>
        private static TempWarningData CreateWarning(PELDAVIKWarningType type, DateTime? weekStartBusinessDate, DateTime? businessDate, int? shiftId)
        {
            var warning = new TempWarningData();     
            // The warning type is stored as its integer value, which is the same ID that
            // GetWarning switches on.
            warning.ExceptionDefinitionID = (int)type;
            warning.ShiftID = shiftId;

            if (weekStartBusinessDate.HasValue)
            {
                warning.WeekStartBusinessDate = weekStartBusinessDate.Value;
            }
            if (businessDate.HasValue)
            {
                warning.BusinessDate = businessDate.Value;
            }
            warning.Display = true;
            warning.Edit = TempEditState.Added;

            return warning;
        }

        /// <summary>
        /// Finds the longest consecutive working run, counting days carried in from the previous
        /// week and on into the next. It returns the run length and writes the run's first date
        /// back through startDate, treating Days[j] as startDate plus j days.
        /// </summary>
        private static int CalculateMaxDaysAcrossWeeksDates(TempEmployeeData employee, ref DateTime startDate)
        {
            int maxFound = 0;
            int tempFound = 0;
            // The run is seeded with the previous week's trailing consecutive days, or 0 if none
            // are recorded.
            tempFound += employee.EmployeeFromSchedule.LWeekConsecDays.GetValueOrDefault();

            // If the week continues that run, it started tempFound days before startDate.
            DateTime lastStartDate = startDate.AddDays(-tempFound);
            DateTime holderDate = lastStartDate;

            for (int increment = 0; increment < 7; increment++)
            {
                // A fresh run starts on this day only when no run is being carried.
                if (tempFound == 0)
                {
                    lastStartDate = startDate.AddDays(increment);
                }
                for (int j = increment; j < 7; j++)
                {
                    if (employee.Days[j].Hours > 0)
                    {
                        tempFound++;
                        if (tempFound > maxFound)
                        {
                            maxFound = tempFound;
                            holderDate = lastStartDate;
                        }
                        // Advancing increment past days already counted stops the outer loop from
                        // recounting the same run from a later start.
                        increment = j;
                    }
                    else
                    {
                        // A day without hours ends the run; the next outer pass starts after it.
                        tempFound = 0;
                        break;
                    }
                }
            }
            // A run still open at the week's end continues into the next week. Example: previous
            // week 2, hours [5,5,0,5,5,5,5], next week 1. The first run counts 4 from WeekStart-2;
            // the last counts 4, then 4+1 = 5 wins, starting at WeekStart+3.
            if (tempFound > 0)
            {
                int nextCheck = employee.EmployeeFromSchedule.NWeekConsecDays.GetValueOrDefault();
                if (tempFound + nextCheck > maxFound)
                {
                    maxFound = tempFound + nextCheck;
                    // Only a strictly longer total replaces the earlier run, so ties keep the
                    // earliest start.
                    holderDate = lastStartDate;
                }
            }
            // With no worked days, maxFound stays 0 and startDate keeps its seeded value.
            startDate = holderDate;
            return maxFound;            
        }        

        /// <summary>
        /// Returns the hours difference of the first breaching shift on the day whose DayStart
        /// equals start exactly, including its time of day; otherwise 0.
        /// </summary>
        private static double GetHoursDifferenceForEmployeeDataDay(TempEmployeeData employee, DateTime? start)
        {
            if(employee == null || start == null)
            {
                return 0;
            }
            // Only the first matching day is examined, because the loop returns after it.
            foreach (var day in employee.Days.Where(d => d.DayStart == start))
            {
                foreach(var shift in day.Shifts)
                {
                    // As in CheckShiftMinHoursBetweenDays, a null result counts as no breach.
                    MinHoursBetweenShiftsResult result = employee.CanWorkShiftMinHoursBetweenDays(shift);
                    if(result?.CreateWarning ?? false)
                    {
                        return result.HoursDifference;
                    }
                }
                return 0;
            }
            return 0;
        }       

        #endregion
    }
}
