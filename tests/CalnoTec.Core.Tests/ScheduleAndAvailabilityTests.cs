/*
 * Checks small pieces of the clock and schedule logic on their own. These are the meal-in
 * transition against the current clock function, PunchScheduleService's status for a day, the
 * rotation week of a date, and two WeekHoursCalculationHelper steps: cutting a job at the week end
 * and placing a time of day on a week's first day.
 */
using System;
using System.Collections.Generic;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators.Transitions;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;
using Xunit;

namespace CalnoTec.Core.Tests
{
    public class ScheduleAndAvailabilityTests
    {
        [Fact]
        public void MealInIsRefusedWhenNotClockedInAndTakenWhenClockedIn()
        {
            // A refused transition writes its code onto the punch itself, which is why the test
            // reads punch.ValidationCode after the call.
            var punch = new Punch("MEAL_IN", "1", DateTime.Now, "S1", null, null, false, false, 0, null);
            var refused = new MealInTransitionValidator().checkTransitionValid(ClockFunction.CLOCK_OUT, new ValidationResult { Punch = punch });
            Assert.False(refused.Success);
            Assert.Equal(PunchValidationCode.Rejected_NotOnClock, punch.ValidationCode);
            Assert.True(new MealInTransitionValidator().checkTransitionValid(ClockFunction.CLOCK_IN, new ValidationResult { Punch = punch }).Success);
        }

        [Fact]
        public void PunchStatusFollowsTheDayAndTheLastPunch()
        {
            // GetStatus is called here with all three constructor services null.
            var service = new PunchScheduleService(null, null, null);
            Assert.Equal(ClockingStatus.NoShiftNotClocked, service.GetStatus(DateTime.Today.AddDays(-1), new List<ScheduleEvent>(), new List<Punch>()));
            // Yesterday with no events and no punches gives NoShiftNotClocked. Today with no
            // events and a single meal-in punch gives NotScheduledOnMeal.
            var meal = new List<Punch> { new Punch("MEAL_IN", "1", DateTime.Now, "S1", null, null, true, true, 0, null) };
            Assert.Equal(ClockingStatus.NotScheduledOnMeal, service.GetStatus(DateTime.Today, new List<ScheduleEvent>(), meal));
        }

        [Fact]
        public void RotationWeekCountsWholeWeeksFromTheCycleStart()
        {
            var cycle = new DateTime(2024, 1, 1);
            // The date is nine weeks after the cycle start, in a four-week cycle. Nine mod four is
            // one, and the expected 2 shows the week is counted from one. A null cycle start gives
            // -1.
            Assert.Equal(2, AvailabilityHelper.CalculateWeekNumberForCycleStartDate(cycle.AddDays(9 * 7), cycle, 4));
            Assert.Equal(-1, AvailabilityHelper.CalculateWeekNumberForCycleStartDate(cycle, null, 4));
        }

        [Fact]
        public void WeekHoursCountOnlyTheJobPartInsideTheWeek()
        {
            var weekEnd = new DateTime(2024, 1, 8);
            DateTime start = weekEnd.AddHours(-2), end = weekEnd.AddHours(3);
            // The job runs from two hours before the week end to three hours after it. Cutting at
            // the week end moves its end back to the week end.
            WeekHoursCalculationHelper.TruncateJobStartEndTimesForDayCut(ref start, ref end, start, end, weekEnd, true, false);
            Assert.Equal(weekEnd, end);
            // Only the time of day of the first argument is used. A time of 06:30 placed on the
            // week's first day gives 06:00 on that day.
            Assert.Equal(new DateTime(2024, 1, 1, 6, 0, 0), WeekHoursCalculationHelper.GetEffectiveWeekStartTimeForShiftOrJob(new DateTime(1, 1, 1, 6, 30, 0), new DateTime(2024, 1, 1)));
        }
    }
}
