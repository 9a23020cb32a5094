/*
 * Adds an internal setter that forwards a points-shown flag to the Java setPointsShown method,
 * caching its method ID after the first call and always making a plain virtual call.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	sealed partial class PointStyle {
		[Register ("setPointsShown", "(Z)V", "GetSetPointsShown_ZHandler")]
		internal unsafe void SetPointsShown (bool p0)
		{
			if (id_setPointsShown_Z == IntPtr.Zero)
				id_setPointsShown_Z = JNIEnv.GetMethodID (class_ref, "setPointsShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setPointsShown_Z, __args);
			} finally {
			}
		}
	}
}
