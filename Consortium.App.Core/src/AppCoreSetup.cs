using Consortium.Client.Core;
using TinyIoC;

namespace Consortium.App.Core
{
	/// <summary>
	/// Makes "$theme.X" bindings read the current AppTheme.
	/// </summary>
	public class AppCoreSetup : IConsortiumSetup
	{
		public void InitialiseFirst()
		{
		}

		public void InitialiseLast()
		{
			TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>().AddValueContainer("theme", new ThemeBindingValueContainer());
		}
	}
}
