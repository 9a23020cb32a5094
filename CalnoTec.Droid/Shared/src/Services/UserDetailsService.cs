/*
 * Keeps a single username in the cache store under a fixed key, with methods to set, read and
 * remove it.
 */
using System;
using System.Threading.Tasks;
using Consortium.Client.Core;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{

    [ConsortiumService]
    public class UserDetailsService : IUserDetailsService
    {
        private ICacheStore m_cacheService;
        private readonly string c_usernameKey = "UserDetailsServiceUsername";

        public UserDetailsService(ICacheStore cacheService)
        {
            m_cacheService = cacheService;
        }

        public async Task SetUsernameAsync(string username)
        {
            // The longest possible lifetime is passed, so the entry is meant to last until
            // ClearUsernameAsync removes it.
            await m_cacheService.Add(c_usernameKey, username, TimeSpan.MaxValue);
        }

        public async Task<string> GetUsernameAsync()
        {
            return await m_cacheService.Get<string>(c_usernameKey);
        }

        public async Task ClearUsernameAsync()
        {
            await m_cacheService.Remove(c_usernameKey);
        }
    }
}
