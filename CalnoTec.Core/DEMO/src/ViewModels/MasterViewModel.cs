/*
 * The master view model takes the whole work item list when it is constructed. Selecting an item
 * navigates to the detail view and passes only its Id. The detail view model asks the service for
 * the list again in OnViewInit and picks the item with that id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.DEMO.Model.WorkItem;
using CalnoTec.Core.DEMO.Services.Abstract;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.DEMO.ViewModels
{
    /// <summary>The master list of work items; picking one shows its detail beside the list.</summary>
    public class MasterViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "DEMO: Master";

        public List<WorkItem> WorkItems { get; }

        /// <summary>
        /// The Id goes under the name "id", which WorkItemDetailViewModel reads back with GetInt.
        /// </summary>
        public ICommand ItemSelectedCommand => new ConsortiumCommand<WorkItem>(item => ShowViewModel<WorkItemDetailViewModel>(new { id = item.Id }));

        public MasterViewModel(IConfigurationService config, IStringService localiser, IWorkItemService workItems) : base(config, localiser)
        {
            // The list is taken once, and WorkItems has no setter, so this view model never shows
            // a later list.
            WorkItems = workItems.GetWorkItems();
        }
    }

    /// <summary>One work item, found by the "id" it is opened with.</summary>
    public class WorkItemDetailViewModel : WFMViewModel
    {
        private readonly IWorkItemService _workItems;

        protected override string AnalyticsViewModelName => "DEMO: Detail";

        public WorkItem Item { get; private set; }

        public WorkItemDetailViewModel(IConfigurationService config, IStringService localiser, IWorkItemService workItems) : base(config, localiser)
        {
            _workItems = workItems;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // When no item has that id, Item is null. Item's auto setter raises nothing, so the
            // change is raised explicitly after base.OnViewInit.
            Item = _workItems.GetWorkItems().FirstOrDefault(w => w.Id == values.GetInt("id"));
            RaisePropertyChanged(() => Item);
        }
    }
}
