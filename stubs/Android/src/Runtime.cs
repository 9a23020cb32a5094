// Stand-in for the Android host (Mono.Android): Android.Runtime and Java.Interop, the JNI bridge the binding code calls.
// There is no JVM here: every JNIEnv call returns an empty handle (IntPtr.Zero) or the default value, and
// ResourceIdManager is where an app registers its generated Resource class and its Resources folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable { IntPtr Handle { get; } }

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>One JNI call argument, kept as its raw bits as JNI does (no JVM reads them here).</summary>
	[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Explicit)]
	public struct JValue
	{
		[System.Runtime.InteropServices.FieldOffset (0)] readonly long m_j;
		[System.Runtime.InteropServices.FieldOffset (0)] readonly double m_d;
		[System.Runtime.InteropServices.FieldOffset (0)] readonly float m_f;
		[System.Runtime.InteropServices.FieldOffset (0)] readonly IntPtr m_l;
		public JValue (bool value) : this () { m_j = value ? 1 : 0; }
		public JValue (int value) : this () { m_j = value; }
		public JValue (long value) : this () { m_j = value; }
		public JValue (float value) : this () { m_f = value; }
		public JValue (double value) : this () { m_d = value; }
		public JValue (IntPtr value) : this () { m_l = value; }
		public JValue (IJavaObject value) : this () { m_l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>No JVM: lookups give empty handles, calls give default values, created instances have no Java peer.</summary>
	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass (string classname) => IntPtr.Zero;
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr fieldID) => IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr handle) => IntPtr.Zero;
		public static string GetClassNameFromInstance (IntPtr handle) => "java/lang/Object";
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => false;
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr NewString (string text) => IntPtr.Zero;
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr NewArray<T> (T[] value) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* parms) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* parms) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* parms) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] parms) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* parms) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] parms) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* parms) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => false;
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
	}

	/// <summary>An untyped java.util.List; with no JVM it converts no handles.</summary>
	public class JavaList : System.Collections.ArrayList
	{
		public static IntPtr ToLocalJniHandle (System.Collections.IList items) => IntPtr.Zero;
	}

	/// <summary>A managed list standing for a java.util.List; with no JVM it converts no handles.</summary>
	public class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle (IList<T> items) => IntPtr.Zero;
	}

	/// <summary>
	/// Where the app registers its generated Resource class(es) and Resources folder(s):
	/// call <see cref="Register"/> at start (e.g. <c>ResourceIdManager.Register(typeof(Resource), "path/to/Resources")</c>).
	/// Layout, string, id and value lookups by id go through the registered classes and folders.
	/// </summary>
	public static class ResourceIdManager
	{
		static readonly List<(Type resource, string folder)> s_registered = new List<(Type, string)> ();

		/// <summary>Registers a generated Resource class (with nested Layout, Id, String...) and the Resources folder it was made from.</summary>
		public static void Register (Type resourceType, string resourcesFolder)
		{
			lock (s_registered) {
				if (!s_registered.Any (r => r.resource == resourceType && r.folder == resourcesFolder))
					s_registered.Add ((resourceType, resourcesFolder));
				Android.Content.Res.Resources.ClearCache ();
			}
		}

		/// <summary>Called by generated Resource classes; the ids here are already final, so there is nothing to update.</summary>
		public static void UpdateIdValues ()
		{
		}

		internal static (Type resource, string folder)[] Registered { get { lock (s_registered) return s_registered.ToArray (); } }

		/// <summary>Finds the name of a resource by its kind ("Layout", "Id", "String", ...) and id, from the registered Resource classes.</summary>
		public static string GetName (string kind, int id, Type preferred = null) => Ordered (preferred).Select (r => GetName (r, kind, id)).FirstOrDefault (n => n != null);

		/// <summary>The registered Resource classes, the preferred one (the one a layout came from) first.</summary>
		static IEnumerable<Type> Ordered (Type preferred) => (preferred == null ? Enumerable.Empty<Type> () : new[] { preferred }).Concat (Registered.Select (r => r.resource)).Distinct ();

		/// <summary>The name of a resource id in one Resource class, e.g. (typeof (Resource), "Layout", Resource.Layout.main) gives "main".</summary>
		public static string GetName (Type resourceType, string kind, int id)
		{
			var nested = resourceType.GetNestedType (kind, BindingFlags.Public | BindingFlags.NonPublic);
			return nested?.GetFields (BindingFlags.Public | BindingFlags.Static).FirstOrDefault (f => f.FieldType == typeof (int) && (int) f.GetValue (null) == id)?.Name;
		}

		/// <summary>Finds the id of a named resource of a kind ("Id", "String", ...); 0 if none.</summary>
		public static int GetId (string kind, string name, Type preferred = null)
		{
			foreach (var r in Ordered (preferred)) {
				var nested = r.GetNestedType (kind, BindingFlags.Public | BindingFlags.NonPublic);
				var field = nested?.GetField (name, BindingFlags.Public | BindingFlags.Static);
				if (field != null && field.FieldType == typeof (int))
					return (int) field.GetValue (null);
			}
			return 0;
		}

		internal static IEnumerable<string> Folders => Registered.Select (r => r.folder).Distinct ();
	}
}

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParameters : Attribute
	{
		public JavaTypeParameters (string[] typeParameters) { TypeParameters = typeParameters; }
		public string[] TypeParameters { get; }
	}

	/// <summary>Binding code registers its Java-to-managed type lookups here; with no JVM no Java object ever arrives to look up.</summary>
	public static class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			var entry = mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal));
			return entry?.Substring (prefix.Length).Replace ('/', '+');
		}
	}
}

namespace Android.Runtime
{
	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
	}
}
