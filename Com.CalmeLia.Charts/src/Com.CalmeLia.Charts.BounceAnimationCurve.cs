/*
 * Wraps the Java animation curve com/calmelia/charts/BounceAnimationCurve, whose one bound method,
 * ValueAtTime, maps a float to a float through Java's valueAtTime. Calls use a method ID cached on
 * first use, and the n_ callback lets Java reach a managed override. Construction creates the Java
 * object and attaches it before running its Java constructor.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BounceAnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BounceAnimationCurve", DoNotGenerateAcw=true)]
	public partial class BounceAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/BounceAnimationCurve", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BounceAnimationCurve); }
		}

		protected BounceAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_valueAtTime_F;
		static Delegate GetValueAtTime_FHandler ()
		{
			if (cb_valueAtTime_F == null)
				cb_valueAtTime_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ValueAtTime_F);
			return cb_valueAtTime_F;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides ValueAtTime; p0 is passed on, and the
		/// managed result is returned to Java.
		/// </summary>
		static float n_ValueAtTime_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.BounceAnimationCurve __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BounceAnimationCurve> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValueAtTime (p0);
		}

		static IntPtr id_valueAtTime_F;
		/// <summary>
		/// The float argument travels in a one-slot stack JValue array. A managed subclass takes
		/// the nonvirtual path, so base.ValueAtTime runs the Java implementation instead of looping
		/// back through the callback.
		/// </summary>
		public override unsafe float ValueAtTime (float p0)
		{
			if (id_valueAtTime_F == IntPtr.Zero)
				id_valueAtTime_F = JNIEnv.GetMethodID (class_ref, "valueAtTime", "(F)F");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_valueAtTime_F, __args);
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "valueAtTime", "(F)F"), __args);
			} finally {
			}
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BounceAnimationCurve']/constructor[@name='BounceAnimationCurve' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BounceAnimationCurve ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets a Java object of its own counterpart type, while an exact
				// BounceAnimationCurve uses the cached "<init>" ID.
				if (GetType () != typeof (BounceAnimationCurve)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
