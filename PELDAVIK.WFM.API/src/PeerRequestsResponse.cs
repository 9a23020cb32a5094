/*
 * Response whose PELDAVIKMessage payload is a sequence of peer time-off requests.
 */
using System.Collections.Generic;
using PELDAVIK.WFM.API.Common.ResponseBody;

namespace PELDAVIK.WFM.API
{
	public class PeerRequestsResponse : PELDAVIKMessage<IEnumerable<PELDAVIKTimeOffPeerRequest>>
	{
	}
}
