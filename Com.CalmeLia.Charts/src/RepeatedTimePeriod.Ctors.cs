/*
 * Creates a new Java repeated time period from a start date, a length and a frequency, and
 * attaches it to this managed object. A managed subclass gets an instance of its own Java peer
 * class, built with the same constructor signature. The plain type calls the Java constructor
 * directly through an ID resolved once and cached.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class RepeatedTimePeriod {
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='RepeatedTimePeriod']/constructor[@name='RepeatedTimePeriod' and count(parameter)=3]"
		[Register (".ctor", "(Ljava/util/Date;Lcom/calmelia/charts/DateFrequency;Lcom/calmelia/charts/DateFrequency;)V", "")]
		public unsafe RepeatedTimePeriod (global::Java.Util.Date start, global::Com.CalmeLia.Charts.DateFrequency length, global::Com.CalmeLia.Charts.DateFrequency frequency)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object already backs this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (start);
				__args [1] = new JValue (length);
				__args [2] = new JValue (frequency);
				// For a subclass, StartCreateInstance receives the managed type, so the created
				// object is that type's Java peer and Java calls to its overrides can reach
				// managed code.
				if (GetType () != typeof (RepeatedTimePeriod)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Date;Lcom/calmelia/charts/DateFrequency;Lcom/calmelia/charts/DateFrequency;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle must come first, because FinishCreateInstance runs the constructor
					// on the object named by Handle, with the same three arguments.
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Date;Lcom/calmelia/charts/DateFrequency;Lcom/calmelia/charts/DateFrequency;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_Date_Lcom_calmelia_charts_DateFrequency_Lcom_calmelia_charts_DateFrequency_ == IntPtr.Zero)
					id_ctor_Ljava_util_Date_Lcom_calmelia_charts_DateFrequency_Lcom_calmelia_charts_DateFrequency_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Date;Lcom/calmelia/charts/DateFrequency;Lcom/calmelia/charts/DateFrequency;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Date_Lcom_calmelia_charts_DateFrequency_Lcom_calmelia_charts_DateFrequency_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Date_Lcom_calmelia_charts_DateFrequency_Lcom_calmelia_charts_DateFrequency_, __args);
			} finally {
			}
		}
	}
}
