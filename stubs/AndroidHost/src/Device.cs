// Stand-in for the Android host: the part of the device that launches an app and shows its screen. It makes the
// app's Application and launcher activity (found by their [Application] and [Activity(MainLauncher = true)] attributes),
// has the Java library the app binds (the chart library stand-in, stubs/CalmeLiaCharts),
// runs their lifecycle on the Android stand-in, gives the app its private files folder, and reads the current screen
// (the top activity and any dialog over it) as id names and visible texts, finding views there to tap or type into.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
	public static class Device
	{
		/// <summary>Starts the app in the named assembly as a launcher tap does: Application, OnCreate, then the launcher activity.</summary>
		public static Application Launch (string appAssembly = "CalnoTec.Droid")
		{
			if (!OnMainThread)
				return OnMain (() => Launch (appAssembly));
			JNIEnv.Load (new CalmeLiaCharts.ChartLibrary ());
			// The device's locale (Settings > Languages), which the app formats dates and amounts in.
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo ("en-US");
			var types = Assembly.Load (appAssembly).GetTypes ();
			var app = (Application) Activator.CreateInstance (types.Single (t => t.GetCustomAttribute<ApplicationAttribute> () != null), IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			// The app's private data folder is its home; .NET takes the personal folder (documents://) as home's Documents.
			var data = Path.Combine (Path.GetTempPath (), "android-host", "data", app.PackageName);
			Directory.CreateDirectory (Path.Combine (data, "Documents"));
			Environment.SetEnvironmentVariable ("HOME", data);
			app.OnCreate ();
			app.StartActivity (new Intent (app, types.Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true)));
			return app;
		}

		static bool OnMainThread => Android.OS.Looper.MyLooper () == Android.OS.Looper.MainLooper;

		/// <summary>Input from another thread (a test's) is taken on the main thread, between the app's steps, as a device takes a finger's.</summary>
		static T OnMain<T> (Func<T> step)
		{
			T result = default;
			Exception error = null;
			using (var done = new System.Threading.ManualResetEventSlim ()) {
				new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
					try { result = step (); } catch (Exception e) { error = e; } finally { done.Set (); }
				});
				done.Wait ();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw (error);
			return result;
		}

		/// <summary>The top dialog's content, else the current activity's window.</summary>
		static View Root => Dialog.Showing.LastOrDefault ()?.FindViewById (Android.Resource.Id.Content) ?? ActivityHost.Current?.Window.DecorView;

		static string Name (View v) => v.Id == -1 ? null : ResourceIdManager.GetName ("Id", v.Id);

		/// <summary>An icon-only view (a bar button) is named by its image, as a screen reader names it.</summary>
		static string Icon (View v) => v.Background?.ResourceId > 0 ? ResourceIdManager.GetName ("Drawable", v.Background.ResourceId) : null;

		static IEnumerable<View> Visible (View v)
		{
			if (v.Visibility != ViewStates.Visible)
				yield break;
			yield return v;
			if (v is ViewGroup g)
				for (int i = 0; i < g.ChildCount; i++)
					foreach (var c in Visible (g.GetChildAt (i)))
						yield return c;
		}

		/// <summary>
		/// A visible view of the current screen by its id name, else by its text (as a list row's is printed), else by its icon's name;
		/// "A > B" is the first B printed below A (e.g. "Wednesday > addIcon", a view of the row under a list's Wednesday).
		/// </summary>
		public static View Find (string id)
		{
			// Read between the app's shows and closes (which hold the activity stack), as a device's main thread takes a tap between its steps.
			lock (ActivityHost.Stack)
				return FindNow (id);
		}

		static View FindNow (string id)
		{
			if (Root == null)
				return null;
			var views = Visible (Root).ToList ();
			var at = id.LastIndexOf (" > ", StringComparison.Ordinal);
			if (at > 0) {
				var above = Find (id.Substring (0, at));
				if (above == null)
					return null;
				views = views.Skip (views.IndexOf (above) + 1).ToList ();
				id = id.Substring (at + 3);
			}
			return views.FirstOrDefault (v => Name (v) == id) ?? views.FirstOrDefault (v => (v as TextView)?.Text == id) ?? views.FirstOrDefault (v => Icon (v) == id);
		}

		/// <summary>The current screen: each visible view with an id name or a text, in tree order, then the dialog's buttons.</summary>
		public static string Screen ()
		{
			var dialog = Dialog.Showing.LastOrDefault ();
			if (Root == null)
				return "(no screen)";
			var lines = new List<string> { "== " + (dialog == null ? ActivityHost.Current.GetType ().Name : string.IsNullOrEmpty (dialog.Title) ? "dialog" : "dialog: " + dialog.Title) + " ==" };
			if (dialog is ProgressDialog progress)
				lines.Add ("- \"" + progress.Message + "\"");
			foreach (var v in Visible (Root)) {
				var text = (v as TextView)?.Text;
				var hint = v is EditText e && string.IsNullOrEmpty (text) && e.Hint != null ? " [" + e.Hint + "]" : "";
				if (Name (v) != null || !string.IsNullOrEmpty (text))
					lines.Add ((Name (v) ?? "-") + (v is TextView ? " \"" + text + "\"" : "") + hint + (v is Android.Webkit.WebView web && web.Url != null ? " <" + web.Url + ">" : ""));
				else if (Icon (v) != null)
					lines.Add ("[" + Icon (v) + "]");
			}
			if (dialog != null)
				lines.AddRange (dialog.Buttons.Select (b => b.Key.ToString ().ToLowerInvariant () + " \"" + b.Value.text + "\""));
			return string.Join (Environment.NewLine, lines);
		}

		/// <summary>Taps a view (a list row through its item click), or a button of the top dialog; false if there is none by that name.</summary>
		public static bool Tap (string id)
		{
			if (!OnMainThread)
				return OnMain (() => Tap (id));
			var dialog = Dialog.Showing.LastOrDefault ();
			if (dialog != null && Enum.TryParse (id, true, out DialogButtonType kind) && dialog.Buttons.ContainsKey (kind)) {
				dialog.PerformButtonClick (kind);
				return true;
			}
			var view = Find (id);
			if (view == null)
				return false;
			// The tap goes to the view, or the nearest view around it, that takes clicks (a button, a switch, a view with a click
			// listener); else a view inside a list's row taps the row, as a finger on the row does.
			for (var row = view; row.Parent is View parent; row = parent) {
				if (row.Clickable || row.HasOnClickListeners) {
					row.PerformClick ();
					return true;
				}
				if (parent is AdapterView list) {
					list.PerformItemClick (row, list.IndexOfChild (row), row.Id);
					return true;
				}
			}
			view.PerformClick ();
			return true;
		}

		/// <summary>Types into a text field, as a finger on it and the keyboard do; false if there is none by that name.</summary>
		public static bool Type (string id, string text)
		{
			if (!OnMainThread)
				return OnMain (() => Type (id, text));
			var view = Find (id);
			// A date or time picker is turned to the typed date (year-month-day) or time (hours:minutes); an interval picker's
			// minute wheel turns in its steps (Increment), so 10:30 on a 15-minute wheel is its third step.
			if (view is DatePicker date && DateTime.TryParseExact (text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day)) {
				date.UpdateDate (day.Year, day.Month - 1, day.Day);
				return true;
			}
			if (view is TimePicker time && TimeSpan.TryParseExact (text, @"h\:mm", CultureInfo.InvariantCulture, out var clock)) {
				time.Hour = clock.Hours;
				time.Minute = clock.Minutes / ((int?) time.GetType ().GetProperty ("Increment")?.GetValue (time) ?? 1);
				return true;
			}
			if (!(view is TextView field))
				return false;
			field.RequestFocus ();
			field.Text = text;
			return true;
		}

		/// <summary>The device's position fix (the GPS), as an emulator's location setting gives it.</summary>
		public static void Locate (double latitude, double longitude) =>
			((Geolocator.Plugin.DeviceGeolocator) Geolocator.Plugin.CrossGeolocator.Current).Position = new Geolocator.Plugin.Abstractions.Position { Latitude = latitude, Longitude = longitude };

		/// <summary>The back key: closes a cancelable dialog, else goes to the current activity.</summary>
		public static void Back ()
		{
			if (!OnMainThread) {
				OnMain (() => { Back (); return true; });
				return;
			}
			var dialog = Dialog.Showing.LastOrDefault ();
			if (dialog != null) {
				if (dialog.Cancelable)
					dialog.Cancel ();
			} else
				ActivityHost.Current?.PerformBackPressed ();
		}
	}
}
