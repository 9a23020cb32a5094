/*
 * Wraps a Java chart-style class for C# code through JNI. It is an abstract class with nine
 * properties: four area colors, a fill style, two line colors, a line-shown flag and a line width.
 * Each property forwards its get and set to the matching Java getter and setter, and caches that
 * method's ID in a static field on first use. For a managed subclass, the call is made
 * non-virtually on the Java class. This lets a C# override that calls base reach the Java code
 * instead of looping back into itself. Static handler methods, named in the Register attributes,
 * build delegates that let Java call into the C# properties. The internal invoker at the end is a
 * concrete subclass that can wrap a Java instance, since the abstract class cannot be
 * instantiated.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']"
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/BarColumnSeriesStyle", DoNotGenerateAcw = true)]
	public abstract partial class BarColumnSeriesStyle : global::Com.CalmeLia.Charts.SeriesStyle {


		/// <summary>
		/// Global reference to the Java class. It is zero until class_ref is first read, and is
		/// reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class's class_ref, so the method IDs in this class are looked up on this
		/// Java class rather than on its parent. FindClass with a ref argument stores the handle in
		/// java_class_handle, so later reads skip the lookup by name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The class name uses slashes instead of dots, as JNI expects for fully qualified
				// Java class names.
				return JNIEnv.FindClass ("com/calmelia/charts/BarColumnSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class used for non-virtual calls when the C# object is a managed subclass. The
		/// property accessors compare GetType() against ThresholdType to choose between the two
		/// kinds of call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Because this class is abstract, no object's runtime type can equal
		/// typeof(BarColumnSeriesStyle). Any subclass that does not override ThresholdType
		/// therefore takes the non-virtual branch in every accessor. The invoker below overrides it
		/// so that it takes the virtual branch instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarColumnSeriesStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer argument says whether the new wrapper
		/// takes over the caller's JNI reference or leaves it with the caller. Subclasses and the
		/// invoker reach the base wrapper through this constructor.
		/// </summary>
		protected BarColumnSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		 /// <summary>
		 /// Cached delegate for the callback that lets Java's getAreaColor reach C#. It stays null
		 /// until the handler below first builds it.
		 /// </summary>
		 static Delegate cb_getAreaColor;
#pragma warning disable 0169
		static Delegate GetGetAreaColorHandler ()
		{
			// Builds the wrapped delegate on first request and returns the same instance on later
			// requests.
			if (cb_getAreaColor == null)
				cb_getAreaColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColor);
			return cb_getAreaColor;
		}

		/// <summary>
		/// Runs when Java calls getAreaColor on an object whose C# peer is a subclass. It finds the
		/// C# wrapper for the Java this-reference and returns its AreaColor, which runs any C#
		/// override.
		/// </summary>
		static int n_GetAreaColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-reference belongs to the JNI call frame. The
			// wrapper lookup must neither take ownership of it nor release it.
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter counterpart of cb_getAreaColor. Java's setAreaColor(int) reaches n_SetAreaColor_I
		/// through this delegate.
		/// </summary>
		static Delegate cb_setAreaColor_I;
#pragma warning disable 0169
		static Delegate GetSetAreaColor_IHandler ()
		{
			if (cb_setAreaColor_I == null)
				cb_setAreaColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColor_I);
			return cb_setAreaColor_I;
		}

		/// <summary>
		/// Java passes the int argument as p0. Assigning it to AreaColor runs the C# setter,
		/// including any override of it.
		/// </summary>
		static void n_SetAreaColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAreaColor and setAreaColor on this Java class. Zero means not yet
		/// looked up, and each accessor fills in its own ID on first use.
		/// </summary>
		static IntPtr id_getAreaColor;
		static IntPtr id_setAreaColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getAreaColor' and count(parameter)=0]"
		public virtual unsafe int AreaColor {
			// The JNI signature "()I" means no arguments and an int result. The third argument
			// names the handler above that Java uses to reach a C# override.
			[Register ("getAreaColor", "()I", "GetGetAreaColorHandler")]
			get {
				// The ID is looked up on class_ref and then kept, because JNI method IDs stay
				// valid while their class remains loaded.
				if (id_getAreaColor == IntPtr.Zero)
					id_getAreaColor = JNIEnv.GetMethodID (class_ref, "getAreaColor", "()I");
				try {

					// Example: for a BarColumnSeriesStyleInvoker, GetType() equals its
					// ThresholdType, so the call dispatches virtually and any Java override of
					// getAreaColor runs. For a C# subclass that overrides AreaColor and calls
					// base.AreaColor, the types differ, so the call goes non-virtually to this
					// Java class's getAreaColor. A virtual call there would route back through
					// n_GetAreaColor into the same override.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColor", "()I"));
				} finally {
				}
			}
			// The signature "(I)V" takes one int and returns nothing.
			[Register ("setAreaColor", "(I)V", "GetSetAreaColor_IHandler")]
			set {
				if (id_setAreaColor_I == IntPtr.Zero)
					id_setAreaColor_I = JNIEnv.GetMethodID (class_ref, "setAreaColor", "(I)V");
				try {
					// A one-slot JNI argument array on the stack. It only has to last until the
					// JNI call below returns, which happens before the setter exits.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Uses the same virtual or non-virtual split as the getter, so base.AreaColor
					// = v inside an override runs this Java class's own setAreaColor.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColor", "(I)V"), __args);
				} finally {
				}
			}

		}

		 /// <summary>
		 /// Cached delegate for Java's getAreaColorBelowBaseline callback. It is built lazily in
		 /// the same way as the AreaColor handlers.
		 /// </summary>
		 static Delegate cb_getAreaColorBelowBaseline;
#pragma warning disable 0169
		static Delegate GetGetAreaColorBelowBaselineHandler ()
		{
			if (cb_getAreaColorBelowBaseline == null)
				cb_getAreaColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorBelowBaseline);
			return cb_getAreaColorBelowBaseline;
		}

		/// <summary>
		/// Returns the C# property value, which may come from an override, as the Java int result.
		/// </summary>
		static int n_GetAreaColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorBelowBaseline;
		}
#pragma warning restore 0169

		static Delegate cb_setAreaColorBelowBaseline_I;
#pragma warning disable 0169
		static Delegate GetSetAreaColorBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorBelowBaseline_I == null)
				cb_setAreaColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorBelowBaseline_I);
			return cb_setAreaColorBelowBaseline_I;
		}

		/// <summary>
		/// The value Java passes in arrives as p0 and goes through the C# setter, so a subclass can
		/// intercept it.
		/// </summary>
		static void n_SetAreaColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorBelowBaseline = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// These IDs are separate from the AreaColor ones because each Java method has its own ID,
		/// even when the signatures match.
		/// </summary>
		static IntPtr id_getAreaColorBelowBaseline;
		static IntPtr id_setAreaColorBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getAreaColorBelowBaseline' and count(parameter)=0]"
		public virtual unsafe int AreaColorBelowBaseline {
			[Register ("getAreaColorBelowBaseline", "()I", "GetGetAreaColorBelowBaselineHandler")]
			get {
				// The method is looked up on class_ref by name and signature. A mismatch in either
				// would fail here on first use, not at startup.
				if (id_getAreaColorBelowBaseline == IntPtr.Zero)
					id_getAreaColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorBelowBaseline", "()I");
				try {

					if (((object) this).GetType () == ThresholdType)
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
					// The argument slot holds the int for the single "(I)V" parameter.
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
		 /// Delegate for Java's getAreaColorGradient. Like the other color callbacks, its type is
		 /// Func&lt;IntPtr, IntPtr, int&gt;: the JNI environment, the this-reference, and an int
		 /// result.
		 /// </summary>
		 static Delegate cb_getAreaColorGradient;
#pragma warning disable 0169
		static Delegate GetGetAreaColorGradientHandler ()
		{
			if (cb_getAreaColorGradient == null)
				cb_getAreaColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradient);
			return cb_getAreaColorGradient;
		}

		/// <summary>
		/// Hands the C# AreaColorGradient value back to Java as an int.
		/// </summary>
		static int n_GetAreaColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradient;
		}
#pragma warning restore 0169

		static Delegate cb_setAreaColorGradient_I;
#pragma warning disable 0169
		static Delegate GetSetAreaColorGradient_IHandler ()
		{
			if (cb_setAreaColorGradient_I == null)
				cb_setAreaColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradient_I);
			return cb_setAreaColorGradient_I;
		}

		static void n_SetAreaColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradient = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the gradient color getter and setter. They are filled in on first access
		/// to AreaColorGradient.
		/// </summary>
		static IntPtr id_getAreaColorGradient;
		static IntPtr id_setAreaColorGradient_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getAreaColorGradient' and count(parameter)=0]"
		public virtual unsafe int AreaColorGradient {
			[Register ("getAreaColorGradient", "()I", "GetGetAreaColorGradientHandler")]
			get {
				if (id_getAreaColorGradient == IntPtr.Zero)
					id_getAreaColorGradient = JNIEnv.GetMethodID (class_ref, "getAreaColorGradient", "()I");
				try {

					// Picks a virtual call for the invoker and a non-virtual call for C#
					// subclasses, as described for AreaColor.
					if (((object) this).GetType () == ThresholdType)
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

		 /// <summary>
		 /// Delegate for Java's getAreaColorGradientBelowBaseline, created the first time its
		 /// handler is asked for it.
		 /// </summary>
		 static Delegate cb_getAreaColorGradientBelowBaseline;
#pragma warning disable 0169
		static Delegate GetGetAreaColorGradientBelowBaselineHandler ()
		{
			if (cb_getAreaColorGradientBelowBaseline == null)
				cb_getAreaColorGradientBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradientBelowBaseline);
			return cb_getAreaColorGradientBelowBaseline;
		}

		/// <summary>
		/// The C# getter runs here, so an override decides the value Java receives.
		/// </summary>
		static int n_GetAreaColorGradientBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradientBelowBaseline;
		}
#pragma warning restore 0169

		static Delegate cb_setAreaColorGradientBelowBaseline_I;
#pragma warning disable 0169
		static Delegate GetSetAreaColorGradientBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorGradientBelowBaseline_I == null)
				cb_setAreaColorGradientBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradientBelowBaseline_I);
			return cb_setAreaColorGradientBelowBaseline_I;
		}

		static void n_SetAreaColorGradientBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradientBelowBaseline = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the below-baseline gradient color accessors. They are zero until first
		/// use.
		/// </summary>
		static IntPtr id_getAreaColorGradientBelowBaseline;
		static IntPtr id_setAreaColorGradientBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getAreaColorGradientBelowBaseline' and count(parameter)=0]"
		public virtual unsafe int AreaColorGradientBelowBaseline {
			[Register ("getAreaColorGradientBelowBaseline", "()I", "GetGetAreaColorGradientBelowBaselineHandler")]
			get {
				if (id_getAreaColorGradientBelowBaseline == IntPtr.Zero)
					id_getAreaColorGradientBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorGradientBelowBaseline", "()I");
				try {

					if (((object) this).GetType () == ThresholdType)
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
					// One JValue holds the int argument for the JNI call.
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

		 /// <summary>
		 /// Unlike the color callbacks, this one returns an object reference, so its delegate type
		 /// ends in IntPtr rather than int.
		 /// </summary>
		 static Delegate cb_getFillStyle;
#pragma warning disable 0169
		static Delegate GetGetFillStyleHandler ()
		{
			if (cb_getFillStyle == null)
				cb_getFillStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillStyle);
			return cb_getFillStyle;
		}

		static IntPtr n_GetFillStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the property's Java object, so
			// the wrapper keeps its own handle.
			return JNIEnv.ToLocalJniHandle (__this.FillStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// The handler name embeds the JNI parameter type, which keeps handler names distinct for
		/// methods whose names differ only in parameter types.
		/// </summary>
		static Delegate cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
#pragma warning disable 0169
		static Delegate GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler ()
		{
			if (cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == null)
				cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_);
			return cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		}

		static void n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument arrives as a raw handle. GetObject finds or creates its C# wrapper
			// without taking over the caller's reference.
			global::Com.CalmeLia.Charts.SeriesStyle.FillStyle p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FillStyle = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFillStyle;
		static IntPtr id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getFillStyle' and count(parameter)=0]"
		public virtual unsafe global::Com.CalmeLia.Charts.SeriesStyle.FillStyle FillStyle {
			// In the signature, "L...;" marks an object type, and the "$" separates SeriesStyle
			// from its nested class FillStyle, as JNI class names require.
			[Register ("getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;", "GetGetFillStyleHandler")]
			get {
				if (id_getFillStyle == IntPtr.Zero)
					id_getFillStyle = JNIEnv.GetMethodID (class_ref, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;");
				try {

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallObjectMethod  (Handle, id_getFillStyle), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V", "GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler")]
			set {
				// The setter's ID is looked up with the full parameter signature, not just the
				// method name.
				if (id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == IntPtr.Zero)
					id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNIEnv.GetMethodID (class_ref, "setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V");
				try {
					JValue* __args = stackalloc JValue [1];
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
		 /// Delegate for Java's getLineColor callback, built on first request.
		 /// </summary>
		 static Delegate cb_getLineColor;
#pragma warning disable 0169
		static Delegate GetGetLineColorHandler ()
		{
			if (cb_getLineColor == null)
				cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColor);
			return cb_getLineColor;
		}

		/// <summary>
		/// Returns the C# LineColor value, which may come from an override, as Java's int result.
		/// </summary>
		static int n_GetLineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColor;
		}
#pragma warning restore 0169

		static Delegate cb_setLineColor_I;
#pragma warning disable 0169
		static Delegate GetSetLineColor_IHandler ()
		{
			if (cb_setLineColor_I == null)
				cb_setLineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColor_I);
			return cb_setLineColor_I;
		}

		static void n_SetLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for getLineColor and setLineColor. They are zero until first use.
		/// </summary>
		static IntPtr id_getLineColor;
		static IntPtr id_setLineColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getLineColor' and count(parameter)=0]"
		public virtual unsafe int LineColor {
			[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {

					// Invoker instances call virtually; C# subclasses call this Java class
					// non-virtually, to avoid re-entering their own override.
					if (((object) this).GetType () == ThresholdType)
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
		 /// Delegate for Java's getLineColorBelowBaseline, created lazily like the other handlers.
		 /// </summary>
		 static Delegate cb_getLineColorBelowBaseline;
#pragma warning disable 0169
		static Delegate GetGetLineColorBelowBaselineHandler ()
		{
			if (cb_getLineColorBelowBaseline == null)
				cb_getLineColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColorBelowBaseline);
			return cb_getLineColorBelowBaseline;
		}

		/// <summary>
		/// Lets Java read a line color that a C# subclass may compute or override.
		/// </summary>
		static int n_GetLineColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColorBelowBaseline;
		}
#pragma warning restore 0169

		static Delegate cb_setLineColorBelowBaseline_I;
#pragma warning disable 0169
		static Delegate GetSetLineColorBelowBaseline_IHandler ()
		{
			if (cb_setLineColorBelowBaseline_I == null)
				cb_setLineColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColorBelowBaseline_I);
			return cb_setLineColorBelowBaseline_I;
		}

		static void n_SetLineColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColorBelowBaseline = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the below-baseline line color accessors.
		/// </summary>
		static IntPtr id_getLineColorBelowBaseline;
		static IntPtr id_setLineColorBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getLineColorBelowBaseline' and count(parameter)=0]"
		public virtual unsafe int LineColorBelowBaseline {
			[Register ("getLineColorBelowBaseline", "()I", "GetGetLineColorBelowBaselineHandler")]
			get {
				if (id_getLineColorBelowBaseline == IntPtr.Zero)
					id_getLineColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getLineColorBelowBaseline", "()I");
				try {

					if (((object) this).GetType () == ThresholdType)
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
					// The int value is placed in the single argument slot for "(I)V".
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
		 /// The Java getter is named isLineShown, following Java's naming for boolean getters,
		 /// while the C# property drops the "is". The handler and ID names follow the Java name.
		 /// </summary>
		 static Delegate cb_isLineShown;
#pragma warning disable 0169
		static Delegate GetIsLineShownHandler ()
		{
			if (cb_isLineShown == null)
				cb_isLineShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLineShown);
			return cb_isLineShown;
		}

		/// <summary>
		/// Returns the C# bool, which is marshalled back to Java as the boolean result.
		/// </summary>
		static bool n_IsLineShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineShown;
		}
#pragma warning restore 0169

		static Delegate cb_setLineShown_Z;
#pragma warning disable 0169
		static Delegate GetSetLineShown_ZHandler ()
		{
			if (cb_setLineShown_Z == null)
				cb_setLineShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLineShown_Z);
			return cb_setLineShown_Z;
		}

		static void n_SetLineShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineShown = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isLineShown;
		static IntPtr id_setLineShown_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='isLineShown' and count(parameter)=0]"
		public virtual unsafe bool LineShown {
			// The signature "()Z" is JNI for a boolean result. CallBooleanMethod maps it to a C#
			// bool.
			[Register ("isLineShown", "()Z", "GetIsLineShownHandler")]
			get {
				if (id_isLineShown == IntPtr.Zero)
					id_isLineShown = JNIEnv.GetMethodID (class_ref, "isLineShown", "()Z");
				try {

					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isLineShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLineShown", "()Z"));
				} finally {
				}
			}
			// The signature "(Z)V" takes one boolean and returns nothing.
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
		 /// Delegate for Java's getLineWidth. Its result type is float, to match the Java float
		 /// getter.
		 /// </summary>
		 static Delegate cb_getLineWidth;
#pragma warning disable 0169
		static Delegate GetGetLineWidthHandler ()
		{
			if (cb_getLineWidth == null)
				cb_getLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineWidth);
			return cb_getLineWidth;
		}

		/// <summary>
		/// Returns the C# LineWidth to Java as a float.
		/// </summary>
		static float n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineWidth;
		}
#pragma warning restore 0169

		static Delegate cb_setLineWidth_F;
#pragma warning disable 0169
		static Delegate GetSetLineWidth_FHandler ()
		{
			if (cb_setLineWidth_F == null)
				cb_setLineWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineWidth_F);
			return cb_setLineWidth_F;
		}

		static void n_SetLineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.BarColumnSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.BarColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineWidth = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for getLineWidth and setLineWidth.
		/// </summary>
		static IntPtr id_getLineWidth;
		static IntPtr id_setLineWidth_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='BarColumnSeriesStyle']/method[@name='getLineWidth' and count(parameter)=0]"
		public virtual unsafe float LineWidth {
			// The signature "()F" is JNI for a float result with no arguments.
			[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {

					// CallFloatMethod and CallNonvirtualFloatMethod match the float return type.
					// An int or object call variant here would not match the "()F" method.
					if (((object) this).GetType () == ThresholdType)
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
					// The float value goes into the single argument slot for "(F)V".
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineWidth_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineWidth", "(F)V"), __args);
				} finally {
				}
			}

		}

	}

	/// <summary>
	/// Registered to the same Java class as the abstract type, so both C# types map onto one Java
	/// class.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/BarColumnSeriesStyle", DoNotGenerateAcw=true)]
	internal class BarColumnSeriesStyleInvoker : BarColumnSeriesStyle {

		/// <summary>
		/// Passes the handle and its ownership mode to the base constructor and does nothing more.
		/// </summary>
		public BarColumnSeriesStyleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Returning its own type makes GetType() == ThresholdType true for every invoker. All
		/// inherited accessors then take the virtual JNI path and reach the implementation of
		/// whatever Java class the wrapped object actually is.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BarColumnSeriesStyleInvoker); }
		}
	}

}
