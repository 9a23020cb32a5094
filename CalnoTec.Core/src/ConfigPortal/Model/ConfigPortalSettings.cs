using System;
using System.Collections.Generic;

namespace CalnoTec.Core.ConfigPortal.Model
{
    /// <summary>
    /// What the device keeps of the config portal: the applied theme and the last manifest.
    /// </summary>
    public class ConfigPortalSettings
    {
        public string CurrentThemeGUID { get; set; }
        public string CurrentThemeMD5 { get; set; }
        public List<ConfigPortalThemeManifestEntry> CurrentManifest { get; set; }
        public DateTime LastContactWithConfigPortal { get; set; }
    }
}
