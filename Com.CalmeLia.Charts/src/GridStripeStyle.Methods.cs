/*
 * Adds SetGridStripesShown, which passes one boolean to the Java setGridStripesShown method.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	sealed partial class GridStripeStyle {
		[Register ("setGridStripesShown", "(Z)V", "GetSetGridStripesShown_ZHandler")]
		internal unsafe void SetGridStripesShown (bool p0)
		{
			// The class is sealed and the method is not virtual, so no managed override can exist
			// and a plain virtual JNI call is enough.
			if (id_setGridStripesShown_Z == IntPtr.Zero)
				id_setGridStripesShown_Z = JNIEnv.GetMethodID (class_ref, "setGridStripesShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setGridStripesShown_Z, __args);
			} finally {
			}
		}
	}
}
