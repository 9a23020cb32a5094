/*
 * Auto-login contract: sign-in checks, optionally for a given AutoLoginMode, clearing stored login
 * data, and success and failure hooks.
 */
using System.Threading.Tasks;
using Consortium.App.Core;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IAutoLoginModeService
    {
        bool SSOEnabled { get; set; }

        bool OAuthEnabled { get; set; }

        Task<bool> CanSignIn();

        Task<bool> CanSignIn(AutoLoginMode signInMode);

        Task ClearLoginDataAsync(bool alsoClearSettings = false);

        Task<bool> OnSignInSuccessfulAsync(WfmSignInUserPass loginCredentials);

        /// <summary>
        /// result defaults to null, so callers can report a failure without a SignInResult.
        /// </summary>
        Task OnSignInFailedAsync(SignInResult result = null);
    }
}
