/*
 * Binds a Java numeric axis type to managed code. The constructor creates the Java object, or the
 * registered Java type of a managed subclass. LabelFormat then reads and writes the axis's number
 * format through JNI method IDs cached on first use.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='NumberAxis']"
	[global::Android.Runtime.Register ("com/calmelia/charts/NumberAxis", DoNotGenerateAcw=true)]
	public partial class NumberAxis : global::Com.CalmeLia.Charts.Axis {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/NumberAxis", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NumberAxis); }
		}

		/// <summary>
		/// Wraps an existing Java axis reference; transfer decides whether this wrapper owns it.
		/// </summary>
		protected NumberAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='NumberAxis']/constructor[@name='NumberAxis' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NumberAxis () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() differs only for a managed subclass, which is built from its own
				// registered Java type; id_ctor is left untouched on that path.
				if (GetType () != typeof (NumberAxis)) {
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
				// Runs the Java constructor after SetHandle has tied the new Java object to this
				// peer.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getLabelFormat;
		static IntPtr id_setLabelFormat_Ljava_text_NumberFormat_;
		public unsafe global::Java.Text.DecimalFormat LabelFormat {
			[Register ("getLabelFormat", "()Ljava/text/NumberFormat;", "GetGetLabelFormatHandler")]
			get {
				if (id_getLabelFormat == IntPtr.Zero)
					id_getLabelFormat = JNIEnv.GetMethodID (class_ref, "getLabelFormat", "()Ljava/text/NumberFormat;");
				try {
					// The Java method's signature returns a NumberFormat reference. GetObject
					// wraps it as a DecimalFormat peer and takes over the local reference, so no
					// explicit release follows.
					return global::Java.Lang.Object.GetObject<global::Java.Text.DecimalFormat> (JNIEnv.CallObjectMethod  (Handle, id_getLabelFormat), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setLabelFormat", "(Ljava/text/NumberFormat;)V", "GetSetLabelFormat_Ljava_text_NumberFormat_Handler")]
			set {
				if (id_setLabelFormat_Ljava_text_NumberFormat_ == IntPtr.Zero)
					id_setLabelFormat_Ljava_text_NumberFormat_ = JNIEnv.GetMethodID (class_ref, "setLabelFormat", "(Ljava/text/NumberFormat;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The format's JNI handle is what the Java setter receives, under the
					// NumberFormat parameter type of its signature.
					JNIEnv.CallVoidMethod  (Handle, id_setLabelFormat_Ljava_text_NumberFormat_, __args);
				} finally {
				}
			}
		}
	}
}
