/*
 * One blocklist entry: endpoint paths that are blocked from the Api version onward.
 */
using System;

namespace PELDAVIK.WFM.API.Models
{
    public class BlockedApiEndpoint
    {
        public string[] Endpoints { get; set; }
        public Version Api { get; set; }
    }
}
