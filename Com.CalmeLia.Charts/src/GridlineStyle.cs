/*
 * Wraps an overridable Java gridline style: C# code reads and sets line color and width, reads the
 * dashed and shown flags and the dash pattern, and a C# subclass can override these members. Calls
 * into Java pick a virtual JNI call when the object is exactly GridlineStyle and a nonvirtual call
 * to the Java base method when it is a subclass. The n_ methods form the reverse path: Java calls
 * reach them through delegates built on first request by the Get...Handler methods, they find the
 * managed peer from the Java reference, and they invoke the virtual C# member so an override runs.
 * The class handle, method IDs and delegates are cached in static fields.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/GridlineStyle", DoNotGenerateAcw=true)]
	public partial class GridlineStyle : global::Java.Lang.Object {

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref and reused afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/GridlineStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared against GetType() in the calls below to choose between virtual and nonvirtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GridlineStyle); }
		}

		/// <summary>
		/// Protected so subclasses can chain to it when wrapping an existing Java object; transfer
		/// decides whether the reference is taken over.
		/// </summary>
		protected GridlineStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/constructor[@name='GridlineStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GridlineStyle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, as when Java activates this
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a C# subclass the Java object is created from the subclass's own Java type
				// through its "()V" constructor, so Java calls reach the subclass's overrides; the
				// cached id_ctor belongs to GridlineStyle itself.
				if (GetType () != typeof (GridlineStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The local reference from StartCreateInstance is handed to this wrapper;
				// FinishCreateInstance then runs the Java constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getLineColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='getLineColor' and count(parameter)=0]"
		[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
		public virtual unsafe int LineColor {
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {
					// Example: for a plain GridlineStyle, GetType() equals ThresholdType and
					// CallIntMethod dispatches virtually in Java. For a C# subclass the Java
					// object's getLineColor calls back into C#, so a virtual call would run that
					// override again; instead the Java GridlineStyle implementation is called
					// nonvirtually, with its method ID looked up on every such call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getLineColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineColor", "()I"));
				} finally {
				}
			}
			// Writes go through the private SetLineColor, which makes the same virtual or
			// nonvirtual choice.
			set { SetLineColor (value); }
		}

		static IntPtr id_getLineWidth;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='getLineWidth' and count(parameter)=0]"
		[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
		public virtual unsafe float LineWidth {
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {
					// Same dispatch rule as LineColor; the float from Java is returned unchanged.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getLineWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineWidth", "()F"));
				} finally {
				}
			}
			set { SetLineWidth (value); }
		}

		static IntPtr id_areGridlinesDashed;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='areGridlinesDashed' and count(parameter)=0]"
		[Register ("areGridlinesDashed", "()Z", "GetAreGridlinesDashedHandler")]
		internal virtual unsafe bool AreGridlinesDashed ()
		{
			// Virtual so an override can supply the value; Java reaches such an override through
			// n_AreGridlinesDashed.
			if (id_areGridlinesDashed == IntPtr.Zero)
				id_areGridlinesDashed = JNIEnv.GetMethodID (class_ref, "areGridlinesDashed", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_areGridlinesDashed);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areGridlinesDashed", "()Z"));
			} finally {
			}
		}

		static IntPtr id_areGridlinesShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='areGridlinesShown' and count(parameter)=0]"
		[Register ("areGridlinesShown", "()Z", "GetAreGridlinesShownHandler")]
		internal virtual unsafe bool AreGridlinesShown ()
		{
			// Backs GridlinesShown; same dispatch rule as the getters above.
			if (id_areGridlinesShown == IntPtr.Zero)
				id_areGridlinesShown = JNIEnv.GetMethodID (class_ref, "areGridlinesShown", "()Z");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_areGridlinesShown);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areGridlinesShown", "()Z"));
			} finally {
			}
		}

		static IntPtr id_getDashStyle;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='getDashStyle' and count(parameter)=0]"
		[Register ("getDashStyle", "()[F", "GetGetDashStyleHandler")]
		public virtual unsafe float[] GetDashStyle ()
		{
			if (id_getDashStyle == IntPtr.Zero)
				id_getDashStyle = JNIEnv.GetMethodID (class_ref, "getDashStyle", "()[F");
			try {
				// GetArray turns the returned Java float array into a managed float[];
				// TransferLocalRef lets it release the local reference the call returned.
				if (GetType () == ThresholdType)
					return (float[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getDashStyle), JniHandleOwnership.TransferLocalRef, typeof (float));
				else
					return (float[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDashStyle", "()[F")), JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}

		static IntPtr id_setDashStyle_arrayF;

		/// <summary>
		/// GridlinesShown and GridlinesDashed each pair an internal are-style getter with a setter
		/// method under one bool property.
		/// </summary>
		public bool GridlinesShown {
			get { return AreGridlinesShown (); }
			set { SetGridlinesShown (value); }
		}

		public bool GridlinesDashed {
			get { return AreGridlinesDashed (); }
			set { SetGridlinesDashed (value); }
		}
		static IntPtr id_setGridlinesDashed_Z;

		static IntPtr id_setGridlinesShown_Z;
		/// <summary>
		/// Method ID for the Java setLineColor(int), filled on the first SetLineColor call and used
		/// only when the object is exactly GridlineStyle.
		/// </summary>
		static IntPtr id_setLineColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='setLineColor' and count(parameter)=1 and parameter[1][@type='int']]"
		unsafe void SetLineColor (int p0)
		{
			if (id_setLineColor_I == IntPtr.Zero)
				id_setLineColor_I = JNIEnv.GetMethodID (class_ref, "setLineColor", "(I)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLineColor_I, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineColor", "(I)V"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Used by SetLineWidth in the same way as id_setLineColor_I, for the float width.
		/// </summary>
		static IntPtr id_setLineWidth_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='GridlineStyle']/method[@name='setLineWidth' and count(parameter)=1 and parameter[1][@type='float']]"
		unsafe void SetLineWidth (float p0)
		{
			if (id_setLineWidth_F == IntPtr.Zero)
				id_setLineWidth_F = JNIEnv.GetMethodID (class_ref, "setLineWidth", "(F)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLineWidth_F, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineWidth", "(F)V"), new JValue (p0));
			} finally {
			}
		}

	/// <summary>
	/// Each callback delegate is built lazily and kept, so every n_ method is wrapped only once.
	/// </summary>
	static global::System.Delegate cb_getLineColor;
#pragma warning disable 0169
	/// <summary>
	/// Named by the connector string in the Register attribute on LineColor; returns the wrapped
	/// n_GetLineColor for binding to the Java native method.
	/// </summary>
	static Delegate GetGetLineColorHandler ()
	{
		if (cb_getLineColor == null)
			cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColor);
		return cb_getLineColor;
	}
#pragma warning restore 0169

	static int n_GetLineColor (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer because native__this belongs to the JNI caller; GetObject only finds or
		// creates the managed peer for it.
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads through the virtual property, so a subclass override supplies the value Java
		// receives.
		return __this.LineColor;
	}

	static global::System.Delegate cb_setLineColor_I;
#pragma warning disable 0169
	static Delegate GetSetLineColor_IHandler ()
	{
		if (cb_setLineColor_I == null)
			cb_setLineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColor_I);
		return cb_setLineColor_I;
	}
#pragma warning restore 0169

	static void n_SetLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Assigning the property runs an override if present; if that override sets the base
		// property, SetLineColor reaches the Java base setter nonvirtually, so the call does not
		// come back here.
		__this.LineColor = p0;
	}

	static global::System.Delegate cb_getLineWidth;
#pragma warning disable 0169
	static Delegate GetGetLineWidthHandler ()
	{
		if (cb_getLineWidth == null)
			cb_getLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineWidth);
		return cb_getLineWidth;
	}
#pragma warning restore 0169

	static float n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Like n_GetLineColor: the virtual LineWidth, and any override, supplies the float
		// returned to Java.
		return __this.LineWidth;
	}

	static global::System.Delegate cb_setLineWidth_F;
#pragma warning disable 0169
	static Delegate GetSetLineWidth_FHandler ()
	{
		if (cb_setLineWidth_F == null)
			cb_setLineWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineWidth_F);
		return cb_setLineWidth_F;
	}
#pragma warning restore 0169

	static void n_SetLineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Same pattern as n_SetLineColor_I, for the float width.
		__this.LineWidth = p0;
	}

	static global::System.Delegate cb_areGridlinesDashed;
#pragma warning disable 0169
	static Delegate GetAreGridlinesDashedHandler ()
	{
		if (cb_areGridlinesDashed == null)
			cb_areGridlinesDashed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreGridlinesDashed);
		return cb_areGridlinesDashed;
	}
#pragma warning restore 0169

	static bool n_AreGridlinesDashed (IntPtr jnienv, IntPtr native__this)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Calls the virtual method so an override's answer is what the Java caller sees.
		return __this.AreGridlinesDashed ();
	}

	static global::System.Delegate cb_areGridlinesShown;
#pragma warning disable 0169
	static Delegate GetAreGridlinesShownHandler ()
	{
		if (cb_areGridlinesShown == null)
			cb_areGridlinesShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreGridlinesShown);
		return cb_areGridlinesShown;
	}
#pragma warning restore 0169

	static bool n_AreGridlinesShown (IntPtr jnienv, IntPtr native__this)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.AreGridlinesShown ();
	}

	static global::System.Delegate cb_getDashStyle;
#pragma warning disable 0169
	static Delegate GetGetDashStyleHandler ()
	{
		if (cb_getDashStyle == null)
			cb_getDashStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDashStyle);
		return cb_getDashStyle;
	}
#pragma warning restore 0169

	static IntPtr n_GetDashStyle (IntPtr jnienv, IntPtr native__this)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewArray creates a Java float array from the managed result and returns its reference to
		// the Java caller.
		return JNIEnv.NewArray (__this.GetDashStyle ());
	}

	static global::System.Delegate cb_setDashStyle_arrayF;
#pragma warning disable 0169
	static Delegate GetSetDashStyle_arrayFHandler ()
	{
		if (cb_setDashStyle_arrayF == null)
			cb_setDashStyle_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDashStyle_arrayF);
		return cb_setDashStyle_arrayF;
	}
#pragma warning restore 0169

	static void n_SetDashStyle_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// DoNotTransfer leaves the caller's array reference alone; the managed float[] built from
		// it is what SetDashStyle receives.
		float[] p0 = (float[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
		__this.SetDashStyle (p0);
		// Writes the managed values back into the Java array so changes SetDashStyle made to its
		// argument reach the Java caller; skipped when the conversion gave null.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
	}

	static global::System.Delegate cb_setGridlinesDashed_Z;
#pragma warning disable 0169
	static Delegate GetSetGridlinesDashed_ZHandler ()
	{
		if (cb_setGridlinesDashed_Z == null)
			cb_setGridlinesDashed_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGridlinesDashed_Z);
		return cb_setGridlinesDashed_Z;
	}
#pragma warning restore 0169

	static void n_SetGridlinesDashed_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Calls the setter method directly rather than through the GridlinesDashed property.
		__this.SetGridlinesDashed (p0);
	}

	static global::System.Delegate cb_setGridlinesShown_Z;
#pragma warning disable 0169
	static Delegate GetSetGridlinesShown_ZHandler ()
	{
		if (cb_setGridlinesShown_Z == null)
			cb_setGridlinesShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetGridlinesShown_Z);
		return cb_setGridlinesShown_Z;
	}
#pragma warning restore 0169

	static void n_SetGridlinesShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
	{
		Com.CalmeLia.Charts.GridlineStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.GridlineStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Calls the setter method directly rather than through the GridlinesShown property.
		__this.SetGridlinesShown (p0);
	}

	}
}
