// Stand-in for the Android host (Mono.Android): Android.Util. The attribute set of a layout element is read from
// the layout XML; display metrics are those of a plain phone screen (density 2).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue (string namespaceUri, string name);
		bool GetAttributeBooleanValue (string namespaceUri, string attribute, bool defaultValue);
	}

	/// <summary>The attributes of one layout element; a null namespace matches any.</summary>
	public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly XAttribute[] m_attributes;
		public XmlAttributeSet (XElement element, Type resourceType) { Element = element; ResourceType = resourceType; m_attributes = element.Attributes ().Where (a => !a.IsNamespaceDeclaration).ToArray (); }
		public XElement Element { get; }
		/// <summary>The Resource class of the project whose layout holds the element; its names win over other projects'.</summary>
		public Type ResourceType { get; }
		public string GetAttributeValue (string namespaceUri, string name) => m_attributes.FirstOrDefault (a => a.Name.LocalName == name && (namespaceUri == null || a.Name.NamespaceName == namespaceUri))?.Value;
		public bool GetAttributeBooleanValue (string namespaceUri, string attribute, bool defaultValue) => bool.TryParse (GetAttributeValue (namespaceUri, attribute), out var b) ? b : defaultValue;
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 2f;
		public float ScaledDensity { get; set; } = 2f;
	}

	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	public class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			default: return value;
			}
		}
	}

	/// <summary>Android's log, written to the console error stream.</summary>
	public static class Log
	{
		static int Write (string level, string tag, string msg) { Console.Error.WriteLine ($"{level}/{tag}: {msg}"); return 0; }
		public static int Warn (string tag, string msg) => Write ("W", tag, msg);
		public static int Error (string tag, string msg) => Write ("E", tag, msg);
		public static int Warn (string tag, Java.Lang.Throwable tr) => Write ("W", tag, tr?.ToString ());
		public static int Error (string tag, string msg, Java.Lang.Throwable tr) => Write ("E", tag, msg + "\n" + tr);
	}

	public class ArrayMap : Java.Lang.Object
	{
		readonly Dictionary<Java.Lang.Object, Java.Lang.Object> m_map = new Dictionary<Java.Lang.Object, Java.Lang.Object> ();
		public ICollection<Java.Lang.Object> Values () => m_map.Values;
	}
}
