/*
 * Response whose PELDAVIKMessage payload is a list of detailed time-off requests.
 */
using PELDAVIK.WFM.API.Common.ResponseBody;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
	public class TimeOffResponse : PELDAVIKMessage<List<PELDAVIKDetailedTimeOffRequest>>
	{
	}
}
