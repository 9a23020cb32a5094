/*
 * Sign-in contract built on callbacks: each flow reports success, failure as an
 * AuthenticationErrorResponse, or a help string.
 */
using System;
using System.Threading.Tasks;
using Consortium.App.Core;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IAuthenticationService
    {
        bool SSOEnabled { get; set; }

        Task<bool> CanSignIn();

        bool IsAvailable();

        /// <summary>
        /// The success callback here receives the credentials, unlike Authenticate, whose success
        /// callback takes no arguments and returns a Task.
        /// </summary>
        void AttemptLogin(Action<WfmSignInUserPass> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp);

        void Authenticate(Func<Task> onSuccess, Action<AuthenticationErrorResponse> onFail, Action<string> onHelp);

        Task StoreLoginDataAsync(WfmSignInUserPass credential);

        Task StoreLoginDataWithoutAuthenticatingAsync(WfmSignInUserPass credentials);
    }
}
