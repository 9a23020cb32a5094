using System;
using System.Collections.Generic;
using System.Linq;

using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.CustomServices.Models;

using CalnoTec.Core.Helpers;
using CalnoTec.Core.Models.Availability;

namespace CalnoTec.Core.ESS.Models.Availability
{
    /// <summary>
    /// Employee availability request class.
    /// </summary>
    public class EmployeeMyAvailabilityRequest : EmployeeAvailabilityRequestModel
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public EmployeeMyAvailabilityRequest()
        {
        }

        /// <summary>
        /// Constructor based on the data from an availability.
        /// </summary>
        /// <param name="request">The request information.</param>
        public EmployeeMyAvailabilityRequest(PELDAVIKEmployeeAvailabilityRequestInfo request)
        {
            // A null request leaves every property at its default; DayRows stays unset.
            if (request == null)
            {
                return;
            }

            this.DateRange = request.DateRange;
            this.NumberOfWeeks = request.NumberOfWeeks;
            // Null DayRows, WeekColumns or TimeSpans collections carry over as null, and null
            // spans are dropped.
            this.DayRows = request.DayRows?.Select(x => new EmployeeAvailabilityRequestDayRow
                {
                    DayOfWeek = x.DayOfWeek,
                    WeekColumns = x.WeekColumns?.Select(y => new EmployeeAvailabilityRequestWeekColumn
                    {
                        AvailabilityRangeType = y.AvailabilityRangeType,
                        WeekNumber = y.WeekNumber,
                        TimeSpans = y.TimeSpans?.Where(z => z != null).Select(z => new EmployeeAvailabilityRequestDayRange { Start = z.Start, End = z.End }).ToList()
                    }).ToList()
                }).ToList();
        }

        /// <summary>
        /// Constructor based on the data from a Custom Availability.
        /// </summary>
        /// <param name="request">The request information.</param>
        public EmployeeMyAvailabilityRequest(PELDAVIKCustomEmployeeAvailability request)
        {
            // A null request leaves the object at its defaults, including null DayRows,
            // FixedShifts and Constraints.
            if (request == null)
            {
                return;
            }

            //set request properties
            this.DateRange = new PELDAVIKDateRange
            {
                Start = request.StartDate, End = request.EndDate
            };

            this.RotationStart = request.CycleBaseDate;
            this.ID = request.ID;
            this.EmployeeID = request.EmployeeID;
            this.NumberOfWeeks = request.NumberOfWeeks;
            this.DayRows = new List<EmployeeAvailabilityRequestDayRow>();

            //get list of all the days before converting to EmployeeAvailabilityRequestDayRow
            var groupedGeneralAvailability = request.GeneralAvailabilityList.GroupBy(x => x.DayOfWeek);
            foreach (var day in groupedGeneralAvailability)
            {
                var row = new EmployeeAvailabilityRequestDayRow();
                row.DayOfWeek = day.Key; //Sunday, Monday, etc.

                //get list of all the weeks before converting to EmployeeAvailabilityRequestWeekColumn
                var groupedDay = day.GroupBy(x => x.WeekNumber);
                row.WeekColumns = new List<EmployeeAvailabilityRequestWeekColumn>();
                foreach (var week in groupedDay)
                {
                    var weekColumn = new EmployeeAvailabilityRequestWeekColumn();
                    weekColumn.WeekNumber = week.Key; //number week 
                    weekColumn.TimeSpans = new List<EmployeeAvailabilityRequestDayRange>();

                    //create list of EmployeeAvailabilityRequestDayRange to store all of the sessions for a specific week in a column
                    foreach (var session in week)
                    {
                        // Every session is kept, including zero-length ones, even when the column
                        // is later typed AllDay or Empty.
                        weekColumn.TimeSpans.Add(new EmployeeAvailabilityRequestDayRange
                        {
                            Start = session.Start,
                            End = session.End
                        });
                    }

                    //set to all day or session based on logic from old code
                    if (week.Any(x => x.IsAllDay))
                    {
                        // AllDay wins over sessions if any entry in the week is flagged all day.
                        weekColumn.AvailabilityRangeType = AvailabilityRangeType.AllDay;
                    }
                    else if (week.Any(x => x.Start != TimeSpan.Zero && x.End != TimeSpan.Zero))
                    {
                        weekColumn.AvailabilityRangeType = AvailabilityRangeType.Session;
                    }
                    else
                    {
                        weekColumn.AvailabilityRangeType = AvailabilityRangeType.Empty;
                    }

                    //add week to the list of weeks that week be added to the day of the week
                    row.WeekColumns.Add(weekColumn);
                }

                //add day to the list of days
                this.DayRows.Add(row);
            }

            // Section to gather Fixed Shifts saved in General Availability, since it uses the same data schema.
            this.FixedShifts = new List<EmployeeAvailabilityRequestDayRow>();
            // FixedShiftsList must not be null. Fixed shifts are grouped the same way as general
            // availability but never typed AllDay.
            var fixedShiftsByDayOfWeek = request.FixedShiftsList.GroupBy(x => x.DayOfWeek);
            foreach (var day in fixedShiftsByDayOfWeek)
            {
                var row = new EmployeeAvailabilityRequestDayRow();
                row.DayOfWeek = day.Key; //Sunday, Monday, etc.

                //get list of all the weeks before converting to EmployeeAvailabilityRequestWeekColumn
                var fixedShiftsByWeek = day.GroupBy(x => x.WeekNumber);
                row.WeekColumns = new List<EmployeeAvailabilityRequestWeekColumn>();
                foreach (var week in fixedShiftsByWeek)
                {
                    var weekColumn = new EmployeeAvailabilityRequestWeekColumn();
                    weekColumn.WeekNumber = week.Key; //number week 
                    weekColumn.TimeSpans = new List<EmployeeAvailabilityRequestDayRange>();

                    foreach (var session in week)
                    {
                        // Each span is marked IsFixedShift and carries its JobList, which is how
                        // it differs from a general availability span.
                        weekColumn.TimeSpans.Add(new EmployeeAvailabilityRequestDayRange
                        {
                            Start = session.Start,
                            End = session.End,
                            JobList = session.JobList,
                            IsFixedShift = true
                        });
                    }

                    //set to all day or session based on logic from old code
                    if (week.Any(x => x.Start != TimeSpan.Zero && x.End != TimeSpan.Zero))
                    {
                        weekColumn.AvailabilityRangeType = AvailabilityRangeType.Session;
                    }
                    else
                    {
                        weekColumn.AvailabilityRangeType = AvailabilityRangeType.Empty;
                    }

                    //add week to the list of weeks that week be added to the day of the week
                    row.WeekColumns.Add(weekColumn);
                }

                //add day to the list of days
                this.FixedShifts.Add(row);
            }

            // Section to gather Constraints saved in General Availability, since it uses the same data schema.
            this.Constraints = AvailabilityHelper.CreateCustomConstraintsListFromPELDAVIKConstraints(request.ScheduleConstraintsList);
        }
    }
}
