// Stand-in for the Android host: the part of the device that launches an app and shows its screen. It makes the
// app's Application and launcher activity (found by their [Application] and [Activity(MainLauncher = true)] attributes),
// has the Java library the app binds (the chart library stand-in, stubs/CalmeLiaCharts),
// runs their lifecycle on the Android stand-in, gives the app its private files folder, and reads the current screen
// (the top activity and any dialog over it) as id names and visible texts, finding views there to tap or type into.
using System;
using System.Collections.Generic;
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
			JNIEnv.Load (new CalmeLiaCharts.ChartLibrary ());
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

		/// <summary>A visible view of the current screen by its id name, else by its text (as a list row's is printed), else by its icon's name.</summary>
		public static View Find (string id) => Root == null ? null : Visible (Root).FirstOrDefault (v => Name (v) == id) ?? Visible (Root).FirstOrDefault (v => (v as TextView)?.Text == id)
			?? Visible (Root).FirstOrDefault (v => Icon (v) == id);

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
					lines.Add ((Name (v) ?? "-") + (v is TextView ? " \"" + text + "\"" : "") + hint);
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
			var dialog = Dialog.Showing.LastOrDefault ();
			if (dialog != null && Enum.TryParse (id, true, out DialogButtonType kind) && dialog.Buttons.ContainsKey (kind)) {
				dialog.PerformButtonClick (kind);
				return true;
			}
			var view = Find (id);
			if (view == null)
				return false;
			// A view inside a list's row taps the row, as a finger on the row does, unless it (or a view between it and
			// the row) has its own click listener: a finger on that view clicks it.
			for (var row = view; row.Parent is View parent; row = parent)
				if (row.HasOnClickListeners) {
					row.PerformClick ();
					return true;
				} else if (parent is AdapterView list) {
					list.PerformItemClick (row, list.IndexOfChild (row), row.Id);
					return true;
				}
			view.PerformClick ();
			return true;
		}

		/// <summary>Types into a text field, as a finger on it and the keyboard do; false if there is none by that name.</summary>
		public static bool Type (string id, string text)
		{
			if (!(Find (id) is TextView field))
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
			var dialog = Dialog.Showing.LastOrDefault ();
			if (dialog != null) {
				if (dialog.Cancelable)
					dialog.Cancel ();
			} else
				ActivityHost.Current?.PerformBackPressed ();
		}
	}
}
