/*
 * Reply to a login, whose payload is a PELDAVIKLogin carrying module and site.
 */
using PELDAVIK.WFM.API;

namespace PELDAVIK.WFM.API
{
    public class SessionLoginReply : PELDAVIKMessage<PELDAVIKLogin>
    {
    }
}
