/*
 * Registers a sitemgr file scheme, backed by embedded resources tied to SiteMgrModuleCore, when
 * the module is constructed. The constructor resolves FileService from the TinyIoC container, so
 * FileService must be registered before this ConsortiumService class is created. Everything else
 * comes from SiteMgrModuleCore.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR;
using CalnoTec.Core.MGR.Services;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.MGR.Converters;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Converters;
using CalnoTec.Droid.Shared.Views;
using PELDAVIK.WFM.MobileConsumer.Version2.Private;
using CalnoTec.Core.MGR.ViewModels.SiteMgr.DataGrid;
using CalnoTec.Core.MGR.ViewModels.SiteMgr.CheckList;
using TinyIoC;
using PELDAVIK.WFM.API.Private;

namespace CalnoTec.Droid.MGR
{
    [ConsortiumService]
	public class SiteMgrModule : CalnoTec.Core.MGR.SiteMgrModuleCore
    {
        public SiteMgrModule()
        {

			FileService fileService = TinyIoCContainer.Current.Resolve<FileService>();
            fileService.RegisterScheme("sitemgr", new FileSchemeEmbedded(typeof(CalnoTec.Core.MGR.SiteMgrModuleCore), null));
        }
		
    }
}
