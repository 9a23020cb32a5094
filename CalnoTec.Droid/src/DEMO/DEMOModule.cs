/*
 * Android DEMO module whose constructor registers a "demo" file scheme, served from files embedded
 * alongside DEMOModuleCore, on the FileService taken from the TinyIoC container.
 */
using Consortium;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;

using TinyIoC;

using CalnoTec.Core.DEMO;
using CalnoTec.Core.DEMO.Services.Abstract;

namespace CalnoTec.Droid.DEMO
{
	[ConsortiumService]
	public class DEMOModule : DEMOModuleCore, IDemoModule, IAppModule
	{
		public DEMOModule()
		{
			var fileService = TinyIoCContainer.Current.Resolve<FileService>();
			fileService.RegisterScheme("demo", new FileSchemeEmbedded(typeof(DEMOModuleCore), null));
		}

	}
}
