/*
 * Adds SetText, which hands a Java CharSequence to the tooltip view's Java setText method.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class DefaultTooltipView {
		[Register ("setText", "(Ljava/lang/CharSequence;)V", "GetSetText_Ljava_lang_CharSequence_Handler")]
		public unsafe void SetText (global::Java.Lang.ICharSequence p0)
		{
			// Always a virtual call through the stored ID; p0 crosses as an object reference.
			if (id_setText_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_setText_Ljava_lang_CharSequence_ = JNIEnv.GetMethodID (class_ref, "setText", "(Ljava/lang/CharSequence;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setText_Ljava_lang_CharSequence_, __args);
			} finally {
			}
		}
	}
}
