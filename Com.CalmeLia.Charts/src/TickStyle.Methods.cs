/*
 * Adds five setters to the Java tick style wrapper, each passing one boolean or float to the
 * same-named Java method through a method ID cached on first call. The three show/hide switches
 * are internal, so only this assembly can call them; the label text size and line length setters
 * are public.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {

	sealed partial class TickStyle {
		/// <summary>
		/// The bool is stored as a JNI boolean in the single JValue slot.
		/// </summary>
		[Register ("setLabelsShown", "(Z)V", "GetSetLabelsShown_ZHandler")]
		internal unsafe void SetLabelsShown (bool p0)
		{
			if (id_setLabelsShown_Z == IntPtr.Zero)
				id_setLabelsShown_Z = JNIEnv.GetMethodID (class_ref, "setLabelsShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setLabelsShown_Z, __args);
			} finally {
			}
		}

		[Register ("setMajorTicksShown", "(Z)V", "GetSetMajorTicksShown_ZHandler")]
		internal unsafe void SetMajorTicksShown (bool p0)
		{
			if (id_setMajorTicksShown_Z == IntPtr.Zero)
				id_setMajorTicksShown_Z = JNIEnv.GetMethodID (class_ref, "setMajorTicksShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setMajorTicksShown_Z, __args);
			} finally {
			}
		}

		[Register ("setMinorTicksShown", "(Z)V", "GetSetMinorTicksShown_ZHandler")]
		internal unsafe void SetMinorTicksShown (bool p0)
		{
			if (id_setMinorTicksShown_Z == IntPtr.Zero)
				id_setMinorTicksShown_Z = JNIEnv.GetMethodID (class_ref, "setMinorTicksShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setMinorTicksShown_Z, __args);
			} finally {
			}
		}

		/// <summary>
		/// The float passes as is; no range is checked here, so any limits come from the Java
		/// method.
		/// </summary>
		[Register ("setLabelTextSize", "(F)V", "GetSetLabelTextSize_FHandler")]
		public unsafe void SetLabelTextSize (float p0)
		{
			if (id_setLabelTextSize_F == IntPtr.Zero)
				id_setLabelTextSize_F = JNIEnv.GetMethodID (class_ref, "setLabelTextSize", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setLabelTextSize_F, __args);
			} finally {
			}
		}

		[Register ("setLineLength", "(F)V", "GetSetLineLength_FHandler")]
		public unsafe void SetLineLength (float p0)
		{
			if (id_setLineLength_F == IntPtr.Zero)
				id_setLineLength_F = JNIEnv.GetMethodID (class_ref, "setLineLength", "(F)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_setLineLength_F, __args);
			} finally {
			}
		}
	}
}
