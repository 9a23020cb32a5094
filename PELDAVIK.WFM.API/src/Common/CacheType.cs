/*
 * Tells whether a CachableResult holds cached data or current data.
 */
using Siesta;

namespace PELDAVIK.WFM.API.Common
{
    public enum CacheType
    {
        Cached,
        Current
    }
}
