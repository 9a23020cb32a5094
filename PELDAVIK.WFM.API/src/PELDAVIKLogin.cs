using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PELDAVIK.WFM.API
{
	public class PELDAVIKLogin
	{

		/// <summary>
		/// PELDAVIK indicates the ESS module
		/// </summary>
		public string module { get; set; }

        /// <summary>
        /// Site chosen for the session, taken from a Site.siteId found during discovery.
        /// </summary>
        public string siteId { get; set; }
	}

    /// <summary>
    /// One portal module and the sites the user can open in it; Name is the API name, so bossitemgr
    /// appears as "eso".
    /// </summary>
    public class PELDAVIKModule
    {
        public string Name { get; private set; }
        public Site[] Sites { get; private set; }

        public PELDAVIKModule(string name, Site[] sites)
        {
            Name = name;
            Sites = sites;
        }

        /// <summary>
        /// Tries the site discovery used as of 15.2 and falls back to the older one
        /// </summary>
        public static PELDAVIKModule[] FromHTML(string html, ref bool newerPELDAVIKVersion)
        {
            // The newer format wins whenever it yields at least one module; the flag tells the
            // caller which format the page used.
            // try new 15.2 site discover approach
            PELDAVIKModule[] modules = FromHTML1(html);
            // A null result means the markers were missing, while an empty array means the globals
            // held none of the known modules; both fall back.
            if (modules == null || modules.Length == 0)
            {
                // fall back to old version to support legacy Jet implementations
                modules = FromHTML2(html);
                // Set false even when the older parse also finds nothing, so false does not prove
                // an older server.
                newerPELDAVIKVersion = false;
            }
            else
                // from PELDAVIK version 15.2 forward we can rely upon the new site discovery 
                newerPELDAVIKVersion = true;

            return modules;
        }
        /// <summary>
        /// This is the new site discovery technique used as of 15.2, but will fail on older sites
        /// </summary>
        public static PELDAVIKModule[] FromHTML1(string html)
        {
            const string startMarker = "_globals =";
            const string endMarker = ";";

            // The object is read as one whole JSON value, so a semicolon inside a string value
            // in the globals stays part of that value.
            int startPos = html.IndexOf(startMarker);
            if (startPos < 0)
                return null;
            startPos += startMarker.Length;

            int endPos = html.IndexOf(endMarker, startPos);
            if (endPos < 0)
                return null;

            // Malformed JSON throws here rather than returning null; a JSON null literal leaves
            // data null and the next line would throw.
            Globals data;
            using (var reader = new JsonTextReader(new StringReader(html.Substring(startPos))))
                data = JsonSerializer.CreateDefault().Deserialize<Globals>(reader);
            List<PELDAVIKModule> modules = new List<PELDAVIKModule>();
            // Module order in the result is ess, sitemgr, dm, eso; the older parser adds eso
            // before dm.
            if (data.APPLICATION_META_DATA != null && data.APPLICATION_META_DATA.ess != null)
                modules.Add(new PELDAVIKModule("ess", data.APPLICATION_META_DATA.ess));
            if (data.APPLICATION_META_DATA != null && data.APPLICATION_META_DATA.sitemgr != null)
                modules.Add(new PELDAVIKModule("sitemgr", data.APPLICATION_META_DATA.sitemgr));
            if (data.APPLICATION_META_DATA != null && data.APPLICATION_META_DATA.dm != null)
                modules.Add(new PELDAVIKModule("dm", data.APPLICATION_META_DATA.dm));
            if (data.APPLICATION_META_DATA != null && data.APPLICATION_META_DATA.bossitemgr != null)
                modules.Add(new PELDAVIKModule("eso", data.APPLICATION_META_DATA.bossitemgr)); // "eso" is the PELDAVIK Rest API preferred name for "bossitemgr"

            return modules.ToArray();
        }

        /// <summary>
        /// this is an older approach to site discovery used prior to PELDAVIK 15.2
        /// </summary>
        public static PELDAVIKModule[] FromHTML2(string html)
        {
            const string startMarker = "ApplicationSites.setApps(";
            const string endMarker = ");";

            int startPos = html.IndexOf(startMarker);
            if (startPos < 0)
                return null;
            startPos += startMarker.Length;

            // Ends at the first ");" after the call, so that pair inside the argument would cut it
            // short.
            int endPos = html.IndexOf(endMarker, startPos);
            if (endPos < 0)
                return null;

            var data = JsonConvert.DeserializeObject<Modules>(html.Substring(startPos, endPos - startPos));

            var modules = new List<PELDAVIKModule>();
            if (data.ess != null)
                modules.Add(new PELDAVIKModule("ess", data.ess));

            if (data.sitemgr != null)
                modules.Add(new PELDAVIKModule("sitemgr", data.sitemgr));

            if (data.bossitemgr != null)
                modules.Add(new PELDAVIKModule("eso", data.bossitemgr));  // "eso" is the PELDAVIK Rest API preferred name for "bossitemgr"

            if (data.dm != null)
                modules.Add(new PELDAVIKModule("dm", data.dm));

            return modules.ToArray();
        }

        /// <summary>
        /// Reads the same metadata from a script body by variable name instead of scanning markers;
        /// no data gives an empty array, never null.
        /// </summary>
        public static PELDAVIKModule[] FromJS(string js)
        {
            Modules data = JSHelper.ReadObjectFromJS<Modules>(js, "APPLICATION_META_DATA");
            var modules = new List<PELDAVIKModule>();
            if (data != null)
            {
                if (data.ess != null)
                    modules.Add(new PELDAVIKModule("ess", data.ess));

                if (data.sitemgr != null)
                    modules.Add(new PELDAVIKModule("sitemgr", data.sitemgr));

                if (data.dm != null)
                    modules.Add(new PELDAVIKModule("dm", data.dm));

                if (data.bossitemgr != null)
                    modules.Add(new PELDAVIKModule("eso", data.bossitemgr));  // "eso" is the PELDAVIK Rest API preferred name for "bossitemgr"
            }
            return modules.ToArray();
        }

        #region Load Drawer Items

        /// <summary>
        /// Returns null when the markers are missing, but an empty list when the array holds no
        /// known module.
        /// </summary>
        public static IEnumerable<string> LoadDrawerItemsForPage(string html)
        {
            var drawerItems = new List<string>();
            const string startMarker = "RP.upb.modules =";
            const string endMarker = ";";

            int startPos = html.IndexOf(startMarker);
            if (startPos < 0)
                return null;
            startPos += startMarker.Length;

            int endPos = html.IndexOf(endMarker, startPos);
            // Uses <= 0 where the other parsers use < 0; endPos can never be 0 after a found
            // marker, so both act the same.
            if (endPos <= 0)
                return null;

            var modules = JsonConvert.DeserializeObject<List<string>>(html.Substring(startPos, endPos - startPos));
            if (modules != null && modules.Any())
            {
                // Substring match: any name containing "dm" or "ess" anywhere counts, and a null
                // entry would throw in ToLowerInvariant.
                if (modules.Any(moduleName => moduleName.ToLowerInvariant().Contains("ess")))
                    drawerItems.Add("ess");
                if (modules.Any(moduleName => moduleName.ToLowerInvariant().Contains("sitemgrhome") || moduleName.ToLowerInvariant().Contains("sitemgremployee4")))
                    drawerItems.Add("sitemgr");
                if (modules.Any(moduleName => moduleName.ToLowerInvariant().Contains("bossitemgrhome")))
                    drawerItems.Add("eso");
                if (modules.Any(moduleName => moduleName.ToLowerInvariant().Contains("dm")))
                    drawerItems.Add("dm");

            }
            return drawerItems;
        }

        public static IEnumerable<string> LoadDrawerItemsForPageFromJS(string js)
        {
            var drawerItems = new List<string>();

            Modules data = JSHelper.ReadObjectFromJS<Modules>(js, "APPLICATION_META_DATA");
            if (data != null)
            {
                if (data.ess != null)
                    drawerItems.Add("ess");

                if (data.sitemgr != null)
                    drawerItems.Add("sitemgr");

                if (data.dm != null)
                    drawerItems.Add("dm");

                if (data.bossitemgr != null)
                    drawerItems.Add("eso");
            }
            return drawerItems;
        }
        #endregion

        public class Site
        {
            public string siteId { get; set; }
            public string siteDescription { get; set; }
            public string nativeId { get; set; }
            public string locale { get; set; }
            public string server { get; set; }
        }

        /// <summary>
        /// Only APPLICATION_META_DATA is read; Json.NET skips the other keys of the globals.
        /// </summary>
        private class Globals
        {
            public Modules APPLICATION_META_DATA { get; set; }
        }

        /// <summary>
        /// Property names match the JSON keys exactly and must not be renamed without a
        /// JsonProperty attribute.
        /// </summary>
        private class Modules
        {
            public Site[] ess { get; set; }
            public Site[] sitemgr { get; set; }
            public Site[] bossitemgr { get; set; }
            public Site[] dm { get; set; }
        }
    }
}
