/*
 * Response wrapper whose payload is the public site settings model.
 */
using PELDAVIK.WFM.API.Public.BusinessUnit.Models;

namespace PELDAVIK.WFM.API
{
    public class PublicSiteReply : PELDAVIKMessage<PELDAVIKPublicSiteSettings>
    {
    }
}
