using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Content;
using AndroidHost;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	/// <summary>
	/// The server in-process and the app started as the host starts it, with its selected environment (the app's
	/// user environments file in its data folder, then chosen in its settings) pointing at the server.
	/// </summary>
	public sealed class EssApp : IDisposable
	{
		public readonly WfmStub.WfmServer Server = WfmStub.WfmServer.Start(0);
		internal static readonly string Documents = Path.Combine(Path.GetTempPath(), "android-host", "data", "com.calnotec.wfm", "Documents");

		/// <summary>The device's main thread, as the host runs it: the app starts on it, and its posted work and awaits come back to it.</summary>
		static EssApp()
		{
			using var started = new System.Threading.ManualResetEventSlim();
			new System.Threading.Thread(() =>
			{
				Android.OS.Looper.PrepareMainLooper();
				System.Threading.SynchronizationContext.SetSynchronizationContext(new MainThreadContext(System.Threading.SynchronizationContext.Current));
				started.Set();
				while (true)
					if (Android.OS.Looper.MainLooper.RunPending() == 0)
						System.Threading.Thread.Sleep(5);
			}) { IsBackground = true }.Start();
			started.Wait();
		}

		public EssApp()
		{
			Directory.CreateDirectory(Documents);
			var edits = Guid.NewGuid();
			File.WriteAllText(Path.Combine(Documents, $"UserEdittedConfig_{edits}.json"), "{\"CanResetPassword\":\"true\"}");
			File.WriteAllText(Path.Combine(Documents, "UserEnvironments.json"), $"[{{\"Name\":\"Test\",\"Address\":\"{Server.BaseUri}\",\"Theme\":\"Default\",\"Editable\":true,\"EditedConfigID\":\"{edits}\"}}]");
			// A new start shows none of the dialogs an earlier test left open.
			Android.App.Dialog.Showing.Clear();
			// Nor the terms of use an earlier test accepted: the app keeps them in its in-memory cache, which a new start empties.
			Akavache.BlobCache.Secure.Invalidate(CalnoTec.Core.Services.TermsOfUseService.USER_CACHE_KEY).Wait();
			Device.Launch();
			// The sign-in screen's start-up reads the bundled environment's settings; another is chosen once it has ended.
			System.Threading.SpinWait.SpinUntil(() => (Screen as CalnoTec.Core.ViewModels.PELDAVIKSessionViewModel)?.HasStartupFinished == true, 10000);
			// Chosen as the settings screen chooses it, which also applies the environment's edited configuration; the sign-in
			// screen then takes it and fills in the user name stored for it, before anything is typed.
			var screen = (CalnoTec.Core.ViewModels.PELDAVIKSessionViewModel)Screen;
			var filled = false;
			screen.PropertyChanged += (sender, e) => filled |= e.PropertyName == "UserName" && screen.WFMAddress == Server.BaseUri.ToString();
			var config = Resolve<IConfigurationService>();
			config.SetEnvironment(config.Environments.Single(e => e.Name == "Test"));
			System.Threading.SpinWait.SpinUntil(() => filled, 10000);
			// A user who has answered the quick sign-in offer: a sign-in goes straight on.
			Resolve<CalnoTec.Core.Services.Abstract.ISettingsService>().AutoLoginMode = CalnoTec.Core.Models.AutoLoginMode.Disabled;
		}

		/// <summary>The main thread's context: the looper's, counting the app's async void methods under way on it (a screen taking its return).</summary>
		sealed class MainThreadContext : System.Threading.SynchronizationContext
		{
			internal static int Running;
			readonly System.Threading.SynchronizationContext m_looper;
			public MainThreadContext(System.Threading.SynchronizationContext looper) { m_looper = looper; }
			public override void Post(System.Threading.SendOrPostCallback d, object state) => m_looper.Post(d, state);
			public override void OperationStarted() => System.Threading.Interlocked.Increment(ref Running);
			public override void OperationCompleted() => System.Threading.Interlocked.Decrement(ref Running);
			public override System.Threading.SynchronizationContext CreateCopy() => this;
		}

		public SessionService Session => TinyIoCContainer.Current.Resolve<SessionService>();

		public T Resolve<T>() where T : class => TinyIoCContainer.Current.Resolve<T>();

		public object Screen => ((ConsortiumActivity)ActivityHost.Current)?.BindContext;

		/// <summary>Types the credentials into the sign-in screen and taps Sign In; true once signed in, false once refused (signed in, once the sign-in screen has gone on).</summary>
		public async Task<bool> SignIn(string user = "alice", string password = "Password1")
		{
			var session = Assert.IsAssignableFrom<SessionViewModel>(Screen);
			// A screen signed in from stays busy until it takes its return (a sign-out's), which clears the form: typed after it.
			await Until(() => !session.IsLoggingIn);
			// The sign-in screen signs in at the environment chosen, once it has taken it.
			await Until(() => (session as CalnoTec.Core.ViewModels.PELDAVIKSessionViewModel)?.WFMAddress == Resolve<IConfigurationService>().UserSettings.Environment.Address);
			// Typed once it has ended its return (from the settings too), which clears the form.
			await Until(() => MainThreadContext.Running == 0);
			// A late refill of the stored user name (the screen taking its environment) replaces what was typed: typed again.
			for (var i = 0; i < 10 && (i == 0 || ((CalnoTec.Core.ViewModels.PELDAVIKSessionViewModel)session).UserName != user); i++)
			{
				Device.Type("username", user);
				Device.Type("password", password);
				await Task.Delay(100);
			}
			Device.Tap("signinbutton");
			await Until(() => Session.IsSignedIn || session.IsLoggingIn);
			await Until(() => Session.IsSignedIn ? Screen != session : !session.IsLoggingIn);
			return Session.IsSignedIn;
		}

		/// <summary>Signs in through the app's session service, as the sign-in screen does, and leaves the screen where it is.</summary>
		public async Task<bool> SignInSession(string user = "alice", string password = "Password1") =>
			(await Session.SignIn(new CalnoTec.Core.Models.Authentication.WfmSignInUserPass { Username = user, Password = password })).Success;

		public T Open<T>(object parameters = null) where T : ConsortiumViewModel =>
			(T)ConsortiumViewModel.Create(typeof(T), Consortium.Client.Core.Utility.MethodUtility.ToJsonParameters(null, parameters));

		/// <summary>Waits until no screen shown is loading, so that no request of a screen outlives its session or the server.</summary>
		public void Settled() =>
			System.Threading.SpinWait.SpinUntil(() => ((DroidPresenter)Resolve<IConsortiumPresenter>()).ViewModels.OfType<AppViewModel>().All(v => !v.Loading), 10000);

		public static async Task Until(Func<bool> done)
		{
			for (var i = 0; i < 400 && !done(); i++)
				await Task.Delay(25);
			Assert.True(done());
		}

		public void Dispose()
		{
			Settled();
			Session.SignOutAsync().Wait();
			// A dialog left open (the PIN offer after a sign-in) goes with the app.
			foreach (var dialog in Android.App.Dialog.Showing.ToList())
				dialog.Dismiss();
			File.Delete(Path.Combine(Documents, "UserEnvironments.json"));
			File.Delete(Path.Combine(Documents, "UserSettings.json"));
			foreach (var edits in Directory.GetFiles(Documents, "UserEdittedConfig_*.json"))
				File.Delete(edits);
			Server.Dispose();
		}
	}
}
