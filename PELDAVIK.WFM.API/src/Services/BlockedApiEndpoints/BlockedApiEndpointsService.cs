/*
 * Reads the endpoint blocklist from a JSON file embedded in the assembly. It returns the paths
 * blocked for a given server version, lowercased and with trailing slashes removed.
 */
using PELDAVIK.WFM.API.Models;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PELDAVIK.WFM.API.Services.BlockedApiEndpoints
{
    public class BlockedApiEndpointsService : IBlockedApiEndpointsService
    {
        private readonly char[] CharactersToStripFromEnd = new char[] { '/' };

        public string[] GetBlockedApiEndpoints(Version peldavikVersion)
        {
            // An entry applies when its Api version is at or below the server version. Entries
            // marked at or below the server's version are included, while entries marked above it
            // are not. A path such as "/Api/Foo/" comes back as "/api/foo". The embedded file is
            // re-read on every call; nothing is cached.
            return ReadJsonApiConfig().Where(o => o.Api.CompareTo(peldavikVersion) <= 0).SelectMany(o => o.Endpoints).Select(o => o.ToLower().TrimEnd(CharactersToStripFromEnd)).ToArray();
        }

        private static IEnumerable<BlockedApiEndpoint> ReadJsonApiConfig()
        {
            var assemblyName = new AssemblyName("PELDAVIK.WFM.API");

            using (Stream stream = Assembly.Load(assemblyName).GetManifestResourceStream("PELDAVIK.WFM.API.Services.BlockedApiEndpoints.config.json"))
            {
                if (stream == null)
                {
                    throw new Exception($"Unable to get manifest resource stream!");
                }

                using (var sr = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<BlockedApiEndPointConfig>(sr.ReadToEnd()).Blacklist;
                }
            }
        }
    }
}
