/*
 * Exposes the Java class com/calmelia/charts/BarColumnSeries to managed code as an abstract kind
 * of CartesianSeries. Its only constructor is protected and takes an existing Java handle, so
 * objects come from wrapped Java instances or from subclasses such as ColumnSeries.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeries']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BarColumnSeries", DoNotGenerateAcw=true)]
	public abstract partial class BarColumnSeries : global::Com.CalmeLia.Charts.CartesianSeries {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns the stored class
				// reference on later calls.
				return JNIEnv.FindClass ("com/calmelia/charts/BarColumnSeries", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BarColumnSeries); }
		}

		protected BarColumnSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
