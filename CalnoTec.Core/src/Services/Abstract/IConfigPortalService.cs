/*
 * Config portal contract: fetch the customer manifest as a Result, download and apply one theme
 * entry, or run the whole manifest check with callbacks.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.ConfigPortal.Model;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IConfigPortalService
    {
        Task<Result<List<ConfigPortalThemeManifestEntry>>> GetManifestForCustomer();

        void DownloadAndApplyTheme(ConfigPortalThemeManifestEntry theme, Action onComplete, Action onDownloadError);

        /// <summary>
        /// General errors arrive as a string, while download errors arrive with no detail.
        /// </summary>
        Task PerformConfigPortalManifestCheck(Action onComplete, Action<string> onError, Action onDownloadError);

        ConfigPortalSettings CurrentSettings { get; }
    }
}
