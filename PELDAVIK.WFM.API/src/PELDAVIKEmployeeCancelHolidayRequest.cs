/*
 * Payload for cancelling a time-off request, where the parameterless constructor presets __TYPE
 * and the five-argument constructor chains to it before copying its arguments.
 */
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKEmployeeCancelHolidayRequest
    {
        public PELDAVIKEmployeeCancelHolidayRequest()
        {
            this.__TYPE = "ESS.Commands.Scheduling.CancelTimeOffRequest";
        }

        public PELDAVIKEmployeeCancelHolidayRequest(DateTime fromDate, DateTime toDate, string typeID, string torID, DateTime lastModifiedTimestamp)
            : this()
        {
            this.StartDate = fromDate;
            this.EndDate = toDate;
            this.TimeOffTypeID = typeID;
            this.TorID = torID;
            this.LastModifiedTimestamp = lastModifiedTimestamp;

        }
        public DateTime StartDate { get; set; }
        public DateTime LastModifiedTimestamp { get; set; }
        public DateTime EndDate { get; set; }
        public string TimeOffTypeID { get; set; }
        public string TorID { get; set; }
        /// <summary>
        /// Settable, unlike the commands' getter-only __TYPE, so a caller can overwrite the preset
        /// value.
        /// </summary>
        public string __TYPE { get; set; }

    }
}
