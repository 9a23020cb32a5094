using System;

namespace PELDAVIK.WFM.API.Services.BlockedApiEndpoints
{
    public interface IBlockedApiEndpointsService
    {
        /// <summary>
        /// Will return which api endpoint paths should be prevented for service calls (e.g. for demo versions)
        /// </summary>
        /// <param name="peldavikVersion"></param>
        /// <returns></returns>
        string[] GetBlockedApiEndpoints(Version peldavikVersion);
    }
}
