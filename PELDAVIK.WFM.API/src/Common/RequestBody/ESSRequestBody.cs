/*
 * Request body whose siteName is always the fixed string "ess".
 */
namespace PELDAVIK.WFM.API.Common.RequestBody
{
    public class ESSRequestBody : BaseRequestBody
    {
        public override string siteName { get { return "ess"; } }
    }
}
