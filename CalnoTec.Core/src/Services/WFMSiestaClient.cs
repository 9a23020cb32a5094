/*
 * REST client for the WFM API. It adjusts the siteName parameter by API version and strips fixed
 * siteName query strings from GET routes. It records analytics when a reply says the endpoint is
 * no longer supported, and can drop cookies from routes other than the base URI. Analytics,
 * configuration and session services are resolved lazily from the TinyIoC container on first use;
 * only the version service comes through the constructor. Caching on the inner client is turned
 * off at construction.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

using Consortium.Client.Core;
using Consortium.App.Core;

using Siesta;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Services.Abstract;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class WFMSiestaClient : RestClient, ISiestaClient
    {
        private const string c_siteNameParameterKey = "siteName";
        /// <summary>
        /// Exact message a reply must carry to be counted as a blocked endpoint.
        /// </summary>
        private const string c_endpointBlockedString = "API endpoint is no longer supported";
        private readonly IJDAVersionService m_versionService;
        private IAnalyticsService m_analyticsService;
        private IConfigurationService m_configService;
        private IESSConfigurationService m_essConfig;
        private IJDASessionService m_peldavikSession;

        /// <summary>
        /// Resolved from the TinyIoC container on first access and cached in the field, as are the
        /// other lazy services below.
        /// </summary>
        private IAnalyticsService AnalyticsService
        {
            get
            {
                if (m_analyticsService == null)
                {
                    m_analyticsService = TinyIoC.TinyIoCContainer.Current.Resolve<IAnalyticsService>();
                }
                return m_analyticsService;
            }
        }
        private IConfigurationService ConfigService
        {
            get
            {
                if (m_configService == null)
                {
                    m_configService = TinyIoC.TinyIoCContainer.Current.Resolve<IConfigurationService>();
                }
                return m_configService;
            }
        }
        private IESSConfigurationService ESSConfig
        {
            get
            {
                if (m_essConfig == null)
                {
                    m_essConfig = TinyIoC.TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
                }

                return m_essConfig;
            }
        }
        private IJDASessionService PELDAVIKSession
        {
            get
            {
                if (m_peldavikSession == null)
                {
                    m_peldavikSession = TinyIoC.TinyIoCContainer.Current.Resolve<IJDASessionService>();
                }

                return m_peldavikSession;
            }
        }
        public WFMSiestaClient(IMobileDevice device, IJDAVersionService versionService, bool logging)
            : base(device, logging)
        {
            this.m_versionService = versionService;
            this.m_client.CanUseCache = false;
        }

        /// <summary>
        /// Logging defaults to off.
        /// </summary>
        public WFMSiestaClient(IMobileDevice device, IJDAVersionService versionService)
            : this(device, versionService, false)
        {
        }

        public override void SetTrustUnsignedSSL(bool trust)
        {
            // Configuration can force trusting unsigned certificates, and the argument cannot
            // switch that off. Example: TrustAllSSLCertificates true with trust false still passes
            // true.
            base.SetTrustUnsignedSSL(ESSConfig.TrustAllSSLCertificates || trust);
        }

        protected override string GetRoute(object request, RestMethod method)
        {
            string route = base.GetRoute(request, method);
            // For GET routes the siteName query is removed only when it appears as "?siteName="
            // with exactly one of these four values; other values, or "&siteName=", stay.
            if(method == RestMethod.GET)
            {
                route = route.Replace("?siteName=ess", "");
                route = route.Replace("?siteName=sitemgr", "");
                route = route.Replace("?siteName=dm", "");
                route = route.Replace("?siteName=bossitemgr", "");
            }
            return route;
        }

        public async override Task<RestReply<T>> Send<T>(RestRequest request)
        {
            DateTime start = DateTime.Now;
            // On any version other than Private3_1_0, siteName is removed from GET requests. On
            // Private3_1_0 it is instead added from the request body, for every method.
            if (m_versionService.Version != PELDAVIK.WFM.API.Enums.PELDAVIKVersion.Private3_1_0)
            {
                if (request.Method == RestMethod.GET && request.Parameters != null)
                {
                    if (request.Parameters.ContainsKey(c_siteNameParameterKey))
                    {
                        request.Parameters.Remove(c_siteNameParameterKey);
                    }
                }
            }
            else
            {
                // Requests whose body is not a BaseRequestBody get no siteName parameter.
                BaseRequestBody body = request?.BodyObject as BaseRequestBody;
                if (body != null)
                {
                    if(request.Parameters == null)
                    {
                        request.Parameters = new Dictionary<string, string>();
                    }
                    request.Parameters.Add(c_siteNameParameterKey, body.siteName);
                }
            }

            var response = await base.Send<T>(request).ConfigureAwait(false);
            var message = response?.Message;
            // Only an exact match of the message triggers tracking, and the reply is returned
            // unchanged either way.
            if (message == c_endpointBlockedString)
            {
                AnalyticsService.TrackAction("Blocked Endpoint", request.Route);
            }
            return response;
        }

        protected override void SetCookies(Uri route, string cookieHeader)
        {
            // With IgnoreExtraCookies set, cookies are kept only from the base URI itself; the
            // cookie header of any other route is dropped.
            if (this.ESSConfig.IgnoreExtraCookies && route != this.BaseUri)
            {
                return;
            }
            base.SetCookies(route, cookieHeader);
        }
    }
}
