/*
 * Reads the demo's work items from the embedded JSON file on the first call and keeps that list,
 * so later calls return the same list object without reading again.
 */
using System.Collections.Generic;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using CalnoTec.Core.DEMO.Model.WorkItem;
using CalnoTec.Core.DEMO.Services.Abstract;

namespace CalnoTec.Core.DEMO.Services
{
    /// <summary>The work items of demo://WorkItems.json, read once.</summary>
    [ConsortiumService]
    public class WorkItemService : IWorkItemService
    {
        private readonly IFileService _files;
        private List<WorkItem> _items;

        public WorkItemService(IFileService files)
        {
            _files = files;
        }

        /// <summary>
        /// A null read leaves _items null, so the next call reads the file again.
        /// </summary>
        public List<WorkItem> GetWorkItems() => _items ?? (_items = _files.ReadJSON<List<WorkItem>>("demo://WorkItems.json"));
    }
}
