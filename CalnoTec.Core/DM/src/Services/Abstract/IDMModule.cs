using CalnoTec.Core.Services;
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.DM.Services.Abstract
{
    /// <summary>The district manager module as its reports and services reach it.</summary>
    public interface IDMModule : Consortium.App.Core.IAppModule
    {
        PELDAVIKModule.Site CurrentSite { get; }
        IModuleSettingsService Settings { get; }
    }
}
