/*
 * Ties an abstract managed type to the Java title style class so Java references of that type can
 * be wrapped; no methods are bound.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='TitleStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/TitleStyle", DoNotGenerateAcw=true)]
	public abstract partial class TitleStyle : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/TitleStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TitleStyle); }
		}

		/// <summary>
		/// The only constructor, so instances come from wrapping Java objects or from managed
		/// subclasses.
		/// </summary>
		protected TitleStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
