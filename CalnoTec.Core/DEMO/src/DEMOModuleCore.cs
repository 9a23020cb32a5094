using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.DEMO.ViewModels;

namespace CalnoTec.Core.DEMO
{
    /// <summary>
    /// The demo module ("demo"): one master/detail screen over the work items embedded beside this class,
    /// which the platform module serves under the "demo" scheme. A session names only ess, sitemgr, dm and eso
    /// modules, so the screen is listed with the district manager's ("dm"), whose folder holds 016's DEMOSetup.
    /// </summary>
    public abstract class DEMOModuleCore : AppModule
    {
        protected DEMOModuleCore() : base("demo")
        {
            Title = "Demo";
            Drawers = new IAppDrawer[] { new AppDrawer(TinyIoCContainer.Current.Resolve<IStringService>().Get("demo_master"), "demo_master", typeof(MasterViewModel), "dm") };
            Sessions = new IAppSession[0];
        }
    }
}
