using System;
using System.Linq;
using System.Reflection;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;

namespace Consortium.App.Droid
{
	/// <summary>
	/// The signed-in shell's start on Android: the framework's start over this assembly, the
	/// shell's and the app's, then AppService.Start with the app's modules (its [ConsortiumService]
	/// IAppModule classes), which shows the session screen.
	/// </summary>
	public class AppFramework : IAppFramework
	{
		public IAppModule[] Modules { get; private set; }
		public Type SessionViewModel { get; private set; }
		public Type FirstViewModel { get; private set; }

		public static void Start(Type sessionViewModel, Type firstViewModel, params Assembly[] assemblies)
		{
			var all = new[] { typeof(AppFramework).Assembly, typeof(AppService).Assembly }.Concat(assemblies).Distinct().ToArray();
			ConsortiumDroidStartup.Start(null, all);
			var modules = all.SelectMany(a => a.GetTypes())
				.Where(t => typeof(IAppModule).IsAssignableFrom(t) && t.GetCustomAttribute<ConsortiumServiceAttribute>() != null)
				.Select(t => (IAppModule)TinyIoCContainer.Current.Resolve(t)).ToArray();
			var framework = new AppFramework { Modules = modules, SessionViewModel = sessionViewModel, FirstViewModel = firstViewModel };
			TinyIoCContainer.Current.Resolve<AppService>().Start(framework);
		}
	}
}
