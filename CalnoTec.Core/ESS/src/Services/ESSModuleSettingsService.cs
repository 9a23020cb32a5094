using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// Settings of the employee's current site, read from the business unit service by Setup.
    /// </summary>
    [ConsortiumService]
    public class ESSModuleSettingsService : IModuleSettingsService
    {
        private readonly IBusinessUnitService _businessUnitService;

        public PELDAVIKSiteSettings SiteSettings { get; private set; }
        public TimeSpan ServerTimeOffset { get; private set; }
        public IConfiguration Config { get; } = new ConfigurationStore();

        /// <summary>
        /// A date falling on the site's first day of week: the effective start of week when the site has one,
        /// else the latest date on or before today whose day number is StartOfWeek.
        /// </summary>
        public DateTime FirstDayOfWeek
        {
            get
            {
                if (SiteSettings?.EffectiveStartOfWeek != null)
                {
                    return SiteSettings.EffectiveStartOfWeek.Value;
                }
                var today = DateTime.Today;
                var day = (SiteSettings?.StartOfWeek ?? 0) % 7;
                return today.AddDays(-(((int)today.DayOfWeek - day + 7) % 7));
            }
        }

        public ESSModuleSettingsService(IBusinessUnitService businessUnitService)
        {
            _businessUnitService = businessUnitService;
        }

        public async Task<bool> Setup(ISiestaClient client, PELDAVIKModule.Site site)
        {
            if (site == null || !int.TryParse(site.nativeId, out int siteId))
            {
                return false;
            }
            var settings = (await _businessUnitService.GetSite(client, siteId, CancellationToken.None))?.FirstOrDefault();
            if (settings == null)
            {
                return false;
            }
            SiteSettings = settings;
            return true;
        }
    }
}
