using System.Collections.Generic;
using Siesta;
using CalnoTec.Core.ConfigPortal.Model;

namespace CalnoTec.Core.ConfigPortal.API
{
    /// <summary>
    /// Asks the config portal for the themes of the customer with the given id.
    /// </summary>
    [RestRoute("/api/customers/{id}/manifest", "GET")]
    public class GetCustomerManifestRequest
    {
        public string id { get; set; }
    }

    public class GetCustomerManifestResponse
    {
        public CustomerManifest Data { get; set; }
    }

    public class CustomerManifest
    {
        public List<ConfigPortalThemeManifestEntry> ThemeManifests { get; set; }
    }
}
