// Stand-in for the Android host (Mono.Android): Android.OS. A Bundle is a real key-value map. Once the host makes its
// thread the main thread (Looper.PrepareMainLooper), posted work waits until the host drains it (Looper.RunPending);
// without that (tests), posted work runs at once.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> m_values = new Dictionary<string, object> ();
		public Bundle () { }
		public Bundle (Bundle b) { if (b != null) foreach (var kv in b.m_values) m_values [kv.Key] = kv.Value; }
		T Get<T> (string key, T def = default) => m_values.TryGetValue (key, out var v) && v is T t ? t : def;
		public bool ContainsKey (string key) => m_values.ContainsKey (key);
		public void Remove (string key) => m_values.Remove (key);
		public void Clear () => m_values.Clear ();
		public void PutString (string key, string value) => m_values [key] = value;
		public void PutInt (string key, int value) => m_values [key] = value;
		public void PutBoolean (string key, bool value) => m_values [key] = value;
		public string GetString (string key) => Get<string> (key);
		public string GetString (string key, string defaultValue) => Get (key, defaultValue);
		public int GetInt (string key) => Get<int> (key);
		public int GetInt (string key, int defaultValue) => Get (key, defaultValue);
		public bool GetBoolean (string key) => Get<bool> (key);
		public bool GetBoolean (string key, bool defaultValue) => Get (key, defaultValue);
	}

	public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30 }

	public static class Build
	{
		public static string Fingerprint { get; set; } = "android-host/stand-in";
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
		}
	}

	/// <summary>
	/// The main looper. Once a host calls <see cref="PrepareMainLooper"/> on its main thread, posted work waits in a queue
	/// until the host runs it with <see cref="RunPending"/>. Without a host loop (tests), posted work runs at once on the
	/// posting thread, and delayed work on a timer thread.
	/// </summary>
	public sealed class Looper : Java.Lang.Object
	{
		static Looper s_main;
		readonly Queue<(DateTime due, Action action)> m_queue = new Queue<(DateTime, Action)> ();
		readonly List<(DateTime due, Action action)> m_delayed = new List<(DateTime, Action)> ();
		public Thread Thread { get; private set; }

		/// <summary>Makes the calling thread the main thread; awaits on it come back through the queue, as on a device.</summary>
		public static void PrepareMainLooper ()
		{
			s_main = new Looper { Thread = Thread.CurrentThread };
			SynchronizationContext.SetSynchronizationContext (new LooperContext (s_main));
		}

		sealed class LooperContext : SynchronizationContext
		{
			readonly Looper m_looper;
			public LooperContext (Looper looper) { m_looper = looper; }
			public override void Post (SendOrPostCallback d, object state) => m_looper.Post (() => d (state), 0);
			public override SynchronizationContext CreateCopy () => this;
		}
		public static Looper MainLooper => s_main ??= new Looper ();
		public static Looper MyLooper () => MainLooper.Thread == null || Thread.CurrentThread == MainLooper.Thread ? MainLooper : null;

		internal void Post (Action action, long delayMillis)
		{
			if (Thread == null) {
				if (delayMillis <= 0) action ();
				else System.Threading.Tasks.Task.Delay ((int) delayMillis).ContinueWith (t => action ());
				return;
			}
			lock (m_queue)
				if (delayMillis <= 0) m_queue.Enqueue ((DateTime.UtcNow, action));
				else m_delayed.Add ((DateTime.UtcNow.AddMilliseconds (delayMillis), action));
		}


		/// <summary>Runs the posted work that is due (on the calling thread); returns how many ran.</summary>
		public int RunPending ()
		{
			int count = 0;
			while (true) {
				Action next = null;
				lock (m_queue) {
					if (m_queue.Count == 0) {
						var due = m_delayed.FindIndex (d => d.due <= DateTime.UtcNow);
						if (due >= 0) { m_queue.Enqueue (m_delayed [due]); m_delayed.RemoveAt (due); }
					}
					if (m_queue.Count > 0) next = m_queue.Dequeue ().action;
				}
				if (next == null)
					return count;
				next ();
				count++;
			}
		}
	}

	public class Handler : Java.Lang.Object
	{
		readonly Looper m_looper;
		public Handler () : this (Looper.MainLooper) { }
		public Handler (Looper looper) { m_looper = looper ?? Looper.MainLooper; }
		public Looper Looper => m_looper;
		public bool Post (Action action) { m_looper.Post (action, 0); return true; }
		public bool PostDelayed (Action action, long delayMillis) { m_looper.Post (action, delayMillis); return true; }
	}

	public static class Environment
	{
		public static string DirectoryDownloads = "Download";
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (System.IO.Directory.CreateDirectory (System.IO.Path.Combine (System.IO.Path.GetTempPath (), "android-host", "sdcard")).FullName);
		public static Java.IO.File GetExternalStoragePublicDirectory (string type) => new Java.IO.File (System.IO.Directory.CreateDirectory (System.IO.Path.Combine (ExternalStorageDirectory.AbsolutePath, type)).FullName);
	}
}
