/*
 * Response whose PELDAVIKMessage payload is a single PELDAVIKTimeOffRequestsBody, not a list.
 */
using PELDAVIK.WFM.API.Common.ResponseBody;

namespace PELDAVIK.WFM.API
{
	public class ListTimeOffResponse : PELDAVIKMessage<PELDAVIKTimeOffRequestsBody>
	{
	}
}
