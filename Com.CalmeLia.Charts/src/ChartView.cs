/*
 * Makes the Java view com/calmelia/charts/ChartView, a FrameLayout, usable from managed code. The
 * view is built from a Context and an AttributeSet, the pair Android passes when inflating a view
 * from layout XML. It then gives access to its chart as an IPelroriaChart and forwards OnPause and
 * OnResume to the Java view.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ChartView']"
	[global::Android.Runtime.Register ("com/calmelia/charts/ChartView", DoNotGenerateAcw=true)]
	public partial class ChartView : global::Android.Widget.FrameLayout {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/ChartView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartView); }
		}

		protected ChartView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Stored ID of the (Context, AttributeSet) Java constructor. The signature lists
		/// android/content/Context, then android/util/AttributeSet, and returns void.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ChartView']/constructor[@name='ChartView' and count(parameter)=2]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ChartView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two arguments are packed once, before the branch, and whichever creation
				// path runs uses them. Their order must match the signature, with context first.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (context);
				__args [1] = new JValue (attrs);
				// Subclass path: the Java class registered for GetType() is asked for a
				// constructor with the same signature, so a managed subclass of ChartView gets its
				// own Java peer.
				if (GetType () != typeof (ChartView)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
			} finally {
			}
		}

		static IntPtr id_getPelroriaChart;
		/// <summary>
		/// Calls getPlotoriaChart's Java getter getPelroriaChart and wraps the returned handle as
		/// IPelroriaChart through GetObject. TransferLocalRef gives the local reference from
		/// CallObjectMethod to the wrapper.
		/// </summary>
		public unsafe global::Com.CalmeLia.Charts.IPelroriaChart PelroriaChart {
			[Register ("getPelroriaChart", "()Lcom/calmelia/charts/PelroriaChart;", "GetGetPelroriaChartHandler")]
			get {
				if (id_getPelroriaChart == IntPtr.Zero)
					id_getPelroriaChart = JNIEnv.GetMethodID (class_ref, "getPelroriaChart", "()Lcom/calmelia/charts/PelroriaChart;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (JNIEnv.CallObjectMethod  (Handle, id_getPelroriaChart), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_onPause;
		/// <summary>
		/// OnPause and OnResume take no arguments and return nothing. They are not virtual, so they
		/// always invoke the Java method through the stored ID, whatever the managed subclass.
		/// </summary>
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public unsafe void OnPause ()
		{
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_onPause);
			} finally {
			}
		}

		static IntPtr id_onResume;
		/// <summary>
		/// Mirrors OnPause, with its own stored ID for onResume.
		/// </summary>
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public unsafe void OnResume ()
		{
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_onResume);
			} finally {
			}
		}
	}
}
