/*
 * Picks the current theme's background image, choosing the iPad variant on tablets when that file
 * exists.
 */
using Consortium.Client.Core;

namespace Consortium.App.Core.Services
{
	[ConsortiumService]
	public class ThemeService : IThemeService
	{
		private readonly IMobileDevice m_device;
		private readonly FileService m_fileService;
		private readonly IConfigurationService m_configuration;

		public ThemeService(
			IMobileDevice device,
			FileService fileService,
			IConfigurationService configuration
		)
		{
			m_device = device;
			m_fileService = fileService;
			m_configuration = configuration;
		}

		public string GetBackgroundPath()
		{
			var themeName = m_configuration.AppTheme?.Name;
			var defaultPath = string.Format("theme://{0}/{1}", themeName, "Background.jpg");
			var ipadPath = string.Format("theme://{0}/{1}", themeName, "Background~ipad.jpg");
			// On a tablet without the iPad file, and on every phone, the default path is returned
			// without checking that it exists.
			if (m_device.IsTablet && m_fileService.Exists(ipadPath)) { return ipadPath; }
			return defaultPath;
		}
	}
}
