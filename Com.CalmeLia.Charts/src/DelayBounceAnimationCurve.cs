/*
 * Wraps the Java com/calmelia/charts/DelayBounceAnimationCurve as a managed AnimationCurve. The
 * public constructor creates the Java peer, and the class reference, constructor ID and callback
 * delegate are each cached in static fields on first use. Java calls valueAtTime through
 * n_ValueAtTime_F, which finds the managed wrapper and forwards to ValueAtTime.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DelayBounceAnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/DelayBounceAnimationCurve", DoNotGenerateAcw=true)]
	public partial class DelayBounceAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DelayBounceAnimationCurve", ref java_class_handle);
			}
		}

		protected DelayBounceAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DelayBounceAnimationCurve']/constructor[@name='DelayBounceAnimationCurve' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DelayBounceAnimationCurve () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second Java instance is
			// created for this object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the Java class registered
				// for GetType() rather than from this class's own constructor ID.
				if (GetType () != typeof (DelayBounceAnimationCurve)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				// The "()V" constructor ID is looked up once and kept in id_ctor for later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
			} finally {
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DelayBounceAnimationCurve); }
		}

		static Delegate cb_valueAtTime_F;
		#pragma warning disable 0169
		static Delegate GetValueAtTime_FHandler ()
		{
			// The native-callable delegate is built on the first request and then reused.
			if (cb_valueAtTime_F == null)
				cb_valueAtTime_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ValueAtTime_F);
			return cb_valueAtTime_F;
		}

		/// <summary>
		/// Resolves the managed object for the Java this pointer without taking ownership of that
		/// reference, then returns ValueAtTime(p0) as the Java result.
		/// </summary>
		static float n_ValueAtTime_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.DelayBounceAnimationCurve __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DelayBounceAnimationCurve> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValueAtTime (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_valueAtTime_F;
	}
}
