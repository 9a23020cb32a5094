/*
 * Shows configured pre-login and post-login messages in OK alert boxes and reports each shown
 * title to analytics. For post-login messages it keeps a per-user history in the cache store,
 * keyed by the session's user UID, of messages already shown: the history is first pruned to
 * messages still configured, the configured list is filtered by that history and by the user's
 * current sites, and the first eligible message is shown and recorded unless it is meant for every
 * login.
 */
using PELDAVIK.WFM.API.ConfigurationApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.App;
using CalnoTec.Core.Constants;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public class LoginMessagePopupService : ILoginMessagePopupService
    {
        /// <summary>
        /// Module ids looked up in the session; the current site ids of these modules are matched
        /// against each message's store list.
        /// </summary>
        private const string c_ESSModule = "ess";
        private const string c_siteMgrModule = "sitemgr";
        private readonly IESSConfigurationService _essConfigurationService;
        private readonly Consortium.Client.Core.IAlertBox _alertBoxService;
        private readonly Consortium.Client.Core.IStringService _stringService;
        private readonly Consortium.Client.Core.ICacheStore _cacheStoreService;
        private readonly IJDASessionService _peldavikSession;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Set false only after a post-login message has been shown; nothing here sets it back, so
        /// later calls on the same instance show nothing until other code does.
        /// </summary>
        public bool CanBeShown { get; set; } = true;

        public LoginMessagePopupService(IESSConfigurationService eSSConfigurationService,
            Consortium.Client.Core.IAlertBox alertBox,
            Consortium.Client.Core.IStringService stringService,
            Consortium.Client.Core.ICacheStore cacheStore,
            IJDASessionService peldavikSession,
            IAnalyticsService analyticsService)
        {
            _essConfigurationService = eSSConfigurationService;
            _alertBoxService = alertBox;
            _stringService = stringService;
            _peldavikSession = peldavikSession;
            _cacheStoreService = cacheStore;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Reset to false on each call that passes the first guard and set true just before the
        /// alert is shown.
        /// </summary>
        public bool IsShown { get; set; }

        public async Task ShowPostLoginPopup()
        {
            //This will determine if we should clear the message list upon server update
            await CachedMessageClearUp(_essConfigurationService?.PostLoginMessage);

            // The cleanup above runs before this guard, so the history is pruned even when nothing
            // will be shown; returning here leaves IsShown unchanged.
            if (!CanBeShown || _essConfigurationService?.PostLoginMessage == null)
            {
                return;
            }
            else
            {
                IsShown = false;
            }

            PostLoginMessageData postLoginMessage = null;
            var essModule = _peldavikSession.GetModuleById(c_ESSModule);
            var siteMgrModule = _peldavikSession.GetModuleById(c_siteMgrModule);

            //This will be null if we are wanting user to see the message upon every login
            var cachedMessages = await _cacheStoreService.Get<List<PostLoginMessageData>>(_peldavikSession.UserUID);
            var eligibleMessageList = new List<PostLoginMessageData>();

            foreach (var message in _essConfigurationService?.PostLoginMessage)
            {
                bool canBeShown = CanDisplayMessage(message, essModule, siteMgrModule, cachedMessages);
                if (canBeShown)
                {
                    eligibleMessageList.Add(message);
                }
            }

            postLoginMessage = eligibleMessageList.FirstOrDefault();
            // Only the first eligible entry is considered; if its text is null or empty the method
            // returns without trying later entries.
            if (string.IsNullOrEmpty(postLoginMessage?.Message))
            {
                return;
            }
            else
            {
                IsShown = true;
            }

            // Show Message Box and Track Time
            var titleName = string.IsNullOrEmpty(postLoginMessage.Title) ?
                _stringService.Get("login_message_popup_title") :
                postLoginMessage.Title;
            _alertBoxService.ShowOK(titleName, postLoginMessage.Message);
            _analyticsService.TrackAction("Post Login Message", titleName);

            // Messages flagged for every login are never recorded, so they stay eligible on each
            // call.
            if (!postLoginMessage.DisplayEveryLogin)
            {
                //Add Message To Cache
                cachedMessages = cachedMessages ?? new List<PostLoginMessageData>();
                cachedMessages.Add(postLoginMessage);
                await _cacheStoreService.Add(_peldavikSession.UserUID, cachedMessages, TimeSpan.MaxValue);
            }

            CanBeShown = false;
        }

        private async Task CachedMessageClearUp(PostLoginMessageData[] postLoginMessageData)
        {
            var cachedMessages = await _cacheStoreService.Get<List<PostLoginMessageData>>(_peldavikSession.UserUID);
            if (cachedMessages == null || !cachedMessages.Any())
            {
                return;
            }

            var newCacheMessages = new List<PostLoginMessageData>();
            // Cached entries survive only if a configured message has the same title and text;
            // e.g. configured A and B with cached A and C keeps only A. A null or empty configured
            // list keeps nothing.
            if(postLoginMessageData != null && postLoginMessageData.Any())
            {   //Iterate through cached message list and check to see if it is still a current message on the server to retain
                foreach (var cachedMessage in cachedMessages)
                {
                    if(cachedMessage != null && 
                        postLoginMessageData.Any(message => message != null && message?.Title == cachedMessage?.Title && message?.Message == cachedMessage?.Message))
                    {
                        newCacheMessages.Add(cachedMessage);
                    }
                }
            }

            // Written whenever a non-empty history existed, even if unchanged, and becomes an
            // empty list when no cached entry matched.
            await _cacheStoreService.Add(_peldavikSession.UserUID, newCacheMessages, TimeSpan.MaxValue);
        }

        private bool CanDisplayMessage(PostLoginMessageData postLoginMessage, 
            SiteManagerFunctionModule essModule, SiteManagerFunctionModule siteMgrModule, List<PostLoginMessageData> cachedMessageList)
        {
            if(postLoginMessage == null)
            {
                return false;
            }

            // The history check applies only to messages not flagged for every login.
            if (!postLoginMessage.DisplayEveryLogin && HasMessageAlreadyBeenShown(postLoginMessage, cachedMessageList))
            {
                return false;
            }

            // A null or empty store list means the message applies to all sites.
            return postLoginMessage.StoreList == null ||
                  !postLoginMessage.StoreList.Any() ||
                  IsNameInStoreList(postLoginMessage.StoreList, essModule, siteMgrModule);
        }

        private bool IsNameInStoreList(List<string> storeList, SiteManagerFunctionModule essModule, SiteManagerFunctionModule siteMgrModule)
        {
            // Spaces are stripped from the site ids but not from the store names, and case is
            // ignored: site "Store 12" matches "store12" but not "Store 12". A missing module or
            // site gives null, which matches no name.
            var essSiteName = essModule?.ActualCurrentSite?.siteId.Replace(" ", string.Empty);
            var siteMgrSiteName = siteMgrModule?.ActualCurrentSite?.siteId.Replace(" ", string.Empty);

            return storeList.Any(storeName => storeName.Equals(essSiteName, StringComparison.OrdinalIgnoreCase) ||
                                              storeName.Equals(siteMgrSiteName, StringComparison.OrdinalIgnoreCase));
        }

        private bool HasMessageAlreadyBeenShown(PostLoginMessageData postLoginMessage, List<PostLoginMessageData> cachedMessageList)
        {
            if (cachedMessageList == null)
            {
                return false;
            }

            return cachedMessageList.Any(message =>
                message.Title == postLoginMessage.Title &&
                message.Message == postLoginMessage.Message);
        }

        public void ShowPreLoginPopup()
        {
            // The pre-login message has no history or CanBeShown check, so it is shown on every
            // call while its text is non-empty.
            if (string.IsNullOrEmpty(_essConfigurationService?.PreLoginMessage?.Message))
            {
                return;
            }

            var titleName = string.IsNullOrEmpty(_essConfigurationService?.PreLoginMessage?.Title) ?
                _stringService.Get("login_message_popup_title") :
                _essConfigurationService.PreLoginMessage.Title;
            _alertBoxService.ShowOK(titleName, _essConfigurationService.PreLoginMessage.Message);
            _analyticsService.TrackAction("Pre Login Message", titleName);
        }
    }
}
