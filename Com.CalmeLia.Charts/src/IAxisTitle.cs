/*
 * Wraps the Java title style used for an axis, as a subclass of the TitleStyle wrapper, and adds
 * getting and setting its orientation. It resolves its class and method IDs lazily and caches them
 * in static fields, like AxisStyle. AxisStyle.TitleStyle returns instances of this type, and its
 * no-argument constructor creates new ones.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisTitleStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/AxisTitleStyle", DoNotGenerateAcw=true)]
	public sealed class AxisTitleStyle : TitleStyle {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// This type keeps its own cached class reference, so the method IDs below are looked up on
		/// AxisTitleStyle itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/AxisTitleStyle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return AxisTitleStyle.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisTitleStyle); }
		}

		/// <summary>
		/// Lets GetObject&lt;AxisTitleStyle&gt;, as called by AxisStyle.TitleStyle, wrap a Java
		/// object that already exists.
		/// </summary>
		internal AxisTitleStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisTitleStyle']/constructor[@name='AxisTitleStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AxisTitleStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the wrapper was already bound by the base constructor, so no
			// new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AxisTitleStyle)) {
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

		static IntPtr id_ctor;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisTitleStyle']/method[@name='getOrientation' and count(parameter)=0]"
		public global::Com.CalmeLia.Charts.Title.Orientation Orientation {
			// Orientation is a nested Java type; the "$" in the signature names Title$Orientation,
			// which is wrapped in managed code as Title.Orientation.
			[Register ("getOrientation", "()Lcom/calmelia/charts/Title$Orientation;", "GetGetOrientationHandler")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()Lcom/calmelia/charts/Title$Orientation;");
				try {
					// The returned local reference is handed to GetObject, which wraps it as a
					// Title.Orientation object.
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Title.Orientation> (JNIEnv.CallObjectMethod (Handle, id_getOrientation), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		static IntPtr id_getOrientation;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='AxisTitleStyle']/method[@name='setOrientation' and count(parameter)=1 and parameter[1]['com.calmelia.charts.Title${Orientation}']]"
		[Register ("setOrientation", "(Lcom/calmelia/charts/Title$Orientation;)V", "")]
		public unsafe void SetOrientation (global::Com.CalmeLia.Charts.Title.Orientation p0)
		{
			if (id_setOrientation_Lcom_calmelia_charts_Title_Orientation_ == IntPtr.Zero)
				id_setOrientation_Lcom_calmelia_charts_Title_Orientation_ = JNIEnv.GetMethodID (class_ref, "setOrientation", "(Lcom/calmelia/charts/Title$Orientation;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The orientation is an object, so its Java handle is what goes into the argument
				// slot.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_setOrientation_Lcom_calmelia_charts_Title_Orientation_, __args);
			} finally {
			}
		}
		static IntPtr id_setOrientation_Lcom_calmelia_charts_Title_Orientation_;
	}
}
