/*
 * Declares an asynchronous password reset for a username, returning a wrapped boolean result.
 */
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IResetPasswordService
    {
        Task<Result<bool>> ResetPassword(string username);
    }
}
