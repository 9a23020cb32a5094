using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Core.Services;

namespace CalnoTec.Core
{
    /// <summary>
    /// The app's configuration, which can also switch to a theme by its folder name.
    /// </summary>
    public class WFMConfigurationService : ConfigurationService
    {
        public WFMConfigurationService(IFileService file, ILogger logger) : base(file, logger)
        {
        }

        /// <summary>
        /// Loads the named theme; a name with no theme keeps the current one.
        /// </summary>
        public void SetTheme(string themeName)
        {
            LoadThemeFromPath(string.Format(c_themeRootPathFormat, themeName));
        }
    }
}
