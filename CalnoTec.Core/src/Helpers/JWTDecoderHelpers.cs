/*
 * Reads the claims of a JWT access token into an OpenIDConnectAccessToken. It tries that shape
 * first, and otherwise falls back to the OpenIDConnectAccessTokenChina shape, converted through
 * the OpenIDConnectAccessToken constructor.
 */
using JWT;
using JWT.Builder;
using System;
using CalnoTec.Core.Models.Authentication;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Helpers
{
    public static class JWTDecoderHelpers
    {
        public static OpenIDConnectAccessToken DecodeJWT(string accessToken)
        {
            OpenIDConnectAccessToken accessTokenPayload = null;
            try
            {
                accessTokenPayload = JwtBuilder.Create().DoNotVerifySignature().Decode<OpenIDConnectAccessToken>(accessToken);
            }
            catch
            {
                // Runs only when the first decode throws. A failure here is passed to
                // AppCenterService.ExceptionHandled, and the method returns null instead of
                // throwing.
                try
                {
                    var obj = JwtBuilder.Create().DoNotVerifySignature().Decode<OpenIDConnectAccessTokenChina>(accessToken);
                    if (obj != null)
                    {
                        accessTokenPayload = new OpenIDConnectAccessToken(obj);
                    }
                }
                catch (Exception e)
                {
                    AppCenterService.ExceptionHandled(e, null);
                }
            }
            return accessTokenPayload;
        }
    }
}
