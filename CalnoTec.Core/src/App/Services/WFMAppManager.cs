/*
 * Runs the base app manager on a ConsortiumRestClientProvider, so its calls go to that provider's
 * server address.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Core.Services;

namespace CalnoTec.Core.App.Services
{
    /// <summary>
    /// The app manager on the app's own client provider.
    /// </summary>
    public class WFMAppManager : AppManager
    {
        /// <summary>
        /// The parameter's type also accepts AppManagerRestClientProvider, which prefers a
        /// configured AppManagerAddress.
        /// </summary>
        public WFMAppManager(ConsortiumRestClientProvider clientProvider, ISessionEventService sessionEvents, FileService file, IMobileApp app, IMobileDevice device, IConfigurationService config, ILogger logger)
            : base(clientProvider, sessionEvents, file, app, device, config, logger)
        {
        }
    }
}
