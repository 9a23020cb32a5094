/*
 * Request body base whose siteName is null unless a subclass overrides it.
 */
namespace PELDAVIK.WFM.API.Common.RequestBody
{
    public class BaseRequestBody
    {
        public virtual string siteName { get; }
    }
}
