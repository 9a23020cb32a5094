using Android.App;
using Consortium.Client.Droid;

namespace Consortium.App.Droid
{
	/// <summary>A screen that only tells what went wrong, under the theme's logo.</summary>
	[Activity]
	public class ErrorView : ConsortiumNavigationView
	{
		public ErrorView() : base(Resource.Layout.ErrorView)
		{
		}
	}
}
