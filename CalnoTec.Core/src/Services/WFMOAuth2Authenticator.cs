/*
 * Extends the Xamarin.Auth OAuth2 authenticator for this sign-in flow. It adds acr_values from
 * configuration to the authorize URL and treats any page on the configured redirect host and path
 * as the redirect, so tokens are captured. Under the manual-redirect mode, the first page whose
 * query holds the configured key cancels the flow and raises OnForceRedirect so the owner can
 * restart login. After each page load it calls the owning service's parameterless OnPageLoaded
 * hook. Logging writes URLs and key names only, never query, fragment or property values.
 */
using System;
using System.Collections.Generic;
using Xamarin.Auth;
using Consortium.Client.Core.Utility;
using CalnoTec.Core.Helpers;
using System.Threading.Tasks;
using System.Linq;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public class WFMOAuth2Authenticator : OAuth2Authenticator
    {
        private readonly ILogger m_logger;
        private readonly IESSConfigurationService m_essConfig;
        private readonly IOpenIDConnectService m_openIDConnectService;
        /// <summary>
        /// Set once the forced redirect fires and never reset, so each authenticator instance
        /// forces at most one redirect.
        /// </summary>
        private bool m_redirectTrigged;
        private Uri m_redirectUrl;
        

        /// <summary>
        /// Raised the first time the manual-redirect query key is seen.
        /// </summary>
        public event EventHandler OnForceRedirect;


        public WFMOAuth2Authenticator(IOpenIDConnectService openIDConnectService, ILogger logger, IESSConfigurationService essConfig, string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
            : base(clientId, scope, authorizeUrl, redirectUrl, getUsernameAsync, isUsingNativeUI)
        {
            this.m_logger = logger;
            this.m_essConfig = essConfig;
            this.m_redirectTrigged = false;
            this.m_redirectUrl = redirectUrl;
            this.m_openIDConnectService = openIDConnectService;
        }

        public WFMOAuth2Authenticator(IOpenIDConnectService openIDConnectService, ILogger logger, IESSConfigurationService essConfig, string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
            : base(clientId, clientSecret, scope, authorizeUrl, redirectUrl, accessTokenUrl, getUsernameAsync, isUsingNativeUI)
        {
            this.m_logger = logger;
            this.m_essConfig = essConfig;
            this.m_redirectTrigged = false;
            this.m_redirectUrl = redirectUrl;
            this.m_openIDConnectService = openIDConnectService;
        }

        // add acr_values to initial url
        public async override Task<Uri> GetInitialUrlAsync(Dictionary<string, string> custom_query_parameters = null)
        {
            // Any parameters passed in are replaced, so the authorize URL carries only acr_values,
            // when configured, beyond what the base adds.
            custom_query_parameters = new Dictionary<string, string>();
            custom_query_parameters.AddIfNotNull("acr_values", this.m_essConfig.ACRValues);
            Uri url = await base.GetInitialUrlAsync(custom_query_parameters);
            m_logger?.Debug("[OAuth2] Initial URL: {0}", url);
            return url;
        }

        protected override void OnPageEncountered(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            //In some cases (Jalvavia requests), automatic redirects fail. 
            //If account has already logged in recently, redirect chokes because it tries to redirect to an old endpoint.
            //This allows us manually redirect them to the expected redirect endpoint.

            if (m_essConfig.OpenIDConnect.JalvaviaRedirect && query.Keys.Contains(m_essConfig.OpenIDConnect.JalvaviaManualRedirectQuery))
            {
                // On a later match the flag lets the page continue through normal redirect
                // handling instead of cancelling again.
                if (!m_redirectTrigged) //the flag keeps us out of an infinite loop
                {
                    m_redirectTrigged = true;
                    // The base flow is cancelled before the event is raised, so the current login
                    // has ended before a retry starts.
                    base.OnCancelled();
                    OnForceRedirect?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }

            // Sending matching URLs straight to OnRedirectPageLoaded lets the base class read
            // tokens from the query and fragment.
            if (UrlMatchesRedirect(url))
            {
                //Calling this directly (instead of the base function) allows us to capture tokens
                this.OnRedirectPageLoaded(url, query, fragment);
            }
            else
            {
                base.OnPageEncountered(url, query, fragment);
            }

            //PERFORM LOGGING
            if (m_logger != null)
            {
                m_logger.Debug("[OAuth2] OnPageEncountered: {0}", url);
                // Only keys with non-null values are logged, and the values themselves never are.
                foreach (string key in query.Keys)
                {
                    string value = query[key];
                    if (value != null)
                        m_logger.Debug("[OAuth2] OnPageEncounterd query: Key: {0}", key);
                }
                foreach (string key in fragment.Keys)
                {
                    string value = fragment[key];
                    if (value != null)
                        m_logger.Debug("[OAuth2] OnPageEncounterd fragment: Key: {0}", key);
                }
            }
        }

        /// <summary>
        /// Compares host and local path only, ignoring scheme, port, query and fragment, so a
        /// redirect page carrying a code query still matches.
        /// </summary>
        private bool UrlMatchesRedirect(Uri url)
        {
            return url.Host == this.m_redirectUrl.Host && url.LocalPath == this.m_redirectUrl.LocalPath;
        }
        public override void OnPageLoaded(Uri url)
        {
            // Base handling runs before the service hook is notified.
            base.OnPageLoaded(url);
            m_openIDConnectService.OnPageLoaded();
            if (m_logger != null)
                m_logger.Debug("[OAuth2] OnPageLoaded: {0}", url);
        }

        public override void OnPageLoading(Uri url)
        {
            base.OnPageLoading(url);
            if (m_logger != null)
                m_logger.Debug("[OAuth2] OnPageLoading: {0}", url);
        }

        /// <summary>
        /// Logs property names only, after the base class has handled the properties.
        /// </summary>
        public override void OnRetrievedAccountProperties(IDictionary<string, string> accountProperties)
        {
            base.OnRetrievedAccountProperties(accountProperties);
            if (m_logger != null)
                foreach (string key in accountProperties.Keys)
                {
                    string value = accountProperties[key];
                    if (value != null)
                        m_logger.Debug("[OAuth2] OnRetrievedAccountProperties: Key: {0}", key);
                }
        }
        protected override void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            base.OnRedirectPageLoaded(url, query, fragment);
            if (m_logger != null)
                m_logger.Debug("[OAuth2] OnRedirectPageLoaded: {0}", url);
        }
    }
}
