/*
 * PIN authentication contract that adds a settable Pin and an async Authenticate using the same
 * callbacks.
 */
using System;
using System.Threading.Tasks;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IPINService : IAuthenticationService
    {
        string Pin { get; set; }

        Task AuthenticateAsync(Func<Task> onSuccess, Action<Models.Authentication.AuthenticationErrorResponse> onFail, Action<string> onHelp);
    }
}
