using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using Consortium.Client.Core;
using CalnoTec.Core.App;
using static PELDAVIK.WFM.API.PELDAVIKModule;

namespace CalnoTec.Core
{
    /// <summary>
    /// The sites of a module, narrowed by a search text; FilteredSites publishes the list again
    /// whenever the module or the text changes.
    /// </summary>
    [ConsortiumService]
    public class PELDAVIKFilteredSiteService
    {
        private readonly BehaviorSubject<List<Site>> _filteredSites = new BehaviorSubject<List<Site>>(new List<Site>());
        private Site[] _sites = new Site[0];
        private string _filter;

        public IObservable<List<Site>> FilteredSites { get { return _filteredSites; } }

        public void GetSites(SiteManagerFunctionModule module)
        {
            _sites = module?.AvailableSites ?? new Site[0];
            Publish();
        }

        /// <summary>
        /// Keeps the sites whose id or description contains the text, ignoring case; an empty
        /// text keeps all.
        /// </summary>
        public void SetFilter(string filter)
        {
            _filter = filter;
            Publish();
        }

        private void Publish()
        {
            var sites = string.IsNullOrEmpty(_filter) ? _sites : _sites.Where(s => Contains(s.siteDescription) || Contains(s.siteId)).ToArray();
            _filteredSites.OnNext(sites.ToList());
        }

        private bool Contains(string value)
        {
            return value != null && value.IndexOf(_filter, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }
    }
}
