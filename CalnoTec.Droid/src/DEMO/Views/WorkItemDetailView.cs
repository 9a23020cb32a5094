using System;

using Consortium.Client.Droid;

namespace CalnoTec.Droid.DEMO.Views
{
	/// <summary>
	/// The picked work item, shown in the master view's detail panel; its texts are bound in the layout.
	/// </summary>
	public class WorkItemDetailView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(MasterView);

		public WorkItemDetailView () : base (Resource.Layout.WorkItemDetailView)
		{
		}
	}
}
