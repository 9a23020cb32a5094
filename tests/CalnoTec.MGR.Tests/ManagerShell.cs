/*
 * Builds, inside the test process, everything the manager screens need: a WfmStub server, a Siesta
 * client signed in to it, and the framework's container. The container holds the manager services,
 * with this class registered as presenter, alert box, app and analytics sink. The constructor's
 * order matters: startup and file schemes come first, then registrations, then the base URI,
 * sign-in and version fetch, and finally the site id. Navigation and alerts are only recorded, and
 * view models come from Open without going through the presenter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using TinyIoC;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.Services;

namespace CalnoTec.MGR.Tests
{
	/// <summary>
	/// The server in-process, a Siesta client signed in as the manager the way PELDAVIKSessionService signs in,
	/// and the framework's container with the manager services on that client; navigation and alerts are recorded.
	/// </summary>
	public sealed class ManagerShell : IDisposable, IConsortiumPresenter, IAlertBox, CalnoTec.Core.Services.Abstract.IFirebaseAnalyticsService, IMobileApp
	{
		/// <summary>
		/// Disposed together with the shell; its BaseUri is where the client is pointed in the
		/// constructor.
		/// </summary>
		public readonly WfmStub.WfmServer Server = WfmStub.WfmServer.Start(0);
		public readonly ISiestaClient Client = new SiestaClient(new Siesta.Client.SiestaHttpClient());
		public readonly List<string> Alerts = new List<string>();
		/// <summary>
		/// Each Show call adds the requested view model type with its parameters. Nothing is
		/// created, so tests read the last entry to see where a screen navigated.
		/// </summary>
		public readonly List<Tuple<Type, IDictionary<string, string>>> Shown = new List<Tuple<Type, IDictionary<string, string>>>();
		public readonly List<ConsortiumViewModel> Closed = new List<ConsortiumViewModel>();

		public ManagerShell(string login = "manager", string password = "Manager1")
		{
			// Startup runs before any Resolve so the container is populated. The registrations
			// below follow it, so these instances are the ones the screens resolve.
			ConsortiumStartup.Start(typeof(AppService).Assembly, typeof(PELDAVIKSessionService).Assembly, typeof(IJDAVersionService).Assembly);
			var c = TinyIoCContainer.Current;
			// A fresh folder per shell under the temp path keeps each test's files apart. It holds
			// a minimal configuration and a Default theme.
			var root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mgr-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "assets/Themes/Default"));
			System.IO.File.WriteAllText(System.IO.Path.Combine(root, "assets/Configuration.json"), "{\"AppName\":\"Test\"}");
			System.IO.File.WriteAllText(System.IO.Path.Combine(root, "assets/Themes/Default/Theme.json"), "{\"PrimaryColor\":\"#111111\"}");
			var files = c.Resolve<FileService>();
			foreach (var scheme in new[] { "documents", "downloads", "assets" })
				files.RegisterScheme(scheme, new FileSchemeLocal(System.IO.Path.Combine(root, scheme)));
			files.RegisterScheme("theme", new FileSchemeLocal(System.IO.Path.Combine(root, "assets/Themes")));
			c.Register<IConsortiumPresenter>(this);
			c.Register<IAlertBox>(this);
			c.Register<IMobileApp>(this);
			// Platform services with no use in these screens get DispatchProxy objects that answer
			// every call with a default value.
			c.Register<ICryptographyService>(Unused<ICryptographyService>.Of());
			c.Register<IMobileDevice>(Unused<IMobileDevice>.Of());
			c.Register<IConsortiumClientProvider>(Unused<IConsortiumClientProvider>.Of());
			c.Register<CalnoTec.Core.Services.Abstract.ISettingsService, SettingsService>().AsSingleton();
			c.Register<PELDAVIK.WFM.API.Services.BlockedApiEndpoints.IBlockedApiEndpointsService, PELDAVIK.WFM.API.Services.BlockedApiEndpoints.BlockedApiEndpointsService>().AsSingleton();
			c.Register<ISiestaClient>(Client);
			// The platform-free registrations of the app's shared setup (015 SharedSetup) that the manager screens use.
			c.Register<IJDAVersionService, PELDAVIK.WFM.API.Services.PELDAVIKVersionService>().AsSingleton();
			c.Register<IBusinessUnitService, PELDAVIK.WFM.API.Services.BusinessUnit.BusinessUnitService>().AsSingleton();
			c.Register<CalnoTec.Core.ITimeFormatService, TimeFormatService>().AsSingleton();
			c.Register<CalnoTec.Core.Services.Abstract.IAnalyticsService, CoreAnalyticsService>().AsSingleton();
			c.Register<CalnoTec.Core.Services.Abstract.IFirebaseAnalyticsService>(this);
			c.Register<PELDAVIK.WFM.API.Services.Abstract.IFeatureConfigurationService, PELDAVIK.WFM.API.Services.Configuration.FeatureConfigurationService>().AsSingleton();
			c.Register<CalnoTec.Core.Services.Abstract.ILoginMessagePopupService, LoginMessagePopupService>().AsSingleton();
			Client.SetBaseUri(Server.BaseUri, null);
			// Signs in synchronously with .Result before any screen opens. A refused login throws,
			// so the test fails here rather than later on an unauthenticated call.
			var reply = Client.Send<string>(new PELDAVIKSessionService.FormRequest { BodyObject = new SessionLoginRequest { loginName = login, password = password } }).Result;
			if (!reply.Success)
				throw new InvalidOperationException("sign-in refused");
			// Version information is fetched over the same signed-in client, after sign-in and
			// before the site id is set.
			c.Resolve<IJDAVersionService>().FetchVersionInformation(Client).Wait();
			c.Resolve<ISiteMgrService>().SiteId = "100";
		}

		/// <summary>
		/// Creates the view model directly from the type, with the anonymous object's properties
		/// turned into string parameters. Show is not called, so Shown stays unchanged and no
		/// view-opened callback runs.
		/// </summary>
		public T Open<T>(object parameters = null) where T : ConsortiumViewModel =>
			(T)ConsortiumViewModel.Create(typeof(T), Consortium.Client.Core.Utility.MethodUtility.ToJsonParameters(null, parameters));

		public static async Task Until(Func<bool> done)
		{
			// Polls at most 200 times with 25 ms delays, about 5 seconds, then asserts the
			// condition. A load that never finishes therefore fails the test instead of hanging
			// it.
			for (var i = 0; i < 200 && !done(); i++)
				await Task.Delay(25);
			Xunit.Assert.True(done());
		}

		public void Show(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source) => Shown.Add(Tuple.Create(viewModelType, parameters));
		public void Close(ConsortiumViewModel viewModel, ViewCloseType closeType) => Closed.Add(viewModel);
		/// <summary>
		/// Alert messages are kept in Alerts, and none of these dialog methods invokes the button
		/// callback it is given.
		/// </summary>
		public void ShowOK(string title, string message, Action<int> action = null) => Alerts.Add(message);
		public Task ShowOKAsync(string title, string message) { Alerts.Add(message); return Task.CompletedTask; }
		public void ShowYesNo(string title, string message, Action<int> action) => Alerts.Add(message);
		public void Show(string title, string message, string positiveButton, string negativeButton, Action<int> action) => Alerts.Add(message);
		public void ShowOptions(string title, string message, List<string> options, string cancel, Action<int> action) => Alerts.Add(message);
		/// <summary>
		/// Asynchronous dialogs answer at once: options with index 0, and input with 0 and the
		/// passed text unchanged.
		/// </summary>
		public Task<int> ShowOptionsAsync(string title, string message, List<string> options, string cancel) => Task.FromResult(0);
		public Task<Tuple<int, string>> ShowInputAsync(string title, string message, KeyboardType keyboard, string text, string okButton, string cancelButton, int maxLength, bool secure) => Task.FromResult(Tuple.Create(0, text));
		public void DismissAll(int result = 0) { }
		public string Id => "com.calnotec.test";
		public string Version => "1.0";
		public string BuildVersion => "1";
		public void Register() { }
		public void SetSessionParam(CalnoTec.Core.Constants.AnalyticsCustomDimensions paramIndex, string param) { }
		public void SetUserId(string userId) { }
		public void ClearUserId() { }
		public void TrackScreenView(string screenName) { }
		public void TrackAction(string categoryName, string actionName) { }
		public void TrackAction(string categoryName, string actionName, string value) { }
		public void SetUserProperty(string key, string value) { }
		public void ClearUserProperty(string key) { }

		/// <summary>
		/// Stops only the server.
		/// </summary>
		public void Dispose() => Server.Dispose();

		/// <summary>A platform service the manager screens never call (device key storage); any call returns the default.</summary>
		public class Unused<T> : System.Reflection.DispatchProxy
		{
			/// <summary>
			/// DispatchProxy.Create requires T to be an interface; the proxy routes every member
			/// call to Invoke below.
			/// </summary>
			public static T Of() => Create<T, Unused<T>>();
			/// <summary>
			/// typeof(void) counts as a value type, so it is excluded before
			/// Activator.CreateInstance, which gives a zeroed struct for other value types.
			/// Reference types, Task among them, get null.
			/// </summary>
			protected override object Invoke(System.Reflection.MethodInfo method, object[] args) => method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
		}
	}
}
