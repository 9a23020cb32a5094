using System.Collections.Generic;
using Siesta;

namespace CalnoTec.Core.Models.PasswordReset.API
{
    /// <summary>
    /// Asks the password reset service to send the user a reset link.
    /// </summary>
    [RestRoute("/passwordreset", "POST")]
    public class PasswordResetRequest
    {
        public string Username { get; set; }
    }

    /// <summary>
    /// The service's reply: a list of coded messages, the first of which tells the outcome.
    /// </summary>
    public class PasswordResetResponse
    {
        public List<PasswordResetMessage> messages { get; set; }
    }

    public class PasswordResetMessage
    {
        public int code { get; set; }
    }
}
