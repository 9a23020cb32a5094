/*
 * Binds the Java com/calmelia/charts/DefaultTooltipView, a RelativeLayout, to a managed class. Its
 * Java class reference is looked up lazily through JNIEnv, and the string form of SetText converts
 * managed text into a Java string before delegating.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Views;
using Java.Lang;
using Java.Interop;

namespace Com.CalmeLia.Charts {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DefaultTooltipView']"
	[global::Android.Runtime.Register ("com/calmelia/charts/DefaultTooltipView", DoNotGenerateAcw=true)]
	public partial class DefaultTooltipView : global::Android.Widget.RelativeLayout {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through the ref argument, so the class lookup
				// is done only while the cached handle is still empty.
				return JNIEnv.FindClass ("com/calmelia/charts/DefaultTooltipView", ref java_class_handle);
			}
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_setText_I;
		static IntPtr id_setText_Ljava_lang_CharSequence_;

		protected DefaultTooltipView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultTooltipView); }
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DefaultTooltipView']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public void SetText (string p0)
		{
			// A null managed string becomes a null Java reference. A non-null one is wrapped in a
			// temporary Java string that is disposed after the call to release its reference.
			global::Java.Lang.String native_p0 = p0 == null ? null : new global::Java.Lang.String (p0);
			SetText (native_p0);
			if (native_p0 != null)
			native_p0.Dispose ();
		}
	}
}
