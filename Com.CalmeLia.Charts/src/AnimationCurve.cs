/*
 * A managed wrapper for the Java class com/calmelia/charts/AnimationCurve, reached through JNI.
 * ValueAtTime passes one float to the Java valueAtTime method and returns the float it gives back.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/AnimationCurve", DoNotGenerateAcw=true)]
	public abstract partial class AnimationCurve : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/AnimationCurve", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnimationCurve); }
		}

		protected AnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueAtTime_F;
		[Register ("valueAtTime", "(F)F", "GetValueAtTime_FHandler")]
		public virtual unsafe float ValueAtTime (float p0)
		{
			// The method id is looked up on the first call and kept in the static field for every
			// later call.
			if (id_valueAtTime_F == IntPtr.Zero)
				id_valueAtTime_F = JNIEnv.GetMethodID (class_ref, "valueAtTime", "(F)F");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// When the object is exactly this wrapper type, the call is virtual so that Java
				// overrides run. A managed subclass instead calls the Java implementation
				// non-virtually, so an override that calls base ends in Java rather than in
				// itself.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_valueAtTime_F, __args);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "valueAtTime", "(F)F"), __args);
			} finally {
			}
		}
	}
}
