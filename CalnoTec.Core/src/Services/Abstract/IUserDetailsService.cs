/*
 * Declares asynchronous setting, reading and clearing of a username.
 */
using System.Threading.Tasks;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IUserDetailsService
    {
        Task SetUsernameAsync(string username);
        Task<string> GetUsernameAsync();
        Task ClearUsernameAsync();
    }
}
