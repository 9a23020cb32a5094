// Stand-in for the Android host: the device's main thread and its screen, as a console. It launches the app, runs the
// main looper (work the app posts and the awaits that come back to the main thread), prints the screen whenever it
// changes (and each toast, and each intent the app hands to another app, such as an update's install), and takes
// commands from standard input: tap ID, type ID TEXT, back, gps LATITUDE LONGITUDE (the device's position fix, as an
// emulator's location setting gives it), screen, quit. What the app itself
// writes to the console is its log (as logcat on a device) and goes to standard error.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace AndroidHost
{
	public static class Program
	{
		private const string c_usage = "Commands: tap ID, type ID TEXT, back, gps LATITUDE LONGITUDE, screen, quit";

		public static int Main (string[] args)
		{
			var screenOut = Console.Out;
			Console.SetOut (Console.Error);
			Looper.PrepareMainLooper ();
			var input = new BlockingCollection<string> ();
			Task.Run (() => { string line; while ((line = Console.ReadLine ()) != null) input.Add (line); input.CompleteAdding (); });
			screenOut.WriteLine (c_usage);
			Device.Launch ();
			string shown = null;
			int toasts = 0, taken = 0;
			while (true) {
				Looper.MainLooper.RunPending ();
				lock (Toast.Shown)
					for (; toasts < Toast.Shown.Count; toasts++)
						screenOut.WriteLine ("toast: " + Toast.Shown [toasts]);
				lock (ActivityHost.Taken)
					for (; taken < ActivityHost.Taken.Count; taken++)
						screenOut.WriteLine ("intent: " + ActivityHost.Taken [taken].Action + " " + ActivityHost.Taken [taken].Data + " " + ActivityHost.Taken [taken].Type);
				if (ActivityHost.Current == null) {
					screenOut.WriteLine ("(the app has closed)");
					return 0;
				}
				var screen = Device.Screen ();
				if (screen != shown)
					screenOut.WriteLine (shown = screen);
				if (!input.TryTake (out var line, 50)) {
					if (input.IsCompleted)
						return 0;
					continue;
				}
				var parts = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
				switch (parts.Length == 0 ? "" : parts [0]) {
				case "": break;
				case "quit": return 0;
				case "screen": screenOut.WriteLine (shown = Device.Screen ()); break;
				case "back": Device.Back (); break;
				case "gps" when parts.Length == 3 && double.TryParse (parts [1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude) && double.TryParse (parts [2], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude):
					Device.Locate (latitude, longitude);
					break;
				case "tap" when parts.Length >= 2:
					var target = line.Trim ().Substring (3).Trim ();
					if (!Device.Tap (target)) screenOut.WriteLine ("no view " + target);
					break;
				case "type" when parts.Length >= 2:
					if (!Device.Type (parts [1], parts.Length == 3 ? parts [2] : "")) screenOut.WriteLine ("no text field " + parts [1]);
					break;
				default: screenOut.WriteLine (c_usage); break;
				}
			}
		}
	}
}
