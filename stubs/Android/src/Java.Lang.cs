// Stand-in for the Android host (Mono.Android): Java.Lang, the managed peers of Java objects.
// There is no JVM: a Java.Lang.Object has no Java peer (Handle stays IntPtr.Zero, unless a Java library stand-in made it) and boxed values
// (Integer, Double, Boolean, String) simply hold the .NET value.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		IntPtr m_handle;

		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

		public IntPtr Handle => m_handle;
		/// <summary>
		/// The Name comes from the .NET type's full name, such as Java.Lang.Integer, not from a
		/// Java class name such as java.lang.Integer as in Mono.Android.
		/// </summary>
		public Class Class => Class.Of (this);
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType ();
		public JniHandleOwnership Ownership => JniHandleOwnership.DoNotTransfer;

		/// <summary>
		/// The transfer argument is ignored: the handle is stored as given. Mono.Android instead
		/// takes its own reference according to the ownership.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) { m_handle = value; JNIEnv.AddPeer (value, this); }

		/// <summary>An empty handle stands for no object; a Java library stand-in's object gets its managed peer.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => (T) JNIEnv.GetObject (handle, typeof (T));
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public bool IsDisposed { get; private set; }
		public void Dispose () { Dispose (true); IsDisposed = true; GC.SuppressFinalize (this); }
		/// <summary>
		/// Does nothing here, unlike Mono.Android, which releases the Java peer's reference on
		/// dispose.
		/// </summary>
		protected virtual void Dispose (bool disposing) { }

		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (double value) => new Double (value);
		public static implicit operator Object (bool value) => new Boolean (value);
		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static explicit operator int (Object value) => ((Integer) value).IntValue ();
		public static explicit operator double (Object value) => ((Double) value).DoubleValue ();
		public static explicit operator bool (Object value) => ((Boolean) value).BooleanValue ();
		public static explicit operator string (Object value) => value?.ToString ();
	}

	public interface ICharSequence : IJavaObject, System.Collections.Generic.IEnumerable<char>
	{
		char CharAt (int index);
		int Length ();
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string m_value;
		public String (string value) { m_value = value ?? ""; }
		public char CharAt (int index) => m_value [index];
		public int Length () => m_value.Length;
		public System.Collections.Generic.IEnumerator<char> GetEnumerator () => m_value.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
		public override string ToString () => m_value;
	}

	/// <summary>java.lang.Number: the boxed numbers' base.</summary>
	public abstract class Number : Object
	{
		protected Number () { }
		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public abstract double DoubleValue ();
	}

	public sealed class Integer : Number
	{
		readonly int m_value;
		public Integer (int value) { m_value = value; }
		/// <summary>
		/// An Integer made from a handle keeps m_value at 0, so IntValue and DoubleValue give 0
		/// rather than the Java object's value.
		/// </summary>
		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public int IntValue () => m_value;
		public override double DoubleValue () => m_value;
		public override string ToString () => m_value.ToString ();
		public override bool Equals (object obj) => obj is Integer i && i.m_value == m_value;
		public override int GetHashCode () => m_value;
	}

	public sealed class Double : Number
	{
		readonly double m_value;
		public Double (double value) { m_value = value; }
		public override double DoubleValue () => m_value;
		public override string ToString () => m_value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed class Boolean : Object
	{
		readonly bool m_value;
		public Boolean (bool value) { m_value = value; }
		public bool BooleanValue () => m_value;
		public override string ToString () => m_value ? "true" : "false";
	}

	public abstract class Enum : Object
	{
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public class Throwable : System.Exception
	{
		public Throwable () { }
		public Throwable (string message) : base (message) { }
	}
	public class Exception : Throwable { public Exception () { } public Exception (string message) : base (message) { } }
	public class RuntimeException : Exception { public RuntimeException () { } public RuntimeException (string message) : base (message) { } }
	public class IllegalStateException : RuntimeException { public IllegalStateException () { } public IllegalStateException (string message) : base (message) { } }
	public class IllegalArgumentException : RuntimeException { public IllegalArgumentException () { } public IllegalArgumentException (string message) : base (message) { } }
	public class IllegalAccessException : Exception { public IllegalAccessException () { } public IllegalAccessException (string message) : base (message) { } }
	public class NoSuchFieldException : Exception { public NoSuchFieldException () { } public NoSuchFieldException (string message) : base (message) { } }

}
