/*
 * Wraps a Java range object so managed code can read its span through JNI, and lets a managed
 * subclass override that span so that Java callers reach the override. The Java class handle is
 * looked up once and cached. The Span getter picks a virtual or a non-virtual Java call depending
 * on whether the instance is exactly this type. RangeInvoker gives the runtime a concrete type to
 * build when Java hands back a Range.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/Range", DoNotGenerateAcw = true)]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T extends java.lang.Comparable<T>" })]
	public abstract class Range : global::Java.Lang.Object {

		// FindClass fills this on the first read of class_ref, and later reads reuse it, so the
		// class lookup happens once.
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Range", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Range); }
		}

		protected Range (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getSpan;
		static Delegate cb_getSpan;
		// Creates the marshaling delegate once and caches it; the runtime finds this method by the
		// name given as the third argument of Register on Span.
		static Delegate GetGetSpanHandler ()
		{
			if (cb_getSpan == null)
				cb_getSpan = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSpan);
			return cb_getSpan;
		}

		// Java calls this for an overridden getSpan; it finds the managed peer without taking over
		// the Java reference and returns that peer's Span.
		static double n_GetSpan (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Range> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Span;
		}

		public virtual double Span {
			[Register ("getSpan", "()D", "GetGetSpanHandler")]
			get {
				if (id_getSpan == IntPtr.Zero)
					id_getSpan = JNIEnv.GetMethodID (class_ref, "getSpan", "()D");
				try {

					// An exact Range lets Java dispatch getSpan virtually; a managed subclass
					// needs the non-virtual call, or base.Span would come back into its own
					// override through n_GetSpan.
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getSpan);
					else
						return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSpan", "()D"));
				} finally {
				}
			}
		}

	}

	[global::Android.Runtime.Register ("com/calmelia/charts/Range", DoNotGenerateAcw=true)]
	internal class RangeInvoker : Range {

		public RangeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RangeInvoker); }
		}

	}
}
