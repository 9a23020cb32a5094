/*
 * Credential storage contract: clear, read and write sign-in credentials; the write returns
 * whether it succeeded.
 */
using System.Threading.Tasks;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ICredentialStoreService
    {
        Task ClearLoginDataAsync();

        Task<WfmSignInUserPass> ReadCredentialsFromKeyChainAsync();

        Task<bool> WriteCredentialsToKeyChainAsync(WfmSignInUserPass credentials);
    }
}
