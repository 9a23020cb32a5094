/*
 * Exercises the sortable list code. SortableDataHandler orders a section of employee shifts by
 * name with borrowed staff last, and reverses that order when the header is tapped.
 * ScheduleStartTimeDataComparer puts time off after a working shift, and DateHolidayDataComparer
 * orders holiday requests by end date.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using CalnoTec.Core.Models.Employee;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Sortable;
using CalnoTec.Core.Sortable.Comparers;
using CalnoTec.Core.Common;
using Xunit;

namespace CalnoTec.Core.Tests
{
    public class SortableComparerTests
    {
        /// <summary>
        /// Each row gets an empty ShiftSummary and an employee whose first name is A; the string
        /// service is passed as null.
        /// </summary>
        static EmployeeShift Shift(string last, bool borrowed, int id) =>
            new EmployeeShift { Employee = new EmployeeDetails((Consortium.Client.Core.IStringService)null) { LastName = last, FirstName = "A", IsBorrowed = borrowed, EmployeeID = id }, Shift = new ShiftSummary() };

        [Fact]
        public void BorrowedStaffSortAfterOwnStaffAndTheHeaderTapFlipsTheOrder()
        {
            var handler = new SortableDataHandler<EmployeeShift>();
            var rows = new[] { Shift("Adams", true, 1), Shift("Clark", false, 2), Shift("Brown", false, 3) };
            var section = handler.BuildSection("s", new[] { "Name" }, new[] { 1 }, "none", rows, new SortableDataComparer<EmployeeShift>[] { new EmployeeNameScheduleDataComparer { Ascending = true } });
            handler.OnDataLoaded(new System.Collections.Generic.List<SortableSection<EmployeeShift>> { section });

            // Own staff come first in name order (Brown, Clark), then the borrowed Adams, even
            // though Adams would sort first by name alone.
            Assert.Equal(new[] { "Brown", "Clark", "Adams" }, handler.Data[0].Data.Select(r => r.Employee.LastName));

            // Tapping header 0 of section 0 reverses the whole list, so the borrowed row moves to
            // the front as well.
            handler.SortSections(new SortableCommandParameter { Section = 0, Index = 0 });

            Assert.Equal(new[] { "Adams", "Clark", "Brown" }, handler.Data[0].Data.Select(r => r.Employee.LastName));
        }

        [Fact]
        public void TimeOffSortsAfterAWorkingShiftInEitherOrder()
        {
            var working = Shift("Adams", false, 1);
            working.Shift.Start = new DateTime(2024, 5, 1, 9, 0, 0);
            var timeOff = Shift("Brown", false, 2);
            timeOff.Shift.IsTimeOff = true;
            timeOff.Shift.IsAllDay = true;
            var comparer = new ScheduleStartTimeDataComparer { Ascending = true };

            // With Ascending set, the comparer answers exactly -1 and 1, so time off sorts after
            // the working shift whichever side it is on.
            Assert.Equal(-1, comparer.Compare(working, timeOff));
            Assert.Equal(1, comparer.Compare(timeOff, working));
        }

        [Fact]
        public void HolidaysSortByEndDateWhenAsked()
        {
            HolidayData Holiday(int startDay, int endDay)
            {
                // GetUninitializedObject creates a HolidayRequest without running any constructor,
                // so only the two dates set here hold values.
                var request = (HolidayRequest)RuntimeHelpers.GetUninitializedObject(typeof(HolidayRequest));
                request.StartDate = new DateTime(2024, 5, startDay);
                request.EndDate = new DateTime(2024, 5, endDay);
                return new HolidayData { Request = request };
            }
            var rows = new[] { Holiday(1, 20), Holiday(5, 6), Holiday(3, 10) };

            // With SortByEnd, the start days 1, 5 and 3 play no part, and the end days 20, 6 and
            // 10 sort to 6, 10, 20.
            Array.Sort(rows, new DateHolidayDataComparer { SortByEnd = true, Ascending = true });

            Assert.Equal(new[] { 6, 10, 20 }, rows.Select(r => r.Request.EndDate.Day));
        }
    }
}
