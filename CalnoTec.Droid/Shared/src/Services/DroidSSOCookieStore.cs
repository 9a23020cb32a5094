/*
 * Saves WebView single sign-on cookies for registered hosts into the cache store and later replays
 * them into the WebView cookie manager. Callers register URLs with RegisterURL first, since
 * StoreSSOCookiesAsync returns early while no host is registered; Init supplies the Context that
 * the pre-Lollipop sync paths need. Storing takes a snapshot and then wipes the live WebView
 * cookies, and restoring wipes them again before writing the saved set back. All snapshots live
 * under one cache key as a map from https URL to that site's raw cookie string.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Webkit;
using Consortium.Client.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    [ConsortiumService]
    public class DroidSSOCookieStore : ISSOCookieStore
    {
        const string s_keyChainServiceName = "SSOCookieStore";
        private readonly ICacheStore m_cacheStore;
        private readonly ISettingsService m_settingsService;
        private readonly ICredentialStoreService m_credentialStoreService;
        /// <summary>
        /// Set only through Init and null until then; while it is null, ClearCookies on
        /// pre-Lollipop versions returns without clearing anything.
        /// </summary>
        private Context m_context;
        /// <summary>
        /// Host names with a trailing slash, kept free of duplicates by RegisterURL; null until the
        /// first registration.
        /// </summary>
        private List<string> URLs;

        public DroidSSOCookieStore(ICacheStore cacheStore, ISettingsService settingsService, ICredentialStoreService credentialStoreService)
        {
            m_cacheStore = cacheStore;
            m_settingsService = settingsService;
            m_credentialStoreService = credentialStoreService;
        }

        /// <summary>
        /// Is needed so developer has access to an Activity Context.
        /// </summary>
        /// <param name="context">The activity context needed by various operations.</param>
        public void Init(Context context)
        {
            m_context = context;
        }

        public async Task<bool> HasCookiesAsync()
        {
            var cookies = await ReadCookiesFromKeyChainAsync();

            // If the cookie store contains any cookies, return true
            return (cookies != null && cookies.Count() > 0);
        }

        /// <summary>
        /// Stores the SSO cookies in the keychain. Optionally saves the SSO credentials in the keychain
        /// </summary>
        /// <param name="credentials"></param>
        public async Task StoreSSOCookiesAsync(WfmSignInUserPass credentials = null)
        {
            if (URLs == null)
            {
                return;
            }

            var cookiesToStore = new Dictionary<string, string>();
            
            foreach (var url in URLs)
            {
                var cookieUrl = $"https://{url}";
                var siteCookiesString = CookieManager.Instance.GetCookie(cookieUrl);

                if (!string.IsNullOrEmpty(siteCookiesString))
                {
                    cookiesToStore.Add(cookieUrl, siteCookiesString);
                }
            }

            // The snapshot is written even when the dictionary is empty, in which case
            // HasCookiesAsync reports false.
            await m_cacheStore.Add(s_keyChainServiceName, cookiesToStore, TimeSpan.MaxValue);

            // Save the username and password in the keychain if set.
            if (credentials != null)
            {
                await m_credentialStoreService.WriteCredentialsToKeyChainAsync(credentials);
            }

            // Clear the cookies. Don't want them to be accessible in-app.
            ClearCookies();
        }

        public async Task RestoreSSOCookiesAsync()
        {
            // Clearing first means only the saved cookies are present afterwards, with no
            // leftovers from the current session.
            ClearCookies();
            var savedCookies = await ReadCookiesFromKeyChainAsync();

            if (savedCookies == null)
            {
                return;
            }

            CookieSyncManager cookieSyncManager = null;
            // Before Lollipop, cookie changes are synced through CookieSyncManager, and creating
            // one needs the Context from Init.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                cookieSyncManager = CookieSyncManager.Instance != null ? CookieSyncManager.Instance : CookieSyncManager.CreateInstance(m_context);
                cookieSyncManager?.StartSync();
            }

            var manager = CookieManager.Instance;
            manager.SetAcceptCookie(true);

            foreach (var kvp in savedCookies)
            {
                // The stored string is split on spaces and fragments without "=" are dropped, so
                // "a=1; b=2" gives "a=1;" and "b=2"; the trailing semicolon is trimmed before each
                // cookie is set.
                var cookies = kvp.Value.Split(' ', StringSplitOptions.None).Where((cp) => cp.Contains("="));

                foreach (var cookie in cookies)
                {
                    var cookieValue = cookie.TrimEnd(';');
                    CookieManager.Instance.SetCookie(kvp.Key.ToString(), cookieValue);
                }
            }

            // Flush persists the cookies just set; on older versions the sync manager then also
            // syncs them.
            manager.Flush();

            cookieSyncManager?.StopSync();
            cookieSyncManager?.Sync();
        }

        async Task<Dictionary<string, string>> ReadCookiesFromKeyChainAsync()
        {
            return await m_cacheStore.Get<Dictionary<string, string>>(DroidSSOCookieStore.s_keyChainServiceName);
        }

        public void RegisterURL(string url)
        {
            if (URLs == null)
            {
                URLs = new List<string>();
            }

            var value = new Uri(url).Host + "/";

            if (URLs.Contains(value))
            {
                return;
            }

            URLs.Add(value);
        }

        public async Task WipeStoredCookiesAsync()
        {
            await m_cacheStore.Remove(s_keyChainServiceName);
        }

        /// <summary>
        /// Deletes all WebKit persisted cookie data from disk. This should be used whenever the Auto-login mode
        /// is set to SSO. This way we only store the stored cookie when the user selects Remember Me.
        /// </summary>
        public void ClearCookies()
        {
            // Lollipop and later clear and flush directly; older versions go through
            // CookieSyncManager and skip clearing when no Context has been given.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                CookieManager.Instance.RemoveAllCookies(null);
                CookieManager.Instance.Flush();
            }
            else
            {
                if (m_context == null)
                {
                    return;
                }

                var cookieSyncMngr = CookieSyncManager.CreateInstance(m_context);
                cookieSyncMngr.StartSync();
                var cookieManager = CookieManager.Instance;
                cookieManager.RemoveAllCookie();
                cookieManager.RemoveSessionCookie();
                cookieSyncMngr.StopSync();
                cookieSyncMngr.Sync();
            }
        }
    }
}
