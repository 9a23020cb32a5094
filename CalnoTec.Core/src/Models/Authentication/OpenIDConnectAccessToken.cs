/*
 * Access token model that keeps its scope as a list. A constructor converts the China variant,
 * whose scope is one space-separated string.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalnoTec.Core.Models.Authentication
{
    public class OpenIDConnectAccessToken : OpenIDConnectAccessTokenBase
    {
        public List<string> scope { get; set; }

        public OpenIDConnectAccessToken()
            : base()
        {
            scope = new List<string>();
        }

        public OpenIDConnectAccessToken(OpenIDConnectAccessTokenChina token) 
        {
            this.client_id = token.client_id;
            this.mail = token.mail;
            this.rpopentoken = token.rpopentoken;
            this.exp = token.exp;
            // Splits on single spaces: "openid profile" gives two entries, and a double space
            // gives an empty entry.
            this.scope = token.scope.Split(' ').ToList();
        }
    }
}
