/*
 * Reply to a keep-alive call, with a payload typed only as object.
 */
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
	public class SessionKeepAliveReply : PELDAVIKMessage<object>
	{
	}
}
