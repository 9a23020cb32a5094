/*
 * Wraps the Java class com/calmelia/charts/BarSeriesStyle so managed code can read and set its
 * area colors, gradient colors, fill style, line colors, line visibility and line width. It also
 * lets Java call back into managed subclasses that override those properties. Each property
 * accessor looks up its Java method ID once, caches it in a static field, and calls the Java
 * method on this object's Handle through JNIEnv. The static n_ methods work the other way: Java
 * invokes them through delegates that the Get...Handler methods create lazily and that the
 * Register attributes name, and they forward to the managed property. Whether an accessor calls
 * Java virtually or nonvirtually depends on comparing GetType() with ThresholdType, and the
 * constructors create the Java object before attaching its handle.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/BarSeriesStyle", DoNotGenerateAcw=true)]
	public partial class BarSeriesStyle : global::Com.CalmeLia.Charts.BarColumnSeriesStyle {
		/// <summary>
		/// Cache for the Java class handle; it starts as IntPtr.Zero and is filled by the first
		/// FindClass call made through class_ref. The new modifier hides the base class's field of
		/// the same name, so each bound class keeps its own handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The field is passed by ref so FindClass can store the handle it finds and later
				// reads can reuse it. Every method ID lookup in this class is made against this
				// handle.
				return JNIEnv.FindClass ("com/calmelia/charts/BarSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// This is the Java class whose implementation the accessors fall back to when the object
		/// is a managed subclass; see the check against ThresholdType in each accessor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every accessor compares this with GetType(). Equal means the object is exactly this
		/// bound type; anything else means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarSeriesStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer tells the base class
		/// whether it takes over the given JNI reference or only borrows it.
		/// </summary>
		protected BarSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate for Java's getAreaColor callback, built on the first request and reused for
		/// later requests.
		/// </summary>
		static Delegate cb_getAreaColor;
		/// <summary>
		/// Named by string in the Register attribute on the AreaColor getter, so it is found by
		/// that name rather than called from this class.
		/// </summary>
		static Delegate GetGetAreaColorHandler ()
		{
			if (cb_getAreaColor == null)
				cb_getAreaColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColor);
			return cb_getAreaColor;
		}

		/// <summary>
		/// Runs when Java calls getAreaColor on an object whose managed type overrides AreaColor.
		/// The managed property, possibly overridden, supplies the int that goes back to Java.
		/// </summary>
		static int n_GetAreaColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to this object belongs to the Java caller, so
			// the wrapper found or made here must not release it.
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColor;
		}

		static Delegate cb_setAreaColor_I;
		static Delegate GetSetAreaColor_IHandler ()
		{
			if (cb_setAreaColor_I == null)
				cb_setAreaColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColor_I);
			return cb_setAreaColor_I;
		}

		/// <summary>
		/// The same bridge for setAreaColor: p0 is the int that Java passed, and it is written
		/// through the managed setter.
		/// </summary>
		static void n_SetAreaColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColor = p0;
		}

		/// <summary>
		/// Method IDs stay IntPtr.Zero until the first call of their accessor; each is then looked
		/// up once against class_ref and reused.
		/// </summary>
		static IntPtr id_getAreaColor;
		static IntPtr id_setAreaColor_I;
		/// <summary>
		/// Reads the Java int returned by getAreaColor and writes it with setAreaColor; this class
		/// assigns no meaning to the number and passes it through unchanged.
		/// </summary>
		public override unsafe int AreaColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getAreaColor' and count(parameter)=0]"
			[Register ("getAreaColor", "()I", "GetGetAreaColorHandler")]
			get {
				// The lookup uses class_ref, so the ID belongs to BarSeriesStyle's own
				// getAreaColor even when the object is a subclass.
				if (id_getAreaColor == IntPtr.Zero)
					id_getAreaColor = JNIEnv.GetMethodID (class_ref, "getAreaColor", "()I");
				try {

					// For an exact BarSeriesStyle a normal virtual call is enough. For a managed
					// subclass, a virtual call would reach the subclass's Java override, which
					// calls back into the managed override; if that override called
					// base.AreaColor, the two would keep calling each other. The nonvirtual call
					// avoids this by running the ThresholdClass implementation directly, and that
					// branch looks up its method ID on every call instead of using the cache.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColor", "()I"));
				} finally {
				}
			}
			[Register ("setAreaColor", "(I)V", "GetSetAreaColor_IHandler")]
			set {
				if (id_setAreaColor_I == IntPtr.Zero)
					id_setAreaColor_I = JNIEnv.GetMethodID (class_ref, "setAreaColor", "(I)V");
				try {
					// A one-slot argument array on the stack holds the int for the JNI call and
					// lives only until the setter returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// The same virtual or nonvirtual choice as in the getter, for the same reason.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The AreaColorBelowBaseline members repeat the AreaColor pattern step for step, with
		/// their own Java method names and their own cached delegates and IDs.
		/// </summary>
		static Delegate cb_getAreaColorBelowBaseline;
		static Delegate GetGetAreaColorBelowBaselineHandler ()
		{
			if (cb_getAreaColorBelowBaseline == null)
				cb_getAreaColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorBelowBaseline);
			return cb_getAreaColorBelowBaseline;
		}

		static int n_GetAreaColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorBelowBaseline;
		}

		static Delegate cb_setAreaColorBelowBaseline_I;
		static Delegate GetSetAreaColorBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorBelowBaseline_I == null)
				cb_setAreaColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorBelowBaseline_I);
			return cb_setAreaColorBelowBaseline_I;
		}

		static void n_SetAreaColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorBelowBaseline = p0;
		}

		static IntPtr id_getAreaColorBelowBaseline;
		static IntPtr id_setAreaColorBelowBaseline_I;
		/// <summary>
		/// The int read from getAreaColorBelowBaseline and written with setAreaColorBelowBaseline
		/// is passed through unchanged.
		/// </summary>
		public override unsafe int AreaColorBelowBaseline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getAreaColorBelowBaseline' and count(parameter)=0]"
			[Register ("getAreaColorBelowBaseline", "()I", "GetGetAreaColorBelowBaselineHandler")]
			get {
				if (id_getAreaColorBelowBaseline == IntPtr.Zero)
					id_getAreaColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorBelowBaseline", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColorBelowBaseline);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColorBelowBaseline", "()I"));
				} finally {
				}
			}
			[Register ("setAreaColorBelowBaseline", "(I)V", "GetSetAreaColorBelowBaseline_IHandler")]
			set {
				if (id_setAreaColorBelowBaseline_I == IntPtr.Zero)
					id_setAreaColorBelowBaseline_I = JNIEnv.GetMethodID (class_ref, "setAreaColorBelowBaseline", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColorBelowBaseline_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColorBelowBaseline", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// AreaColorGradient uses the same callback, caching and dispatch steps as AreaColor.
		/// </summary>
		static Delegate cb_getAreaColorGradient;
		static Delegate GetGetAreaColorGradientHandler ()
		{
			if (cb_getAreaColorGradient == null)
				cb_getAreaColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradient);
			return cb_getAreaColorGradient;
		}

		static int n_GetAreaColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradient;
		}

		static Delegate cb_setAreaColorGradient_I;
		static Delegate GetSetAreaColorGradient_IHandler ()
		{
			if (cb_setAreaColorGradient_I == null)
				cb_setAreaColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradient_I);
			return cb_setAreaColorGradient_I;
		}

		static void n_SetAreaColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradient = p0;
		}

		static IntPtr id_getAreaColorGradient;
		static IntPtr id_setAreaColorGradient_I;
		/// <summary>
		/// The getter and setter use the Java signatures "()I" and "(I)V", the same shapes as
		/// AreaColor, so the same CallIntMethod and one-slot JValue paths apply.
		/// </summary>
		public override unsafe int AreaColorGradient {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getAreaColorGradient' and count(parameter)=0]"
			[Register ("getAreaColorGradient", "()I", "GetGetAreaColorGradientHandler")]
			get {
				if (id_getAreaColorGradient == IntPtr.Zero)
					id_getAreaColorGradient = JNIEnv.GetMethodID (class_ref, "getAreaColorGradient", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColorGradient);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColorGradient", "()I"));
				} finally {
				}
			}
			[Register ("setAreaColorGradient", "(I)V", "GetSetAreaColorGradient_IHandler")]
			set {
				if (id_setAreaColorGradient_I == IntPtr.Zero)
					id_setAreaColorGradient_I = JNIEnv.GetMethodID (class_ref, "setAreaColorGradient", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColorGradient_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColorGradient", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getAreaColorGradientBelowBaseline;
		static Delegate GetGetAreaColorGradientBelowBaselineHandler ()
		{
			if (cb_getAreaColorGradientBelowBaseline == null)
				cb_getAreaColorGradientBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradientBelowBaseline);
			return cb_getAreaColorGradientBelowBaseline;
		}

		static int n_GetAreaColorGradientBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradientBelowBaseline;
		}

		static Delegate cb_setAreaColorGradientBelowBaseline_I;
		static Delegate GetSetAreaColorGradientBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorGradientBelowBaseline_I == null)
				cb_setAreaColorGradientBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradientBelowBaseline_I);
			return cb_setAreaColorGradientBelowBaseline_I;
		}

		static void n_SetAreaColorGradientBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradientBelowBaseline = p0;
		}

		static IntPtr id_getAreaColorGradientBelowBaseline;
		static IntPtr id_setAreaColorGradientBelowBaseline_I;
		/// <summary>
		/// Last of the int area properties; its subclass branch also looks up a fresh method ID on
		/// ThresholdClass for each call.
		/// </summary>
		public override unsafe int AreaColorGradientBelowBaseline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getAreaColorGradientBelowBaseline' and count(parameter)=0]"
			[Register ("getAreaColorGradientBelowBaseline", "()I", "GetGetAreaColorGradientBelowBaselineHandler")]
			get {
				if (id_getAreaColorGradientBelowBaseline == IntPtr.Zero)
					id_getAreaColorGradientBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorGradientBelowBaseline", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColorGradientBelowBaseline);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColorGradientBelowBaseline", "()I"));
				} finally {
				}
			}
			[Register ("setAreaColorGradientBelowBaseline", "(I)V", "GetSetAreaColorGradientBelowBaseline_IHandler")]
			set {
				if (id_setAreaColorGradientBelowBaseline_I == IntPtr.Zero)
					id_setAreaColorGradientBelowBaseline_I = JNIEnv.GetMethodID (class_ref, "setAreaColorGradientBelowBaseline", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColorGradientBelowBaseline_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColorGradientBelowBaseline", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getFillStyle;
		static Delegate GetGetFillStyleHandler ()
		{
			if (cb_getFillStyle == null)
				cb_getFillStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillStyle);
			return cb_getFillStyle;
		}

		/// <summary>
		/// This callback returns an object rather than a primitive, so the managed FillStyle has to
		/// be turned back into a JNI reference before Java can use it.
		/// </summary>
		static IntPtr n_GetFillStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the Java object behind the managed
			// value.
			return JNIEnv.ToLocalJniHandle (__this.FillStyle);
		}

		static Delegate cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		static Delegate GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler ()
		{
			if (cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == null)
				cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_);
			return cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		}

		static void n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument is also a Java reference, so it is wrapped as a managed
			// SeriesStyle.FillStyle before the setter sees it. DoNotTransfer applies again because
			// Java still owns that reference.
			global::Com.CalmeLia.Charts.SeriesStyle.FillStyle p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FillStyle = p0;
		}

		static IntPtr id_getFillStyle;
		static IntPtr id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		/// <summary>
		/// The property type is the nested Java class SeriesStyle$FillStyle, which is why every JNI
		/// signature here spells it with a $.
		/// </summary>
		public override unsafe global::Com.CalmeLia.Charts.SeriesStyle.FillStyle FillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getFillStyle' and count(parameter)=0]"
			[Register ("getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;", "GetGetFillStyleHandler")]
			get {
				if (id_getFillStyle == IntPtr.Zero)
					id_getFillStyle = JNIEnv.GetMethodID (class_ref, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;");
				try {

					// With TransferLocalRef, the local reference returned by the object call is
					// handed to the wrapper, which becomes responsible for releasing it, so the
					// getter does not leave a local reference behind in either branch.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallObjectMethod  (Handle, id_getFillStyle), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V", "GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler")]
			set {
				if (id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == IntPtr.Zero)
					id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNIEnv.GetMethodID (class_ref, "setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the Java reference behind value, so the Java setter
					// receives the Java object and not the managed wrapper.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The LineColor members repeat the AreaColor bridge with getLineColor and setLineColor.
		/// </summary>
		static Delegate cb_getLineColor;
		static Delegate GetGetLineColorHandler ()
		{
			if (cb_getLineColor == null)
				cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColor);
			return cb_getLineColor;
		}

		static int n_GetLineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColor;
		}

		static Delegate cb_setLineColor_I;
		static Delegate GetSetLineColor_IHandler ()
		{
			if (cb_setLineColor_I == null)
				cb_setLineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColor_I);
			return cb_setLineColor_I;
		}

		static void n_SetLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColor = p0;
		}

		static IntPtr id_getLineColor;
		static IntPtr id_setLineColor_I;
		/// <summary>
		/// Unlike FillStyle, this is a plain int, so no reference handling is needed in either
		/// direction.
		/// </summary>
		public override unsafe int LineColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getLineColor' and count(parameter)=0]"
			[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLineColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineColor", "()I"));
				} finally {
				}
			}
			[Register ("setLineColor", "(I)V", "GetSetLineColor_IHandler")]
			set {
				if (id_setLineColor_I == IntPtr.Zero)
					id_setLineColor_I = JNIEnv.GetMethodID (class_ref, "setLineColor", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// LineColorBelowBaseline follows the same pattern with its own cached delegates and method
		/// IDs.
		/// </summary>
		static Delegate cb_getLineColorBelowBaseline;
		static Delegate GetGetLineColorBelowBaselineHandler ()
		{
			if (cb_getLineColorBelowBaseline == null)
				cb_getLineColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColorBelowBaseline);
			return cb_getLineColorBelowBaseline;
		}

		static int n_GetLineColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColorBelowBaseline;
		}

		static Delegate cb_setLineColorBelowBaseline_I;
		static Delegate GetSetLineColorBelowBaseline_IHandler ()
		{
			if (cb_setLineColorBelowBaseline_I == null)
				cb_setLineColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColorBelowBaseline_I);
			return cb_setLineColorBelowBaseline_I;
		}

		static void n_SetLineColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColorBelowBaseline = p0;
		}

		static IntPtr id_getLineColorBelowBaseline;
		static IntPtr id_setLineColorBelowBaseline_I;
		public override unsafe int LineColorBelowBaseline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getLineColorBelowBaseline' and count(parameter)=0]"
			[Register ("getLineColorBelowBaseline", "()I", "GetGetLineColorBelowBaselineHandler")]
			get {
				if (id_getLineColorBelowBaseline == IntPtr.Zero)
					id_getLineColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getLineColorBelowBaseline", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLineColorBelowBaseline);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineColorBelowBaseline", "()I"));
				} finally {
				}
			}
			[Register ("setLineColorBelowBaseline", "(I)V", "GetSetLineColorBelowBaseline_IHandler")]
			set {
				if (id_setLineColorBelowBaseline_I == IntPtr.Zero)
					id_setLineColorBelowBaseline_I = JNIEnv.GetMethodID (class_ref, "setLineColorBelowBaseline", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineColorBelowBaseline_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineColorBelowBaseline", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The callback delegates for the boolean property use Func and Action over bool instead of
		/// int, to match the Java "Z" type.
		/// </summary>
		static Delegate cb_isLineShown;
		static Delegate GetIsLineShownHandler ()
		{
			if (cb_isLineShown == null)
				cb_isLineShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLineShown);
			return cb_isLineShown;
		}

		static bool n_IsLineShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineShown;
		}

		static Delegate cb_setLineShown_Z;
		static Delegate GetSetLineShown_ZHandler ()
		{
			if (cb_setLineShown_Z == null)
				cb_setLineShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLineShown_Z);
			return cb_setLineShown_Z;
		}

		static void n_SetLineShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineShown = p0;
		}

		static IntPtr id_isLineShown;
		static IntPtr id_setLineShown_Z;
		/// <summary>
		/// The getter is bound to isLineShown rather than getLineShown because the Java getter has
		/// that name; the setter is still setLineShown.
		/// </summary>
		public override unsafe bool LineShown {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='isLineShown' and count(parameter)=0]"
			[Register ("isLineShown", "()Z", "GetIsLineShownHandler")]
			get {
				if (id_isLineShown == IntPtr.Zero)
					id_isLineShown = JNIEnv.GetMethodID (class_ref, "isLineShown", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isLineShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLineShown", "()Z"));
				} finally {
				}
			}
			[Register ("setLineShown", "(Z)V", "GetSetLineShown_ZHandler")]
			set {
				if (id_setLineShown_Z == IntPtr.Zero)
					id_setLineShown_Z = JNIEnv.GetMethodID (class_ref, "setLineShown", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineShown_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineShown", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The delegates for the float property are typed over float, so the value crosses JNI as a
		/// float with no conversion.
		/// </summary>
		static Delegate cb_getLineWidth;
		static Delegate GetGetLineWidthHandler ()
		{
			if (cb_getLineWidth == null)
				cb_getLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineWidth);
			return cb_getLineWidth;
		}

		static float n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineWidth;
		}

		static Delegate cb_setLineWidth_F;
		static Delegate GetSetLineWidth_FHandler ()
		{
			if (cb_setLineWidth_F == null)
				cb_setLineWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineWidth_F);
			return cb_setLineWidth_F;
		}

		static void n_SetLineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.BarSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineWidth = p0;
		}

		static IntPtr id_getLineWidth;
		static IntPtr id_setLineWidth_F;
		/// <summary>
		/// A float property over getLineWidth "()F" and setLineWidth "(F)V"; the managed side
		/// applies no range check to the value.
		/// </summary>
		public override unsafe float LineWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/method[@name='getLineWidth' and count(parameter)=0]"
			[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getLineWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineWidth", "()F"));
				} finally {
				}
			}
			[Register ("setLineWidth", "(F)V", "GetSetLineWidth_FHandler")]
			set {
				if (id_setLineWidth_F == IntPtr.Zero)
					id_setLineWidth_F = JNIEnv.GetMethodID (class_ref, "setLineWidth", "(F)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// new JValue(value) picks the float overload, so the argument reaches Java as
					// a float.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineWidth_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineWidth", "(F)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Method ID for the Java no-argument constructor, looked up only when an exact
		/// BarSeriesStyle is created.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/constructor[@name='BarSeriesStyle' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BarSeriesStyle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base leaves Handle empty during normal construction. A
			// Handle that is already set means a Java object already exists for this instance, so
			// the constructor returns without making a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java counterpart type, so
				// creation goes by GetType() and a signature string instead of the cached
				// constructor ID.
				if (GetType () != typeof (BarSeriesStyle)) {
					// Creation is split into two steps: StartCreateInstance allocates the Java
					// object and SetHandle attaches it here, and only then does
					// FinishCreateInstance run the Java constructor. Attaching first lets
					// callbacks made during the Java constructor find this managed object.
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For an exact BarSeriesStyle, the constructor uses the "<init>" ID from
				// class_ref, cached after the first construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object now held in Handle.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the Java constructor that takes another BarSeriesStyle.
		/// </summary>
		static IntPtr id_ctor_Lcom_calmelia_charts_BarSeriesStyle_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarSeriesStyle']/constructor[@name='BarSeriesStyle' and count(parameter)=1 and parameter[1][@type='com.calmelia.charts.BarSeriesStyle']]"
		[Register (".ctor", "(Lcom/calmelia/charts/BarSeriesStyle;)V", "")]
		public BarSeriesStyle (global::Com.CalmeLia.Charts.BarSeriesStyle p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same steps as the no-argument constructor, but passes p0's Java
			// reference to the Java constructor in a JValue.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (BarSeriesStyle)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/calmelia/charts/BarSeriesStyle;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
					// The JValue is built again for this call because allocation and construction
					// are separate JNI calls, each taking its own arguments.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/calmelia/charts/BarSeriesStyle;)V", new JValue (p0));
					return;
				}

				if (id_ctor_Lcom_calmelia_charts_BarSeriesStyle_ == IntPtr.Zero)
					id_ctor_Lcom_calmelia_charts_BarSeriesStyle_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/calmelia/charts/BarSeriesStyle;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_calmelia_charts_BarSeriesStyle_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor receives p0, and the Java side decides what it takes from
				// it.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_calmelia_charts_BarSeriesStyle_, new JValue (p0));
			} finally {
			}
		}

	}
}
