/*
 * Binds the abstract Java class com/calmelia/charts/DataAdapter and exposes its add method. The
 * method takes an IData and returns the boolean the Java side reports.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataAdapter']"
	[global::Android.Runtime.Register ("com/calmelia/charts/DataAdapter", DoNotGenerateAcw=true)]
	public abstract partial class DataAdapter : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DataAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataAdapter); }
		}

		protected DataAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Signature (Lcom/calmelia/charts/Data;)Z means one Data object in and a boolean out. The
		/// call is always virtual, so Java dispatches to the concrete adapter class of this object;
		/// p0 crosses as a reference to its Java object.
		/// </summary>
		static IntPtr id_add_Lcom_calmelia_charts_Data_;
		[Register ("add", "(Lcom/calmelia/charts/Data;)Z", "GetAdd_Lcom_calmelia_charts_Data_Handler")]
		public unsafe bool Add (global::Com.CalmeLia.Charts.IData p0)
		{
			if (id_add_Lcom_calmelia_charts_Data_ == IntPtr.Zero)
				id_add_Lcom_calmelia_charts_Data_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/calmelia/charts/Data;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod  (Handle, id_add_Lcom_calmelia_charts_Data_, __args);
			} finally {
			}
		}
	}
}
