/*
 * Declares a single operation for switching themes.
 */
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public interface IThemeZipService
	{
		void SwitchThemes();
	}
}
