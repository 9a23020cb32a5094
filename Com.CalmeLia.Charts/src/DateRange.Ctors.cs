/*
 * Adds the DateRange constructor, which builds the Java object from a minimum and a maximum
 * java.util.Date. DateUtils.ConvertToJavaDate can produce such dates from DateTime values.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class DateRange {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='DateRange']/constructor[@name='DateRange' and count(parameter)=2]"
		[Register (".ctor", "(Ljava/util/Date;Ljava/util/Date;)V", "")]
		public unsafe DateRange (global::Java.Util.Date minimum, global::Java.Util.Date maximum)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// minimum goes first and maximum second, matching
				// (Ljava/util/Date;Ljava/util/Date;)V. The Java constructor receives them in
				// exactly this order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (minimum);
				__args [1] = new JValue (maximum);
				// Subclass instances get their own Java peer class, still created through the
				// two-Date constructor.
				if (GetType () != typeof (DateRange)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Date;Ljava/util/Date;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Date;Ljava/util/Date;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_Date_Ljava_util_Date_ == IntPtr.Zero)
					id_ctor_Ljava_util_Date_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Date;Ljava/util/Date;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Date_Ljava_util_Date_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Date_Ljava_util_Date_, __args);
			} finally {
			}
		}
	}
}
