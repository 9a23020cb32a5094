// Stand-in for the Android host (Mono.Android): Java.Util, Java.IO, Java.Text, Java.Security, Java.Lang.Reflect,
// Javax.Crypto — the Java library types our files use, on .NET's own types. Java reflection finds nothing: there is no JVM.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Java.Util
{
	public sealed class Locale : Java.Lang.Object
	{
		readonly CultureInfo m_culture;
		public Locale (string language) : this (language, "") { }
		/// <summary>
		/// Java accepts any language and country strings, but this stub passes them to
		/// CultureInfo.GetCultureInfo, which throws CultureNotFoundException for a name it does not
		/// know.
		/// </summary>
		public Locale (string language, string country) { m_culture = CultureInfo.GetCultureInfo (country == "" ? language : language + "-" + country); }
		Locale (CultureInfo culture) { m_culture = culture; }
		public static Locale Default => new Locale (CultureInfo.CurrentCulture);
		public string Language => m_culture.TwoLetterISOLanguageName;
		public string Country => m_culture.IsNeutralCulture || m_culture.Name.IndexOf ('-') < 0 ? "" : m_culture.Name.Substring (m_culture.Name.LastIndexOf ('-') + 1);
		public override string ToString () => Country == "" ? Language : Language + "_" + Country;
	}

	public class Date : Java.Lang.Object
	{
		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()) { }
		public Date (long milliseconds) { Time = milliseconds; }
		public Date (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public long Time { get; set; }
		public override bool Equals (object obj) => obj is Date d && d.Time == Time;
		public override int GetHashCode () => Time.GetHashCode ();
	}

	public enum CalendarField { Year = 1, Month = 2, DayOfMonth = 5, HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14 }

	/// <summary>A Gregorian calendar in local time.</summary>
	public class Calendar : Java.Lang.Object
	{
		DateTime m_local = DateTime.Now;
		public static Calendar Instance => new Calendar ();
		public long TimeInMillis {
			get => new DateTimeOffset (m_local).ToUnixTimeMilliseconds ();
			set => m_local = DateTimeOffset.FromUnixTimeMilliseconds (value).LocalDateTime;
		}
		public int Get (CalendarField field)
		{
			switch (field) {
			case CalendarField.Year: return m_local.Year;
			case CalendarField.Month: return m_local.Month - 1;
			case CalendarField.DayOfMonth: return m_local.Day;
			case CalendarField.HourOfDay: return m_local.Hour;
			case CalendarField.Minute: return m_local.Minute;
			case CalendarField.Second: return m_local.Second;
			default: return m_local.Millisecond;
			}
		}
		public void Set (CalendarField field, int value) => Add (field, value - Get (field));
		public void Add (CalendarField field, int amount)
		{
			switch (field) {
			case CalendarField.Year: m_local = m_local.AddYears (amount); break;
			case CalendarField.Month: m_local = m_local.AddMonths (amount); break;
			case CalendarField.DayOfMonth: m_local = m_local.AddDays (amount); break;
			case CalendarField.HourOfDay: m_local = m_local.AddHours (amount); break;
			case CalendarField.Minute: m_local = m_local.AddMinutes (amount); break;
			case CalendarField.Second: m_local = m_local.AddSeconds (amount); break;
			default: m_local = m_local.AddMilliseconds (amount); break;
			}
		}
		public int GetMinimum (CalendarField field) => field == CalendarField.DayOfMonth ? 1 : field == CalendarField.Year ? 1 : 0;
	}

	public interface IMap : IJavaObject
	{
		ICollection Values ();
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string path) { AbsolutePath = System.IO.Path.GetFullPath (path); }
		public string AbsolutePath { get; }
		public long Length () => System.IO.File.Exists (AbsolutePath) ? new System.IO.FileInfo (AbsolutePath).Length : 0;
		public override string ToString () => AbsolutePath;
	}

	public class IOException : Java.Lang.Exception { public IOException () { } public IOException (string message) : base (message) { } }
	public class FileNotFoundException : IOException { public FileNotFoundException (string message) : base (message) { } }
}

namespace Java.Text
{
	/// <summary>Java decimal patterns ("0", "$0", "#,##0.00"): the pattern is used as a .NET custom numeric format.</summary>
	public class DecimalFormat : Java.Lang.Object
	{
		public DecimalFormat (string pattern) { Pattern = pattern; }
		public string Pattern { get; }
		public string Format (double number) => number.ToString (Pattern.Replace ("'", ""), CultureInfo.CurrentCulture);
	}
}

namespace Java.Security
{
	/// <summary>The key store; our files import the namespace only.</summary>
	public class KeyStore : Java.Lang.Object { }
}

namespace Javax.Crypto
{
	/// <summary>Ciphers; our files import the namespace only.</summary>
	public class Cipher : Java.Lang.Object { }
}

namespace Java.Lang
{
	/// <summary>Java reflection: with no JVM, a class has no methods or fields to find values in (they give null and false).</summary>
	public sealed class Class : Object
	{
		Class (string name) { Name = name; }
		public string Name { get; }
		/// <summary>
		/// Java throws ClassNotFoundException for an unknown class and NoSuchMethodException or
		/// NoSuchFieldException for a missing member. Here ForName, GetMethod and GetDeclaredField
		/// always succeed, whatever the name.
		/// </summary>
		public static Class ForName (string className) => new Class (className);
		public Reflect.Method GetMethod (string name, params Class[] parameterTypes) => new Reflect.Method (name);
		public Reflect.Field GetDeclaredField (string name) => new Reflect.Field (name);
		internal static Class Of (object o) => new Class (o.GetType ().FullName);
	}

}

namespace Java.Lang.Reflect
{
	public sealed class Method : Java.Lang.Object
	{
		internal Method (string name) { Name = name; }
		public string Name { get; }
		public Java.Lang.Object Invoke (Java.Lang.Object receiver, params Java.Lang.Object[] args) => null;
	}

	public sealed class Field : Java.Lang.Object
	{
		internal Field (string name) { Name = name; }
		public string Name { get; }
		public bool Accessible { get; set; }
		public Java.Lang.Object Get (Java.Lang.Object obj) => null;
		public bool GetBoolean (Java.Lang.Object obj) => false;
		public void Set (Java.Lang.Object obj, Java.Lang.Object value) { }
	}
}

namespace Android.Runtime
{
	/// <summary>A managed map standing for a java.util.Map.</summary>
	public class JavaDictionary : Java.Lang.Object
	{
		public Hashtable Table { get; } = new Hashtable ();
		public ICollection Values => Table.Values;
	}
}
