/*
 * Signs a user in to a PELDAVIK server through a Siesta REST client, then builds the list of app
 * modules and sites that the session exposes. InitSession must run first, because it stores the
 * client and configuration that every later request and the drawer setting depend on. SignIn posts
 * the credentials, checks the reply and its session cookie, and reads the server version. It then
 * discovers the server's modules from globals.js (for 2017 and later) or from the homepage HTML,
 * matches them to app modules, picks a current site for each, and runs their setup concurrently.
 * SessionData, Modules (the raw server list) and PELDAVIKModules (the matched app modules) are
 * shared state that these steps overwrite and filter in turn. SignOut, KeepAlive and the password
 * methods act on that same session.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.CustomServices;
using PELDAVIK.WFM.API.CustomServices.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Services.BlockedApiEndpoints;
using Newtonsoft.Json;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using TinyIoC;
using CalnoTec.Core.App;
using CalnoTec.Core.Constants;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;
using WFMPlus.API;
using RestMethod = Siesta.RestMethod;
using RestRequest = Siesta.RestRequest;
using ISessionService = PELDAVIK.WFM.API.Services.Abstract.ISessionService;

namespace CalnoTec.Core.Services
{
    [Consortium.Client.Core.ConsortiumServiceAttribute]
    public class PELDAVIKSessionService : IJDASessionService, Consortium.App.Core.IAppSession
    {
        /// <summary>
        /// CustomCookieClearing expires both of these cookies, while LoadPELDAVIKHomepage expires
        /// only the CSRF one after each page load. CheckSessionCookie requires the REFS name to
        /// appear in the login reply's Set-Cookie header.
        /// </summary>
        private const string PELDAVIK_SESSION_COOKIE = "PELDAVIK-CSRF";
        private const string REFS_SESSION_COOKIE = "REFSSessionID";
        /// <summary>
        /// These module ids are compared against PELDAVIKModule.Name on the server side and against
        /// SiteManagerFunctionModule.Id on the app side. Both sides therefore have to use the same
        /// strings for a module to be matched.
        /// </summary>
        private const string c_ESSModule = "ess";
        private const string c_MGRModule = "sitemgr";
        private const string c_DMModule = "dm";
        /// <summary>
        /// A reply code equal to this value is mapped to the Cookie fail reason by
        /// HandleLoginFailure.
        /// </summary>
        private const int c_cookieError = 99;

        private readonly IStringService m_localiser;
        private readonly IConsortiumClientProvider m_consortiumClientProvider;
        private readonly AppService m_appservice;
        private readonly Consortium.Client.Core.Utility.ILogger m_logger;
        private readonly SessionService m_session;
        private readonly IESSConfigurationService m_essConfig;
        private readonly CalnoTec.Core.Services.Abstract.IAnalyticsService m_analyticsService;
        private readonly PELDAVIK.WFM.API.Services.Abstract.IJDAVersionService m_peldavikVersionService;
        private readonly IBlockedApiEndpointsService _blockedApiEndpoints;
        private readonly CalnoTec.Core.Services.Abstract.ISettingsService m_settingsService;

        #region Members
        /// <summary>
        /// Stays null until InitSession runs. SignIn writes the visible-drawer list into it, so
        /// calling SignIn before InitSession fails at that point.
        /// </summary>
        private Consortium.Client.Core.IConfiguration m_config;

        /// <summary>
        /// SessionData is parsed from either globals.js or homepage HTML during sign-in. SignOut
        /// does not clear it, so Username and UserUID keep returning the last user's values after
        /// sign-out.
        /// </summary>
        public PELDAVIKSessionData SessionData { get; set; }
        /// <summary>
        /// Modules holds the raw module list parsed from the server, and ESS or restriction rules
        /// may remove entries from it. PELDAVIKModules holds the app modules matched to it;
        /// SetupPELDAVIKModules, SignIn and SignOut each rebuild or clear that list.
        /// </summary>
        public PELDAVIKModule[] Modules { get; set; }
        public List<SiteManagerFunctionModule> PELDAVIKModules { get; set; }

        /// <summary>
        /// These events are relayed from every module in PELDAVIKModules through OnSiteBegin and
        /// OnSiteEnd. The subscriptions are added in SetupPELDAVIKModules and removed in SignOut.
        /// </summary>
        public event EventHandler SiteBegin;
        public event EventHandler<bool> SiteEnd;

        public PELDAVIK.WFM.API.Services.Abstract.IJDAVersionService PELDAVIKVersionService => m_peldavikVersionService;

        public string Username => SessionData == null ? string.Empty : SessionData.USERNAME;

        public string UserFullName => SessionData == null ? string.Empty : SessionData.USER_FULL_NAME;

        public string UserUID
        {
            get
            {
                // UserUID prefers the user name and falls back to the user id when the name is
                // empty. It returns an empty string when neither is set or no session data exists.
                if (SessionData != null)
                {
                    if (!string.IsNullOrEmpty(SessionData.USERNAME))
                    {
                        return SessionData.USERNAME;
                    }
                    if (!string.IsNullOrEmpty(SessionData.USERID))
                    {
                        return SessionData.USERID;
                    }
                }
                return string.Empty;
            }
        }

        public string Context { get; private set; }

        /// <summary>
        /// Assigned by InitSession and used for every PELDAVIK request. ResetPassword is the one
        /// request that goes through the Consortium client provider instead.
        /// </summary>
        public ISiestaClient Client { get; private set; }

        protected virtual void OnSiteBegin(object sender, EventArgs e)
        {
            SiteBegin?.Invoke(sender, e);
        }

        protected virtual void OnSiteEnd(object sender, bool e)
        {
            SiteEnd?.Invoke(sender, e);
        }

        /// <summary>
        /// Each KeepAlive call cancels the source left by the previous call and replaces it. As a
        /// result, only the most recent keep-alive may trigger a sign-out when its reply arrives.
        /// </summary>
        private CancellationTokenSource m_keepAliveCancellationToken = new CancellationTokenSource();
        #endregion

        #region Setup
        public PELDAVIKSessionService(IStringService stringService, IConsortiumClientProvider clientProvider, AppService appService, Consortium.Client.Core.Utility.ILogger logger, SessionService session, IESSConfigurationService essConfig, CalnoTec.Core.Services.Abstract.IAnalyticsService analyticsService, PELDAVIK.WFM.API.Services.Abstract.IJDAVersionService peldavikVersionService, CalnoTec.Core.Services.Abstract.ISettingsService settingsService, IBlockedApiEndpointsService blockedApiEndpoints)
        {
            m_localiser = stringService;
            m_consortiumClientProvider = clientProvider;
            m_appservice = appService;
            m_logger = logger;
            m_session = session;
            m_essConfig = essConfig;
            m_analyticsService = analyticsService;
            m_peldavikVersionService = peldavikVersionService;
            m_settingsService = settingsService;
            _blockedApiEndpoints = blockedApiEndpoints;

            // Hooks the session service's cookie clearing, so that clearing the session also
            // expires the PELDAVIK session cookies on the client.
            m_session.CustomCookieClear += CustomCookieClearing;
        }

        public void CustomCookieClearing(ISiestaClient client)
        {
            // Setting Expires to one day in the past marks a matching cookie as expired, so the
            // container no longer sends it. Cookies with other names are left untouched.
            var cookies = client.Cookies.GetCookies(client.BaseUri);
            foreach (Cookie cookie in cookies)
            {
                if (cookie.Name == PELDAVIK_SESSION_COOKIE || cookie.Name == REFS_SESSION_COOKIE)
                {
                    cookie.Expires = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                }
            }
        }

        public bool InitSession(ISiestaClient client, Consortium.Client.Core.IConfiguration config)
        {
            // Always returns true. It resets PELDAVIKModules to an empty list, so GetModuleById
            // and GetSingleEssModule can be called before sign-in without a null list.
            m_config = config;
            Client = client;
            PELDAVIKModules = new List<SiteManagerFunctionModule>();
            return true;
        }

        public bool LoadSession(Consortium.Client.Core.ICacheStore cache)
        {
            // No cached session is ever restored, so every app start needs a fresh sign-in.
            // SaveSession and ClearSession do nothing with the cache.
            return false;
        }

        public void SaveSession(Consortium.Client.Core.ICacheStore cache)
        {

        }

        public void ClearSession(Consortium.Client.Core.ICacheStore cache)
        {
          
        }

        public async Task<bool> CheckExists(ISiestaClient client)
        {
            // Posts empty credentials as a login form. The server counts as existing when the
            // reply body deserializes to any message object, even if that message reports a login
            // failure.
            var reply = await client.Send<PELDAVIKMessageBase>(new FormRequest()
            {
                BodyObject = new SessionLoginRequest()
                {
                    loginName = string.Empty,
                    password = string.Empty
                }
            }).ConfigureAwait(false);

            if (reply.Object != null)
            {
                return true;
            }

            return false;
        }

        public async Task<Consortium.App.Core.SignInResult> AttemptSignIn(string username, string password)
        {
            // Performs only the login post and the session cookie check. Unlike SignIn, it skips
            // the version check, module discovery and module setup.
            var loginReply = await Client.Send<String>(new FormRequest()
            {
                BodyObject = new SessionLoginRequest()
                {
                    loginName = username,
                    password = password
                }
            });
            // An empty body counts as a failure even when the HTTP call succeeded.
            if (!loginReply.Success || loginReply.Object.Length == 0)
            {
                return HandleLoginFailure(loginReply);
            }
            var cookieResult = CheckSessionCookie(loginReply);
            if (cookieResult != null)
            {
                return cookieResult;
            }
            return new Consortium.App.Core.SignInResult() { Success = true };
        }
        #endregion

        #region SignIn        
        public async Task<Consortium.App.Core.SignInResult> SignIn(Consortium.App.Core.ISignInCredentials credentials)
        {
            // When all certificates are trusted, the cookie container is also replaced so that no
            // cookie from an earlier attempt is sent with this login.
            if (m_essConfig.TrustAllSSLCertificates)
            {
                Client.SetTrustUnsignedSSL(true);
                // rebuild the cookie container so cookies from a previous attempt aren't reused
                Client.Cookies = new System.Net.CookieContainer();
             
            }
            
            // The list of blocked endpoints from an earlier session is cleared before the login
            // request. It is set again only after the new server version is known.
            ClearSiestaBlockedApiEndpoints();

            var variables = credentials.GetProperties();
            RestReply<String> loginReply;
            // A username and password pair takes priority over a token. When neither is present,
            // the method fails with a fixed Username reason before any request is sent.
            if (variables.ContainsKey(WfmSignInUserPass.c_userName) && variables.ContainsKey(WfmSignInUserPass.c_passName))
            {
                loginReply = await Client.Send<String>(new FormRequest()
                {
                    BodyObject = new SessionLoginRequest()
                    {
                        loginName = variables[WfmSignInUserPass.c_userName],
                        password = variables[WfmSignInUserPass.c_passName]
                    }
                });
            }
            else if (variables.ContainsKey(Consortium.App.Core.SignInToken.c_tokenName))
            {
                loginReply = await Client.Send<String>(new FormRequest()
                {
                    BodyObject = new SessionLoginTokenRequest()
                    {
                        rpopentoken = variables[Consortium.App.Core.SignInToken.c_tokenName],
                    }
                });
            }
            else
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = "Unknown credentials",
                    FailReason = Consortium.App.Core.SignInResult.Reason.Username,
                };
            }
            // Both branches share this failure path. Either an unsuccessful reply or an empty body
            // is turned into a categorised result by HandleLoginFailure.
            if (!loginReply.Success || loginReply.Object.Length == 0)
            {
                return HandleLoginFailure(loginReply);
            }
            var cookieResult = CheckSessionCookie(loginReply);
            if (cookieResult != null)
            {
                return cookieResult;
            }

            // The version is fetched through the signed-in client and checked before module
            // loading, because LoadPELDAVIKModules chooses its parsing path from that version.
            await m_peldavikVersionService.FetchVersionInformation(Client);
            var peldavikVersionCheckResult = CheckPELDAVIKVersion(this.m_essConfig, this.m_peldavikVersionService, this.m_localiser);
            if (peldavikVersionCheckResult != null)
            {
                return peldavikVersionCheckResult;
            }

            // Runs only after the version check has passed, because the blocked endpoint list is
            // chosen from the parsed version string.
            SetSiestaBlockedApiEndpoints();            

            var loadResult = await LoadPELDAVIKModules(loginReply);
            if (!loadResult.Success)
            {
                return loadResult;
            }

            // Enabled modules come from configuration resolved through the container. For example,
            // with EnabledModules " ess, dm" and server modules ess and sitemgr, the spaces are
            // stripped, the entries are intersected with the server list, and the result is "ess".
            // An empty setting enables every server module, and the order always follows Modules
            // rather than the configuration.
            var enabledDrawers = TinyIoCContainer.Current.Resolve<IESSConfigurationService>().EnabledModules;
            if (string.IsNullOrEmpty(enabledDrawers))
            {
                enabledDrawers = string.Join(",", Modules.Select(x => x.Name).ToArray());
            }
            else
            {
                var splits = enabledDrawers.Replace(" ", string.Empty).Split(',');
                enabledDrawers = String.Join(",", Modules.Where(x => splits.Contains(x.Name)).Select(x => x.Name));
            }
            m_config.SetString(Consortium.App.Core.AppConfigNames.VisibleDrawers, enabledDrawers);
            
            // If the filtered string is empty, Split returns a single empty entry, so no module
            // matches and the no-matching-modules failure follows.
            var enabled = enabledDrawers.Split(',');

            // load & configure all enabled modules
            PELDAVIKModules = PELDAVIKModules.Where(x => enabled.Contains(x.Id)).ToList();

            // PELDAVIKModules holds only modules that survived SetupPELDAVIKModules. Filtering it
            // again here can leave it empty even though the earlier setup succeeded.
            if (PELDAVIKModules is null || PELDAVIKModules.Count == 0)
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_no_matching_modules_to_config"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other
                };
            }

            // Perform setup on all the modules
            List<Task<bool>> moduleSetups = new List<Task<bool>>();
            // Every module's Setup is started before any of them is awaited, so they run
            // concurrently. Once WhenAll has completed, reading Result in the check below does not
            // block.
            foreach (var peldavikModule in PELDAVIKModules)
            {
                moduleSetups.Add(peldavikModule.Setup(Client));
            }
            await Task.WhenAll(moduleSetups.ToArray());

            // Track active modules for analytics
            TrackActiveModules();
            TrackLiveUsage();

            // All the modules are now setup, if any failed to setup, the session is failed
            if (!moduleSetups.TrueForAll(setup => setup.Result))
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_module_failed"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other,
                    Success = false

                };
            }
            else
            {
                return new Consortium.App.Core.SignInResult() { Success = true };
            }
        }

        private async Task<string> LoadPELDAVIKHomepage(string forPath)
        {
            // Issues a GET for the given relative path and then expires the CSRF cookie after
            // every load, whether or not the load succeeded. Returns the body on success and null
            // otherwise.
            var defaultHomeData = await Client.Get<String>(forPath);

            var cookies = Client.Cookies.GetCookies(Client.BaseUri);
            foreach(Cookie cookie in cookies)
            {
                if (cookie.Name == PELDAVIK_SESSION_COOKIE)
                {
                    cookie.Expires = DateTime.Now.Subtract(TimeSpan.FromDays(1));
                }
            }

            if (defaultHomeData.Success)
            {
                return defaultHomeData.Object;
            }

            return null;
        }

        private async Task<Consortium.App.Core.SignInResult> LoadPELDAVIKModules(RestReply<String> loginReply)
        {
            // Version 2017 or later reads modules from globals.js using the site id in the JSON
            // login reply. Older servers load a homepage HTML page instead: rp/{siteId}/{module}
            // when the redirect option is on, otherwise plain "rp".
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Version2017)
            {
                return await LoadPELDAVIKModules2017(loginReply.Object);
            }
            else if (m_essConfig.HandleDrararioRedirect)
            {
                return await LoadPELDAVIKModulesDrarario(loginReply.Object);
            }
            else
            {
                return await LoadPELDAVIKModules();
            }
        }

        private async Task<Consortium.App.Core.SignInResult> LoadPELDAVIKModules2017(string loginString)
        {
            PELDAVIKMessage<PELDAVIKLoginResponse> parsedLoginReply = null;
            // A login reply that cannot be parsed is reported and leaves the result null. The site
            // id then becomes null, and globals.js is requested with an empty siteId value.
            try
            {
                parsedLoginReply = JsonConvert.DeserializeObject<PELDAVIKMessage<PELDAVIKLoginResponse>>(loginString);
            }
            catch (Exception e)
            {
                AppCenterService.ExceptionHandled(e);
            }

            var homesite = parsedLoginReply?.data?.siteId;
            var js = await Get2017GlobalsJS(parsedLoginReply?.data?.siteId);

            // An empty or failed globals.js load stops the sign-in with the parse-failed message
            // before any session data is replaced.
            if (string.IsNullOrEmpty(js))
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_module_parse_failed"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other

                };
            }

            SessionData = PELDAVIKSessionData.FromJS(js);
            Modules = PELDAVIK.WFM.API.PELDAVIKModule.FromJS(js);

            var essModule = Modules.FirstOrDefault(x => x.Name == c_ESSModule);
            // Load other sites that we can see... for ESS
            if (essModule != null && essModule.Sites != null && essModule.Sites.Length > 0)
            {
                var essJs = js;
                var essSite = essModule.Sites[0].siteId;
                if(essSite != homesite)
                {
                    // Pull down JS from ESS site
                    essJs = await Get2017GlobalsJS(essSite);
                }
                // And replace/remove it from essModule
                ProcessModuleFromJS(essJs, c_ESSModule);
            }

            return await SetupPELDAVIKModules();
        }

        private async Task<string> Get2017GlobalsJS(string site)
        {
            // WebUtility.UrlEncode turns a site id such as "A B" into "A+B", giving the path
            // portal/globals.js?siteId=A+B.
            var encodedSite = WebUtility.UrlEncode(site);
            var globalsPath = $"portal/globals.js?siteId={encodedSite}";
            return await LoadPELDAVIKHomepage(globalsPath);
        }

        private void ProcessModuleFromJS(string js, string module)
        {
            // ReadArrayFromJS returns an empty list for blank JS, so a failed ESS fetch leaves no
            // pages and the module is removed. Comparing appId in lower case matches "ESS" and
            // "ess" alike.
            var pages = this.ReadArrayFromJS<PELDAVIKPage>(js, "pages");

            if (pages != null && !pages.Any(x => x.appId.ToLower() == module))
            {
                // Remove the module from modules
                Modules = Modules.Where(x => x.Name != module).ToArray();
            }
        }

        /// <summary>
        /// Every time we look in the JS, start from the end of our last read because we know all previous tags to be of differing types
        /// Json read functions should only take that amount of the input.
        /// </summary>
        private List<T> ReadArrayFromJS <T>(string js, string tag) where T : class
        {
            // Each entry has the form ['tag']['key'] = {json};\n. The text between " = " and ";\n"
            // is deserialized as one item. For example, x['pages']['a'] = {"appId":"ess"};\n
            // yields one page with appId "ess". Scanning stops at the first missing start tag,
            // equals sign or terminator, items that deserialize to null are skipped, and a
            // deserialization exception is not caught here.
            if (string.IsNullOrWhiteSpace(js))
            {
                return new List<T>();
            }

            var startTag = $"['{tag}']['";
            var equal = " = ";
            var terminator = ";\n";

            List<T> items = new List<T>();

            int pos = 0;
            while (pos < js.Length)
            {
                var startIndex = js.IndexOf(startTag, pos, StringComparison.CurrentCulture);
                if (startIndex < 0) break;
                startIndex += startTag.Length;
                var equalIndex = js.IndexOf(equal, startIndex, StringComparison.CurrentCulture);
                if (equalIndex < 0) break;
                equalIndex += equal.Length;
                var endIndex = js.IndexOf(terminator, equalIndex, StringComparison.CurrentCulture);
                if (endIndex < 0) break;
                var str = js.Substring(equalIndex, endIndex - equalIndex);

                var item = JsonConvert.DeserializeObject<T>(str);

                if (item != null)
                {
                    items.Add(item);
                }

                // Resuming at the terminator keeps the next search from finding the same start tag
                // again.
                pos = endIndex;
            }

            return items;
        }


        private async Task<Consortium.App.Core.SignInResult> LoadPELDAVIKModulesDrarario(string loginObject)
        {
            // If the reply cannot be parsed, the site id and module are null, and the requested
            // path becomes "rp//".
            PELDAVIKMessage<PELDAVIKLoginResponse> parsedLoginReply = null;
            try
            {
                parsedLoginReply = JsonConvert.DeserializeObject<PELDAVIKMessage<PELDAVIKLoginResponse>>(loginObject);
            }
            catch(Exception e)
            {
                AppCenterService.ExceptionHandled(e);
            }
            
            var htmlstring = await LoadPELDAVIKHomepage("rp/" + parsedLoginReply?.data?.siteId +"/" + parsedLoginReply?.data?.module);
            return await LoadPELDAVIKModulesFromHTMLResponse(htmlstring);
        }

        private async Task<Consortium.App.Core.SignInResult> LoadPELDAVIKModules()
        {
            // Load the PELDAVIK Home page html for further data
            var htmlstring = await LoadPELDAVIKHomepage("rp");
            return await LoadPELDAVIKModulesFromHTMLResponse(htmlstring);
        }

        /// <summary>
        /// Shared by both HTML paths. It parses the session data and modules from the page, applies
        /// the ESS rules, and then matches the modules to app modules.
        /// </summary>
        private async Task<Consortium.App.Core.SignInResult> LoadPELDAVIKModulesFromHTMLResponse(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_module_parse_failed"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other
                };
            }
            
            // Get the session data & Modules from this page
            var wffPage = false;
            SessionData = PELDAVIKSessionData.FromHTML(html);
            Modules = PELDAVIK.WFM.API.PELDAVIKModule.FromHTML(html, ref wffPage);

            await ProcessESSModule(html);

            return await SetupPELDAVIKModules();
        }

        /// <summary>
        /// ESS is kept when the current page's drawer lists it. If the drawer lacks it but ESS
        /// lists the current SITEID, ESS is removed. Otherwise the first ESS site's SiteMgrHome4
        /// page is loaded and ESS is removed only if that page's drawer also lacks it. A failed
        /// load of that page keeps ESS.
        /// </summary>
        private async Task ProcessESSModule(string html)
        {
            // Further discovery and checking for the ESS Module
            var drawerItems = PELDAVIKModule.LoadDrawerItemsForPage(html);

            // Find our ESS module
            var essModule = Modules?.FirstOrDefault(module => module.Name == c_ESSModule);

            bool shouldRemoveEssModule = false;
            if (essModule != null)
            {
                IEnumerable<string> checkModules = null;
                if (!drawerItems.Any(module => module == c_ESSModule))
                {
                    bool hasLoadLinkForCurrentModule = essModule.Sites.Any(module => module.siteId == SessionData.SITEID);
                    if (!hasLoadLinkForCurrentModule)
                    {
                        // Not on this store have to load the master URL instead
                        var escapedSite = Uri.EscapeUriString(essModule.Sites.First().siteId);
                        var rpURL = $"rp/{escapedSite}/SiteMgrHome4?";

                        var essHomepage = await LoadPELDAVIKHomepage(rpURL);

                        if (!string.IsNullOrEmpty(essHomepage))
                        {
                            checkModules = PELDAVIKModule.LoadDrawerItemsForPage(essHomepage);
                            if (!checkModules.Any(module => module == c_ESSModule) && essModule != null)
                            {
                                shouldRemoveEssModule = true;
                            }
                        }

                        //get back home
                        await LoadPELDAVIKHomepage("rp");
                    }
                    else
                    {
                        shouldRemoveEssModule = true;
                    }
                }
            }

            if (shouldRemoveEssModule)
            {
                Modules = Modules.Except(new List<PELDAVIKModule>() { essModule }).ToArray();
            }
        }

        private async Task<Consortium.App.Core.SignInResult> SetupPELDAVIKModules()
        {
            var appModules = new List<Consortium.App.Core.IAppModule>();
            // Rebuilt from scratch on every call, so modules from an earlier sign-in do not carry
            // over.
            PELDAVIKModules = new List<SiteManagerFunctionModule>();

            // No modules found - the sign in cannot continue
            if (Modules is null)
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_no_modules"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other
                };
            }

            // When this setting is on and ESS is present, every module other than ESS is dropped
            // before matching.
            if (m_essConfig.HideSiteManagerForESSUsers)
            {
                RestrictSiteManagerAccess();
            }

            // Construct SM module list
            foreach (var module in Modules)
            {
                // Every app module whose Id equals the server module's name counts toward success
                // through appModules. Only those that are SiteManagerFunctionModule instances are
                // given sites.
                var modules = m_appservice.Modules.Where(appModule => appModule.Id == module.Name);
                appModules.AddRange(modules);

                var filteredModules = modules.Where(appModule => appModule is SiteManagerFunctionModule);
                var peldavikMods = filteredModules.Select(appModule => (SiteManagerFunctionModule)appModule);

                // For each module, the current site is chosen in this order: the last used site
                // id, then the session's SITEID, then the first available site. A non-zero
                // DefaultSiteOnLogin overrides that choice when a site's nativeId equals it; for
                // example, 1234 selects the site whose nativeId is "1234". All stops at the first
                // module left without a site and fails with that module's name; if no module
                // matched, All returns true.
                if (!peldavikMods.All(peldavikMod =>
                {
                    peldavikMod.AvailableSites = module.Sites ?? new PELDAVIKModule.Site[0];

                    //see if a site was associated with this SM and set it as current
                    if (!String.IsNullOrEmpty(m_settingsService.LastSiteId) &&
                      peldavikMod.AvailableSites.Any(x => x.siteId == m_settingsService.LastSiteId))
                    {
                        peldavikMod.CurrentSite = peldavikMod.AvailableSites.Single(x => x.siteId == m_settingsService.LastSiteId);
                    }
                    else if (peldavikMod.AvailableSites.Any(x => x.siteId == SessionData.SITEID))
                    {
                        peldavikMod.CurrentSite = peldavikMod.AvailableSites.Single(x => x.siteId == SessionData.SITEID);
                    }
                    else
                    {
                        peldavikMod.CurrentSite = peldavikMod.AvailableSites.FirstOrDefault();
                    }

                    int defaultSiteOnLogin = m_essConfig.DefaultSiteOnLogin;
                    if (defaultSiteOnLogin != 0) //if == 0, ignore this config setting
                    {
                        if (peldavikMod.AvailableSites.Any(x => x.nativeId == defaultSiteOnLogin.ToString())) //see if there is an available site (in which case it is now set as the current site)
                        {
                            peldavikMod.CurrentSite = peldavikMod.AvailableSites.FirstOrDefault(x => x.nativeId == defaultSiteOnLogin.ToString());
                        }
                    }

                    // No available sites defined so can't be used
                    return peldavikMod.CurrentSite != null;
                }))
                {
                    return new Consortium.App.Core.SignInResult()
                    {
                        Message = string.Format(m_localiser.Get("session_login_error_module_no_sites"), module.Name),
                        FailReason = Consortium.App.Core.SignInResult.Reason.Other
                    };
                }

                PELDAVIKModules.AddRange(peldavikMods);
            }

            // Only descriptions are changed here. The set of sites and the current site chosen
            // above stay as they are.
            if (m_essConfig.UseCustomSiteListEndpoint && PELDAVIKModules.Any())
            {
                await SetCustomSiteList(PELDAVIKModules);
            }

            // The default failure message. It is replaced only when ESS is removed for a
            // restricted site, so an empty result in that case reports the restriction instead.
            string error_msg = m_localiser.Get("session_login_error_no_modules");
            //ensure there are no ESS modules in the drawer that the current site is not restricted to
            var sitesString = m_essConfig.RestrictedESSSites;
            if (!string.IsNullOrEmpty(sitesString))
            {
                // For example, RestrictedESSSites "101, 202" becomes ["101","202"]. An ESS module
                // whose current site has nativeId " 303 " trims to "303", is not in the list, and
                // is removed from appModules, Modules and PELDAVIKModules. A setting made only of
                // commas or blanks skips the check.
                var restrictedESSSites = sitesString.Split(',').Select(x => x.Trim().ToLower()).ToList();
                if (restrictedESSSites.Any(x => !string.IsNullOrEmpty(x)))
                {
                    string ess_id = c_ESSModule;
                    var ess_module = PELDAVIKModules.FirstOrDefault(x => x.Id == ess_id);
                    if (ess_module != null &&
                        !restrictedESSSites.Contains(ess_module.CurrentSite.nativeId.Trim().ToLower()))
                    {
                        error_msg = m_localiser.Get("session_login_error_restricted_site");
                        appModules = appModules.Where(x => x.Id != ess_id).ToList();
                        Modules = Modules.Where(x => x.Name != ess_id).ToArray();

                        //also remove module from app module collection since old modules do not always get cleared
                        PELDAVIKModules.Remove(ess_module);
                    }
                }
            }

            // These subscriptions are removed again in SignOut, which keeps repeated sign-ins from
            // relaying each event more than once.
            foreach (var item in PELDAVIKModules)
            {
                item.SiteBegin += OnSiteBegin;
                item.SiteEnd += OnSiteEnd;
            }

            // Success depends on appModules, that is, on any matched app module, and not on
            // PELDAVIKModules being non-empty.
            var resultSuccess = appModules.Count() > 0;

            if (!resultSuccess)
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = error_msg,
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other
                };
            }
            else
            {
                return new Consortium.App.Core.SignInResult() { Success = true };
            }
        }

        private async Task SetCustomSiteList(IEnumerable<SiteManagerFunctionModule> peldavikModules)
        {
             // One custom site request is started per module and all of them run concurrently. The
             // responses are not used afterwards; their effect is the site descriptions written by
             // GetCustomSiteResponse.
             List<Task<CustomGetSitesResponse>> setCustomSiteTasks = new List<Task<CustomGetSitesResponse>>();
            foreach (var module in peldavikModules)
            {
                var setCustomSiteTask = GetCustomSiteResponse(module);
                if (setCustomSiteTask != null)
                {
                    setCustomSiteTasks.Add(setCustomSiteTask);
                }
            }
            var t = Task.WhenAll(setCustomSiteTasks.ToArray());
            await t;
        }

        private async Task<CustomGetSitesResponse> GetCustomSiteResponse(SiteManagerFunctionModule module)
        {
            // The request sends the sites' nativeIds together with the module Id as siteName.
            // Returned sites are matched back by their trimmed siteId.
            var availableSites = module.AvailableSites.Select(o=>o.nativeId).ToArray();
            var customSiteListsResponse = await Client.Post<CustomGetSitesResponse>(new CustomGetSitesRequest()
            {
                storeIDs = availableSites,
                siteName = module.Id
            }).ConfigureAwait(false);
            // On a failed request, no description changes and null is returned.
            if (!customSiteListsResponse.Success)
            {
                return null;
            }
            foreach (var site in customSiteListsResponse.Object.data)
            {
                // Blank descriptions are skipped, so an existing description is never cleared by
                // an empty reply.
                if (!string.IsNullOrWhiteSpace(site.siteDescription))
                {
                    var setSite = module.AvailableSites.FirstOrDefault(p => p.siteId == site.siteId.Trim());
                    if (setSite != null)
                    {
                        setSite.siteDescription = site.siteDescription;
                    }
                }
            }
            return customSiteListsResponse.Object;
        }

        // ESS Users are only allowed access to the ESS Module, remove other modules
        private void RestrictSiteManagerAccess()
        {
            // Users without an ESS module keep their full module list, because filtering would
            // otherwise leave Modules empty.
            if (Modules.All(o => o.Name != c_ESSModule))
            {
                return;
            }

            Modules = Modules.Where(o => o.Name == c_ESSModule).ToArray();
        }


        public async Task SignOut(bool timeout)
        {
            // The delay starts before the logout request, so the two run in parallel and the total
            // time is at least MinimumSignOutTimeMS, whichever finishes last.
            var minimumSignOutDelay = Task.Delay(m_essConfig.MinimumSignOutTimeMS); // minimum wait so the sign out message doesn't flicker
            var success = await InvalidatePELDAVIKSession();
            // A failed server logout is only logged, and the local state is still cleared.
            if (!success)
            {
                m_logger.Debug("Could not invalidate PELDAVIK Session");
            }
            Modules = null;
            if (PELDAVIKModules != null)
            {
                foreach (var item in PELDAVIKModules)
                {
                    item.SiteBegin -= OnSiteBegin;
                    item.SiteEnd -= OnSiteEnd;
                }
                PELDAVIKModules.Clear();
            }
            await minimumSignOutDelay;
        }

        private async Task<bool> InvalidatePELDAVIKSession()
        {
            // The server session is ended with a GET, and only the reply's success flag is
            // returned.
            var reply = await Client.Get<String>(new SessionLogoutRequest());
            return reply.Success;
        }

        public async Task KeepAlive()
        {
            // The request itself is not cancelled. The token only decides whether this call may
            // act on its reply once a newer keep-alive has started.
            if (m_keepAliveCancellationToken is CancellationTokenSource)
            {
                m_keepAliveCancellationToken.Cancel();
            }
            m_keepAliveCancellationToken = new CancellationTokenSource();
            var token = m_keepAliveCancellationToken.Token;

            var response = await Client.Send<SessionKeepAliveRequest>(new RestRequest()
            {
                Method = RestMethod.POST,
                BodyObject = new SessionKeepAliveRequest()
                {
                    lastActivity = DateTime.Now.Ticks
                }
            }).ConfigureAwait(false);

            // A failed HTML reply that mentions redirecting means the session expired. The
            // sign-out is dispatched to the main thread with timeout set to true.
            if (!token.IsCancellationRequested && IsRedirectMessage(response))
            {
                var device = TinyIoCContainer.Current.Resolve<Consortium.Client.Core.IMobileDevice>();
                device.InvokeOnMainThread(() => m_session.SignOutAsync(true));
            }

        }

        public async Task<DateTime> GetJDAUTCTime()
        {
            // Sends the same keep-alive post as KeepAlive, so reading the server time also records
            // activity.
            var response = await Client.Send<SessionKeepAliveRequest>(new RestRequest()
            {
                Method = RestMethod.POST,
                BodyObject = new SessionKeepAliveRequest()
                {
                    lastActivity = DateTime.Now.Ticks
                }
            });

            // The HTTP Date header is parsed and converted to UTC. When the header is missing or
            // the reply is null, the device's UTC time is returned instead.
            if (response != null && response.Headers != null && response.Headers.ContainsKey("Date"))
            {
                return DateTime.Parse(response.Headers["Date"]).ToUniversalTime();
            }

            //fallback UTCNow
            return DateTime.UtcNow.ToUniversalTime();
        }

        #endregion

        /// <summary>
        /// Login and CheckExists send their bodies through this request as a form post with an
        /// empty Cookie header.
        /// </summary>
        public class FormRequest : RestRequest
        {
            public FormRequest()
            {
                Method = RestMethod.POST;
                Headers = new Dictionary<string, string>()
                {
                    { "Accept", "*/*" },
                    { "Content-Type", "application/x-www-form-urlencoded" },
                    { "Cookie", "" }
                };
            }
        }

        /// <summary>
        /// Checks the reply content for signs that we may have been redirected to the login page. This is the case when the session has timed out.
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        public bool IsRedirectMessage(RestReply<SessionKeepAliveRequest> response)
        {
            // Only unsuccessful replies with an HTML media type qualify. For example, a failed
            // text/html reply whose body contains "Redirecting..." returns true, and the match
            // ignores case.
            if (response.Success) return false;
            if (!response.MediaType.Contains("html")) return false;
            if (response.Content is null) return false;
            var content = Encoding.UTF8.GetString(response.Content, 0, response.Content.Length);
            if (!content.ToLower().Contains("redirecting")) return false;
            return true;
        }

        public async Task<Consortium.App.Core.ChangePasswordResult> ChangePassword(string oldPassword, string newPassword, string confirmPassword)
        {
            var request = new ChangePasswordRequest()
            {
                oldPwd = oldPassword,
                newPwd = newPassword,
                confirmPwd = confirmPassword
            };

            // A mismatch is rejected locally, so no request is sent to the server.
            if (newPassword != confirmPassword)
            {
                return new Consortium.App.Core.ChangePasswordResult()
                {
                    Success = false,
                    Message = m_localiser.Get("change_password_error_confirm", "New password and confirm password do not match")
                };
            }
            var changePass = await Client.Send<PELDAVIKChangePasswordResponse>(new RestRequest()
            {
                Method = RestMethod.POST,
                BodyObject = request,
                Headers = new Dictionary<string, string>
                {
                    // PELDAVIK responds with a text/html content type for the response to password updates which causes media reading issues
                    { "Accept", "*/*" },
                    { "Content-Type", "application/x-www-form-urlencoded" }
                }
            });
            
            // When the reply parses, success comes from the server's flag and the message from its
            // status code. Otherwise the client's transport message is returned.
            if(changePass.Object != null)
            {
                return new Consortium.App.Core.ChangePasswordResult()
                {
                    Success = changePass.Object.IsSuccess,
                    Message = PELDAVIKMessageFromCode(changePass.Object.status, changePass.Object.message)
                };
            }
            else
            {
                return new Consortium.App.Core.ChangePasswordResult()
                {
                    Success = false,
                    Message = changePass.Message
                };
            }
            
        }

        public async Task<Consortium.App.Core.ResetPasswordResult> ResetPassword(string username)
        {

            // Sent through the Consortium client provider instead of the PELDAVIK Client, so it
            // does not depend on an active PELDAVIK session.
            var reply = await m_consortiumClientProvider.Client.Post<ResetPasswordResponse>(new ResetPasswordRequest()
            {
                Username = username
            });

            if (reply.Success)
            {
                return new Consortium.App.Core.ResetPasswordResult()
                {
                    Success = true
                };
            }
            else
            {
                return new Consortium.App.Core.ResetPasswordResult()
                {
                    Success = false,
                    Message = m_localiser.Get("reset_password_errormessage")
                };
            }
        }

        public T GetModule<T>() where T : Consortium.App.Core.IAppModule
        {
            return m_appservice.GetModule<T>();
        }

        public SiteManagerFunctionModule GetModuleById(string id)
        {
            // Returns the first module with a matching Id, or null when none matches.
            IEnumerable<SiteManagerFunctionModule> matchingModules = (PELDAVIKModules.Where(module => module.Id == id));
            return matchingModules.FirstOrDefault();
        }

        public SiteManagerFunctionModule GetSingleEssModule()
        {
            // Returns the ESS module only when neither a sitemgr nor a dm module is signed in. It
            // also returns null when no ESS module exists.
            if (PELDAVIKModules.Any(module => module.Id == c_MGRModule || module.Id == c_DMModule))
            {
                return null;
            }
            return PELDAVIKModules.Find(module => module.Id == c_ESSModule);
        }

        private string PELDAVIKMessageFromCode(int code, string defaultMessage)
        {
            // Known status codes map to localised text with built-in fallbacks. Any other code
            // appends the number to the server's own message; for example, code 1400 with "Locked"
            // gives "Locked (1400)".
            switch (code)
            {
                case 0:
                    return m_localiser.Get("login_success", "Success");
                case 1200:
                    return m_localiser.Get("login_password_error_incorrect", "Invalid username or password");
                case 1201:
                    return m_localiser.Get("login_password_error_expired", "Current password has expired");
                case 1205:
                    return m_localiser.Get("change_password_error_loginexceeded", "Attempted login count exceeded, please contact an administrator");
                case 1302:
                    return m_localiser.Get("change_password_error_incorrect", "Current password incorrect");
                case 1303:
                    return m_localiser.Get("change_password_error_short", "New password too short");
                case 1304:
                    return m_localiser.Get("change_password_error_no_uppercase", "Password does not contain an uppercase character");
                case 1305:
                    return m_localiser.Get("change_password_error_no_numeric_character", "Password does not contain a numeric character");
                case 1306:
                    return m_localiser.Get("change_password_error_cant_use_username", "Password cannot contain your login name");
                case 1307:
                    return m_localiser.Get("change_password_error_toorecent", "New password was used too recently");
                default:
                    return $"{defaultMessage} ({code})";
            }

        }

        private Consortium.App.Core.SignInResult HandleLoginFailure(RestReply<String> loginReply)
        {
            Consortium.App.Core.SignInResult.Reason failReason;
            string failMessage = null;

            // The reply code is first mapped to a coarse reason, and only -8 sets a message at
            // this stage.
            switch (loginReply.Code)
            {
                case 400:
                    failReason = Consortium.App.Core.SignInResult.Reason.Username;
                    break;

                case -3:
                    failReason = Consortium.App.Core.SignInResult.Reason.Network;
                    break;
                case -5:
                    failReason = Consortium.App.Core.SignInResult.Reason.Timeout;
                    break;
                case -4:
                    failReason = Consortium.App.Core.SignInResult.Reason.Unreachable;
                    break;
                case -8:
                    failReason = Consortium.App.Core.SignInResult.Reason.Certificate;
                    failMessage = m_localiser.Get("ssl_certificate_failure");
                    break;
                case -6:
                case -7:
                    failReason = Consortium.App.Core.SignInResult.Reason.Other;
                    break;
                case c_cookieError:
                    failReason = Consortium.App.Core.SignInResult.Reason.Cookie;
                    break;
                default:
                    failReason = Consortium.App.Core.SignInResult.Reason.Other;
                    break;
            }

            // Only Other and Username failures read the body as a login reply. For example, code
            // 400 with a body of status 1201 becomes Expired with the localised expiry message. A
            // body that fails to parse yields "{Message}, {Code}", and a null body leaves the
            // message null.
            if (failReason == Consortium.App.Core.SignInResult.Reason.Other || failReason == Consortium.App.Core.SignInResult.Reason.Username)
            {
                if (loginReply.Object != null)
                {
                    try
                    {
                        var response = JsonConvert.DeserializeObject<SessionLoginReply>(loginReply.Object);
                        failMessage = PELDAVIKMessageFromCode(response.status, response.message);
                        switch (response.status)
                        {
                            case 1200:
                                failReason = Consortium.App.Core.SignInResult.Reason.Username;
                                break;
                            case 1201:
                                failReason = Consortium.App.Core.SignInResult.Reason.Expired;
                                break;
                            case 1205:
                                failReason = Consortium.App.Core.SignInResult.Reason.LockedOut;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        failMessage = $"{loginReply.Message}, {loginReply.Code}";
                    }
                }
            }

            var result = new Consortium.App.Core.SignInResult()
            {
                Message = failMessage,
                FailReason = failReason,
                ReplyCode = loginReply.Code
            };
            return result;
        }
        #region Analytics

        private void TrackActiveModules()
        {
            // Track ESS
            var essEnabled = PELDAVIKModules.Any(x => x.Id.Equals(c_ESSModule, StringComparison.CurrentCultureIgnoreCase)) ? "true" : "false";
            m_analyticsService.SetSessionParam(AnalyticsCustomDimensions.ESS_ENABLED, essEnabled);

            // Track SM
            var smgrEnabled = PELDAVIKModules.Any(x => x.Id.Equals(c_MGRModule, StringComparison.CurrentCultureIgnoreCase)) ? "true" : "false";
            m_analyticsService.SetSessionParam(AnalyticsCustomDimensions.SMGR_ENABLED, smgrEnabled);

            // Track Digital Merchandising
            var dmEnabled = PELDAVIKModules.Any(x => x.Id.Equals(c_DMModule, StringComparison.CurrentCultureIgnoreCase)) ? "true" : "false";
            m_analyticsService.SetSessionParam(AnalyticsCustomDimensions.DM_ENABLED, dmEnabled);
        }

        private void TrackLiveUsage()
        {
            m_analyticsService.SetSessionParam(AnalyticsCustomDimensions.IsLiveBuild, m_essConfig.IsLive ? "true" : "false");
        }
        #endregion

        #region Session Setup
        private Consortium.App.Core.SignInResult CheckSessionCookie(RestReply<String> loginReply)
        {
            string cookieStr;

            // Returns null when the cookie check passes. A missing Set-Cookie header and a header
            // without REFSSessionID each fail with their own message and carry the reply code.
            if (!loginReply.Headers.TryGetValue("Set-Cookie", out cookieStr))
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_no_cookies"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other,
                    ReplyCode = loginReply.Code
                };
            }

            if (!cookieStr.Contains(REFS_SESSION_COOKIE))
            {
                return new Consortium.App.Core.SignInResult()
                {
                    Message = m_localiser.Get("session_login_error_no_refsession_id"),
                    FailReason = Consortium.App.Core.SignInResult.Reason.Other,
                    ReplyCode = loginReply.Code
                };
            }

            return null;
        }
        #endregion
        public static Consortium.App.Core.SignInResult CheckPELDAVIKVersion(IESSConfigurationService configurationService, PELDAVIK.WFM.API.Services.Abstract.IJDAVersionService versionService, IStringService localiser)
        {
            // Runs only when the check is enabled. Both invalid version states fail with ReplyCode
            // 426, because an enum's GetHashCode returns its underlying value.
            if (configurationService.CheckPELDAVIKVersion)
            {
                if (versionService.Version == PELDAVIKVersion.Version_InvalidNumberFormat)
                {
                    return new Consortium.App.Core.SignInResult()
                    {
                        Message = localiser.Get("session_login_error_parse_peldavik_version"),
                        FailReason = Consortium.App.Core.SignInResult.Reason.Other,
                        ReplyCode = HttpStatusCode.UpgradeRequired.GetHashCode()
                    };
                }
                if (versionService.Version == PELDAVIKVersion.Version_Unknown)
                {
                    return new Consortium.App.Core.SignInResult()
                    {
                        Message = localiser.Get("session_login_error_invalid_peldavik_version"),
                        FailReason = Consortium.App.Core.SignInResult.Reason.Other,
                        ReplyCode = HttpStatusCode.UpgradeRequired.GetHashCode()
                    };
                }
            }

            return null;
        }

        private void SetSiestaBlockedApiEndpoints()
        {
            // A blank or unparseable version string leaves the list null, as
            // ClearSiestaBlockedApiEndpoints set it before login. Version.TryParse needs at least
            // major and minor, so "2019.1" parses and "2019" does not.
            if (String.IsNullOrWhiteSpace(m_peldavikVersionService.VersionString))
            {
                return;
            }

            Version version;
            if (!Version.TryParse(m_peldavikVersionService.VersionString, out version))
            {
                return;
            }
            string[] siestaBlockedApiEndpoints = _blockedApiEndpoints.GetBlockedApiEndpoints(version);

            Client.BlockedApiEndpoints = siestaBlockedApiEndpoints;
        }

        private void ClearSiestaBlockedApiEndpoints()
        {
            // Called at the start of SignIn so that requests made before the version is known are
            // not filtered by an earlier session's list.
            Client.BlockedApiEndpoints = null;
        }

    }
}
