/*
 * Provides the path of the theme background image.
 */
namespace Consortium.App.Core.Services
{
	public interface IThemeService
	{
		string GetBackgroundPath();
	}
}
