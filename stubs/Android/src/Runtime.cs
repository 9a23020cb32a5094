// Stand-in for the Android host (Mono.Android): Android.Runtime and Java.Interop, the JNI bridge the binding code calls.
// There is no JVM here: every JNIEnv call returns an empty handle (IntPtr.Zero) or the default value, except calls on
// the classes of a Java library stand-in the host has loaded (JNIEnv.Load), which that library answers.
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
		public JValue (IJavaObject value) : this () { m_l = JNIEnv.ToLocalJniHandle (value); }
		internal long J => m_j;
		internal float F => m_f;
		internal double D => m_d;
		internal IntPtr L => m_l;
	}

	/// <summary>
	/// A Java library standing in for one the app binds: it owns the classes under its packages and answers the JNI
	/// calls made on them with plain managed objects. The host loads it with <see cref="JNIEnv.Load"/>.
	/// </summary>
	public interface IJavaLibrary
	{
		/// <summary>Whether a class ("com/example/Chart", "com/example/Chart$Mode") is this library's.</summary>
		bool HasClass (string className);
		/// <summary>A new instance of one of its classes, made by the constructor of that JNI signature.</summary>
		object New (string className, string signature, object[] args);
		/// <summary>The class of an instance this library made; null for any other object.</summary>
		string ClassOf (object instance);
		/// <summary>Calls a method (instance null for a static one); the result, null for void.</summary>
		object Call (string className, object instance, string method, string signature, object[] args);
		/// <summary>A static field of one of its classes, such as an enum constant.</summary>
		object GetStatic (string className, string field, string signature);
	}

	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>
	/// No JVM: lookups give empty handles, calls give default values, created instances have no Java peer. The one
	/// exception is a loaded <see cref="IJavaLibrary"/>: its classes, methods and objects get handles (indexes into a
	/// table here) and the calls made on them go to it; managed objects passed to it get handles too.
	/// </summary>
	public static unsafe class JNIEnv
	{
		sealed class JavaClass { public string Name; public IJavaLibrary Library; }
		sealed class JavaMember { public JavaClass Class; public string Name, Signature; }

		static readonly object s_lock = new object ();
		static readonly List<IJavaLibrary> s_libraries = new List<IJavaLibrary> ();
		static readonly List<object> s_objects = new List<object> { null };
		static readonly Dictionary<object, IntPtr> s_handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, IntPtr> s_named = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<IntPtr, IJavaObject> s_peers = new Dictionary<IntPtr, IJavaObject> ();
		static Dictionary<string, Type[]> s_registered;
		static int s_registeredFrom;

		/// <summary>Loads a Java library stand-in, as a device has the app's Java libraries; once per library type.</summary>
		public static void Load (IJavaLibrary library)
		{
			lock (s_lock)
				if (!s_libraries.Any (l => l.GetType () == library.GetType ()))
					s_libraries.Add (library);
		}

		internal static object Get (IntPtr handle)
		{
			lock (s_lock)
				return handle.ToInt64 () > 0 && handle.ToInt64 () < s_objects.Count ? s_objects [(int) handle] : null;
		}

		internal static IntPtr ToHandle (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (s_lock) {
				if (!s_handles.TryGetValue (value, out var handle)) {
					handle = new IntPtr (s_objects.Count);
					s_objects.Add (value);
					s_handles.Add (value, handle);
				}
				return handle;
			}
		}

		static IntPtr Named (string key, Func<object> make)
		{
			lock (s_lock) {
				if (!s_named.TryGetValue (key, out var handle))
					s_named.Add (key, handle = ToHandle (make ()));
				return handle;
			}
		}

		/// <summary>Called by Java.Lang.Object when a managed peer gets a handle.</summary>
		internal static void AddPeer (IntPtr handle, IJavaObject peer)
		{
			if (handle != IntPtr.Zero)
				lock (s_lock)
					s_peers [handle] = peer;
		}

		static IJavaLibrary LibraryOf (object instance) { lock (s_lock) return s_libraries.FirstOrDefault (l => l.ClassOf (instance) != null); }
		static IJavaLibrary LibraryFor (string className) { lock (s_lock) return s_libraries.FirstOrDefault (l => l.HasClass (className)); }

		/// <summary>The managed object of a handle as type: the object itself when managed, else its peer, else a new peer of the managed type bound to its Java class.</summary>
		internal static object GetObject (IntPtr handle, Type type)
		{
			var value = Get (handle);
			if (value == null || type.IsInstanceOfType (value))
				return value;
			lock (s_lock)
				if (s_peers.TryGetValue (handle, out var peer) && type.IsInstanceOfType (peer))
					return peer;
			var peerType = PeerTypes (GetClassNameFromInstance (handle)).FirstOrDefault (t => type.IsAssignableFrom (t))
				?? (type.IsAbstract ? type.Assembly.GetType (type.FullName + "Invoker") : type);
			return peerType == null ? null : Activator.CreateInstance (peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		/// <summary>The concrete managed types bound to a Java class by their [Register].</summary>
		static IEnumerable<Type> PeerTypes (string className)
		{
			lock (s_lock) {
				var assemblies = AppDomain.CurrentDomain.GetAssemblies ();
				if (s_registered == null || s_registeredFrom != assemblies.Length)
					(s_registeredFrom, s_registered) = (assemblies.Length, assemblies.SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (t => t != null).ToArray (); } })
						.Where (t => !t.IsAbstract && typeof (IJavaObject).IsAssignableFrom (t) && t.GetCustomAttribute<RegisterAttribute> (false) != null)
						.GroupBy (t => t.GetCustomAttribute<RegisterAttribute> (false).Name).ToDictionary (g => g.Key, g => g.ToArray ()));
				return s_registered.TryGetValue (className, out var types) ? types : Type.EmptyTypes;
			}
		}

		static object[] Arguments (string signature, JValue* parms)
		{
			var args = new List<object> ();
			for (int i = 1, n = 0; signature [i] != ')'; i++, n++) {
				var kind = signature [i];
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				var v = parms [n];
				args.Add (kind == 'L' || kind == '[' ? Get (v.L) : kind == 'Z' ? v.J != 0 : kind == 'J' ? v.J : kind == 'F' ? v.F : kind == 'D' ? (object) v.D : (int) v.J);
			}
			return args.ToArray ();
		}

		static object Invoke (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var target = Get (jobject);
			if (!(Get (jmethod) is JavaMember m) || (target == null && jobject != IntPtr.Zero))
				return null;
			return m.Class.Library.Call (m.Class.Name, target, m.Name, m.Signature, Arguments (m.Signature, parms));
		}

		static T Call<T> (IntPtr jobject, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, parms) is T value ? value : default;

		static IntPtr New (string className, string signature, JValue* parms)
		{
			var library = LibraryFor (className);
			return library == null ? IntPtr.Zero : ToHandle (library.New (className, signature, Arguments (signature, parms)));
		}

		static string ClassName (Type type)
		{
			for (; type != null; type = type.BaseType)
				if (type.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r && FindClass (r.Name) != IntPtr.Zero)
					return r.Name;
			return null;
		}

		public static IntPtr FindClass (string classname)
		{
			var library = LibraryFor (classname);
			return library == null ? IntPtr.Zero : Named ("class " + classname, () => new JavaClass { Name = classname, Library = library });
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : (cachedJniClassHandle = FindClass (classname));

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Get (kls) is JavaClass c ? Named (c.Name + "." + name + signature, () => new JavaMember { Class = c, Name = name, Signature = signature }) : IntPtr.Zero;
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => GetMethodID (kls, name, signature);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => GetMethodID (kls, name, signature);
		public static IntPtr GetStaticObjectField (IntPtr kls, IntPtr fieldID) => Get (fieldID) is JavaMember f ? ToHandle (f.Class.Library.GetStatic (f.Class.Name, f.Name, f.Signature)) : IntPtr.Zero;
		public static IntPtr GetObjectClass (IntPtr handle) => FindClass (GetClassNameFromInstance (handle));
		public static string GetClassNameFromInstance (IntPtr handle)
		{
			var value = Get (handle);
			return (value == null ? null : LibraryOf (value)?.ClassOf (value)) ?? "java/lang/Object";
		}
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass)
		{
			var value = Get (handle);
			return value != null && Get (klass) is JavaClass && LibraryOf (value) != null;
		}
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr NewString (string text) => s_libraries.Count == 0 ? IntPtr.Zero : ToHandle (text);
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => Get (value)?.ToString ();
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle != IntPtr.Zero || s_libraries.Count == 0 ? value.Handle : ToHandle (value);
		public static IntPtr NewArray<T> (T[] value) => IntPtr.Zero;
		public static void CopyArray<T> (IntPtr src, T[] dest) { }
		public static void CopyArray<T> (T[] src, IntPtr dest) { }
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] parms) { fixed (JValue* p = parms) return StartCreateInstance (type, jniCtorSignature, p); }
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* parms) => ClassName (type) is string name ? New (name, jniCtorSignature, parms) : IntPtr.Zero;
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] parms) { fixed (JValue* p = parms) return New (jniClassName, jniCtorSignature, p); }
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, JValue* parms) => New (jniClassName, jniCtorSignature, parms);
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] parms) { fixed (JValue* p = parms) return StartCreateInstance (jclass, constructorId, p); }
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* parms) => Get (constructorId) is JavaMember m ? New (m.Class.Name, m.Signature, parms) : IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] parms) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* parms) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] parms) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* parms) { }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) Invoke (jobject, jmethod, p); }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, parms);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallObjectMethod (jobject, jmethod, p); }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => ToHandle (Invoke (jobject, jmethod, parms));
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Call<bool> (jobject, jmethod, p); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<bool> (jobject, jmethod, parms);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Call<int> (jobject, jmethod, p); }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<int> (jobject, jmethod, parms);
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Call<float> (jobject, jmethod, p); }
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<float> (jobject, jmethod, parms);
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return Call<double> (jobject, jmethod, p); }
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<double> (jobject, jmethod, parms);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObjectMethod (IntPtr.Zero, jmethod, parms);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => CallObjectMethod (IntPtr.Zero, jmethod, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallVoidMethod (jobject, jmethod, parms);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallVoidMethod (jobject, jmethod, parms);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallObjectMethod (jobject, jmethod, parms);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallObjectMethod (jobject, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallBooleanMethod (jobject, jmethod, parms);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallBooleanMethod (jobject, jmethod, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallIntMethod (jobject, jmethod, parms);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallIntMethod (jobject, jmethod, parms);
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallFloatMethod (jobject, jmethod, parms);
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallFloatMethod (jobject, jmethod, parms);
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => CallDoubleMethod (jobject, jmethod, parms);
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => CallDoubleMethod (jobject, jmethod, parms);
	}

	/// <summary>An untyped java.util.List; with no JVM it converts no handles.</summary>
	public class JavaList : System.Collections.ArrayList
	{
		public static IntPtr ToLocalJniHandle (System.Collections.IList items) => IntPtr.Zero;
	}

	/// <summary>A managed list standing for a java.util.List; only a loaded Java library's lists have handles.</summary>
	public class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (!(JNIEnv.Get (handle) is IList items))
				return null;
			var list = new JavaList<T> ();
			foreach (var item in items)
				list.Add ((T) JNIEnv.GetObject (JNIEnv.ToHandle (item), typeof (T)));
			return list;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : JNIEnv.ToHandle (items.Select (i => i is IJavaObject j && j.Handle != IntPtr.Zero ? JNIEnv.Get (j.Handle) : (object) i).ToList ());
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
