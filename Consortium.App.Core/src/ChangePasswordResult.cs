/*
 * Outcome of a password change; OperationComplete reports success by default and leaves Message
 * null.
 */
namespace Consortium.App.Core
{
    public class ChangePasswordResult 
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public static ChangePasswordResult OperationComplete(bool success = true)
        {
            return new ChangePasswordResult
            {
                Success = success
            };
        }
    }
}
