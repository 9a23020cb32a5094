// Stand-in for the Android host (Mono.Android): Android.Content (+ .Res, .PM). A Context answers resources
// from the folders registered with ResourceIdManager and starts activities through ActivityHost, which runs their
// lifecycle and keeps the activity stack.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string DownloadService = "download";
		public const string LayoutInflaterService = "layout_inflater";
		public const string KeyguardService = "keyguard";

		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		Res.Resources m_resources;
		Res.Resources.Theme m_theme;
		public virtual Res.Resources Resources => m_resources ??= new Res.Resources ();
		public virtual Res.Resources.Theme Theme => m_theme ??= new Res.Resources.Theme (Resources);
		public virtual Context ApplicationContext => Android.App.Application.Context ?? this;
		/// <summary>
		/// Every context gives this same name, whatever app is running; on Android it comes from
		/// the installed package.
		/// </summary>
		public virtual string PackageName => "com.calnotec.wfm";
		public virtual PM.PackageManager PackageManager => PM.PackageManager.Instance;
		public Res.AssetManager Assets { get; } = new Res.AssetManager ();

		public string GetString (int resId) => Resources.GetString (resId);
		public string GetString (int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString (resId, formatArgs);
		public Res.TypedArray ObtainStyledAttributes (IAttributeSet set, int[] attrs) => Theme.ObtainStyledAttributes (set, attrs, 0, 0);
		public Res.TypedArray ObtainStyledAttributes (int[] attrs) => Theme.ObtainStyledAttributes (attrs);

		public virtual Java.Lang.Object GetSystemService (string name) => SystemServices.Get (this, name);
		public virtual void StartActivity (Intent intent) => ActivityHost.Start (this, intent);
	}

	/// <summary>System services by name; a host may put its own in.</summary>
	public static class SystemServices
	{
		static readonly Dictionary<string, Func<Context, Java.Lang.Object>> s_factories = new Dictionary<string, Func<Context, Java.Lang.Object>> {
			[Context.InputMethodService] = c => new Android.Views.InputMethods.InputMethodManager (),
			[Context.LayoutInflaterService] = c => new Android.Views.LayoutInflater (c),
			[Context.DownloadService] = c => Android.App.DownloadManager.Instance,
			[Context.KeyguardService] = c => new Android.App.KeyguardManager (),
		};
		public static void Set (string name, Func<Context, Java.Lang.Object> factory) => s_factories [name] = factory;
		public static Java.Lang.Object Get (Context context, string name) => s_factories.TryGetValue (name, out var f) ? f (context) : null;
	}

	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Flags] public enum ActivityFlags { ClearTop = 67108864, NewTask = 268435456, ClearTask = 32768, NoHistory = 1073741824, SingleTop = 536870912, GrantReadUriPermission = 1 }

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public Type Component { get; set; }
		public ActivityFlags Flags { get; set; }
		public Bundle Extras { get; } = new Bundle ();
		public string Type { get; set; }

		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		public Intent PutExtra (string name, string value) { Extras.PutString (name, value); return this; }
	}

	/// <summary>
	/// Runs started activities as a device does: StartActivity makes the activity of the intent's component type, takes it
	/// through create/start/resume and pauses/stops the one below; Finish (or back on the last fragment) closes the top one
	/// and resumes the one below. <see cref="Stack"/> holds them (current last). A host may set <see cref="Starter"/> to
	/// take over instead.
	/// </summary>
	public static class ActivityHost
	{
		public static Action<Context, Intent> Starter { get; set; }
		public static List<Android.App.Activity> Stack { get; } = new List<Android.App.Activity> ();
		public static Android.App.Activity Current => Stack.LastOrDefault ();
		public static event EventHandler Changed;
		/// <summary>The intents for another app (no activity of this one; an apk's install goes to the package installer), taken as they come.</summary>
		public static List<Intent> Taken { get; } = new List<Intent> ();

		public static void Start (Context from, Intent intent)
		{
			if (Starter != null) {
				Starter (from, intent);
				return;
			}
			// An intent with no activity component is only recorded in Taken; on Android it goes
			// to another app, or StartActivity throws ActivityNotFoundException when nothing
			// matches.
			if (intent.Component == null || !typeof (Android.App.Activity).IsAssignableFrom (intent.Component)) {
				lock (Taken) Taken.Add (intent);
				return;
			}
			// Either flag closes every activity on the stack, newest first, before the new one is
			// made; on Android ClearTop closes only the activities above an existing instance of
			// the target, and ClearTask works only together with NewTask.
			if ((intent.Flags & (ActivityFlags.ClearTask | ActivityFlags.ClearTop)) != 0)
				foreach (var old in Stack.ToArray ().Reverse ())
					Close (old);
			var below = Current;
			var activity = (Android.App.Activity) Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			below?.PerformPause ();
			Stack.Add (activity);
			activity.PerformCreate (null);
			activity.PerformResume ();
			below?.PerformStop ();
			Changed?.Invoke (activity, EventArgs.Empty);
		}

		/// <summary>Closes a finishing activity and brings back the one below it.</summary>
		public static void Finish (Android.App.Activity activity)
		{
			if (!Stack.Contains (activity))
				return;
			bool wasTop = activity == Current;
			Close (activity);
			if (wasTop && Current != null) {
				Current.PerformRestart ();
				Current.PerformResume ();
			}
			Changed?.Invoke (Current, EventArgs.Empty);
		}

		static void Close (Android.App.Activity activity)
		{
			Stack.Remove (activity);
			activity.PerformDestroy ();
		}
	}

	public interface IDialogInterface : IJavaObject
	{
		void Dismiss ();
		void Cancel ();
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content.Res
{
	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	public class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; set; } = Orientation.Portrait;
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
	}

	/// <summary>
	/// Answers resource lookups from the Resources folders registered with ResourceIdManager: ids are turned into names
	/// through the registered Resource classes, names into values through values/*.xml.
	/// </summary>
	public class Resources : Java.Lang.Object
	{
		static Dictionary<string, (string folder, XElement element)> s_values;

		internal static void ClearCache () { s_values = null; }

		public Configuration Configuration { get; } = new Configuration ();
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();
		public static Resources System { get; } = new Resources ();

		/// <summary>All values/*.xml entries of the registered folders, keyed "kind/name" (kind as in R: string, color, dimen, integer, bool).</summary>
		static Dictionary<string, (string folder, XElement element)> Values {
			get {
				var values = s_values;
				if (values != null)
					return values;
				values = new Dictionary<string, (string, XElement)> ();
				foreach (var folder in ResourceIdManager.Folders) {
					var dir = Path.Combine (folder, "values");
					if (!Directory.Exists (dir))
						continue;
					foreach (var file in Directory.GetFiles (dir, "*.xml"))
						foreach (var e in XDocument.Load (file).Root.Elements ()) {
							var kind = e.Name.LocalName == "item" ? (string) e.Attribute ("type") : e.Name.LocalName;
							var name = (string) e.Attribute ("name");
							if (kind != null && name != null && !values.ContainsKey (kind + "/" + name))
								values [kind + "/" + name] = (folder, e);
						}
				}
				return s_values = values;
			}
		}

		static readonly Dictionary<string, string> s_kinds = new Dictionary<string, string> {
			["string"] = "String", ["color"] = "Color", ["dimen"] = "Dimension", ["integer"] = "Integer", ["bool"] = "Boolean", ["drawable"] = "Drawable", ["layout"] = "Layout", ["id"] = "Id", ["style"] = "Style",
		};

		/// <summary>The raw text of a value resource, following @kind/name references; null if none.</summary>
		/// <summary>Each registered Resource class may name the id differently; the first name with a value wins.</summary>
		internal static string Lookup (string kind, int id) => ResourceIdManager.Registered.Select (r => ResourceIdManager.GetName (r.resource, s_kinds [kind], id)).Where (n => n != null).Select (n => Lookup (kind, n)).FirstOrDefault (v => v != null);

		internal static string Lookup (string kind, string name)
		{
			for (int depth = 0; depth < 10 && name != null; depth++) {
				if (!Values.TryGetValue (kind + "/" + name, out var entry))
					return null;
				var text = entry.element.Value.Trim ();
				if (!text.StartsWith ("@", StringComparison.Ordinal))
					return Unescape (text);
				var slash = text.IndexOf ('/');
				kind = text.Substring (1, slash - 1).TrimStart ('+');
				name = text.Substring (slash + 1);
			}
			return null;
		}

		static string Unescape (string text) => text.Replace ("\\n", "\n").Replace ("\\'", "'").Replace ("\\\"", "\"").Trim ('"');

		/// <summary>Resolves an attribute text from a layout: literal, @string/x, @color/x, @dimen/x ...</summary>
		internal static string Resolve (string text)
		{
			if (text == null || !text.StartsWith ("@", StringComparison.Ordinal) || text.StartsWith ("@+", StringComparison.Ordinal))
				return text;
			var slash = text.IndexOf ('/');
			if (slash < 0)
				return text;
			var kind = text.Substring (1, slash - 1);
			if (kind.StartsWith ("android:", StringComparison.Ordinal))
				return null;
			return Lookup (kind, text.Substring (slash + 1));
		}

		public string GetString (int id) => Lookup ("string", id) ?? throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
		public string GetString (int id, params Java.Lang.Object[] formatArgs) => JavaFormat (GetString (id), formatArgs);

		public Android.Graphics.Color GetColor (int id) => new Android.Graphics.Color (ParseColor (Lookup ("color", id) ?? Android.Resource.Color.ValueOf (id) ?? throw new NotFoundException ("Color resource ID #0x" + id.ToString ("x"))));
		public Android.Graphics.Color GetColor (int id, Theme theme) => GetColor (id);
		public float GetDimension (int id) => ParseDimension (Lookup ("dimen", id) ?? throw new NotFoundException ("Dimension resource ID #0x" + id.ToString ("x")), DisplayMetrics);
		/// <summary>
		/// Math.Round rounds halves to even (2.5 px gives 2) and can give 0 (0.4 px gives 0);
		/// Android rounds halves up (2.5 gives 3) and turns a nonzero size that would round to 0
		/// into 1 or -1.
		/// </summary>
		public int GetDimensionPixelSize (int id) => (int) Math.Round (GetDimension (id));
		public int GetDimensionPixelOffset (int id) => (int) GetDimension (id);
		public bool GetBoolean (int id) => bool.Parse (Lookup ("bool", id) ?? throw new NotFoundException ("Boolean resource ID #0x" + id.ToString ("x")));
		/// <summary>
		/// Nothing is loaded: the drawable only carries the id, unlike Android, which decodes the
		/// image or XML.
		/// </summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int id) => new Android.Graphics.Drawables.Drawable { ResourceId = id };
		public Android.Graphics.Drawables.Drawable GetDrawable (int id, Theme theme) => GetDrawable (id);

		/// <summary>Colors as Android writes them: #RGB, #ARGB, #RRGGBB, #AARRGGBB.</summary>
		internal static int ParseColor (string text)
		{
			var hex = text.Trim ().TrimStart ('#');
			if (hex.Length <= 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			var value = uint.Parse (hex, NumberStyles.HexNumber);
			return (int) (hex.Length == 6 ? value | 0xFF000000 : value);
		}

		internal static float ParseDimension (string text, DisplayMetrics metrics)
		{
			text = text.Trim ();
			var unit = new string (text.Reverse ().TakeWhile (char.IsLetter).Reverse ().ToArray ());
			var number = float.Parse (text.Substring (0, text.Length - unit.Length), CultureInfo.InvariantCulture);
			switch (unit) {
			case "dp": case "dip": return number * metrics.Density;
			case "sp": return number * metrics.ScaledDensity;
			// Any other unit, such as px, pt, in or mm, comes back unscaled as pixels; Android
			// converts pt, in and mm through the screen's dpi.
			default: return number;
			}
		}

		/// <summary>Java format strings (%s, %d, %1$s ...) filled from the arguments.</summary>
		internal static string JavaFormat (string format, object[] args)
		{
			int next = 0;
			// Only the conversion letter is used, and width, flags and precision are dropped, so
			// %.2f with 3.14159 gives 3.14159 rather than Java's 3.14, and %x prints the number in
			// decimal.
			return global::System.Text.RegularExpressions.Regex.Replace (format, @"%(?:(\d+)\$)?[-#+ 0,(]*\d*(?:\.\d+)?([sdfx%])", m => {
				if (m.Groups [2].Value == "%")
					return "%";
				var index = m.Groups [1].Success ? int.Parse (m.Groups [1].Value) - 1 : next++;
				var arg = index < args.Length ? args [index] : null;
				return Convert.ToString (arg is Java.Lang.Object o ? o.ToString () : arg, CultureInfo.CurrentCulture);
			});
		}

		public class NotFoundException : Exception { public NotFoundException (string message) : base (message) { } }

		public class Theme : Java.Lang.Object
		{
			readonly Resources m_resources;
			public Theme (Resources resources) { m_resources = resources; }
			public TypedArray ObtainStyledAttributes (int[] attrs) => new TypedArray (m_resources, null, attrs);
			public TypedArray ObtainStyledAttributes (IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray (m_resources, set, attrs);
		}
	}

	/// <summary>The attribute values of a layout element for the attribute ids asked (a Resource.Styleable array).</summary>
	public class TypedArray : Java.Lang.Object
	{
		readonly Resources m_resources;
		readonly IAttributeSet m_set;
		readonly int[] m_attrs;

		public TypedArray (Resources resources, IAttributeSet set, int[] attrs) { m_resources = resources; m_set = set; m_attrs = attrs; }

		string Raw (int index)
		{
			if (m_set == null || index < 0 || index >= m_attrs.Length)
				return null;
			var name = ResourceIdManager.GetName ("Attribute", m_attrs [index], (m_set as XmlAttributeSet)?.ResourceType);
			return name == null ? null : Resources.Resolve (m_set.GetAttributeValue (null, name));
		}

		public string GetString (int index) => Raw (index);
		public bool GetBoolean (int index, bool defValue) => bool.TryParse (Raw (index), out var b) ? b : defValue;
		public int GetInt (int index, int defValue) => int.TryParse (Raw (index), NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : defValue;
		public Android.Graphics.Color GetColor (int index, int defValue) => new Android.Graphics.Color (Raw (index) is string s && s.StartsWith ("#", StringComparison.Ordinal) ? Resources.ParseColor (s) : defValue);
		public float GetDimension (int index, float defValue) => Raw (index) is string s && s.Length > 0 && char.IsDigit (s [0]) ? Resources.ParseDimension (s, m_resources.DisplayMetrics) : defValue;
		/// <summary>
		/// This truncates (2.7 gives 2), unlike Android, which rounds the pixel size.
		/// </summary>
		public int GetDimensionPixelSize (int index, int defValue) => (int) GetDimension (index, defValue);
		public int GetResourceId (int index, int defValue)
		{
			var type = (m_set as XmlAttributeSet)?.ResourceType;
			var name = m_set == null || index < 0 || index >= m_attrs.Length ? null : ResourceIdManager.GetName ("Attribute", m_attrs [index], type);
			var text = name == null ? null : m_set.GetAttributeValue (null, name);
			if (text == null || !text.StartsWith ("@", StringComparison.Ordinal) || text.IndexOf ('/') < 0)
				return defValue;
			var kind = text.Substring (1, text.IndexOf ('/') - 1).TrimStart ('+');
			var id = ResourceIdManager.GetId (char.ToUpperInvariant (kind [0]) + kind.Substring (1) is var k && k == "Dimen" ? "Dimension" : k, text.Substring (text.IndexOf ('/') + 1), type);
			return id == 0 ? defValue : id;
		}
		public void Recycle () { }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, FullSensor = 10 }
	[Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024, KeyboardHidden = 32, Keyboard = 16, Locale = 4, ScreenLayout = 256, UiMode = 512, SmallestScreenSize = 2048 }
	[Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 128 }
	public enum Permission { Granted = 0, Denied = -1 }

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; } = "1.0";
		public int VersionCode { get; set; } = 1;
	}

	/// <summary>Knows this one app; a host may set its version.</summary>
	public class PackageManager : Java.Lang.Object
	{
		public static PackageManager Instance { get; } = new PackageManager ();
		public PackageInfo Info { get; } = new PackageInfo ();
		/// <summary>
		/// Any package name gets the same shared info object, renamed each time; Android throws
		/// NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags) { Info.PackageName = packageName; return Info; }
		public ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo ();
		public ApplicationInfo GetApplicationInfo (string packageName, PackageInfoFlags flags) => ApplicationInfo;
	}

	/// <summary>The app's manifest meta-data; a host may put entries in.</summary>
	public class ApplicationInfo : Java.Lang.Object
	{
		public Android.OS.Bundle MetaData { get; set; } = new Android.OS.Bundle ();
	}
}
