/*
 * Turns raw timecard entries into the app's timecard day and punch models. A day copies the date
 * and the net punched and pay-adjustment hours and converts each punched shift into a punch. A
 * null shift list becomes an empty array, so Punches is always set after this constructor.
 */
using System.Linq;
using PELDAVIK.WFM.API;
using CalnoTec.Core.ESS.Helpers.Extensions;
using CalnoTec.Core.Models.TimeAndAttendance;

namespace CalnoTec.Core.ESS.Models
{
    public class PELDAVIKEmployeeTimecardDay : EmployeeTimecardDay
    {
        public PELDAVIKEmployeeTimecardDay() : base() { }

        public PELDAVIKEmployeeTimecardDay(PELDAVIKEmployeeTimecardDayEntry day) : base()
        {
            this.Date = day.BusinessDate;
            this.NetPunchedHours = day.NetPunchedHours;
            this.NetPayAdjustmentHours = day.NetPayAdjustmentHours;

            if (day.PayPunchedShifts != null)
            {
                // Each punched shift becomes one punch, in source order.
                var punches = day.PayPunchedShifts.Select(x => new PELDAVIKEmployeeTimecardPunch(x)).ToArray<PELDAVIKEmployeeTimecardPunch>();
                this.Punches = punches;
            }
            else
            {
                this.Punches = new PELDAVIKEmployeeTimecardPunch[0];
            }
        }
    }

    public class PELDAVIKEmployeeTimecardPunch : EmployeeTimecardPunch
    {
        public PELDAVIKEmployeeTimecardPunch() : base() { }

        public PELDAVIKEmployeeTimecardPunch(PELDAVIKEmployeeTimecardDayPunchedShift shift) : base()
        {
            this.NetPunchedHours = shift.NetPunchedHours;

            this.Start = shift.Start;
            this.End = shift.End;
            this.HasManagerEdits = shift.HasManagerEdits;

            // A punch with no job is labelled "Unscheduled".
            this.JobTitle = shift.Job != null ? shift.Job.Name : "Unscheduled";
        }
    }
}
