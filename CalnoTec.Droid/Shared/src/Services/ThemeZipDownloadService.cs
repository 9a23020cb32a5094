/*
 * Keeps the active theme as Theme.zip in the public Downloads folder and exposes it through the
 * "theme" file scheme. Initialise seeds that zip from the bundled asset zip if it is absent.
 * RevertTheme restores the asset zip and deletes the last-theme record. ApplyTheme first checks a
 * downloaded theme's MD5 against its manifest entry, then swaps the file in and records the theme
 * as the last one used.
 */
using System.IO;
using System.Security.Cryptography;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using Consortium.Client.Droid;
using Newtonsoft.Json;
using CalnoTec.Core.ConfigPortal.Model;
using CalnoTec.Core.Services;
using CalnoTec.Core;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
    public class ThemeZipDownloadService : BaseThemeZipDownloadService
    {
        private const string c_themeZip = "downloads://Theme.zip";

        public ThemeZipDownloadService(IWebClientService client, IFileService fileService)
            : base(client, fileService)
        {
            m_documentThemePath = Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads).ToString();
        }

        public override void Initialise()
        {
            if (!m_fileSystem.Exists(c_themeZip))
            {
                Copy(c_assetZip, c_themeZip);
            }
        }

        protected override void RevertTheme()
        {
            m_fileSystem.UnregisterScheme("theme");
            Copy(c_assetZip, c_themeZip);
            m_fileSystem.RegisterScheme("theme", new FileSchemeZipUnpacked(Path.Combine(m_documentThemePath, "Theme.zip")));
            m_fileSystem.Delete(c_lastThemeUsed);
        }

        protected override bool ApplyTheme(ConfigPortalThemeManifestEntry theme)
        {
            // The Base64 MD5 of the downloaded file must equal the manifest's Md5Hash exactly; on
            // a mismatch nothing is changed and the method returns false.
            string encryptedZipFilePath = GetSchemeDownloadPath($"{theme.ThemeGuid}.zip");
            string md5Hash = string.Empty;

            using (var md5 = MD5.Create())
            {
                using (var stream = m_fileSystem.Open(encryptedZipFilePath))
                {
                    md5Hash = System.Convert.ToBase64String(md5.ComputeHash(stream));
                }
            }

            if (!theme.Md5Hash.Equals(md5Hash))
            {
                return false;
            }

            // The scheme is unregistered while the zip is replaced, then registered again over the
            // new file.
            m_fileSystem.UnregisterScheme("theme");
            Copy(encryptedZipFilePath, c_themeZip);
            m_fileSystem.RegisterScheme("theme", new FileSchemeZipUnpacked(Path.Combine(m_documentThemePath, "Theme.zip")));
            m_fileSystem.WriteJSON(c_lastThemeUsed, theme);

            return true;
        }
    }
}
