using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.ESS.Services;

namespace CalnoTec.Core.ESS
{
    /// <summary>
    /// The employee self-service module ("ess"), bound to the employee's site; the platform module supplies
    /// its screens.
    /// </summary>
    public abstract class ESSModuleCore : SiteManagerFunctionModule
    {
        public override string Id => "ess";

        protected override void SetupModuleSettingsService()
        {
            ModuleSettingsService = TinyIoCContainer.Current.Resolve<ESSModuleSettingsService>();
        }

        protected override void Init()
        {
        }
    }
}
