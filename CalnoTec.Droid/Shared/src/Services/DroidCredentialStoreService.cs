using Consortium.Client.Core;
using System.Threading.Tasks;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    // Try to use this implementation of the CredentialStoreService whenever possible.
    // This implementation doesn't actually use the iOS keychain and that's why the ICredentialStoreService was created to abstract away
    // from accessing credentials.
    [ConsortiumService]
    public class DroidCredentialStoreService : ICredentialStoreService
    {
        /// <summary>
        /// Credentials are kept in the cache store under this key. TimeSpan.MaxValue means they do
        /// not expire by time.
        /// </summary>
        private const string s_keyChainServiceName = "TouchLogin";
        private readonly ICacheStore m_cacheStore;

        public DroidCredentialStoreService(ICacheStore cacheStore)
        {
            m_cacheStore = cacheStore;
        }

        public async Task ClearLoginDataAsync()
        {
            await m_cacheStore.Remove(s_keyChainServiceName);
        }

        public async Task<bool> WriteCredentialsToKeyChainAsync(WfmSignInUserPass credentials)
        {
            // Overwrites any previous entry. Returns true only if the value can be read back after
            // the write.
            await m_cacheStore.Add(s_keyChainServiceName, credentials, System.TimeSpan.MaxValue);
            var credentialStored = await m_cacheStore.Get<WfmSignInUserPass>(s_keyChainServiceName);
            return credentialStored != null;
        }

        /// <summary>
        /// Callers treat a null result as no saved credentials.
        /// </summary>
        public async Task<WfmSignInUserPass> ReadCredentialsFromKeyChainAsync()
        {
            return await m_cacheStore.Get<WfmSignInUserPass>(s_keyChainServiceName);
        }
    }
}
