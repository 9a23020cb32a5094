using Consortium.Client.Core;
using TinyIoC;

namespace Consortium.App.Droid
{
	/// <summary>
	/// Registers this assembly's converters under their names without "Converter", as the
	/// environment cell's layout refers to them.
	/// </summary>
	public class AppDroidSetup : IConsortiumSetup
	{
		public void InitialiseFirst()
		{
		}

		public void InitialiseLast()
		{
			var registry = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>();
			registry.AddValueConverter("EnvironmentIconResource", new EnvironmentIconResourceConverter());
			registry.AddValueConverter("EnvironmentIconVisibility", new EnvironmentIconVisibilityConverter());
			registry.AddValueConverter("EnvironmentTextColor", new EnvironmentTextColorConverter());
		}
	}
}
