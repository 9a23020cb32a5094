using Android.App;
using Android.OS;
using Consortium.App.Droid;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid
{
	/// <summary>
	/// The launcher. Starts the framework over the app's assemblies: every [ConsortiumService] is
	/// registered, each setup's InitialiseFirst runs, then the framework's own registrations, then
	/// each InitialiseLast; the modules are taken in and the sign-in screen is shown, with the
	/// drawer to follow once signed in. An assembly that joins the app adds one line here.
	/// </summary>
	[Activity(Label = "@string/app_name", MainLauncher = true, Theme = "@style/Theme.Splash")]
	public class SplashActivity : Activity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			AppFramework.Start(typeof(PELDAVIKSessionViewModel), typeof(PELDAVIKDrawerViewModel),
				typeof(SplashActivity).Assembly,
				typeof(PELDAVIKSessionViewModel).Assembly);
			Finish();
		}
	}
}
