/*
 * Exposes the Java com/calmelia/charts/DelayBounceWithMinimumAnimationCurve as a managed
 * AnimationCurve. The Java peer is made in the parameterless constructor, and the class handle,
 * constructor ID and callback delegate are cached statically after their first lookup. A Java call
 * to valueAtTime reaches n_ValueAtTime_F, which looks up the matching managed instance and returns
 * its ValueAtTime result.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DelayBounceWithMinimumAnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/DelayBounceWithMinimumAnimationCurve", DoNotGenerateAcw=true)]
	public partial class DelayBounceWithMinimumAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DelayBounceWithMinimumAnimationCurve", ref java_class_handle);
			}
		}

		protected DelayBounceWithMinimumAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DelayBounceWithMinimumAnimationCurve']/constructor[@name='DelayBounceWithMinimumAnimationCurve' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DelayBounceWithMinimumAnimationCurve () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a Java peer already backs this instance, construction stops here instead of
			// making another Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A derived managed type creates its Java object from the Java class tied to
				// GetType(), so the cached constructor ID of this class is not used in that path.
				if (GetType () != typeof (DelayBounceWithMinimumAnimationCurve)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				// The "<init>" method ID for the no-argument constructor is resolved only while
				// id_ctor is still zero.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The new Java object arrives as a local reference, and TransferLocalRef makes
				// this wrapper its owner.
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
			get { return typeof (DelayBounceWithMinimumAnimationCurve); }
		}

		static Delegate cb_valueAtTime_F;
		#pragma warning disable 0169
		static Delegate GetValueAtTime_FHandler ()
		{
			// CreateDelegate runs only when cb_valueAtTime_F is still null, and later calls return
			// the same delegate.
			if (cb_valueAtTime_F == null)
				cb_valueAtTime_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ValueAtTime_F);
			return cb_valueAtTime_F;
		}

		/// <summary>
		/// Java calls this with the raw this pointer. The managed wrapper is fetched without
		/// transferring ownership, and p0 is passed unchanged to ValueAtTime.
		/// </summary>
		static float n_ValueAtTime_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.DelayBounceWithMinimumAnimationCurve __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.DelayBounceWithMinimumAnimationCurve> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValueAtTime (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_valueAtTime_F;
	}
}
