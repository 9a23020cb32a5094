/*
 * Declares downloading and applying config portal themes, reporting success with the manifest
 * entry or failure through callback properties, plus a busy flag, reapplying the last downloaded
 * theme, reverting to the original theme and initialisation.
 */
using System;
using CalnoTec.Core.ConfigPortal.Model;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IThemeZipDownloadService
    {
		Action<ConfigPortalThemeManifestEntry> OnThemeUpdated { get; set; }
		Action OnThemeDownloadError { get; set; }
		bool IsBusy { get; set; }

	    void DownloadAndApplyTheme(ConfigPortalThemeManifestEntry theme);

	    void ApplyLastThemeDownloaded();
		void RevertBackToOriginalTheme();
		void Initialise();
	}
}
