/*
 * Finds out which release the scheduling server runs by fetching its "about" page through the
 * given client and reading a version string out of the HTML. FetchVersionInformation clears the
 * four public properties, parses the page with HtmlAgilityPack and tries two page layouts in turn:
 * first a table found by id, then a table found by its "Sitemgr Connection" header. Both layouts
 * end in ParsePELDAVIKVersion, which pulls out the dotted number and maps its major and minor
 * parts to a PELDAVIKVersion value. The properties are shared state, so read them only after the
 * awaited fetch has finished.
 */
using System;
using System.Threading.Tasks;
using HtmlAgilityPack;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using System.Text.RegularExpressions;
using System.Linq;

namespace PELDAVIK.WFM.API.Services
{
    /// <summary>
    /// Works out the scheduling server release by scraping its "about" page, exposing both the raw
    /// text and a PELDAVIKVersion value that other services compare with ordered operators such as
    /// &gt;=.
    /// </summary>
    public class PELDAVIKVersionService : IJDAVersionService
    {
        #region Constants
        /// <summary>
        /// Table ids and the exact texts and class name that the two HTML searches compare against.
        /// </summary>
        private const string HTML_TABLE_SITEMGR_VERSION = "sitemgr-versions";
        private const string HTML_TABLE_ESS_VERSION = "ess-versions";
        private const string HTML_ROW_VERSION = "version";
        private const string HTML_SPAN_CLASS = "versionInfo";

        /// <summary>
        /// Exact header-cell text that marks the connection table in the second layout.
        /// </summary>
        private const string HTML_TABLE_SITEMGR_CONNECTION = "Sitemgr Connection";
        #endregion

        #region Public Properties
        /// <summary>
        /// Full inner text of the matched span, before the version number is pulled out of it.
        /// </summary>
        public string RawVersion { get; private set; }

        public PELDAVIKVersion Version { get; private set; }

        /// <summary>
        /// First dotted part of the version as an integer, or 0 when it is missing or not numeric.
        /// </summary>
        public int MajorVersion { get; private set; }

        /// <summary>
        /// Only the dotted number found inside RawVersion, such as "2019.2.0.1".
        /// </summary>
        public string VersionString { get; private set; }
        #endregion

        #region Constructor
        public PELDAVIKVersionService() { }
        #endregion

        #region Public Methods
        public async Task FetchVersionInformation(ISiestaClient client)
        {
            // Reset first so a failed request, a missing span or an exception leaves empty or zero
            // values and Undefined rather than results from an earlier call.
            RawVersion = string.Empty;
            MajorVersion = 0;
            VersionString = string.Empty;
            Version = PELDAVIKVersion.Undefined;

            try
            {
                var versionResult = await client.Get<string>("about");
                if (versionResult.Success)
                {
                    var data = versionResult.Object;

                    HtmlDocument doc = new HtmlDocument();
                    doc.LoadHtml(data);

                    //try 2016 theme version
                    GetSiteManagerVersionFromHTML(doc);

                    //fallback to 2017 theme version
                    if (Version == PELDAVIKVersion.Undefined)
                    {
                        // The first parse can also run and still leave Undefined, for example when
                        // the major number is 2021; this second search may then overwrite every
                        // property.
                        GetSiteManagerVersionFromHTML2017(doc);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported only when a reporting action is set, and the method
                // never rethrows, so callers should check Version instead of catching.
                ResultExtensions._exceptionReportingAction?.Invoke(ex, $"Failed to get PELDAVIK Version information. {ex.Message}");
            }
        }
        #endregion

        #region Private Methods
        private void GetSiteManagerVersionFromHTML(HtmlDocument doc)
        {
            var versionInfo = doc.DocumentNode.Descendants("table").ToList();
            // A table with the id "sitemgr-versions" wins, and "ess-versions" is tried only when
            // that id is absent.
            var sitemgrVersionInfo = versionInfo.FirstOrDefault(x => x.GetAttributeValue("id", string.Empty) == HTML_TABLE_SITEMGR_VERSION);

            if (sitemgrVersionInfo == null)
            {
                sitemgrVersionInfo = versionInfo.FirstOrDefault(x => x.GetAttributeValue("id", string.Empty) == HTML_TABLE_ESS_VERSION);
            }

            if (sitemgrVersionInfo != null)
            {
                // A row matches only when one of its cells has text exactly equal to "version", so
                // surrounding whitespace or other capitals stop the match.
                var tableRowVersion = sitemgrVersionInfo.Descendants("tr").ToList()
                    .FirstOrDefault(x => x.Descendants("td").Any(y => y.InnerText == HTML_ROW_VERSION));

                if (tableRowVersion != null)
                {
                    // The class attribute must equal "versionInfo" as a whole string, so a span
                    // with several classes is skipped.
                    var spanVersion = tableRowVersion.Descendants("span").ToList().FirstOrDefault(x => x.GetAttributeValue("class", string.Empty) == HTML_SPAN_CLASS);

                    if (spanVersion != null)
                    {
                        var value = spanVersion.InnerText;

                        ParsePELDAVIKVersion(value);
                    }
                }
            }
        }

        private void GetSiteManagerVersionFromHTML2017(HtmlDocument doc)
        {
            // Looks for the header cell by its exact text rather than by a table id.
            HtmlNode sitemgrVersion = doc.DocumentNode.Descendants("th").ToList()
                                    .FirstOrDefault(x => x.InnerText == HTML_TABLE_SITEMGR_CONNECTION);

            // td that contains text 'version'
            if (sitemgrVersion == null || sitemgrVersion.ParentNode == null || sitemgrVersion.ParentNode.ParentNode == null)
            {
                return;
            }
            // go back to table root then access descendents for concise search radius
            HtmlNode versionRow = sitemgrVersion.ParentNode.ParentNode.Descendants("td").FirstOrDefault(x => x.InnerText == HTML_ROW_VERSION);

            if (versionRow == null || versionRow.ParentNode == null)
            {
                return;
            }
            // span containing text, parent contains our search scope for span, containing our span of interest
            HtmlNode spanVersion = versionRow.ParentNode.Descendants("span").ToList().FirstOrDefault(x => x.GetAttributeValue("class", string.Empty) == HTML_SPAN_CLASS);

            if (spanVersion == null)
            {
                return;
            }
            var value = spanVersion.InnerText;

            ParsePELDAVIKVersion(value);
        }

        private void ParsePELDAVIKVersion(string input)
        {
            Regex versionRegex = new Regex(@"\d+(\.\d+)+");//finds string like 2012.1.0.7
            // The pattern needs at least one dot and takes the first match, so "Release
            // 2019.2.0.1" gives "2019.2.0.1". With no match, Value is an empty string, Split gives
            // [""], and major becomes 0.
            var output = versionRegex.Match(input).Value;

            var versionParts = output.Split('.');

            if (!int.TryParse(versionParts[0], out int major))
            {
                major = 0;
            }
            // These properties are set even when no release is recognised below, so RawVersion and
            // VersionString still show what the page said.
            RawVersion = input;
            MajorVersion = major;
            VersionString = output;
            // Any major and minor pair that the switch does not map, such as 2019.3 or 2020.2,
            // leaves this Undefined value in place.
            Version = PELDAVIKVersion.Undefined;
            switch (major)
            {
                case 2012:
                    Version = PELDAVIKVersion.V2012;
                    break;
                case 2013:
                    Version = PELDAVIKVersion.V2013R1;
                    break;
                // Majors 8 and 9 are the numbers the page gives for the 2014 and 2015 releases.
                case 8:
                    Version = PELDAVIKVersion.V2014R1;
                    break;
                case 9:
                    Version = PELDAVIKVersion.V2015R1;
                    break;
                case 2016:
                    Version = PELDAVIKVersion.V2016R1;
                    break;
                case 2017:
                    // For 2017, a minor of 2 or more gives R3, so 2017.2 and 2017.5 are both R3;
                    // 2017.0 and 2017.1 are R2.
                    if (GetMinorVersion(versionParts) >= 2)
                    {
                        Version = PELDAVIKVersion.V2017R3;
                    }
                    else
                    {
                        Version = PELDAVIKVersion.V2017R2;
                    }
                    break;
                case 2018:
                    // For 2018, minor 1 gives R4 and minor 2 gives R5; any other minor, such as 0
                    // or 3, falls to R3.
                    if (GetMinorVersion(versionParts)== 1)
                    {
                        Version = PELDAVIKVersion.V2018R4;
                    }
                    else if (GetMinorVersion(versionParts) == 2)
                    {
                        Version = PELDAVIKVersion.V2018R5;
                    }
                    else
                    {
                        Version = PELDAVIKVersion.V2018R3;
                    }
                    break;
                case 2019:
                    if (GetMinorVersion(versionParts) == 2)
                    {
                        // The fourth part is the hotfix: "2019.2.0.1" gives HF1 and "2019.2.0.2"
                        // gives HF2, while "2019.2.0" or "2019.2.0.7" gives plain R3.
                        var hotfix = GetHotfixVersion(versionParts);
                        if(hotfix == 1)
                        {
                            Version = PELDAVIKVersion.V2019R3_HF1;
                        }
                        else if(hotfix == 2)
                        {
                            Version = PELDAVIKVersion.V2019R3_HF2;
                        }
                        else
                        {
                            Version = PELDAVIKVersion.V2019R3;
                        }
                    }
                    else if (GetMinorVersion(versionParts) == 1)
                    {
                        Version = PELDAVIKVersion.V2019R2;
                    }
                    break;
                case 2020:
                    if(GetMinorVersion(versionParts) == 1)
                    {
                        Version = PELDAVIKVersion.V2020R2;
                    }
                    break;
                default:
                    Version = PELDAVIKVersion.Undefined;
                    break;
            }


            // if the version wasn't determined due to some weird format, set it as a Master Release. This is to support methods that get called before the version can be determined.
            if(versionParts == null || versionParts.All(x => x.Equals("0")))
            {
                Version = PELDAVIKVersion.MASTER_RELEASE;
            }
        }

        private int GetMinorVersion(string[] versionParts)
        {
            int minorVersion = 0;
            // Returns 0 when there is no second part or it is not numeric; for "2018.2.0.5" it
            // returns 2.
            if (versionParts.Length > 1 && !int.TryParse(versionParts[1], out minorVersion))
            {
                minorVersion = 0;
            }
            return minorVersion;
        }

        private int GetHotfixVersion(string[] versionParts)
        {
            int hotfixVersion = 0;
            // Needs at least four parts and reads the fourth, so "2019.2.0" gives 0.
            if (versionParts.Length > 3 && !int.TryParse(versionParts[3], out hotfixVersion))
            {
                hotfixVersion = 0;
            }

            return hotfixVersion;
        }
        #endregion
    }
}
