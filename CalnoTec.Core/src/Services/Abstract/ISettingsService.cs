/*
 * Declares readable and writable app settings: general settings text, terms of use version, last
 * site ID and auto-login mode.
 */
using CalnoTec.Core.Models;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ISettingsService
    {
		string GeneralSettings { get; set; }
		int TermsOfUseVersion { get; set; }
		string LastSiteId { get; set; }

		AutoLoginMode AutoLoginMode { get; set; }
    }
}
