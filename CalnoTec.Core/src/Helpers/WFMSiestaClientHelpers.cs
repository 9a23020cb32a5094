/*
 * Turns a request URL into a generic endpoint key. Dates become DATE, the current site id becomes
 * SITEID, the environment address is removed, and any query string is cut off.
 */
using System.Text.RegularExpressions;
using Consortium.App.Core;
using CalnoTec.Core.App;
using CalnoTec.Core.Constants;

namespace CalnoTec.Core.Helpers
{
    using System;

    public static class WFMSiestaClientHelpers
    {
        private static string c_dateReplacement = "DATE";
        private static string c_siteIdReplacement = "SITEID";

        public static string ExtractEndPoint(string endpoint, IConfigurationService configService, IJDASessionService peldavikSession)
        {
            endpoint = RegexConstants.DatePattern.Replace(endpoint, c_dateReplacement);

            // Without a module registered as "sitemgr", or without a current site id, the site id
            // stays in the result.
            SiteManagerFunctionModule sitemgr = peldavikSession.GetModuleById("sitemgr");


            if (sitemgr != null)
            {
                var siteid = sitemgr?.CurrentSite?.siteId;

                if (!string.IsNullOrEmpty(siteid))
                {
                    // The site id is used as a case-insensitive pattern, so every occurrence in
                    // the endpoint is replaced.
                    Regex siteIdRegex = new Regex(siteid, RegexOptions.IgnoreCase);
                    endpoint = siteIdRegex.Replace(endpoint, c_siteIdReplacement);
                }
            }

            var url = configService.UserSettings.Environment.Address;
            // The configured environment address is also a case-insensitive pattern, and each
            // match is removed.
            Regex regex = new Regex(url, RegexOptions.IgnoreCase);
            endpoint = regex.Replace(endpoint, string.Empty);

            // The greedy match stops before the last '?'. For example, "shifts/SITEID?from=DATE"
            // becomes "shifts/SITEID". With no '?' the whole string is returned.
            var prefix = new Regex($@"(.*)(?=\?)");
            Match m = prefix.Match(endpoint);

            if (m.Success)
            {
                return m.Value;
            }

            return endpoint;
        }
    }
}
