/*
 * Defines a response type with no properties.
 */
namespace WFMPlus.API
{
    public class ResetPasswordResponse
    {
        public ResetPasswordResponse()
        {
        }
    }
}
