/*
 * Declares storage for single sign-on cookies: registering URLs, checking for stored cookies,
 * storing them (optionally with sign-in credentials), restoring, wiping stored ones and clearing
 * current ones.
 */
using System.Threading.Tasks;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ISSOCookieStore
    {
        Task<bool> HasCookiesAsync();
        void RegisterURL(string url);
        Task StoreSSOCookiesAsync(WfmSignInUserPass credentials = null);
        Task RestoreSSOCookiesAsync();
        Task WipeStoredCookiesAsync();
        void ClearCookies();
    }
}
