/*
 * Start and Stop pair up on a shared string key, and Stop also takes an event name; the nullable
 * login-method property can be left unset.
 */
using CalnoTec.Core.Models;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IAppSpeedRecordingService
    {
        AutoLoginMode HowUserLoggedIn { get; set; }
        AutoLoginMode? UserSetupLoginMethodDuringLogin { get; set; }
        bool WasAnAutomaticLogin { get; set; }

        void Start(string key);

        void Stop(string key, string eventName);
    }
}
