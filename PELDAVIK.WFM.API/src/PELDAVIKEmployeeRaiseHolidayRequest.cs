/*
 * Payload for adding a time-off request; the parameterless constructor presets __TYPE and the
 * four-argument one chains to it, then copies the dates, type ID and comment.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKEmployeeRaiseHolidayRequest
    {
        public PELDAVIKEmployeeRaiseHolidayRequest()
        {
            this.__TYPE = "ESS.Commands.Scheduling.AddTimeOffRequest";
        }
        public PELDAVIKEmployeeRaiseHolidayRequest(DateTime fromDate, DateTime toDate, string typeID, string comment)
            : this()
        {
            this.StartDate = fromDate;
            this.EndDate = toDate;
            this.TimeOffTypeID = typeID;
            this.Comment = comment;
        }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string TimeOffTypeID { get; set; }
        /// <summary>
        /// Settable, so the value preset by the constructor can be overwritten after construction.
        /// </summary>
        public string __TYPE { get; set; }
        public string Comment { get; set; }

    }
}
