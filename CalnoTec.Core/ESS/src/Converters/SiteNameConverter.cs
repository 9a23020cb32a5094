/*
 * Two string converters for site names. One shows a given name or falls back to the current site's
 * name from the session. The other keeps only what follows a localised store keyword.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Shared;
using System;
using System.Linq;
using TinyIoC;
using CalnoTec.Core.ESS.Models.Scheduling;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.ESS.Converters
{
    public class CurrentSiteNameConverter : BindingValueConverter<string, string>
    {
        protected override string Convert( string source, object parameter )
        {

            var sessionService = TinyIoCContainer.Current.Resolve<PELDAVIKSessionService>();

            string storeName = String.Empty;

            var m_coreModule = sessionService.GetModule<ESSModuleCore>();
            // Falls back to the site id as text, and uses SiteSettings.GetSiteName() instead when
            // settings are loaded. With no module or no site, the name stays empty.
            if (m_coreModule != null && m_coreModule.CurrentSite != null)
            {
                storeName = String.Format("{0}", m_coreModule.CurrentSite.siteId);
                if (m_coreModule.SiteSettings != null)
                {
                    storeName = m_coreModule.SiteSettings.GetSiteName();
                }
            }

            if( !String.IsNullOrEmpty( source ) )
            {
                return source;
            }

            return storeName;
        }
    }

    public class SiteNameToStoreIDConverter : BindingValueConverter<string, string>
    {
        protected override string Convert(string source, object parameter)
        {
            var stringService = TinyIoCContainer.Current.Resolve<IStringService>();

            var keyword = stringService.Get("store_keyword");
            var returnValue = source;
            // Keeps the text after the first occurrence of the keyword; a null source, or one
            // without the keyword, is returned as is. Example: keyword "Store " turns "Main Store
            // 42" into "42".
            if (source != null && source.Contains(keyword))
            {
                returnValue = source.Substring(source.IndexOf(keyword) + keyword.Length);
            }

            return returnValue;
        }
    }
}
