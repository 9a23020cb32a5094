/*
 * Wraps the Java class com/calmelia/charts/MainTitleStyle, a TitleStyle, and exposes its centering
 * setting and its chart-overlap flag. Each accessor looks up its Java method ID on first use,
 * caches it in a static field, and calls the Java method on this wrapper's Handle. The class is
 * sealed, so no managed subclass can override these members, and each call uses the cached ID
 * directly without the type check seen in unsealed wrappers.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']"
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/MainTitleStyle", DoNotGenerateAcw=true)]
	public sealed partial class MainTitleStyle : global::Com.CalmeLia.Charts.TitleStyle {

		/// <summary>
		/// Receives the Java class from class_ref's first FindClass call. The new modifier keeps it
		/// separate from the base TitleStyle's field.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/MainTitleStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MainTitleStyle); }
		}

		/// <summary>
		/// Wraps an already existing Java object by handle. The transfer argument decides whether
		/// this wrapper takes over the JNI reference.
		/// </summary>
		internal MainTitleStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']/constructor[@name='MainTitleStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MainTitleStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the base constructor has already produced a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A runtime type other than MainTitleStyle is created from its own registered Java
				// type, and that path never touches id_ctor.
				if (GetType () != typeof (MainTitleStyle)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID is fetched once and shared by all later
				// constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getCentersOn;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']/method[@name='getCentersOn' and count(parameter)=0]"
		public unsafe global::Com.CalmeLia.Charts.Title.CentersOn CentersOn {
			[Register ("getCentersOn", "()Lcom/calmelia/charts/Title$CentersOn;", "GetGetCentersOnHandler")]
			get {
				// The getter's method ID is cached on its first read.
				if (id_getCentersOn == IntPtr.Zero)
					id_getCentersOn = JNIEnv.GetMethodID (class_ref, "getCentersOn", "()Lcom/calmelia/charts/Title$CentersOn;");
				try {
					// The Java result arrives as a local reference. TransferLocalRef hands it to
					// GetObject, which returns the managed CentersOn wrapper and takes over
					// releasing that reference.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Title.CentersOn> (JNIEnv.CallObjectMethod (Handle, id_getCentersOn), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The setter is a separate method with its own cached ID, not the set half of CentersOn.
		/// </summary>
		static IntPtr id_setCentersOn_Lcom_calmelia_charts_Title_CentersOn_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']/method[@name='setCentersOn' and count(parameter)=1 and parameter[1][@type='com.calmelia.charts.Title.CentersOn']]"
		[Register ("setCentersOn", "(Lcom/calmelia/charts/Title$CentersOn;)V", "")]
		public unsafe void SetCentersOn (global::Com.CalmeLia.Charts.Title.CentersOn p0)
		{
			if (id_setCentersOn_Lcom_calmelia_charts_Title_CentersOn_ == IntPtr.Zero)
				id_setCentersOn_Lcom_calmelia_charts_Title_CentersOn_ = JNIEnv.GetMethodID (class_ref, "setCentersOn", "(Lcom/calmelia/charts/Title$CentersOn;)V");
			try {
				// A one-slot argument array on the stack, matching the single parameter in the
				// Java signature, which lives only for this call.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setCentersOn_Lcom_calmelia_charts_Title_CentersOn_, __args);
			} finally {
			}
		}

		static IntPtr id_getOverlapsChart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']/method[@name='getOverlapsChart' and count(parameter)=0]"
		public unsafe bool OverlapsChart {
			[Register ("getOverlapsChart", "()Z", "GetGetOverlapsChartHandler")]
			get {
				if (id_getOverlapsChart == IntPtr.Zero)
					id_getOverlapsChart = JNIEnv.GetMethodID (class_ref, "getOverlapsChart", "()Z");
				try {
					// The Java boolean result comes back directly as a bool with no wrapper object
					// involved.
					return JNIEnv.CallBooleanMethod (Handle, id_getOverlapsChart);
				} finally {
				}
			}
		}

		static IntPtr id_setOverlapsChart_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='MainTitleStyle']/method[@name='setOverlapsChart' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOverlapsChart", "(Z)V", "")]
		public unsafe void SetOverlapsChart (bool p0)
		{
			// The ID is looked up on the first call and reused afterwards.
			if (id_setOverlapsChart_Z == IntPtr.Zero)
				id_setOverlapsChart_Z = JNIEnv.GetMethodID (class_ref, "setOverlapsChart", "(Z)V");
			try {
				// Same one-argument stack layout as SetCentersOn, here carrying a Java boolean.
				JValue *__args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOverlapsChart_Z, __args);
			} finally {
			}
		}

	}
}
