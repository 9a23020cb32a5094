/*
 * Contract that exposes an enabled flag and a call that checks for available settings.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface IAppSettingsService
    {
        bool IsEnabled { get; }

        void CheckForAvailableSettings();
    }
}
