/*
 * Request body whose siteName is always the fixed string "sitemgr".
 */
namespace PELDAVIK.WFM.API.Common.RequestBody
{
    public class SiteMgrRequestBody : BaseRequestBody
    {
        public override string siteName { get { return "sitemgr"; } }
    }
}
