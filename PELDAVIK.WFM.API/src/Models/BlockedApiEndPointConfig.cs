/*
 * Root of the endpoint blocklist JSON, which holds its entries in Blacklist.
 */
namespace PELDAVIK.WFM.API.Models
{
    public class BlockedApiEndPointConfig
    {
        public BlockedApiEndpoint[] Blacklist { get; set; }
    }
}
