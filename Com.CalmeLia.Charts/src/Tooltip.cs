/*
 * Ties a managed type to the Java tooltip class so Java tooltip references can be wrapped; no
 * methods are bound.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='Tooltip']"
	[global::Android.Runtime.Register ("com/calmelia/charts/Tooltip", DoNotGenerateAcw=true)]
	public partial class Tooltip : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Tooltip", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tooltip); }
		}

		/// <summary>
		/// Protected only, so although the class isn't abstract, code outside a subclass can't
		/// create one directly.
		/// </summary>
		protected Tooltip (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
