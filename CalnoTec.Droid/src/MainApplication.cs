using System;
using System.IO;
using Android.App;
using Android.Runtime;
using Consortium.Client.Droid;

namespace CalnoTec.Droid
{
	/// <summary>
	/// The app's Application. Before any screen is made it registers each Resource class with the
	/// Resources folder it was made from (copied beside the program); the app's own folder, whose
	/// ids are in the shared Resource class, comes first so that its values and Assets are found
	/// first. An Android project that joins the app adds one line here.
	/// </summary>
	[Application(Label = "@string/app_name")]
	public class MainApplication : Application
	{
		public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public override void OnCreate()
		{
			base.OnCreate();
			Register(typeof(Shared.Resource), "CalnoTec.Droid");
			Register(typeof(Shared.Resource), "CalnoTec.Droid.Shared");
			Register(typeof(ESS.Resource), "CalnoTec.Droid.ESS");
			Register(typeof(MGR.Resource), "CalnoTec.Droid.MGR");
			Register(typeof(DM.Resource), "CalnoTec.Droid.DM");
			Register(typeof(DEMO.Resource), "CalnoTec.Droid");
			Register(typeof(Consortium.App.Droid.Resource), "Consortium.App.Droid");
		}

		private static void Register(Type resource, string project)
		{
			ConsortiumResources.Register(resource, Path.Combine(AppContext.BaseDirectory, project, "Resources"));
		}
	}
}
