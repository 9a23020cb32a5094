/*
 * Adds four Crosshair methods that each pass one argument to the Java object. One is a tooltip
 * flag; the other three take objects of the nested Java classes Crosshair$DrawLinesBehavior,
 * Crosshair$Mode and Crosshair$OutOfRangeBehavior. Each method stores its method ID on first use,
 * then chooses between a virtual and a non-virtual JNI call.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class Crosshair {
		/// <summary>
		/// (Z)V means one boolean argument and no result; p0 is packed as a JNI boolean.
		/// </summary>
		[Register ("enableTooltip", "(Z)V", "GetEnableTooltip_ZHandler")]
		internal virtual unsafe void EnableTooltip (bool p0)
		{
			if (id_enableTooltip_Z == IntPtr.Zero)
				id_enableTooltip_Z = JNIEnv.GetMethodID (class_ref, "enableTooltip", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// When this object is exactly the bound type, a normal virtual call lets Java
				// dispatch. For a managed subclass, the non-virtual call runs the ThresholdClass
				// implementation, so a managed override that calls base does not loop back into
				// itself. That branch looks up the method ID on every call instead of using the
				// stored one.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_enableTooltip_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableTooltip", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// In the JNI signature, Crosshair$DrawLinesBehavior names a nested Java class, so p0
		/// crosses as an object reference.
		/// </summary>
		[Register ("setDrawLinesBehavior", "(Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;)V", "GetSetDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_Handler")]
		internal virtual unsafe void SetDrawLinesBehavior (global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior p0)
		{
			if (id_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_ == IntPtr.Zero)
				id_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_ = JNIEnv.GetMethodID (class_ref, "setDrawLinesBehavior", "(Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDrawLinesBehavior", "(Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same dispatch rule as EnableTooltip; p0 goes across as a reference to a Crosshair$Mode
		/// object.
		/// </summary>
		[Register ("setMode", "(Lcom/calmelia/charts/Crosshair$Mode;)V", "GetSetMode_Lcom_calmelia_charts_Crosshair_Mode_Handler")]
		internal virtual unsafe void SetMode (global::Com.CalmeLia.Charts.Crosshair.Mode p0)
		{
			if (id_setMode_Lcom_calmelia_charts_Crosshair_Mode_ == IntPtr.Zero)
				id_setMode_Lcom_calmelia_charts_Crosshair_Mode_ = JNIEnv.GetMethodID (class_ref, "setMode", "(Lcom/calmelia/charts/Crosshair$Mode;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setMode_Lcom_calmelia_charts_Crosshair_Mode_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMode", "(Lcom/calmelia/charts/Crosshair$Mode;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Same steps again for the out-of-range setting. Each of the four methods checks and fills
		/// its own ID field.
		/// </summary>
		[Register ("setOutOfRangeBehavior", "(Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;)V", "GetSetOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_Handler")]
		internal virtual unsafe void SetOutOfRangeBehavior (global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior p0)
		{
			if (id_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_ == IntPtr.Zero)
				id_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_ = JNIEnv.GetMethodID (class_ref, "setOutOfRangeBehavior", "(Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOutOfRangeBehavior", "(Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;)V"), __args);
			} finally {
			}
		}
	}
}
