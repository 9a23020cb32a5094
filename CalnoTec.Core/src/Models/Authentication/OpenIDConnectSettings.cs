/*
 * OpenID Connect client settings: client credentials, scope, the authorisation, redirect and token
 * endpoints, whether to use the native browser, and the redirect options.
 */
namespace CalnoTec.Core.Models.Authentication
{
    public class OpenIDConnectSettings
    {
        public string ClientID { get; set; }

        public string ClientSecret { get; set; }

        public string Scope { get; set; }

        public string AuthURL { get; set; }

        public string RedirectURL { get; set; }

        public string AccessTokenURL { get; set; }

        public bool UseNativeBrowser { get; set; }

        public bool JalvaviaRedirect { get; set; }

        public string JalvaviaManualRedirectQuery { get; set; }
    }
}
