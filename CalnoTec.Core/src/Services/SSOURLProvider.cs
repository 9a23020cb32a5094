using Consortium.Client.Core;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// The single sign-on start address of the current environment, the external one first; empty
    /// when the environment has none, which means sign-in with user name and password.
    /// </summary>
    [ConsortiumService]
    public class SSOURLProvider : ISSOURLProvider
    {
        private readonly IESSConfigurationService _essConfigService;

        public SSOURLProvider(IESSConfigurationService essConfigService)
        {
            _essConfigService = essConfigService;
        }

        public string RetrieveSSOStartURL()
        {
            return _essConfigService.ExternalSSOAddress ?? _essConfigService.InternalSSOAddress ?? string.Empty;
        }
    }
}
