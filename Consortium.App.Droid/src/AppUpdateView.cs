using Android.App;
using Consortium.App.Core;
using Consortium.Client.Droid;

namespace Consortium.App.Droid
{
	/// <summary>
	/// The update prompt: the version on offer and the Install, Skip and Close buttons its view
	/// model shows. Back closes it as Close does, so not during a download.
	/// </summary>
	[Activity]
	public class AppUpdateView : ConsortiumNavigationView
	{
		public AppUpdateView() : base(Resource.Layout.AppUpdateView)
		{
		}

		public override void OnBackPressed()
		{
			(BindContext as AppUpdateViewModel)?.OnClose();
		}
	}
}
