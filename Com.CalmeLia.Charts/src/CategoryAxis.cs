/*
 * Binds the Java class com/calmelia/charts/CategoryAxis, a kind of Axis. Managed code can build
 * one through its no-argument Java constructor or wrap an existing Java object by handle.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CategoryAxis']"
	[global::Android.Runtime.Register ("com/calmelia/charts/CategoryAxis", DoNotGenerateAcw=true)]
	public class CategoryAxis : global::Com.CalmeLia.Charts.Axis {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/CategoryAxis", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CategoryAxis); }
		}

		protected CategoryAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// id_ctor holds the JNI method ID of the Java ()V constructor. It is looked up once, the
		/// first time an exact CategoryAxis is built; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='CategoryAxis']/constructor[@name='CategoryAxis' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CategoryAxis () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the object was created from the Java side, and then no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the Java class
				// registered for GetType(), so Java-side calls reach that subclass's overrides.
				// The ()V signature picks the no-argument constructor.
				if (GetType () != typeof (CategoryAxis)) {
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
