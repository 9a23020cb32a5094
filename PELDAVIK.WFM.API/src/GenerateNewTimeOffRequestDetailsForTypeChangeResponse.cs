/*
 * Response whose PELDAVIKMessage payload is a sequence of PELDAVIKTimeOffDetail items.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common.ResponseBody;

namespace PELDAVIK.WFM.API
{
	public class GenerateNewTimeOffRequestDetailsForTypeChangeResponse : PELDAVIKMessage<IEnumerable<PELDAVIKTimeOffDetail>>
	{
	}
}
