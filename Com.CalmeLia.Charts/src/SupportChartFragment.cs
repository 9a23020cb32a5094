/*
 * Binds a Java fragment built on the Android support library. Managed code can create it, read the
 * chart it holds, and forward view teardown to Java. The constructor creates the Java instance
 * through JNI unless a handle already exists. Each member looks up its Java method ID on first use
 * and caches it in a static field.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/SupportChartFragment", DoNotGenerateAcw = true)]
	public class SupportChartFragment : global::Android.Support.V4.App.Fragment {

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/SupportChartFragment", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SupportChartFragment); }
		}

		protected SupportChartFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SupportChartFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this constructor only
			// binds the managed side to it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses get an instance of their own Java type; only the exact type uses the
				// cached <init> of the bound class.
				if (GetType () != typeof (SupportChartFragment)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getPelroriaChart;
		public global::Com.CalmeLia.Charts.IPelroriaChart PelroriaChart {
			[Register ("getPelroriaChart", "()Lcom/calmelia/charts/PelroriaChart;", "GetGetPelroriaChartHandler")]
			get {
				if (id_getPelroriaChart == IntPtr.Zero)
					id_getPelroriaChart = JNIEnv.GetMethodID (class_ref, "getPelroriaChart", "()Lcom/calmelia/charts/PelroriaChart;");
				try {
					// GetObject wraps the returned reference as the IPelroriaChart interface type
					// and takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (JNIEnv.CallObjectMethod  (Handle, id_getPelroriaChart), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_onDestroyView;
		/// <summary>
		/// Because this override is sealed, subclasses cannot override it. Register names no
		/// connector, so Java never calls back into managed code here; a managed call runs the Java
		/// onDestroyView.
		/// </summary>
		[Register ("onDestroyView", "()V", "")]
		public sealed override void OnDestroyView ()
		{
			if (id_onDestroyView == IntPtr.Zero)
				id_onDestroyView = JNIEnv.GetMethodID (class_ref, "onDestroyView", "()V");
			try {
				JNIEnv.CallVoidMethod  (Handle, id_onDestroyView);
			} finally {
			}
		}

	}
}
