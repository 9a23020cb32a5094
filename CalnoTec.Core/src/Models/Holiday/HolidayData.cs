/*
 * Turns a holiday request or an accrual record into a sortable row made of text columns and a
 * highlight colour. For a request, the status picks the colour. Localised formats and
 * configuration flags from the TinyIoC container then shape either four manager columns (name,
 * start, end, type) or three employee columns (date range, time range, type). An accrual row shows
 * the type name plus the used and available amounts in a fixed colour. ViewTimeOffData holds an
 * employee's names, a request ID and start and end times.
 */
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Employee.Models;
using System;
using CalnoTec.Core.Common;
using CalnoTec.Core.Converters;
using CalnoTec.Core.Models.Holiday;
using TinyIoC;
using CalnoTec.Core.Services;
using Consortium.Client.Core;

namespace CalnoTec.Core.Models.Holiday
{
    public class HolidayData : SortableData
    {
        public HolidayRequest Request { get; set; }
        public AccrualRecord Accrual { get; set; }

        private readonly string COLOUR_APPROVED = "#38B54A";
        
        private readonly string COLOUR_PENDING = "#FCE619";
        
        private readonly string COLOUR_DENIED =  "#ED2626";
        
        private readonly string COLOUR_CANCELLED = "#888888";

        public HolidayData() { }

        public HolidayData(HolidayRequest req, bool managerMode = false)
        {
            IStringService m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            IESSConfigurationService m_config = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();

            Request = req;

            // Statuses not listed here fall through to the denied colour.
            switch(Request.RequestStatus)
            {
                case RequestStatus.Approved:
                    ColorHighlight = COLOUR_APPROVED;
                    break;
                case RequestStatus.Cancelled:
                case RequestStatus.CancellationApproved:
                    ColorHighlight = COLOUR_CANCELLED;
                    break;
                case RequestStatus.CancellationDenied:
                case RequestStatus.Denied:
                    ColorHighlight = COLOUR_DENIED;
                    break;
                case RequestStatus.Pending:
                    ColorHighlight = COLOUR_PENDING;
                    break;
                default:
                    ColorHighlight = COLOUR_DENIED;
                    break;
            }

            var STATUSCONVERTER = new HolidayRequestToStatusStringConverter();

			// When ShowTimeOffType is on, the request type appears on a second line below the
			// status text.
			string timeOffTypeFormat = (!m_config.ShowTimeOffType)? "{0}" : "{0}\n{1}";

			string typeString = String.Format(timeOffTypeFormat, STATUSCONVERTER.Convert(Request), Request.RequestType);

            // Partial requests use the partial format; whole-day requests use the full-day format
            // plus a whole-day line. The same format is filled with weekday name, date string and
            // time for both the start and the end columns.
            string format = (Request.IsPartialTimeOff) ? m_localiser.Get("manager_timeoff_date_format_partial") : m_localiser.Get("manager_timeoff_date_format_full_day") + "\n" + m_localiser.Get("manager_timeoff_date_whole_day");
            var datefield1 = String.Format(format,Request.StartDate.ToString("dddd"), Request.StartDateString, Request.FromTime);

            var datefield2 = String.Format(format, Request.EndDate.ToString("dddd"), Request.EndDateString, Request.ToTime);

			// Primary Job added to the name column
			string primaryJobFormat = (!m_config.ShowPrimaryJobInManagerTORView) ? "{0}" :"{0}\n{1}";

			// When ShowPrimaryJobInManagerTORView is off, the format drops the second argument and
			// only the name is shown.
			string nameString = String.Format(primaryJobFormat, Request.EmployeeName, Request.EmployeePrimaryJob);
            if (managerMode)
            {
                Columns = new string[] { nameString, datefield1, datefield2, typeString };
            }
            else
            {
                Columns = new string[] { Request.DateRange, Request.TimeRange, typeString };
            }
        }

        /// <summary>
        /// Wraps the API accrual in an AccrualRecord and reuses the record constructor.
        /// </summary>
        public HolidayData(PELDAVIKAccrual acr) : this(new AccrualRecord(acr)) { }

        public HolidayData(AccrualRecord rec)
        {
            IStringService m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            Accrual = rec;
            string format = m_localiser.Get("accruals_time_format");
            // Used and available are both formatted with the same localised accruals format.
            Columns = new string[] { Accrual.TypeName, String.Format(format, Accrual.Used), String.Format(format, Accrual.Available) };
            ColorHighlight = "#afeeee";
        }
    }

    public class ViewTimeOffData
    {
        public int EmployeeID { get; set; }
        public string EmployeeFirstName { get; set; }
        public string EmployeeLastName { get; set; }

        public int RequestID { get; set; }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}
