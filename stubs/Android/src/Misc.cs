// Stand-in for the Android host (Mono.Android): the smaller namespaces — Android.Resource (framework ids), Android.Views
// window types, Android.Views.Animations/.InputMethods, Android.Text (+ .Style), Android.Webkit (a WebView that records
// what it is asked to load; there is no browser engine), Android.Net, Android.Locations, Android.Gestures,
// Android.Animation, Android.Security.Keystore.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android
{
	/// <summary>The framework's own resource ids.</summary>
	public static class Resource
	{
		public static class Id
		{
			public const int Content = 16908290;
			internal static int ForName (string name) => name == "content" ? Content : 0;
		}
		public static class Attribute
		{
			public const int ActionBarSize = 16843499;
		}
		public static class Color
		{
			public const int Transparent = 17170445;
			public const int PrimaryTextDark = 17170433;
			/// <summary>The plain value of a framework colour listed here, or null.</summary>
			internal static string ValueOf (int id) => id == Transparent ? "#00000000" : id == PrimaryTextDark ? "#FFFFFFFF" : null;
		}
		public static class Style
		{
			public const int TextAppearanceMedium = 16973892;
			public const int ThemeMaterialLightDialog = 16974393;
		}
	}
}

namespace Android.Views
{
	public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
}

namespace Android.Views.Animations
{
	/// <summary>An animation ends at once when started: there are no frames. With FillAfter its end values stay on the view.</summary>
	public class Animation : Java.Lang.Object
	{
		public long Duration { get; set; }
		public bool FillAfter { get; set; }
		internal void Run (View view) { if (FillAfter) Apply (view); }
		internal virtual void Apply (View view) { }
	}

	public class AnimationSet : Animation
	{
		readonly System.Collections.Generic.List<Animation> m_animations = new System.Collections.Generic.List<Animation> ();
		/// <summary>
		/// The shareInterpolator argument is ignored here; on Android it decides whether the
		/// animations in the set share the set's interpolator.
		/// </summary>
		public AnimationSet (bool shareInterpolator) { }
		public void AddAnimation (Animation a) => m_animations.Add (a);
		internal override void Apply (View view) { foreach (var a in m_animations) a.Run (view); }
	}

	public class AlphaAnimation : Animation
	{
		readonly float m_to;
		/// <summary>
		/// Only toAlpha is kept, and it is set on the view only when FillAfter is on, whereas
		/// Android fades from fromAlpha to toAlpha over Duration.
		/// </summary>
		public AlphaAnimation (float fromAlpha, float toAlpha) { m_to = toAlpha; }
		internal override void Apply (View view) => view.Alpha = m_to;
	}

}

namespace Android.Views.InputMethods
{
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7 }
	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	/// <summary>The soft keyboard: remembers whether it was asked to show.</summary>
	public class InputMethodManager : Java.Lang.Object
	{
		public static bool KeyboardShown { get; private set; }
		/// <summary>
		/// The window token and flags are ignored here, so ImplicitOnly does not keep an explicitly
		/// shown keyboard up as it does on Android.
		/// </summary>
		public bool HideSoftInputFromWindow (IWindowToken windowToken, HideSoftInputFlags flags) { var was = KeyboardShown; KeyboardShown = false; return was; }
	}
}

namespace Android.Text
{
	public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public interface ISpanned : Java.Lang.ICharSequence { }
	public interface ISpannable : ISpanned { void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags); }

	/// <summary>Text with the spans set on it (kept as (span, start, end) triples).</summary>
	public class SpannableStringBuilder : Java.Lang.Object, ISpannable
	{
		readonly StringBuilder m_text = new StringBuilder ();
		readonly List<(Java.Lang.Object span, int start, int end)> m_spans = new List<(Java.Lang.Object, int, int)> ();
		public SpannableStringBuilder () { }
		public SpannableStringBuilder (string text) { m_text.Append (text); }
		public SpannableStringBuilder Append (string text) { m_text.Append (text); return this; }
		public SpannableStringBuilder Append (string text, Java.Lang.Object what, SpanTypes flags) { int start = m_text.Length; m_text.Append (text); SetSpan (what, start, m_text.Length, flags); return this; }
		/// <summary>
		/// Flags are dropped and the range is not checked here, whereas Android throws
		/// IndexOutOfBoundsException for a range past the text and uses the flags to decide how a
		/// span grows when text is inserted at its ends.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => m_spans.Add ((what, start, end));
		public IList<(Java.Lang.Object span, int start, int end)> Spans => m_spans;
		public int Length () => m_text.Length;
		public char CharAt (int index) => m_text [index];
		public IEnumerator<char> GetEnumerator () => m_text.ToString ().GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
		public override string ToString () => m_text.ToString ();
	}


	/// <summary>HTML to text: tags dropped, line breaks and paragraphs kept, entities decoded.</summary>
	public static class Html
	{
		public static ISpanned FromHtml (string source)
		{
			var text = System.Text.RegularExpressions.Regex.Replace (source ?? "", @"<br\s*/?>|</p>|</div>|</li>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			text = System.Text.RegularExpressions.Regex.Replace (text, "<[^>]+>", "");
			// No style spans are made, so bold text, links and colours are lost here, whereas
			// Android's Html.FromHtml turns them into spans.
			return new SpannableStringBuilder (System.Net.WebUtility.HtmlDecode (text).Trim ());
		}
	}

	public class TextPaint : Paint { }
}

namespace Android.Text.Style
{
	public class CharacterStyle : Java.Lang.Object { }
	public class ForegroundColorSpan : CharacterStyle
	{
		public ForegroundColorSpan (Color color) { ForegroundColor = color; }
		public Color ForegroundColor { get; }
	}
}

namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool LoadWithOverviewMode { get; set; }
		public bool UseWideViewPort { get; set; }
		public bool DomStorageEnabled { get; set; }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public interface ICustomViewCallback : IJavaObject { void OnCustomViewHidden (); }
		public virtual void OnProgressChanged (WebView view, int newProgress) { }
		public virtual void OnShowCustomView (View view, ICustomViewCallback callback) { }
		public virtual void OnHideCustomView () { }
	}

	/// <summary>
	/// A web view with no engine: LoadUrl records the address, moves the history and tells the chrome client the page is
	/// fully loaded (progress 100), so callers waiting on the page go on.
	/// </summary>
	public class WebView : ViewGroup
	{
		readonly List<string> m_history = new List<string> ();
		int m_index = -1;
		WebChromeClient m_chrome;

		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebSettings Settings { get; } = new WebSettings ();
		public string Url => m_index >= 0 ? m_history [m_index] : null;
		public int Progress { get; private set; }
		public int InitialScale { get; private set; }
		public void SetInitialScale (int scaleInPercent) => InitialScale = scaleInPercent;
		public void SetWebChromeClient (WebChromeClient client) => m_chrome = client;
		public void LoadUrl (string url)
		{
			m_history.RemoveRange (m_index + 1, m_history.Count - m_index - 1);
			m_history.Add (url);
			m_index++;
			Load ();
		}
		void Load ()
		{
			Progress = 100;
			m_chrome?.OnProgressChanged (this, 100);
		}
		/// <summary>Pausing stops the page's timers and media; there are none here, so it is only kept.</summary>
		public bool Paused { get; private set; }
		public void OnPause () => Paused = true;
		public void OnResume () => Paused = false;
		public bool CanGoBack () => m_index > 0;
		public bool CanGoForward () => m_index < m_history.Count - 1;
		public void GoBack () { if (CanGoBack ()) { m_index--; Load (); } }
		public void GoForward () { if (CanGoForward ()) { m_index++; Load (); } }
		public void Reload () { if (m_index >= 0) Load (); }
	}

	/// <summary>Old cookie syncing: cookies here are always in sync.</summary>
	public class CookieSyncManager : Java.Lang.Object
	{
		static CookieSyncManager s_instance;
		/// <summary>
		/// Before CreateInstance this gives null, whereas Android throws IllegalStateException.
		/// </summary>
		public static CookieSyncManager Instance => s_instance;
		public static CookieSyncManager CreateInstance (Context context) => s_instance ??= new CookieSyncManager ();
		public void StartSync () { }
		public void StopSync () { }
		public void Sync () { }
	}

	public interface IValueCallback : IJavaObject { void OnReceiveValue (Java.Lang.Object value); }

	/// <summary>Cookies kept per host in memory, in "name=value; name2=value2" form as the web view gives them.</summary>
	public class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, Dictionary<string, string>> m_cookies = new Dictionary<string, Dictionary<string, string>> (StringComparer.OrdinalIgnoreCase);
		public static CookieManager Instance { get; } = new CookieManager ();
		static string Host (string url) => Uri.TryCreate (url, UriKind.Absolute, out var u) ? u.Host : url;
		public string GetCookie (string url)
		{
			lock (m_cookies)
				return m_cookies.TryGetValue (Host (url), out var c) && c.Count > 0 ? string.Join ("; ", c.Select (kv => kv.Key + "=" + kv.Value)) : null;
		}
		public void SetCookie (string url, string value)
		{
			// Attributes after the first semicolon, such as Path, Domain, Expires and Secure, are
			// dropped here, and cookies are keyed by host alone, whereas Android honours them.
			var pair = value.Split (';') [0];
			var eq = pair.IndexOf ('=');
			if (eq <= 0)
				return;
			lock (m_cookies) {
				if (!m_cookies.TryGetValue (Host (url), out var c))
					m_cookies [Host (url)] = c = new Dictionary<string, string> ();
				c [pair.Substring (0, eq).Trim ()] = pair.Substring (eq + 1).Trim ();
			}
		}
		public void RemoveAllCookies (IValueCallback callback) { lock (m_cookies) m_cookies.Clear (); callback?.OnReceiveValue (true); }
		public void RemoveAllCookie () => RemoveAllCookies (null);
		/// <summary>
		/// This removes every cookie here, whereas Android removes only cookies that have no
		/// expiry.
		/// </summary>
		public void RemoveSessionCookie () => RemoveAllCookies (null);
		public void Flush () { }
		public bool AcceptCookie { get; private set; } = true;
		public void SetAcceptCookie (bool accept) => AcceptCookie = accept;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string m_text;
		Uri (string text) { m_text = text; }
		public static Uri Parse (string uriString) => new Uri (uriString);
		public static Uri FromFile (Java.IO.File file) => new Uri ("file://" + file.AbsolutePath);
		public override string ToString () => m_text;
	}

}

namespace Android.Locations
{
	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }

		/// <summary>Great-circle distance in metres on a spherical earth.</summary>
		public float DistanceTo (Location dest)
		{
			const double r = 6371008.8;
			double rad (double d) => d * Math.PI / 180;
			double dLat = rad (dest.Latitude - Latitude), dLon = rad (dest.Longitude - Longitude);
			double a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (rad (Latitude)) * Math.Cos (rad (dest.Latitude)) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			// Android measures this on the WGS84 ellipsoid, so results here can differ slightly
			// from a device.
			return (float) (2 * r * Math.Asin (Math.Min (1, Math.Sqrt (a))));
		}
	}

	public class Address : Java.Lang.Object
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public string CountryCode { get; set; }
		public string Locality { get; set; }
	}

	/// <summary>No geocoding service here: no address is found.</summary>
	public class Geocoder : Java.Lang.Object
	{
		public Geocoder (Context context) { }
		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationNameAsync (string locationName, int maxResults) => System.Threading.Tasks.Task.FromResult<IList<Address>> (new List<Address> ());
		public System.Threading.Tasks.Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults) => System.Threading.Tasks.Task.FromResult<IList<Address>> (new List<Address> ());
	}
}

namespace Android.Gestures
{
	public class GestureOverlayView : Android.Widget.FrameLayout { public GestureOverlayView (Context context) : base (context) { } }
}

namespace Android.Animation
{
	/// <summary>Property animation; our files import the namespace only.</summary>
	public class Animator : Java.Lang.Object { }
}

namespace Android.Security.Keystore
{
	/// <summary>Key store constants; our files import the namespace only.</summary>
	public static class KeyProperties { }
}
