/*
 * Converts employee availability constraints between the per-day arrays, the flat weekday-property
 * objects and the list of editable entries, then validates them and computes a week's position in
 * a rotation cycle. Flat objects hold one min and max per weekday plus a weekly pair.
 * CreateCustomConstraintsListFromPELDAVIKConstraints turns one into a list of eight entries, and
 * the two Convert methods turn such a list back into a flat object. The validators each return an
 * empty string on success or a localised message. ValidateScheduleConstraints chains three of them
 * and returns the first message found. ValidateFixedShiftAvailability separately checks that fixed
 * shifts lie inside the employee's available ranges.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.CustomServices.Commands;
using PELDAVIK.WFM.API.CustomServices.Models;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Helpers
{
  /// <summary>
  /// Stateless static helpers; every method works only on its arguments and the constants below, so
  /// calls can be made in any order.
  /// </summary>
  public static class AvailabilityHelper
  {
    /// <summary>
    /// Used both as the loop bound when building one entry per weekday and as the divisor that
    /// turns whole days into whole weeks.
    /// </summary>
    private const int NumberOfDaysInWeek = 7;
    /// <summary>
    /// Upper bound for a single day's min or max hours; the same value is passed into the
    /// validation message so the text and the check agree.
    /// </summary>
    private const int MaxHoursInScheduleConstraintDay = 24;
    /// <summary>
    /// 24 h × 60 min × 60 s × 1000 ms, used to turn an elapsed TimeSpan into fractional days.
    /// </summary>
    private const int MilisecondsInADay = 86400000;

    /// <summary>
    /// Returns a 1-based week index within a cycle of numberOfWeeks, or -1 when either date is
    /// missing. Example: rotation start Jan 8 00:00, start date Jan 29 00:00, 4 weeks gives 21
    /// days, 3 whole weeks, 3 % 4 = 3, result 4. A numberOfWeeks of 0 throws DivideByZeroException
    /// at the modulo.
    /// </summary>
    public static int CalculateWeekNumberForCycleStartDate(DateTime? startDate, DateTime? rotationCycleStartDate, int numberOfWeeks)
    {
      // Ok, so if they don't match, then...
      // 1. Convert to unix time (or whatever) to make calculating the difference easier
      // 2. Find the difference in weeks from rotation start date.
      // 3. Repeat steps 1 and 2 to get the difference in weeks from now. NOTE: The 'StartDate' is really the date time they want to use during that
      // week based on the hours available. This means their week, on paper, should go from the monday prior to the start date in question
      // through that sunday (for instance, Adjust 1 has Monday Jan 8 - Sunday Jan 14, but ESS was showing Sunday Jan 13 - Saturday Jan 19. 
      // the start date is a Sunday, but we want to show it on the same week structure that Adjust 1 would, so we need need to treat it as part of Adjust 2's 
      // timeframe rather than Adjust 1's)
      // An added example: start dates in the api are passed saturday up through the next friday (sun-mon is null in the createAvailabilitydata api call.) So, with that in mind
      // we need to treat a startdate of Sun-Fri as part of that week's range, not the next week's range.
      // 4. If they have different differences, then we know that they
      // are displaying the wrong week. For instance, if the difference from 'today' is 2 weeks and the difference from the rotation cycle start date
      // is 4 weeks, then we know the end user sees Adjust 2 as displayed compared to Adjust 4, which means they want the availability displayed as adjust 4.
      // So,
      // ex: Adjust 1 = Monday Jan 8 - Sunday Jan 14 0
      //     Adjust 2 = Monday Jan 15 - Sunday Jan 21 1
      //     Adjust 3 = Monday Jan 22 - Sunday Jan 28 2
      //     Adjust 4 = Monday Jan 29 - Sunday Feb 4 3
      // Sample Call for Adjust 4 = DateStart Jan. 29 4  - 1 = 3
      // Step 2. difference between Rotation Cycle Start Date (Jan 8) and the start date of the call:
      // 21 days in ms / 1000 ms to sec / 1 min min/60 sec/1 hour / 24 hr/day / 28 days/4 weeks
      // Step 3. difference between now and Rotation Cycle Start Date
      // So at present, now = Dec. 22, 16 Days
      // 13 days in ms/1000 ms to sec/ 1 min/60 sec/1 hr/24hr/day/ 14 days/2 weeks = 
      //  now they want to display the week with start date February 12
      // Step 4
      if (rotationCycleStartDate != null && startDate != null)
      {
        // Both dates were checked for null just above, so the nullable difference has a value and
        // the cast succeeds.
        TimeSpan elapsed = (TimeSpan)(startDate - rotationCycleStartDate);
        // need to convert these to milliseconds because if its possible for the rotation cycle start date and the start date to be in 2 different hours 
        // even happening some ridiculous amt of minutes apart, then 24 hours, 1440 mins, etc.  isn't accurate. because if its set to 00:00 hrs on start date and rotation cycle
        // start date say 8 am, then we could be off by a day. 
        // this same thing occurs for weeks, but it isn't as important
        Double difference = elapsed.TotalMilliseconds / MilisecondsInADay;

        // The cast truncates toward zero, so 20.9 days counts as 20 and gives 2 weeks, not 3. A
        // start date before the rotation start gives a negative elapsed time: -3.5 days truncates
        // to -3, giving 0 weeks and result 1, while -10 days gives -1 weeks, -1 % 4 = -1 and
        // result 0.
        int weeksBetweenDates = ((int)(difference)) / NumberOfDaysInWeek;

        // C# keeps the sign of the dividend in %, so only a non-negative week count maps into the
        // range 0 to numberOfWeeks - 1.
        int cycleStartWeek = weeksBetweenDates % numberOfWeeks;
        return cycleStartWeek + 1;
      }
      else
      {
        // Returned when either date is null, so callers can tell it apart from a real week index,
        // which starts at 1.
        return -1;
      }
    }

    /// <summary>
    /// Flattens per-day and weekly arrays into one constraints object, expands it into the standard
    /// eight-entry list and then copies each entry's "modified" flags back from the arrays. Either
    /// array may be null; every value it would supply then stays null.
    /// </summary>
    public static List<EmployeeAvailabilityConstraintsEntry> CreateCustomContraintsListFromPELDAVIKApprovalConstraints(PELDAVIKScheduleConstraintsByWeekHours[] dayContraints, PELDAVIKScheduleConstraintsByWeekHours[] weekContraints)
    {
      var peldavikConstraints = new PELDAVIKCustomEmployeeAvailabilityConstraints();
      // For each day the first entry whose MinHours is not -1 supplies the minimum and the first
      // whose MaxHours is not -1 supplies the maximum. The two may come from different array
      // elements, and -1 is treated as "no value".
      peldavikConstraints.MinHoursMonday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Monday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursMonday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Monday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursTuesday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Tuesday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursTuesday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Tuesday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursWednesday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Wednesday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursWednesday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Wednesday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursThursday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Thursday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursThursday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Thursday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursFriday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Friday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursFriday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Friday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursSaturday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Saturday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursSaturday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Saturday && x.MaxHours != -1)?.MaxHours;
      peldavikConstraints.MinHoursSunday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Sunday && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursSunday = dayContraints?.FirstOrDefault(x => x.DayOfWeek == DayOfWeek.Sunday && x.MaxHours != -1)?.MaxHours;
      // Weekly totals are the entries whose DayOfWeek is -1 cast to the enum, a value that matches
      // none of the named days.
      peldavikConstraints.MinHoursPerWeek = weekContraints?.FirstOrDefault(x => x.DayOfWeek == (DayOfWeek)(-1) && x.MinHours != -1)?.MinHours;
      peldavikConstraints.MaxHoursPerWeek = weekContraints?.FirstOrDefault(x => x.DayOfWeek == (DayOfWeek)(-1) && x.MaxHours != -1)?.MaxHours;

      // The list comes back as seven day entries plus one week-total entry, so the loop below
      // visits each once.
      var constraints = CreateCustomConstraintsListFromPELDAVIKConstraints(peldavikConstraints);
      foreach (var entry in constraints)
      {
        // Unlike the value lookups above, the flag lookup takes the first entry for the day
        // without the -1 filter.
        PELDAVIKScheduleConstraintsByWeekHours scheduleConstraints = null;
        if (entry.IsWeekTotal)
        {
          scheduleConstraints = weekContraints?.FirstOrDefault(x => x.DayOfWeek == (DayOfWeek)(-1));
        }
        else
        {
          scheduleConstraints = dayContraints?.FirstOrDefault(x => x.DayOfWeek == entry.DayOfWeek);
        }
        // Left null when the array is null or has no entry for that day.
        entry.MaxChanged = scheduleConstraints?.IsMaxHrsModified;
        entry.MinChanged = scheduleConstraints?.IsMinHrsModified;
      }

      return constraints;
    }

    /// <summary>
    /// Only the first element of the list is used. A null list gives an empty result, and an empty
    /// list gives null from FirstOrDefault, which the other overload also turns into an empty list.
    /// </summary>
    public static List<EmployeeAvailabilityConstraintsEntry> CreateCustomConstraintsListFromPELDAVIKConstraints(List<PELDAVIKCustomEmployeeAvailabilityConstraints> peldavikConstraints)
    {
      if (peldavikConstraints == null)
      {
        return new List<EmployeeAvailabilityConstraintsEntry>();
      }
      var constraint = peldavikConstraints.FirstOrDefault();
      return CreateCustomConstraintsListFromPELDAVIKConstraints(constraint);
    }

    /// <summary>
    /// Produces exactly eight entries for a non-null input: Sunday through Saturday in enum order,
    /// then the week total. A null input gives an empty list rather than eight empty entries.
    /// </summary>
    public static List<EmployeeAvailabilityConstraintsEntry> CreateCustomConstraintsListFromPELDAVIKConstraints(PELDAVIKCustomEmployeeAvailabilityConstraints peldavikConstraints)
    {
      var constraints = new List<EmployeeAvailabilityConstraintsEntry>();
      if (peldavikConstraints == null)
      {
        return constraints;
      }

      for (var index = 0; index < NumberOfDaysInWeek; index++)
      {
        var entry = new EmployeeAvailabilityConstraintsEntry();
        // DayOfWeek.Sunday is 0, so index 0 is Sunday and index 6 is Saturday, and every case of
        // the switch is hit once.
        entry.DayOfWeek = (DayOfWeek)index;
        switch (entry.DayOfWeek)
        {
          case DayOfWeek.Monday:
            entry.Min = peldavikConstraints.MinHoursMonday;
            entry.Max = peldavikConstraints.MaxHoursMonday;
            break;

          case DayOfWeek.Tuesday:
            entry.Min = peldavikConstraints.MinHoursTuesday;
            entry.Max = peldavikConstraints.MaxHoursTuesday;
            break;

          case DayOfWeek.Wednesday:
            entry.Min = peldavikConstraints.MinHoursWednesday;
            entry.Max = peldavikConstraints.MaxHoursWednesday;
            break;

          case DayOfWeek.Thursday:
            entry.Min = peldavikConstraints.MinHoursThursday;
            entry.Max = peldavikConstraints.MaxHoursThursday;
            break;

          case DayOfWeek.Friday:
            entry.Min = peldavikConstraints.MinHoursFriday;
            entry.Max = peldavikConstraints.MaxHoursFriday;
            break;

          case DayOfWeek.Saturday:
            entry.Min = peldavikConstraints.MinHoursSaturday;
            entry.Max = peldavikConstraints.MaxHoursSaturday;
            break;

          case DayOfWeek.Sunday:
            entry.Min = peldavikConstraints.MinHoursSunday;
            entry.Max = peldavikConstraints.MaxHoursSunday;
            break;
        }

        constraints.Add(entry);
      }

      // This entry's DayOfWeek keeps the enum default, Sunday, so code that matches entries must
      // also compare IsWeekTotal to tell it from the real Sunday entry.
      var weekConstraints = new EmployeeAvailabilityConstraintsEntry();
      weekConstraints.IsWeekTotal = true;
      weekConstraints.Min = peldavikConstraints.MinHoursPerWeek;
      weekConstraints.Max = peldavikConstraints.MaxHoursPerWeek;

      constraints.Add(weekConstraints);

      return constraints;
    }

    /// <summary>
    /// Runs the weekly cap check, then the max-below-min check, then the 24-hour day check. Each of
    /// the first two returns its message at once, so at most one message is reported. The day
    /// check's result, empty or not, is what the method returns when the first two pass.
    /// </summary>
    public static string ValidateScheduleConstraints(PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints constraints, IESSConfigurationService essConfig, IStringService localiser)
    {
      var error = ValidateMaxWeeklyHours(constraints, essConfig, localiser);
      if (!string.IsNullOrEmpty(error))
      {
        return error;
      }

      error = ValidateMaxMinHours(constraints, localiser);
      if (!string.IsNullOrEmpty(error))
      {
        return error;
      }

      error = ValidateDayMinMaxHours(constraints, localiser);
      if (!string.IsNullOrEmpty(error))
      {
        // Just a minor validation error, we'll let someone through if they haven't exceeded the max hours & they validate data
      }

      return error;
    }

    /// <summary>
    /// Builds a single message listing every day whose min or max exceeds 24 hours, with day names
    /// in the current culture. Example: Monday, Wednesday and Friday invalid gives "Monday,
    /// Wednesday" as the first argument, "Friday" as the second and 24 as the third, so the
    /// resource text can say "and" before the last day.
    /// </summary>
    public static string ValidateDayMinMaxHours(PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints constraints, IStringService localiser)
    {
      var error = string.Empty;

      var invalidDays = DaysWithInvalidHours(constraints);
      // A null-conditional Count compared with 0 is false for null, but DaysWithInvalidHours
      // always returns a list, so only an empty list skips the message.
      if (invalidDays?.Count > 0)
      {
        if (invalidDays.Count == 1)
        {
          var dayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(invalidDays[0]);
          error = string.Format(localiser.Get("schedule_constraints_validation_min_max_hours_single_day_24_error"), dayOfWeek, MaxHoursInScheduleConstraintDay);
        }
        else
        {
          var daysExceptLast = invalidDays.Take(invalidDays.Count - 1);
          var concatenatedDays = string.Join(", ", daysExceptLast.Select(x => CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(x)));
          var lastDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(invalidDays[invalidDays.Count - 1]);
          error = string.Format(localiser.Get("schedule_constraints_validation_min_max_hours_multiple_day_24_error"), concatenatedDays, lastDayOfWeek, MaxHoursInScheduleConstraintDay);
        }
      }

      return error;
    }

    /// <summary>
    /// A null min or max compares false with the lifted &gt; operator, so unset values never mark a
    /// day invalid, and a null constraints object yields an empty list. Days are added Monday to
    /// Sunday, which sets their order in the message.
    /// </summary>
    private static List<DayOfWeek> DaysWithInvalidHours(PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints constraints)
    {
      var invalidDays = new List<DayOfWeek>();
      if (constraints?.MinHoursMonday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursMonday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Monday);
      }
      if (constraints?.MinHoursTuesday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursTuesday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Tuesday);
      }
      if (constraints?.MinHoursWednesday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursWednesday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Wednesday);
      }
      if (constraints?.MinHoursThursday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursThursday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Thursday);
      }
      if (constraints?.MinHoursFriday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursFriday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Friday);
      }
      if (constraints?.MinHoursSaturday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursSaturday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Saturday);
      }
      if (constraints?.MinHoursSunday > MaxHoursInScheduleConstraintDay || constraints?.MaxHoursSunday > MaxHoursInScheduleConstraintDay)
      {
        invalidDays.Add(DayOfWeek.Sunday);
      }

      return invalidDays;
    }

    /// <summary>
    /// A configured limit of 0 or less turns the check off. Otherwise only a set weekly maximum
    /// strictly above the limit fails: with a limit of 40, a maximum of 40 passes and 45 returns
    /// the message.
    /// </summary>
    public static string ValidateMaxWeeklyHours(PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints constraints, IESSConfigurationService essConfig, IStringService localiser)
    {
      if (essConfig.MaxWeeklyHoursToRequest <= 0)
      {
        // skip validation on 0
        return string.Empty;
      }

      if (!constraints.MaxHoursPerWeek.HasValue)
      {
        return string.Empty;
      }

      if (constraints.MaxHoursPerWeek.Value <= essConfig.MaxWeeklyHoursToRequest)
      {
        return string.Empty;
      }

      return string.Format(localiser.Get("schedule_constraints_validation_maximum_weekly_hours_must_not_exceed"), essConfig.MaxWeeklyHoursToRequest);
    }

    /// <summary>
    /// Checks the weekly pair first, then each day from Sunday to Saturday, and returns on the
    /// first day whose max is below its min. The day name comes from the enum's ToString, so it is
    /// not localised, unlike the day names in ValidateDayMinMaxHours.
    /// </summary>
    public static string ValidateMaxMinHours(PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints constraints, IStringService localiser)
    {
      if (IsMaxLessThanMin(constraints.MaxHoursPerWeek, constraints.MinHoursPerWeek))
      {
        return localiser.Get("schedule_constraints_validation_max_hours_for_week_error");
      }

      if (IsMaxLessThanMin(constraints.MaxHoursSunday, constraints.MinHoursSunday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Sunday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursMonday, constraints.MinHoursMonday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Monday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursTuesday, constraints.MinHoursTuesday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Tuesday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursWednesday, constraints.MinHoursWednesday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Wednesday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursThursday, constraints.MinHoursThursday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Thursday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursFriday, constraints.MinHoursFriday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Friday.ToString());
      }

      if (IsMaxLessThanMin(constraints.MaxHoursSaturday, constraints.MinHoursSaturday))
      {
        return string.Format(localiser.Get("schedule_constraints_validation_max_hours_for_day_error"), DayOfWeek.Saturday.ToString());
      }

      return string.Empty;
    }

    /// <summary>
    /// A pair fails only when both values are set and max is strictly smaller. Equal values pass,
    /// and a missing value on either side passes.
    /// </summary>
    private static bool IsMaxLessThanMin(double? max, double? min)
    {
      if (!max.HasValue || !min.HasValue)
      {
        return false;
      }
      return max.Value < min.Value;
    }

    /// <summary>
    /// Flattens the entry list into the object that carries a start date. startDate.Value throws
    /// InvalidOperationException when startDate is null. For each slot the first non-null matching
    /// entry wins, so duplicates after it are ignored, and a null list leaves every hour value
    /// null.
    /// </summary>
    public static PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints ConvertToPELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints(DateTime? startDate, List<EmployeeAvailabilityConstraintsEntry> scheduleConstraints)
    {
      var constraints = new PELDAVIKEmployeeBrivoNorCustomAvailabilityScheduleConstraints
      {
        StartDate = startDate.Value,
        MinHoursMonday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Monday)?.Min,
        MaxHoursMonday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Monday)?.Max,

        MinHoursTuesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Tuesday)?.Min,
        MaxHoursTuesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Tuesday)?.Max,

        MinHoursWednesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Wednesday)?.Min,
        MaxHoursWednesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Wednesday)?.Max,

        MinHoursThursday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Thursday)?.Min,
        MaxHoursThursday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Thursday)?.Max,

        MinHoursFriday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Friday)?.Min,
        MaxHoursFriday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Friday)?.Max,

        MinHoursSaturday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Saturday)?.Min,
        MaxHoursSaturday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Saturday)?.Max,

        MinHoursSunday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Sunday)?.Min,
        MaxHoursSunday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Sunday)?.Max,

        MinHoursPerWeek = scheduleConstraints?.FirstOrDefault(x => x != null && x.IsWeekTotal)?.Min,
        MaxHoursPerWeek = scheduleConstraints?.FirstOrDefault(x => x != null && x.IsWeekTotal)?.Max
      };
      // The IsWeekTotal filters keep the week-total entry, whose DayOfWeek is Sunday, from being
      // read as Sunday's hours.
      return constraints;
    }

    /// <summary>
    /// Same mapping as the previous method without a start date, so the same first-match and
    /// null-list rules apply.
    /// </summary>
    public static PELDAVIKCustomEmployeeAvailabilityConstraints ConvertToPELDAVIKCustomEmployeeAvailabilityConstraints(List<EmployeeAvailabilityConstraintsEntry> scheduleConstraints)
    {
      var constraints = new PELDAVIKCustomEmployeeAvailabilityConstraints
      {
        MinHoursMonday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Monday)?.Min,
        MaxHoursMonday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Monday)?.Max,

        MinHoursTuesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Tuesday)?.Min,
        MaxHoursTuesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Tuesday)?.Max,

        MinHoursWednesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Wednesday)?.Min,
        MaxHoursWednesday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Wednesday)?.Max,

        MinHoursThursday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Thursday)?.Min,
        MaxHoursThursday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Thursday)?.Max,

        MinHoursFriday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Friday)?.Min,
        MaxHoursFriday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Friday)?.Max,

        MinHoursSaturday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Saturday)?.Min,
        MaxHoursSaturday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Saturday)?.Max,

        MinHoursSunday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Sunday)?.Min,
        MaxHoursSunday = scheduleConstraints?.FirstOrDefault(x => x != null && !x.IsWeekTotal && x.DayOfWeek == DayOfWeek.Sunday)?.Max,

        MinHoursPerWeek = scheduleConstraints?.FirstOrDefault(x => x != null && x.IsWeekTotal)?.Min,
        MaxHoursPerWeek = scheduleConstraints?.FirstOrDefault(x => x != null && x.IsWeekTotal)?.Max
      };
      return constraints;
    }

    /// <summary>
    /// Walks only the updated list and pairs each entry with the first original entry of the same
    /// day and week-total flag. An updated entry with no counterpart, or an original entry with no
    /// updated counterpart, is not counted as a change.
    /// </summary>
    public static bool CheckIfScheduleConstraintsChanged(List<EmployeeAvailabilityConstraintsEntry> originalScheduleConstraints, List<EmployeeAvailabilityConstraintsEntry> updatedScheduleConstraints)
    {
      foreach (var constraint in updatedScheduleConstraints)
      {
        var originalConstraint = originalScheduleConstraints.FirstOrDefault(c => c.DayOfWeek == constraint.DayOfWeek && c.IsWeekTotal == constraint.IsWeekTotal);
        // Nullable double equality treats null == null as equal and null against a number as
        // different, so clearing a value counts as a change.
        if(originalConstraint == null || ((constraint.Min == originalConstraint.Min && constraint.Max == originalConstraint.Max)))
        {
          continue;
        }
        // Returns on the first differing min or max, without checking the remaining entries.
        return true;
      }

      return false;
    }

    /// <summary>
    /// Validates the weeks in list order and stops at the first week that produces a message, so
    /// only one error is reported.
    /// </summary>
    public static string ValidateFixedShiftAvailability(List<EmployeeAvailabilityRequestWeek> weekList, IESSConfigurationService essConfig, IStringService localiser)
    {
      foreach (var week in weekList)
      {
        var result = ValidateFixedShiftAvailability(week, essConfig, localiser);
        if (!string.IsNullOrEmpty(result))
        {
          return result;
        }
      }

      return string.Empty;
    }

    /// <summary>
    /// Weeks without associated or fixed-shift data are skipped. A fixed-shift day is checked only
    /// when its first entry is not empty and the matching availability day is not marked all-day.
    /// Each fixed shift must then fit inside a single availability range. With ranges 09:00–12:00
    /// and 12:00–17:00, a shift of 11:00–13:00 fails because no one range covers it.
    /// </summary>
    private static string ValidateFixedShiftAvailability(EmployeeAvailabilityRequestWeek week, IESSConfigurationService essConfig, IStringService localiser)
    {
      var result = string.Empty;
      if (week == null || week.AssociatedWeekData == null || week.FixedShiftWeekData == null)
      {
        return result;
      }

      foreach (var fixedShiftDay in week.FixedShiftWeekData)
      {
        // Days are matched by their Day value. A fixed-shift day with no availability day of the
        // same value is skipped, not reported.
        var dayList = week.AssociatedWeekData.FirstOrDefault(x => x.Day == fixedShiftDay.Day);
        if (dayList != null && fixedShiftDay?.Entries != null && fixedShiftDay.Entries.Any() && !fixedShiftDay.Entries[0].IsEmptyEntry && !dayList.IsAllDay)
        {
          // Only the first availability entry's range type is checked for None, and when that
          // check fails the shift is rejected before any time comparison.
          if (dayList.Entries == null || !dayList.Entries.Any() || dayList.Entries[0].AvailabilityRangeType == EmployeeAvailabilityRangeType.None)
          {
            return string.Format(localiser.Get("availability_validation_fixed_shift_not_in_availability"), dayList.Day.ToString(), week.WeekId);
          }
          
          foreach (var fixedShift in fixedShiftDay.Entries)
          {
            // Both bounds are inclusive, so a shift that starts and ends exactly on a range's
            // edges counts as covered.
            var match = dayList.Entries.Any(x => 
            x.From <= fixedShift.From &&
            x.To >= fixedShift.To);

            if (!match)
            {
              // Uses the same message as the no-availability case, filled with the enum day name
              // and the week's WeekId, and stops at the first uncovered shift.
              return string.Format(localiser.Get("availability_validation_fixed_shift_not_in_availability"), dayList.Day.ToString(), week.WeekId);
            }
          }
        }
      }

      return result;
    }
  }
}
