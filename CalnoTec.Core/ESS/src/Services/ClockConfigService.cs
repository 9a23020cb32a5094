using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// The mobile clock configuration, held in the app configuration as JSON under "ClockConfig"; null when absent.
    /// </summary>
    [ConsortiumService]
    public class ClockConfigService
    {
        public const string ClockConfigName = "ClockConfig";

        private readonly IConfigurationService _configService;

        public ClockConfigService(IConfigurationService configService)
        {
            _configService = configService;
        }

        public ClockConfiguration ClockConfig => _configService.AppConfig.HasValue(ClockConfigName) ? _configService.AppConfig.GetObject<ClockConfiguration>(ClockConfigName) : null;
    }
}
