/*
 * Posts a username to the reset password email route.
 */
using Siesta;

namespace WFMPlus.API
{
    [RestRoute("/wfmauth/sendresetpasswordemail", "POST")]
    public class ResetPasswordRequest
    {
        public string Username { get; set; }
    }
}
