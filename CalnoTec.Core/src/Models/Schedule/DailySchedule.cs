/*
 * Holds one day's per-employee shift rows together with the day's warnings, accuracy data and cost
 * and hours totals. Most constructors start every collection empty. One copies the warnings and
 * totals from another schedule while taking a new row list. The timecard constructor builds the
 * rows itself. It sums each employee's scheduled hours for the day, then adds rows carried over
 * from the previous day, then rows for the day itself. It keeps only employees present in the
 * given employee list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDAVIK.WFM.API;
using CalnoTec.Core.Models.Employee;

namespace CalnoTec.Core.Models.Schedule
{
    /// <summary>
    /// A collection of day schedules
    /// </summary>
    public class DailySchedule 
    {
        public IList<ScheduleWarning> PunchExceptions { get; set; }
        public IList<EmployeeShift> EmployeeDays { get; set; }

        /// <summary>
        /// Weekly schedule warnings, if it's the last day of the week contains the weekly warnings
        /// </summary>
        /// <value>The weekly warnings.</value>
        public ScheduleWarning[] WeeklyWarnings { get; set; }

        /// <summary>
        /// Today's warnings
        /// </summary>
        /// <value>The daily warnings.</value>
        public List<ScheduleWarning> DailyWarnings { get; set; }

        public DateTime Date { get; set; }

        public double Accuracy { get; set; }

        public AccuracyData AccuracyData { get; set; }

        public decimal WeeklyScheduleCost { get; set; }

        public decimal WeeklyFinanceBudget { get; set; }

        public double DayScheduled { get; set; }

        public double DayCost { get; set; }

        public double WeekScheduled { get; set; }

        public double WeekCost { get; set; }

        /// <summary>
        /// Every collection starts empty, so callers can add to it without null checks.
        /// </summary>
        public DailySchedule()
        {
            EmployeeDays = new List<EmployeeShift>();
            WeeklyWarnings = new ScheduleWarning[] { };
            DailyWarnings = new List<ScheduleWarning>();
            PunchExceptions = new List<ScheduleWarning>();
        }

        public DailySchedule(DateTime date)
        {
            Date = date.Date;
            EmployeeDays = new List<EmployeeShift>();
            WeeklyWarnings = new ScheduleWarning[] { };
            DailyWarnings = new List<ScheduleWarning>();
            PunchExceptions = new List<ScheduleWarning>();
        }

        /// <summary>
        /// The given list is stored as is, not copied, so later changes to it show up here.
        /// </summary>
        public DailySchedule(List<EmployeeShift> days)
        {
            this.EmployeeDays = days;
            WeeklyWarnings = new ScheduleWarning[] { };
            DailyWarnings = new List<ScheduleWarning>();
            PunchExceptions = new List<ScheduleWarning>();
        }

        /// <summary>
        /// PunchExceptions is not carried over from the source and stays empty. AccuracyData is
        /// shared by reference, while both warning collections are copied.
        /// </summary>
        public DailySchedule(List<EmployeeShift> days, DailySchedule schedule)
        {
            this.EmployeeDays = days;
            WeeklyWarnings = new ScheduleWarning[] { };
            DailyWarnings = new List<ScheduleWarning>();
            PunchExceptions = new List<ScheduleWarning>();

            // The source schedule must have non-null DailyWarnings and WeeklyWarnings.
            DailyWarnings = schedule.DailyWarnings.ToList();
            WeeklyWarnings = schedule.WeeklyWarnings.ToArray();
            Date = schedule.Date;
            this.AccuracyData = schedule.AccuracyData;
            Accuracy = schedule.Accuracy;
            WeeklyFinanceBudget = schedule.WeeklyFinanceBudget;
            WeeklyScheduleCost = schedule.WeeklyScheduleCost;
            DayScheduled = schedule.DayScheduled;
            DayCost = schedule.DayCost;
            WeekScheduled = schedule.WeekScheduled;
            WeekCost = schedule.WeekCost;
        }

        /// <summary>
        /// This constructor leaves WeeklyWarnings, DailyWarnings and PunchExceptions null. Date is
        /// cut to its date part, so the time of day on the date argument is ignored.
        /// </summary>
        public DailySchedule(DateTime date, PELDAVIKSiteTimecardsResponse collection, PELDAVIKSiteTimecardsResponse previousDayCollection, List<EmployeeDetails> employees, Dictionary<int, string> jobList)
        {
            Date = date.Date;
            EmployeeDays = new List<EmployeeShift>();
            // Scheduled hours per employee are summed over the current day's timecards only.
            // Entries without both a scheduled start and end add nothing.
            var empHoursDictionary = new Dictionary<int, double>();

            foreach (var data in collection.Data)
            {
                if (data.ScheduledStart != null && data.ScheduledEnd != null)
                {
                    // For example, 09:00–17:30 gives 8.5. A second timecard for the same employee,
                    // 18:00–22:00, raises that employee's total to 12.5.
                    var hours = (data.ScheduledEnd - data.ScheduledStart).GetValueOrDefault().TotalHours;

                    if (empHoursDictionary.ContainsKey(data.EmployeeID))
                    {
                        empHoursDictionary[data.EmployeeID] += hours;
                    }
                    else
                    {
                        empHoursDictionary.Add(data.EmployeeID, hours);
                    }
                }
            }
            if (previousDayCollection != null)
            {
                foreach (var data in previousDayCollection.Data)
                {
                    // A previous-day timecard is kept only if its scheduled end or its punched end
                    // is after midnight of this date. A missing end becomes DateTime.MinValue and
                    // so never counts as crossing.
                    if (data.ScheduledEnd.GetValueOrDefault() <= date.Date &&
                        data.PunchedEnd.GetValueOrDefault() <= date.Date)
                    {
                        // another day
                        continue;
                    }

                    if (employees.Any(e => e.EmployeeID == data.EmployeeID))
                    {
                        // The hours come from the current day's totals, so a carried-over row
                        // shows that employee's current-day sum, or 0 if none.
                        var hours = empHoursDictionary.ContainsKey(data.EmployeeID) ? empHoursDictionary[data.EmployeeID] : 0;

                        EmployeeDays.Add(new EmployeeShift(employees.First(x => x.EmployeeID == data.EmployeeID), data, jobList, hours)
                                         { IsPreviousDay = true });
                    }
                }
            }
            // Previous-day rows come first. Every current-day timecard for a listed employee gets
            // a row, even one without scheduled times.
            foreach (var data in collection.Data)
            {
                if (employees.Any(e => e.EmployeeID == data.EmployeeID))
                {
                    var hours = empHoursDictionary.ContainsKey(data.EmployeeID) ? empHoursDictionary[data.EmployeeID] : 0;

                    EmployeeDays.Add(new EmployeeShift(employees.First(x => x.EmployeeID == data.EmployeeID), data, jobList, hours)
                                     { IsPreviousDay = false });
                }
            }
            
        }
        }
}
