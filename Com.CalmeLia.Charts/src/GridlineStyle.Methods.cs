/*
 * Adds three GridlineStyle setters: a dash pattern given as a float array, and two boolean
 * switches, one for dashed gridlines and one for showing them. Each stores its method ID and picks
 * a virtual or non-virtual call by type.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	partial class GridlineStyle {
		[Register ("setDashStyle", "([F)V", "GetSetDashStyle_arrayFHandler")]
		public virtual unsafe void SetDashStyle (float[] p0)
		{
			// The float[] is copied into a new Java float array before the call. native_p0 holds
			// that local reference until the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			if (id_setDashStyle_arrayF == IntPtr.Zero)
				id_setDashStyle_arrayF = JNIEnv.GetMethodID (class_ref, "setDashStyle", "([F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				// An exact GridlineStyle gets a virtual call; a managed subclass gets a
				// non-virtual ThresholdClass call, so its override can call base without
				// recursing.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDashStyle_arrayF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDashStyle", "([F)V"), __args);
			} finally {
				// After the call, the Java array is copied back into p0, so any change the Java
				// method made shows up in the caller's array; then the local reference is
				// released. Nothing is done when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Same dispatch rule with a single boolean argument, signature (Z)V.
		/// </summary>
		[Register ("setGridlinesDashed", "(Z)V", "GetSetGridlinesDashed_ZHandler")]
		internal virtual unsafe void SetGridlinesDashed (bool p0)
		{
			if (id_setGridlinesDashed_Z == IntPtr.Zero)
				id_setGridlinesDashed_Z = JNIEnv.GetMethodID (class_ref, "setGridlinesDashed", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setGridlinesDashed_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGridlinesDashed", "(Z)V"), __args);
			} finally {
			}
		}

		[Register ("setGridlinesShown", "(Z)V", "GetSetGridlinesShown_ZHandler")]
		internal virtual unsafe void SetGridlinesShown (bool p0)
		{
			if (id_setGridlinesShown_Z == IntPtr.Zero)
				id_setGridlinesShown_Z = JNIEnv.GetMethodID (class_ref, "setGridlinesShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setGridlinesShown_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGridlinesShown", "(Z)V"), __args);
			} finally {
			}
		}
	}
}
