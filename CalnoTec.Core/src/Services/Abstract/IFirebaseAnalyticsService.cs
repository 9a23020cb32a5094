/*
 * Analytics contract extended with setting and clearing user properties by key.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface IFirebaseAnalyticsService : IAnalyticsService
    {
        void SetUserProperty(string key, string value);

        void ClearUserProperty(string key);
    }
}
