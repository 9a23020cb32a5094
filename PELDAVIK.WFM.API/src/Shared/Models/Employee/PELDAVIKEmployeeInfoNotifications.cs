/*
 * Notification settings as a list of method entries, each with an ID and a flag for whether it is
 * selected.
 */
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Shared.Models.Employee
{
	public class PELDAVIKEmployeeInfoNotifications
	{
		public string ID { get; set; }
		public List<PELDAVIKEmployeeInfoNotificationEntry> Methods { get; set; }
	}

	public class PELDAVIKEmployeeInfoNotificationEntry
	{
		public string ID { get; set; }
		public bool Selected { get; set; }
	}
}
