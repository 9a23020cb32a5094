/*
 * A punch exception for one employee on a business date, naming the home and worked business
 * units. ShiftID and WorkedBusinessUnitID are nullable, so an exception need not tie to a shift or
 * a worked unit. Lists of these arrive in PayPeriodPunchExceptionsResponse.
 */
using System;
using Newtonsoft.Json;
using PELDAVIK.WFM.API.Attributes;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.TnA.Models;
using Siesta;
namespace PELDAVIK.WFM.API
{
	public class PELDAVIKPunchException
	{
		public int EmployeeID { get; set; }
		public string HomeBusinessUnitName { get; set; }
		public string WorkedBusinessUnitName { get; set; }
		public int? ShiftID { get; set; }
		public int ExceptionID { get; set; }
		public int HomeBusinessUnitID { get; set; }
		public DateTime BusinessDate { get; set; }
		public string BadgeNumber { get; set; }
		public string EmployeeFullName { get; set; }
		public string ExceptionName { get; set; }
		public int? WorkedBusinessUnitID { get; set; }
	}
}
