/*
 * Android DM module whose constructor makes the "dm" file scheme serve embedded content, and which
 * otherwise inherits DMModuleCore.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;

using TinyIoC;

namespace CalnoTec.Droid.DM
{
	[ConsortiumService]
	public class DMModule : CalnoTec.Core.DM.DMModuleCore, CalnoTec.Core.DM.Services.Abstract.IDMModule, IAppModule
	{
		public DMModule () : base()
		{

            FileService fileService = TinyIoCContainer.Current.Resolve<FileService>();

            // Any path using the "dm" scheme is served from embedded content tied to the core
            // DMModuleCore type.
            fileService.RegisterScheme("dm", new FileSchemeEmbedded(typeof(CalnoTec.Core.DM.DMModuleCore)));

		}

    }
}
