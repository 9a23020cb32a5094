/*
 * Wraps a Java series animation object, and unlike the other wrappers here, its public constructor
 * can also create a new one from C#. It exposes a Y scale curve, a duration and a Y origin, each
 * read or written through the matching Java getter or setter with a method ID cached on first use.
 * The constructor decides which Java class is instantiated: a managed subclass gets an instance of
 * its own Java peer type rather than the base class.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='SeriesAnimation']"
	[global::Android.Runtime.Register ("com/calmelia/charts/SeriesAnimation", DoNotGenerateAcw=true)]
	public partial class SeriesAnimation : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/SeriesAnimation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesAnimation); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists, such as one returned by a series' entry
		/// or exit animation getter.
		/// </summary>
		protected SeriesAnimation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='SeriesAnimation']/constructor[@name='SeriesAnimation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SeriesAnimation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this instance, so no second
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java peer class, found from
				// GetType(), built with its no-argument constructor; using the cached base ID here
				// would build a plain SeriesAnimation on the Java side.
				if (GetType () != typeof (SeriesAnimation)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocating first and running the constructor second means Handle is already
					// set when the Java constructor runs.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Reached only for an exact SeriesAnimation, so the base class's own <init> ID
				// fits.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getYScaleCurve;
		static IntPtr id_setYScaleCurve_Lcom_calmelia_charts_AnimationCurve_;
		/// <summary>
		/// The setter passes the curve's Java object straight through; the getter wraps whatever
		/// curve Java returns, and null comes back as null.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.AnimationCurve YScaleCurve {
			[Register ("getYScaleCurve", "()Lcom/calmelia/charts/AnimationCurve;", "GetGetYScaleCurveHandler")]
			get {
				if (id_getYScaleCurve == IntPtr.Zero)
					id_getYScaleCurve = JNIEnv.GetMethodID (class_ref, "getYScaleCurve", "()Lcom/calmelia/charts/AnimationCurve;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.AnimationCurve> (JNIEnv.CallObjectMethod  (Handle, id_getYScaleCurve), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setYScaleCurve", "(Lcom/calmelia/charts/AnimationCurve;)V", "GetSetYScaleCurve_Lcom_calmelia_charts_AnimationCurve_Handler")]
			set {
				if (id_setYScaleCurve_Lcom_calmelia_charts_AnimationCurve_ == IntPtr.Zero)
					id_setYScaleCurve_Lcom_calmelia_charts_AnimationCurve_ = JNIEnv.GetMethodID (class_ref, "setYScaleCurve", "(Lcom/calmelia/charts/AnimationCurve;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setYScaleCurve_Lcom_calmelia_charts_AnimationCurve_, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getDuration;
		static IntPtr id_setDuration_F;
		/// <summary>
		/// A float crosses JNI as a primitive, so neither direction needs a wrapper or reference
		/// cleanup; the value passes unchanged, with no range check on this side.
		/// </summary>
		public unsafe float Duration {
			[Register ("getDuration", "()F", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getDuration);
				} finally {
				}
			}
			[Register ("setDuration", "(F)V", "GetSetDuration_FHandler")]
			set {
				if (id_setDuration_F == IntPtr.Zero)
					id_setDuration_F = JNIEnv.GetMethodID (class_ref, "setDuration", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setDuration_F, __args);
				} finally {
				}
			}
		}

		static IntPtr id_getYOrigin;
		static IntPtr id_setYOrigin_F;
		/// <summary>
		/// Same primitive float pattern as Duration.
		/// </summary>
		public unsafe float YOrigin {
			[Register ("getYOrigin", "()F", "GetGetYOriginHandler")]
			get {
				if (id_getYOrigin == IntPtr.Zero)
					id_getYOrigin = JNIEnv.GetMethodID (class_ref, "getYOrigin", "()F");
				try {
					return JNIEnv.CallFloatMethod  (Handle, id_getYOrigin);
				} finally {
				}
			}
			[Register ("setYOrigin", "(F)V", "GetSetYOrigin_FHandler")]
			set {
				if (id_setYOrigin_F == IntPtr.Zero)
					id_setYOrigin_F = JNIEnv.GetMethodID (class_ref, "setYOrigin", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod  (Handle, id_setYOrigin_F, __args);
				} finally {
				}
			}
		}
	}
}
