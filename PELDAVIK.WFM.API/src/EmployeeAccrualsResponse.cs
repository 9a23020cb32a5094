/*
 * Response whose PELDAVIKMessage payload is a sequence of PELDAVIKAccrual items.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common.ResponseBody;

namespace PELDAVIK.WFM.API
{
	public class EmployeeAccrualsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKAccrual>>
	{
	}
}
