/*
 * Wraps the Java class com/calmelia/charts/LinearAnimationCurve as a .NET AnimationCurve. The
 * public constructor creates the Java object and binds its handle, and ValueAtTime forwards a
 * float to the Java valueAtTime method. In the other direction, Java calls to valueAtTime on a
 * managed subclass come back through the delegate from GetValueAtTime_FHandler into
 * n_ValueAtTime_F, which runs the managed override. The class reference and method IDs are looked
 * up on first use and kept in static fields.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/LinearAnimationCurve", DoNotGenerateAcw=true)]
	public partial class LinearAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		/// <summary>
		/// Filled by class_ref's FindClass call. The new modifier hides the inherited field of the
		/// same name, so this type caches its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		static IntPtr id_ctor;

		protected LinearAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public LinearAnimationCurve ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the base constructor already bound a Java object, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass's own
				// registered Java type, so Java-side calls can reach the subclass's overrides.
				if (GetType () != typeof (LinearAnimationCurve)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved once and then reused by every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Passing java_class_handle by ref lets the first lookup be stored there and reused on
		/// later reads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/LinearAnimationCurve", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LinearAnimationCurve); }
		}

		static Delegate cb_valueAtTime_F;
#pragma warning disable 0169
		static Delegate GetValueAtTime_FHandler ()
		{
			if (cb_valueAtTime_F == null)
				cb_valueAtTime_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float>) n_ValueAtTime_F);
			return cb_valueAtTime_F;
		}

		/// <summary>
		/// Java passes its own this reference. DoNotTransfer leaves that reference owned by the JNI
		/// caller while the matching managed wrapper is found.
		/// </summary>
		static float n_ValueAtTime_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.LinearAnimationCurve __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.LinearAnimationCurve> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ValueAtTime (p0);
		}
#pragma warning restore 0169

		static IntPtr id_valueAtTime_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='LinearAnimationCurve']/method[@name='valueAtTime' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.RegisterAttribute ("valueAtTime", "(F)F", "GetValueAtTime_FHandler")]
		public override float ValueAtTime (float p0)
		{
			// The cached ID is used only by the exact-type branch below.
			if (id_valueAtTime_F == IntPtr.Zero)
				id_valueAtTime_F = JNIEnv.GetMethodID (class_ref, "valueAtTime", "(F)F");
			try {
				// An exact LinearAnimationCurve makes a virtual Java call. A subclass instead
				// calls the Java LinearAnimationCurve method non-virtually, so base.ValueAtTime
				// inside an override runs the Java code rather than dispatching back into that
				// override. The subclass branch looks up its method ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod  (Handle, id_valueAtTime_F, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "valueAtTime", "(F)F"), new JValue (p0));
			} finally {
			}
		}

	}
}
