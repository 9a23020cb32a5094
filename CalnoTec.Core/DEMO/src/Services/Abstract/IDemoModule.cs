using Consortium.App.Core;

namespace CalnoTec.Core.DEMO.Services.Abstract
{
    /// <summary>The demo module.</summary>
    public interface IDemoModule : IAppModule
    {
    }

    /// <summary>The demo's work items.</summary>
    public interface IWorkItemService
    {
        System.Collections.Generic.List<Model.WorkItem.WorkItem> GetWorkItems();
    }
}
