/*
 * Wraps the Java band-series style object as a SeriesStyle and lets managed code create new
 * instances, either of this exact type or of a managed subclass. It caches its class reference and
 * constructor ID in the same way as the other wrappers.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BandSeriesStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BandSeriesStyle", DoNotGenerateAcw=true)]
	public partial class BandSeriesStyle : global::Com.CalmeLia.Charts.SeriesStyle {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/BandSeriesStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BandSeriesStyle); }
		}

		protected BandSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BandSeriesStyle']/constructor[@name='BandSeriesStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BandSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound to this instance, so
			// creating another would leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java counterpart, so the instance is created
				// from the runtime type rather than from the cached constructor ID.
				if (GetType () != typeof (BandSeriesStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle runs between StartCreateInstance and FinishCreateInstance, so the
				// managed wrapper is bound before the Java constructor runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}
