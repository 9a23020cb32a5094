/*
 * Android versions of the core app's UI and device services: alert dialogs, toasts, progress
 * spinners, device and app details, and a cache held in memory. Dialogs and spinners are built on
 * the current activity from ActivityHost, or on the application context when there is none, and
 * are shown through ConsortiumBindings.OnMainThread. DroidAlertBox keeps its open dialogs with
 * their callbacks so that DismissAll can answer them, and its async forms turn a callback into a
 * TaskCompletionSource. CacheStore serialises values to JSON on Add and deserialises them on each
 * read, dropping entries that have expired when they are looked up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Consortium.Client.Core;
using Newtonsoft.Json;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// Alerts as dialogs over the current activity. The negative button answers 0 and the positive
	/// 1; an option list answers 0 for cancel and 1.. for the options.
	/// </summary>
	public class DroidAlertBox : IAlertBox
	{
		/// <summary>
		/// Each open dialog with its callback. An entry leaves the list before its callback runs,
		/// so DismissAll only answers dialogs that are still listed.
		/// </summary>
		private readonly List<Tuple<Dialog, Action<int>>> m_open = new List<Tuple<Dialog, Action<int>>>();

		/// <summary>
		/// Dialogs need an activity context to show over a screen, so the current activity is used
		/// when there is one.
		/// </summary>
		private static Context Context { get { return (Context)ActivityHost.Current ?? Application.Context; } }

		private Dialog Create(string title, string message, View content, string positive, string negative, Action<int> action)
		{
			var dialog = new Dialog(Context);
			dialog.SetTitle(title);
			var layout = new LinearLayout(Context) { Orientation = Orientation.Vertical };
			layout.AddView(new TextView(Context) { Text = message });
			if (content != null)
				layout.AddView(content);
			dialog.SetContentView(layout);
			// Back cannot close the dialog, so it closes only through its buttons or DismissAll.
			dialog.SetCancelable(false);
			var entry = Tuple.Create(dialog, action);
			// Removes the entry first, so a later DismissAll does not answer this dialog a second
			// time.
			Action<int> answer = i =>
			{
				m_open.Remove(entry);
				entry.Item2?.Invoke(i);
			};
			if (positive != null)
				dialog.SetButton(DialogButtonType.Positive, positive, (s, e) => answer(1));
			if (negative != null)
				dialog.SetButton(DialogButtonType.Negative, negative, (s, e) => answer(0));
			m_open.Add(entry);
			// The show is posted to the main thread, so the dialog is returned and registered
			// before it may be on screen.
			ConsortiumBindings.OnMainThread(dialog.Show);
			return dialog;
		}

		public void ShowOK(string title, string message, Action<int> action = null) => Create(title, message, null, "OK", null, action);

		public Task ShowOKAsync(string title, string message)
		{
			var done = new TaskCompletionSource<int>();
			// Completes with 1 when OK is tapped, or with DismissAll's result. TrySetResult
			// ignores any later answer.
			ShowOK(title, message, i => done.TrySetResult(i));
			return done.Task;
		}

		public void ShowYesNo(string title, string message, Action<int> action) => Create(title, message, null, "Yes", "No", action);

		public void Show(string title, string message, string positiveButton, string negativeButton, Action<int> action) => Create(title, message, null, positiveButton, negativeButton, action);

		/// <summary>
		/// Option i answers i + 1, so with ["A", "B"] a tap on B answers 2. The cancel text becomes
		/// the negative button, which answers 0 with the same action.
		/// </summary>
		public void ShowOptions(string title, string message, List<string> options, string cancel, Action<int> action)
		{
			var list = new LinearLayout(Context) { Orientation = Orientation.Vertical };
			Dialog dialog = null;
			for (int i = 0; i < options.Count; i++)
			{
				var index = i + 1;
				var button = new Button(Context) { Text = options[i] };
				button.Click += (s, e) =>
				{
					m_open.RemoveAll(o => o.Item1 == dialog);
					dialog.Dismiss();
					action?.Invoke(index);
				};
				list.AddView(button);
			}
			// The action is passed on as well, so cancel and DismissAll reach it with 0.
			dialog = Create(title, message, list, null, cancel, action);
		}

		public Task<int> ShowOptionsAsync(string title, string message, List<string> options, string cancel)
		{
			var done = new TaskCompletionSource<int>();
			ShowOptions(title, message, options, cancel, i => done.TrySetResult(i));
			return done.Task;
		}

		public Task<Tuple<int, string>> ShowInputAsync(string title, string message, KeyboardType keyboard, string text, string okButton, string cancelButton, int maxLength, bool secure)
		{
			var done = new TaskCompletionSource<Tuple<int, string>>();
			// The field takes the id it has in the framework's input dialog layout (consortium_dialog_input).
			var input = new EditText(Context) { Text = text, Id = Android.Runtime.ResourceIdManager.GetId("Id", "dialog_edittext_input") };
			// A maxLength of zero or less leaves the text unlimited. With 4, typing "abcdef" cuts
			// it to "abcd". That assignment raises TextChanged again, but the text then fits.
			input.TextChanged += (s, e) =>
			{
				if (maxLength > 0 && input.Text.Length > maxLength)
					input.Text = input.Text.Substring(0, maxLength);
			};
			// The answer pairs the button's result with the field's text at the moment of
			// answering.
			Create(title, message, input, okButton, cancelButton, i => done.TrySetResult(Tuple.Create(i, input.Text)));
			return done.Task;
		}

		public void DismissAll(int result = 0)
		{
			// Works on a copy because each pass removes from m_open. Every dialog gets the same
			// result, 0 by default, which is the cancel answer.
			foreach (var open in m_open.ToList())
			{
				m_open.Remove(open);
				open.Item1.Dismiss();
				open.Item2?.Invoke(result);
			}
		}
	}

	public class DroidToastService : IToastService
	{
		public void Show(string message)
		{
			ConsortiumBindings.OnMainThread(() => Toast.MakeText((Context)ActivityHost.Current ?? Application.Context, message, ToastLength.Short).Show());
		}
	}

	/// <summary>Progress dialogs; each Show gives its own token.</summary>
	public class DroidSpinnerService : ISpinnerService
	{
		/// <summary>
		/// One progress dialog per token. All access is under a lock on this dictionary.
		/// </summary>
		private readonly Dictionary<SpinnerToken, ProgressDialog> m_dialogs = new Dictionary<SpinnerToken, ProgressDialog>();

		public SpinnerToken Show(string message)
		{
			var token = new SpinnerToken { Message = message };
			var dialog = new ProgressDialog((Context)ActivityHost.Current ?? Application.Context);
			dialog.SetMessage(message);
			dialog.SetCancelable(false);
			lock (m_dialogs)
				m_dialogs[token] = dialog;
			ConsortiumBindings.OnMainThread(dialog.Show);
			return token;
		}

		public void Update(string message, SpinnerToken token)
		{
			// The message is stored on the token even when its dialog has already been dismissed.
			token.Message = message;
			lock (m_dialogs)
			{
				if (m_dialogs.TryGetValue(token, out var dialog))
					ConsortiumBindings.OnMainThread(() => dialog.SetMessage(message));
			}
		}

		public void Dismiss(SpinnerToken token)
		{
			ProgressDialog dialog;
			lock (m_dialogs)
			{
				// A null token, or one already dismissed, is ignored, so Dismiss can be called
				// twice without harm.
				if (token == null || !m_dialogs.TryGetValue(token, out dialog))
					return;
				m_dialogs.Remove(token);
			}
			// Dismissed outside the lock, on the main thread.
			ConsortiumBindings.OnMainThread(dialog.Dismiss);
		}

		public void DismissAll()
		{
			List<SpinnerToken> tokens;
			lock (m_dialogs)
				tokens = m_dialogs.Keys.ToList();
			tokens.ForEach(Dismiss);
		}
	}

	/// <summary>The phone: Android, online, the time of its last touch.</summary>
	public class MobileDevice : IMobileDevice
	{
		public virtual Platform Platform { get { return Platform.Android; } }

		public virtual bool IsTablet { get { return false; } }

		/// <summary>
		/// Starts at the moment the object is built, until the first touch.
		/// </summary>
		public DateTime LastInteraction { get; private set; } = DateTime.UtcNow;

		/// <summary>Called by the app's activities on each touch.</summary>
		public void Touched() => LastInteraction = DateTime.UtcNow;

		/// <summary>
		/// Always reports WiFi whatever the real connection is.
		/// </summary>
		public virtual NetworkStatus NetworkStatus { get { return NetworkStatus.ReachableViaWiFi; } }

		/// <summary>True when the device's Android major version is at least the one given.</summary>
		public virtual bool IsMajorVersionCompatible(int majorVersion) => (int)Android.OS.Build.VERSION.SdkInt >= majorVersion;

		public void HideKeyboard()
		{
			var activity = ActivityHost.Current;
			// With no current activity, nothing is hidden.
			var manager = activity?.GetSystemService(Context.InputMethodService) as InputMethodManager;
			manager?.HideSoftInputFromWindow(activity.CurrentFocus?.WindowToken, HideSoftInputFlags.None);
		}

		public void InvokeOnMainThread(Action action) => ConsortiumBindings.OnMainThread(action);
	}

	/// <summary>The app's package id and version from the package manager.</summary>
	public class MobileApp : IMobileApp
	{
		private static Context Context { get { return Application.Context; } }

		public string Id { get { return Context.PackageName; } }

		public string Version { get { return Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionName; } }

		/// <summary>
		/// The version name, a dot and the version code: "1.2" with code 34 gives "1.2.34".
		/// </summary>
		public string BuildVersion { get { return Version + "." + Context.PackageManager.GetPackageInfo(Context.PackageName, 0).VersionCode; } }
	}

	/// <summary>A cache in memory: entries are kept as JSON and expire after their duration.</summary>
	public class CacheStore : ICacheStore
	{
		/// <summary>
		/// Entries are kept as JSON text, so each read gives a newly deserialised object.
		/// </summary>
		private readonly Dictionary<string, CacheObject<string>> m_entries = new Dictionary<string, CacheObject<string>>();

		private CacheObject<string> Find(string key)
		{
			lock (m_entries)
			{
				if (!m_entries.TryGetValue(key, out var entry))
					return null;
				// An entry stays alive up to CreatedDate + Duration. One added at 10:00 for 5
				// minutes is found at 10:05 but removed and missed at 10:06.
				if (entry.CreatedDate + entry.Duration >= DateTime.UtcNow)
					return entry;
				m_entries.Remove(key);
				return null;
			}
		}

		public async Task<T> Get<T>(string key) where T : class => (await Details<T>(key))?.Data;

		public Task<CacheObject<T>> Details<T>(string key) where T : class
		{
			var entry = Find(key);
			return Task.FromResult(entry == null ? null : new CacheObject<T> { CreatedDate = entry.CreatedDate, Duration = entry.Duration, Data = JsonConvert.DeserializeObject<T>(entry.Data) });
		}

		public Task<bool> Contains(string key) => Task.FromResult(Find(key) != null);

		public Task Add<T>(string key, T obj, TimeSpan duration) where T : class
		{
			lock (m_entries)
				m_entries[key] = new CacheObject<string> { CreatedDate = DateTime.UtcNow, Duration = duration, Data = JsonConvert.SerializeObject(obj) };
			return Task.CompletedTask;
		}

		public void CleanUp()
		{
			lock (m_entries)
			{
				// The keys are copied because Find removes expired entries. The lock here is
				// re-entered by Find, which .NET allows on the same thread.
				foreach (var key in m_entries.Keys.ToList())
					Find(key);
			}
		}

		public Task Remove(string key)
		{
			lock (m_entries)
				m_entries.Remove(key);
			return Task.CompletedTask;
		}

		public Task RemoveAll()
		{
			lock (m_entries)
				m_entries.Clear();
			return Task.CompletedTask;
		}
	}
}
