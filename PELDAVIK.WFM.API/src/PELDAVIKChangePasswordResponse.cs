/*
 * Reply to a password change, a PELDAVIKMessage whose payload type is plain object.
 */
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKChangePasswordResponse : PELDAVIKMessage<object>
	{ }
}
