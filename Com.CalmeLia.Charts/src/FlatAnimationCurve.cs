/*
 * Binds com/calmelia/charts/FlatAnimationCurve, a concrete AnimationCurve. Managed code can create
 * one with no arguments or wrap an existing Java instance by handle.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='FlatAnimationCurve']"
	[global::Android.Runtime.Register ("com/calmelia/charts/FlatAnimationCurve", DoNotGenerateAcw=true)]
	public class FlatAnimationCurve : global::Com.CalmeLia.Charts.AnimationCurve {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/FlatAnimationCurve", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FlatAnimationCurve); }
		}

		protected FlatAnimationCurve (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// ID of the Java no-argument constructor, fetched the first time an exact
		/// FlatAnimationCurve is created and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='FlatAnimationCurve']/constructor[@name='FlatAnimationCurve' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FlatAnimationCurve () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when Handle is already set, as for an object that Java created
			// and handed to managed code.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Managed subclasses are created through their own Java class, so their overrides
				// are visible to Java. That path returns without touching id_ctor.
				if (GetType () != typeof (FlatAnimationCurve)) {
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
