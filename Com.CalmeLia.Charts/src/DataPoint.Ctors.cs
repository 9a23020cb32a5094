/*
 * Adds the two-argument DataPoint constructor, which builds a Java DataPoint from x and y given as
 * Java objects.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class DataPoint {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DataPoint']/constructor[@name='DataPoint' and count(parameter)=2]"
		[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;)V", "")]
		public unsafe DataPoint (global::Java.Lang.Object x, global::Java.Lang.Object y)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// x and y are packed in signature order, both as java/lang/Object references,
				// before the creation path is chosen, so both paths pass the same two arguments.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				// A managed subclass is created through its own registered Java class with the
				// same (Object, Object) signature. Only an exact DataPoint uses the stored
				// constructor ID.
				if (GetType () != typeof (DataPoint)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Object;Ljava/lang/Object;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Object;Ljava/lang/Object;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_ctor_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Object;Ljava/lang/Object;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_Object_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Object_Ljava_lang_Object_, __args);
			} finally {
			}
		}
	}
}
