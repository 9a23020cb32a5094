/*
 * Models one timecard day and its punches. A day holds its date, net punched hours, net
 * pay-adjustment hours and a list of punches. Each punch holds its start and end, job title and
 * edit flags, and renders its times as DurationText using a time format service. That service is
 * either passed to the punch or resolved from the TinyIoC container.
 */
using Consortium.Client.Core;
using Newtonsoft.Json;
using System;
using TinyIoC;

namespace CalnoTec.Core.Models.TimeAndAttendance
{
    public class EmployeeTimecardDay : ICalendarDayData
    { 
        public DateTime Date { get; set; }

        public double NetPunchedHours { get; set; }

        public double NetPayAdjustmentHours { get; set; }

        public EmployeeTimecardPunch[] Punches { get; set; }

        public EmployeeTimecardDay() : base()
        {
            // A new day starts with an empty punch array rather than null.
            Punches = new EmployeeTimecardPunch[0];
        }
    }

    public class EmployeeTimecardPunch
    {
        private readonly ITimeFormatService m_timeFormatService;

        public EmployeeTimecardPunch(ITimeFormatService timeFormatService)
        {
            m_timeFormatService = timeFormatService;
        }

        public EmployeeTimecardPunch() : base()
        {
            // ITimeFormatService must be registered in the TinyIoC container before a punch is
            // created this way.
            m_timeFormatService = TinyIoC.TinyIoCContainer.Current.Resolve<ITimeFormatService>();
        }

        public double NetPunchedHours { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }

        public string JobTitle { get; set; }

        [JsonIgnore]
        public string DurationText {
            get
            {
                // Both times give "start - end", only a start gives "start - ", only an end gives
                // "N/A - end", and neither gives "No Time Data".
                if (Start != null && End != null)
                {
                    return string.Format("{0} - {1}", m_timeFormatService.FormatTime(Start.Value), m_timeFormatService.FormatTime(End.Value));
                }
                else if (Start != null)
                {
                    return string.Format("{0} - ", m_timeFormatService.FormatTime(Start.Value));
                }
                else if (End != null)
                {
                    return string.Format("N/A - {0}", m_timeFormatService.FormatTime(End.Value));
                }
                else
                {
                    return string.Format("No Time Data");
                }
            }
        }

        public bool HasManagerEdits { get; set; }

        /// <summary>
        /// The pending flags are excluded from JSON, so they never survive a serialization round
        /// trip.
        /// </summary>
        [JsonIgnore]
        public bool PendingStartTime { get; set; }
        [JsonIgnore]
        public bool PendingEndTime { get; set; }
    }
}
