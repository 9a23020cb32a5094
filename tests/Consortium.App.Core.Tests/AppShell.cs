/*
 * Hosts the framework for the core tests. It writes configuration, environment and two theme files
 * into a temp folder, starts the framework, and maps file schemes onto that folder. It registers
 * itself as presenter, alert box, spinner, device, app and cache store. A small HttpListener at
 * Url serves the app manager's routes and a ping, reading LatestVersion on each request. Screens
 * live on Stack: Show creates and opens them, and Close hands the closing screen's values to the
 * one beneath, then removes and disposes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Consortium.App.Core;
using Consortium.Client.Core;
using Siesta;
using TinyIoC;

namespace Consortium.App.Core.Tests
{
	/// <summary>
	/// Starts the framework on 002's services with files in a temp folder, plus the platform's
	/// parts (device, app, alerts, spinner, navigation) as small recording doubles.
	/// </summary>
	public class AppShell : IDisposable, IConsortiumPresenter, IAlertBox, ISpinnerService, IMobileDevice, IMobileApp, ICacheStore
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "appcore-" + Guid.NewGuid().ToString("N"));
		public readonly List<ConsortiumViewModel> Stack = new List<ConsortiumViewModel>();
		public readonly List<string> Alerts = new List<string>();
		/// <summary>
		/// Read by Serve on every request, so a test can change the served latest version between
		/// update checks.
		/// </summary>
		public string LatestVersion = "1.3.0";
		private readonly HttpListener m_listener = new HttpListener();

		public AppShell()
		{
			// Url is set by its initializer before the constructor body runs, so it can already be
			// written into Environments.json here.
			Write("assets/Configuration.json", "{\"CanEditEnvironments\":\"true\",\"UseAppManager\":\"true\",\"AppName\":\"Test App\"}");
			Write("assets/Environments.json", "[{\"Name\":\"Prod\",\"Address\":\"" + Url + "\",\"Theme\":\"Default\"}]");
			Write("assets/Themes/Default/Theme.json", "{\"PrimaryColor\":\"#111111\"}");
			Write("assets/Themes/Dark/Theme.json", "{\"PrimaryColor\":\"#222222\"}");
			// The files exist before startup, and the file schemes are registered right after it.
			ConsortiumStartup.Start(typeof(AppService).Assembly);
			var files = TinyIoCContainer.Current.Resolve<FileService>();
			foreach (var scheme in new[] { "documents", "downloads", "assets" })
				files.RegisterScheme(scheme, new FileSchemeLocal(Path.Combine(Root, scheme)));
			files.RegisterScheme("theme", new FileSchemeLocal(Path.Combine(Root, "assets/Themes")));
			var c = TinyIoCContainer.Current;
			c.Register<IConsortiumPresenter>(this);
			c.Register<IAlertBox>(this);
			c.Register<ISpinnerService>(this);
			c.Register<IMobileDevice>(this);
			c.Register<IMobileApp>(this);
			c.Register<ICacheStore>(this);
			// The listener takes the port FreePort found, and Serve handles requests in the
			// background until Dispose closes the listener.
			m_listener.Prefixes.Add(Url);
			m_listener.Start();
			Task.Run(Serve);
		}

		public string Url { get; } = "http://127.0.0.1:" + FreePort() + "/";

		/// <summary>
		/// Binding port 0 on loopback lets the operating system choose a free port. The socket is
		/// stopped again so HttpListener can take that port.
		/// </summary>
		private static int FreePort()
		{
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			var port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			return port;
		}

		private void Write(string path, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, path)));
			File.WriteAllText(Path.Combine(Root, path), text);
		}

		/// <summary>The app manager's routes and a ping; anything else is 404.</summary>
		private async Task Serve()
		{
			while (m_listener.IsListening)
			{
				HttpListenerContext context;
				// GetContextAsync throws once the listener is closed, which ends the loop.
				try { context = await m_listener.GetContextAsync(); } catch { return; }
				var path = context.Request.Url.AbsolutePath;
				var body = path == "/ping" ? "{}"
					: path.StartsWith("/app/latest/com.test.app/androidos") ? "{\"App\":{\"Version\":\"" + LatestVersion + "\"},\"DownloadUrl\":\"u\",\"DownloadLink\":\"" + Url + "app.apk\"}"
					: path == "/app/list/androidos" ? "{\"Apps\":[{\"Version\":\"1.2.0\"},{\"Version\":\"" + LatestVersion + "\"}]}" : null;
				// Unknown paths get 404 but still receive a "{}" body, so the response stays valid
				// JSON.
				context.Response.StatusCode = body == null ? 404 : 200;
				context.Response.ContentType = "application/json";
				var bytes = Encoding.UTF8.GetBytes(body ?? "{}");
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		public T Open<T>(object parameters = null) where T : ConsortiumViewModel
		{
			// Goes through Show so the screen is pushed and gets OnViewOpened as in real
			// navigation; the new view model is the last entry on the stack.
			Show(typeof(T), Client.Core.Utility.MethodUtility.ToJsonParameters(this, parameters), ViewShowType.Push, null, null);
			return (T)Stack.Last();
		}

		public static void Until(Func<bool> condition)
		{
			// Blocks the calling thread for at most 100 polls of 50 ms, about 5 seconds, then
			// asserts, so a condition that never holds fails the test.
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(50);
			Xunit.Assert.True(condition());
		}

		public void Dispose()
		{
			m_listener.Close();
			// Removes the whole temp folder and its files after the listener has stopped serving.
			Directory.Delete(Root, true);
		}

		// IConsortiumPresenter: a plain stack.
		public void Show(Type viewModelType, IDictionary<string, string> parameters, ViewShowType showType, Type attachTarget, ConsortiumViewModel source)
		{
			lock (Stack) Stack.Add(ConsortiumViewModel.Create(viewModelType, parameters));
			// OnViewOpened runs after the add, so a screen that opens another screen during it
			// ends up below the new one.
			Stack.Last().OnViewOpened();
		}

		public void Close(ConsortiumViewModel viewModel, ViewCloseType closeType)
		{
			viewModel.OnViewClosed();
			// TakeWhile keeps the screens before the closing one, and the last of those is the
			// screen right beneath it. For a stack of host then password screen, the host receives
			// the return; closing the bottom screen delivers to nobody.
			Stack.TakeWhile(v => v != viewModel).LastOrDefault()?.DeliverReturn(viewModel);
			// Removed only after the return is delivered and before Dispose, so the view model is
			// disposed once it is off the stack.
			lock (Stack) Stack.Remove(viewModel);
			viewModel.Dispose();
		}

		// IAlertBox: records the message and answers with the positive button.
		public void ShowOK(string title, string message, Action<int> action = null) { Alerts.Add(message); action?.Invoke(1); }
		public void ShowYesNo(string title, string message, Action<int> action) => ShowOK(title, message, action);
		public Task ShowOKAsync(string title, string message) { ShowOK(title, message); return Task.CompletedTask; }
		public void Show(string title, string message, string positiveButton, string negativeButton, Action<int> action) => ShowOK(title, message, action);
		public void ShowOptions(string title, string message, List<string> options, string cancel, Action<int> action) => ShowOK(title, message, action);
		public Task<int> ShowOptionsAsync(string title, string message, List<string> options, string cancel) => Task.FromResult(1);
		public Task<Tuple<int, string>> ShowInputAsync(string title, string message, KeyboardType keyboard, string text, string okButton, string cancelButton, int maxLength, bool secure) => Task.FromResult(Tuple.Create(1, text));
		public void DismissAll(int result = 0) { }

		// ISpinnerService
		SpinnerToken ISpinnerService.Show(string message) => new SpinnerToken { Message = message };
		public void Update(string message, SpinnerToken token) => token.Message = message;
		public void Dismiss(SpinnerToken token) { }
		void ISpinnerService.DismissAll() { }

		// IMobileDevice / IMobileApp
		public Platform Platform => Platform.Android;
		public bool IsTablet => false;
		public DateTime LastInteraction => DateTime.UtcNow;
		public NetworkStatus NetworkStatus => NetworkStatus.ReachableViaWiFi;
		public bool IsMajorVersionCompatible(int majorVersion) => true;
		public void HideKeyboard() { }
		/// <summary>
		/// Runs the action at once on the calling thread.
		/// </summary>
		public void InvokeOnMainThread(Action action) => action();
		public string Id => "com.test.app";
		/// <summary>
		/// The app version the update tests assume: 1.3.0 is newer, 1.2.0 is equal and 1.1.0 is
		/// older.
		/// </summary>
		public string Version => "1.2.0";
		public string BuildVersion => "1.2.0.7";

		// ICacheStore: nothing is kept.
		public Task<T> Get<T>(string key) where T : class => Task.FromResult<T>(null);
		public Task<CacheObject<T>> Details<T>(string key) where T : class => Task.FromResult<CacheObject<T>>(null);
		public Task<bool> Contains(string key) => Task.FromResult(false);
		public Task Add<T>(string key, T obj, TimeSpan duration) where T : class => Task.CompletedTask;
		public void CleanUp() { }
		public Task Remove(string key) => Task.CompletedTask;
		public Task RemoveAll() => Task.CompletedTask;
	}

	/// <summary>A module's session: one account, "bob" with password "old"; CheckExists pings the server.</summary>
	public class TestSession : IAppSession
	{
		public string Password = "old";

		public Task<ChangePasswordResult> ChangePassword(string oldPassword, string newPassword, string confirmPassword)
		{
			// Refuses when the old password differs from the stored one or the new and confirm
			// fields differ, leaving Password unchanged.
			if (oldPassword != Password || newPassword != confirmPassword)
				return Task.FromResult(new ChangePasswordResult { Message = "Password not changed" });
			Password = newPassword;
			return Task.FromResult(ChangePasswordResult.OperationComplete());
		}

		public Task<ResetPasswordResult> ResetPassword(string username) =>
			Task.FromResult(username == "bob" ? ResetPasswordResult.OperationComplete() : new ResetPasswordResult { Message = "Unknown user" });

		/// <summary>
		/// Sends a GET for "ping" relative to the client's base address; AppShell's server answers
		/// that route with 200.
		/// </summary>
		public async Task<bool> CheckExists(ISiestaClient client) => (await client.Get<object>("ping")).Success;

		public Task<SignInResult> SignIn(ISignInCredentials credentials) => Task.FromResult(SignInResult.OperationComplete());
		public Task SignOut(bool timeout) => Task.CompletedTask;
		public Task KeepAlive() => Task.CompletedTask;
		/// <summary>
		/// Session setup, loading and sign-in all report success without doing anything.
		/// </summary>
		public bool InitSession(ISiestaClient client, IConfiguration config) => true;
		public bool LoadSession(ICacheStore cache) => true;
		public void SaveSession(ICacheStore cache) { }
		public void ClearSession(ICacheStore cache) { }
	}

	/// <summary>The screen below the one under test; keeps what comes back to it.</summary>
	public class HostViewModel : ConsortiumViewModel
	{
		public IConfiguration Returned;
		/// <summary>
		/// Set when a screen above this one closes and the presenter delivers its values.
		/// </summary>
		public override void OnViewDidReturn(IConfiguration values) => Returned = values;
	}
}
