/*
 * Binds a Java numeric range built from two boxed doubles. The constructor packs the minimum and
 * maximum once and hands them to whichever creation path applies. MinimumInternal and
 * MaximumInternal read the bounds back as boxed Java doubles. Both readers choose between a
 * virtual and a non-virtual JNI call, depending on whether the instance is exactly NumberRange or
 * a managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='NumberRange']"
	[global::Android.Runtime.Register ("com/calmelia/charts/NumberRange", DoNotGenerateAcw=true)]
	public partial class NumberRange : global::Com.CalmeLia.Charts.Range {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/NumberRange", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NumberRange); }
		}

		protected NumberRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID for the two-Double constructor, looked up only on the first direct NumberRange
		/// construction.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_Double_Ljava_lang_Double_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='NumberRange']/constructor[@name='NumberRange' and count(parameter)=2]"
		[Register (".ctor", "(Ljava/lang/Double;Ljava/lang/Double;)V", "")]
		public unsafe NumberRange (global::Java.Lang.Double minimum, global::Java.Lang.Double maximum)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments are packed before the subclass check, so both creation paths pass the
				// same two references in minimum, maximum order. The buffer lasts only for this
				// constructor call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (minimum);
				__args [1] = new JValue (maximum);
				if (GetType () != typeof (NumberRange)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Double;Ljava/lang/Double;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Double;Ljava/lang/Double;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_Double_Ljava_lang_Double_ == IntPtr.Zero)
					id_ctor_Ljava_lang_Double_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Double;Ljava/lang/Double;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Double_Ljava_lang_Double_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Double_Ljava_lang_Double_, __args);
			} finally {
			}
		}

		static IntPtr id_getMaximum;
		[Register ("getMaximum", "()Ljava/lang/Double;", "GetMaximumInternalHandler")]
		internal virtual unsafe global::Java.Lang.Double MaximumInternal ()
		{
			if (id_getMaximum == IntPtr.Zero)
				id_getMaximum = JNIEnv.GetMethodID (class_ref, "getMaximum", "()Ljava/lang/Double;");
			try {

				// For exactly NumberRange a virtual call is used. For a managed subclass the call
				// is made non-virtually against ThresholdClass, so NumberRange's own Java
				// getMaximum runs instead of dispatching back to a managed override. That branch
				// looks its method ID up on every call rather than using id_getMaximum.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallObjectMethod  (Handle, id_getMaximum), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaximum", "()Ljava/lang/Double;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getMinimum;
		[Register ("getMinimum", "()Ljava/lang/Double;", "GetMinimumInternalHandler")]
		internal virtual unsafe global::Java.Lang.Double MinimumInternal ()
		{
			if (id_getMinimum == IntPtr.Zero)
				id_getMinimum = JNIEnv.GetMethodID (class_ref, "getMinimum", "()Ljava/lang/Double;");
			try {

				// Same choice as MaximumInternal: a virtual call for exactly NumberRange, and a
				// non-virtual call on ThresholdClass with a fresh ID lookup for subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallObjectMethod  (Handle, id_getMinimum), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinimum", "()Ljava/lang/Double;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
