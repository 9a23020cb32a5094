using System;
using System.Linq;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using TinyIoC;
using CalnoTec.Core.DEMO;
using CalnoTec.Core.DEMO.Services.Abstract;
using CalnoTec.Core.DM;
using CalnoTec.Core.DM.Services.Abstract;
using CalnoTec.MGR.Tests;

namespace CalnoTec.DM.Tests
{
	/// <summary>The platform modules (012 DMModule, 016 DEMOModule) without their Android references.</summary>
	public class DistrictModule : DMModuleCore, IDMModule { }
	public class DemoModule : DEMOModuleCore, IDemoModule { }

	/// <summary>
	/// The manager signed in on the server in-process (the MGR tests' shell), with the DM module set up on the
	/// district the server's globals give the manager, as the session sets its modules up, and the modules' schemes.
	/// </summary>
	public sealed class DMShell : IDisposable
	{
		public readonly ManagerShell Manager = new ManagerShell();
		public readonly DistrictModule District = new DistrictModule();

		public DMShell()
		{
			var files = TinyIoCContainer.Current.Resolve<FileService>();
			files.RegisterScheme("dm", new FileSchemeEmbedded(typeof(DMModuleCore)));
			files.RegisterScheme("demo", new FileSchemeEmbedded(typeof(DEMOModuleCore), null));
			TinyIoCContainer.Current.Register<IDMModule>(District);
			TinyIoCContainer.Current.Register<IDemoModule>(new DemoModule());
			var globals = Manager.Client.Get<string>("portal/globals.js?siteId=100").Result.Object;
			District.AvailableSites = PELDAVIKModule.FromJS(globals).Single(m => m.Name == "dm").Sites;
			District.CurrentSite = District.AvailableSites[0];
			if (!District.Setup(Manager.Client).Result)
				throw new InvalidOperationException("district not set up");
		}

		public WfmStub.Store State => Manager.Server.State;

		public T Open<T>(object parameters = null) where T : ConsortiumViewModel => Manager.Open<T>(parameters);

		public void Dispose() => Manager.Dispose();
	}
}
