/*
 * Availability change commands built on PELDAVIKBaseChangeCommand. Each subclass constructor
 * passes a fixed command name to the base constructor, which stores it in __TYPE, so every command
 * built through a subclass carries its operation name. One subclass creates an availability
 * request over business dates; the other marks a day of the week as available all day.
 */
using PELDAVIK.WFM.API.Employee.Models;
using Newtonsoft.Json;
using System;

namespace PELDAVIK.WFM.API
{
    public class PELDAVIKRequestAvailabilityDetail : PELDAVIKBaseChangeCommand
    {
        public string __TYPE { get; set; }
        /// <summary>
        /// A public field that starts at -1; no constructor in this file changes it.
        /// </summary>
        public int AvailabilityRequestID = -1;
        /// <summary>
        /// Chains to the string constructor with an empty string, so __TYPE is empty; the
        /// subclasses pass their own command names instead.
        /// </summary>
        public PELDAVIKRequestAvailabilityDetail()
            : this(string.Empty)
        {
        }

        public PELDAVIKRequestAvailabilityDetail(string type)
        {
            this.__TYPE = type;
        }
    }

    public class PELDAVIKEmployeeCreateRequestAvailability : PELDAVIKRequestAvailabilityDetail
    {
        public DateTime StartBusinessDate { get; set; }
        public DateTime? EndBusinessDate { get; set; }
        public string Comment { get; set; }
        public AvailabilityRequestStatusCode Status { get; set; }

        /// <summary>
        /// Sets only the command name, so StartBusinessDate stays DateTime.MinValue and
        /// EndBusinessDate stays null until assigned.
        /// </summary>
        public PELDAVIKEmployeeCreateRequestAvailability() : base("ESS.Commands.Availability.CreateAvailabilityRequest")
        {

        }
        /// <summary>
        /// Status is not set here and keeps its enum default.
        /// </summary>
        public PELDAVIKEmployeeCreateRequestAvailability(DateTime fromDate,DateTime? toDate,string comment) : base("ESS.Commands.Availability.CreateAvailabilityRequest")
        {
            StartBusinessDate = fromDate;
            EndBusinessDate = toDate;
            Comment = comment;
        }

    }

    public class PELDAVIKEmployeeRequestAvailabilityAvailableAllDay : PELDAVIKRequestAvailabilityDetail
    {
        public PELDAVIKEmployeeRequestAvailabilityAvailableAllDay() :base("ESS.Commands.Availability.SetAvailableAllDay") { }

        /// <summary>
        /// Both constructors leave Type at its enum default.
        /// </summary>
        public PELDAVIKEmployeeRequestAvailabilityAvailableAllDay(DayOfWeek dayofWeek):base("ESS.Commands.Availability.SetAvailableAllDay")
        {
            DayOfWeek = dayofWeek;
        }

        public DayOfWeek DayOfWeek { get; set; }

        public AvailabilityType Type { get; set; }
     }
}
