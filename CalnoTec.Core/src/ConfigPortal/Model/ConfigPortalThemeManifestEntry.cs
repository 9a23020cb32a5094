namespace CalnoTec.Core.ConfigPortal.Model
{
    /// <summary>
    /// One theme the config portal offers a customer: where its zip is and the MD5 of that zip.
    /// </summary>
    public class ConfigPortalThemeManifestEntry
    {
        public string ThemeGuid { get; set; }
        public string ThemeName { get; set; }
        public string ThemeUrl { get; set; }
        public string Md5Hash { get; set; }
        public bool IsDefault { get; set; }
    }
}
