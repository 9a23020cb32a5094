/*
 * Abstract base for the platform biometric services. It holds the shared configuration,
 * localisation, alert, cookie, credential and settings dependencies. It leaves the availability
 * check, the prompts and the credential handling to subclasses, and supplies helpers for storing
 * credentials without a prompt, deriving an app key, and reading whether biometrics are allowed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Newtonsoft.Json;
using CalnoTec.Core.Cryptography;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public abstract class BiometricServiceBase : IBiometricService
    {
        protected readonly IConfigurationService m_config;
        protected readonly IStringService m_localiser;
       
        protected readonly IAlertBox m_alertBox;
        protected readonly ISSOCookieStore m_ssoCookieStore;
        protected readonly ICredentialStoreService m_credentialStore;
        protected readonly IESSConfigurationService m_essConfig;
        protected readonly ISettingsService m_settingsService;

        public bool SSOEnabled { get; set; }
        protected List<string> URLs { get; set; }
       

        public BiometricServiceBase(IConfigurationService config, IStringService localiser, 
            IAlertBox alertBox, ISSOCookieStore ssoCookieStore, ICredentialStoreService credentialStore, 
            IESSConfigurationService essConfig, ISettingsService settingsService)
        {
            m_config = config;
            m_localiser = localiser;
            m_alertBox = alertBox;
            m_ssoCookieStore = ssoCookieStore;
            m_credentialStore = credentialStore;
            m_essConfig = essConfig;
            m_settingsService = settingsService;
     
        }
         
        /// <summary>
        /// Writes the credentials to the keychain without a biometric check. The auto-login mode
        /// switches to Biometrics only after the write completes, so a write that throws leaves the
        /// mode unchanged.
        /// </summary>
        public async Task StoreLoginDataWithoutAuthenticatingAsync(WfmSignInUserPass credentials)
        {
            await m_credentialStore.WriteCredentialsToKeyChainAsync(credentials); 

            m_settingsService.AutoLoginMode = Models.AutoLoginMode.Biometrics;
        }
        
        public abstract bool IsAvailable();
        /// <summary>
        /// Reports its outcome through the callbacks: the credentials on success, an error response
        /// on failure, or a string when help is requested.
        /// </summary>
        public abstract void AttemptLogin(System.Action<WfmSignInUserPass> onSuccess, System.Action<AuthenticationErrorResponse> onFail, System.Action<string> onHelp);
        public abstract Task StoreLoginDataAsync(WfmSignInUserPass credentials);
        /// <summary>
        /// Unlike AttemptLogin, the success callback here is awaitable and receives no credentials.
        /// </summary>
        public abstract void Authenticate(System.Func<Task> onSuccess, System.Action<AuthenticationErrorResponse> onFail, System.Action<string> onHelp);
        public abstract string LocalisedStringWithBiometricType(string localisedKey);
        public abstract Task<bool> CanSignIn();
        public abstract string GetBiometricIcon();
        protected string GenerateAppKey()
        {
            // Derives the key from the configuration service with the "Cache" label.
            return CryptographyHelper.GenerateAppKey(m_config, "Cache");
        }

        /// <summary>
        /// The default reads AllowTouchID from the ESS configuration; subclasses may override it
        /// with a platform check.
        /// </summary>
        protected virtual bool AreBiometricsEnabled()
        {
            return m_essConfig.AllowTouchID;
        }
    }
}
