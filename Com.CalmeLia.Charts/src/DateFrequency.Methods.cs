/*
 * Adds SetDenomination, which passes a DateFrequency$Denomination object to the Java
 * setDenomination method.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class DateFrequency {
		[Register ("setDenomination", "(Lcom/calmelia/charts/DateFrequency$Denomination;)V", "GetSetDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_Handler")]
		internal virtual unsafe void SetDenomination (global::Com.CalmeLia.Charts.DateFrequency.Denomination p0)
		{
			if (id_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_ == IntPtr.Zero)
				id_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_ = JNIEnv.GetMethodID (class_ref, "setDenomination", "(Lcom/calmelia/charts/DateFrequency$Denomination;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// For an exact DateFrequency, the call is virtual and uses the stored ID. For a
				// managed subclass, it is a non-virtual call to the ThresholdClass implementation,
				// looked up fresh each time, so an override that calls base does not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDenomination_Lcom_calmelia_charts_DateFrequency_Denomination_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDenomination", "(Lcom/calmelia/charts/DateFrequency$Denomination;)V"), __args);
			} finally {
			}
		}
	}
}
