/*
 * Lets C# code read and set the styling of a Java com/calmelia/charts/ColumnSeriesStyle object
 * through JNI, as a subclass of BarColumnSeriesStyle. Each property links two paths. Going out,
 * the C# accessor looks up a JNI method ID, caches it, and calls the Java getter or setter. Coming
 * in, a delegate that is built on demand lets Java call back into the managed property, so a C#
 * override can answer Java. The Register attributes on the accessors name the factory methods for
 * those delegates. Method IDs and delegates are static, so all instances share them once they have
 * been resolved.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.Register ("com/calmelia/charts/ColumnSeriesStyle", DoNotGenerateAcw=true)]
	public partial class ColumnSeriesStyle : global::Com.CalmeLia.Charts.BarColumnSeriesStyle {
		/// <summary>
		/// Holds the Java class reference once class_ref has found it, and stays zero until the
		/// first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the result in java_class_handle on the first read, so the class
				// name is resolved once and later reads reuse the stored reference.
				return JNIEnv.FindClass ("com/calmelia/charts/ColumnSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Accessors use this for a managed subclass: they call the Java method non-virtually on
		/// this class reference, so the Java implementation runs instead of a dispatch back into a
		/// C# override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every accessor below compares GetType() with this exact type to choose between a normal
		/// virtual JNI call and a non-virtual one.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ColumnSeriesStyle); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument tells the base class
		/// whether it takes ownership of javaReference or only borrows it.
		/// </summary>
		protected ColumnSeriesStyle (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor. The public constructor looks it up on
		/// first use and keeps it for every later instance.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_ctor_Lcom_calmelia_charts_ColumnSeriesStyle_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/constructor[@name='ColumnSeriesStyle' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ColumnSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java object is
			// already attached and no second one may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
								// A C# subclass needs a Java object of its own registered Java
								// type rather than ColumnSeriesStyle. It is therefore created from
								// GetType() with the "()V" no-argument signature, and the cached
								// constructor ID is not used.
								if (GetType () != typeof (ColumnSeriesStyle)) {
					// StartCreateInstance allocates the Java object and returns a local reference.
					// TransferLocalRef passes that reference to this wrapper, which owns it from
					// then on.
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor on the object just allocated.
					// It reads Handle, so it can only follow SetHandle.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the constructor ID is resolved once against class_ref and
				// kept in the static field.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Uses the same two steps as the subclass branch: allocate the object and take
				// ownership of its reference, then run the constructor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate that Java invokes for getAreaColor. The handler method below creates it on
		/// first request and returns the stored one afterwards.
		/// </summary>
		static Delegate cb_getAreaColor;
		/// <summary>
		/// The AreaColor getter's Register attribute names this method. Java reaches the managed
		/// getter only through the delegate it returns.
		/// </summary>
		static Delegate GetGetAreaColorHandler ()
		{
			if (cb_getAreaColor == null)
				cb_getAreaColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColor);
			return cb_getAreaColor;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without taking
		/// ownership of that borrowed JNI reference, then reads AreaColor, so a C# override of the
		/// property supplies the answer.
		/// </summary>
		static int n_GetAreaColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColor;
		}

		static Delegate cb_setAreaColor_I;
		/// <summary>
		/// Creates the setter callback on demand, in the same way as the getter handler, and the
		/// setter's Register attribute names it.
		/// </summary>
		static Delegate GetSetAreaColor_IHandler ()
		{
			if (cb_setAreaColor_I == null)
				cb_setAreaColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColor_I);
			return cb_setAreaColor_I;
		}

		/// <summary>
		/// Setter entry point from Java. The int p0 is assigned through the managed property, so
		/// any C# override of the setter runs.
		/// </summary>
		static void n_SetAreaColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColor = p0;
		}

		/// <summary>
		/// Method IDs for getAreaColor and setAreaColor. They are resolved against class_ref on
		/// first use; zero means not yet looked up.
		/// </summary>
		static IntPtr id_getAreaColor;
		static IntPtr id_setAreaColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getAreaColor' and count(parameter)=0]"
		public override unsafe int AreaColor {
			// The descriptor "()I" means no arguments and an int result. The third Register
			// argument names the handler that lets Java call back into this getter.
			[global::Android.Runtime.Register ("getAreaColor", "()I", "GetGetAreaColorHandler")]
			get {
				if (id_getAreaColor == IntPtr.Zero)
					id_getAreaColor = JNIEnv.GetMethodID (class_ref, "getAreaColor", "()I");
				try {
					// For the exact type this is a virtual call through the cached ID. For a
					// subclass it is a non-virtual call on ThresholdClass, with the method ID
					// looked up on each call. This stops an override that calls base.AreaColor
					// from being dispatched back to itself by Java and recursing.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAreaColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAreaColor", "()I"));
				} finally {
				}
			}
			// "(I)V" takes one int and returns nothing. The named handler lets Java call into this
			// setter.
			[Register ("setAreaColor", "(I)V", "GetSetAreaColor_IHandler")]
			set {
				if (id_setAreaColor_I == IntPtr.Zero)
					id_setAreaColor_I = JNIEnv.GetMethodID (class_ref, "setAreaColor", "(I)V");
				try {
					// JNI receives arguments as a JValue array. A single stack slot holds the one
					// int, and it needs no heap allocation or freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Uses the same dispatch rule as the getter: virtual for the exact type,
					// non-virtual on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColor_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColor", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getAreaColorBelowBaseline, created on demand like cb_getAreaColor.
		/// </summary>
		static Delegate cb_getAreaColorBelowBaseline;
		static Delegate GetGetAreaColorBelowBaselineHandler ()
		{
			if (cb_getAreaColorBelowBaseline == null)
				cb_getAreaColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorBelowBaseline);
			return cb_getAreaColorBelowBaseline;
		}

		/// <summary>
		/// Borrows native__this with DoNotTransfer to find the managed object, then returns its
		/// AreaColorBelowBaseline.
		/// </summary>
		static int n_GetAreaColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorBelowBaseline;
		}

		static Delegate cb_setAreaColorBelowBaseline_I;
		static Delegate GetSetAreaColorBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorBelowBaseline_I == null)
				cb_setAreaColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorBelowBaseline_I);
			return cb_setAreaColorBelowBaseline_I;
		}

		/// <summary>
		/// Assigns the int from Java through the managed property, so overrides of the setter run.
		/// </summary>
		static void n_SetAreaColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorBelowBaseline = p0;
		}

		/// <summary>
		/// Cached IDs for the below-baseline area color accessors. Zero means not yet looked up.
		/// </summary>
		static IntPtr id_getAreaColorBelowBaseline;
		static IntPtr id_setAreaColorBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getAreaColorBelowBaseline' and count(parameter)=0]"
		public override unsafe int AreaColorBelowBaseline {
			[global::Android.Runtime.Register ("getAreaColorBelowBaseline", "()I", "GetGetAreaColorBelowBaselineHandler")]
			get {
				if (id_getAreaColorBelowBaseline == IntPtr.Zero)
					id_getAreaColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorBelowBaseline", "()I");
				try {
					// Virtual call for the exact type, non-virtual call on ThresholdClass for
					// subclasses, with the same recursion reason as AreaColor.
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
					// Single-slot argument array holding the int color value for
					// setAreaColorBelowBaseline.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// The non-virtual branch looks up its method ID on each call instead of using
					// the cached one.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAreaColorBelowBaseline_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAreaColorBelowBaseline", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getAreaColorGradient, created on first request.
		/// </summary>
		static Delegate cb_getAreaColorGradient;
		static Delegate GetGetAreaColorGradientHandler ()
		{
			if (cb_getAreaColorGradient == null)
				cb_getAreaColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradient);
			return cb_getAreaColorGradient;
		}

		/// <summary>
		/// Maps the borrowed native__this to its managed peer and returns AreaColorGradient as a
		/// Java int.
		/// </summary>
		static int n_GetAreaColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradient;
		}

		static Delegate cb_setAreaColorGradient_I;
		static Delegate GetSetAreaColorGradient_IHandler ()
		{
			if (cb_setAreaColorGradient_I == null)
				cb_setAreaColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradient_I);
			return cb_setAreaColorGradient_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed AreaColorGradient setter.
		/// </summary>
		static void n_SetAreaColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradient = p0;
		}

		/// <summary>
		/// Getter and setter IDs for the area gradient, resolved lazily against class_ref and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_getAreaColorGradient;
		static IntPtr id_setAreaColorGradient_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getAreaColorGradient' and count(parameter)=0]"
		public override unsafe int AreaColorGradient {
			[global::Android.Runtime.Register ("getAreaColorGradient", "()I", "GetGetAreaColorGradientHandler")]
			get {
				if (id_getAreaColorGradient == IntPtr.Zero)
					id_getAreaColorGradient = JNIEnv.GetMethodID (class_ref, "getAreaColorGradient", "()I");
				try {
					// Same choice as the other accessors: subclasses bypass Java virtual dispatch
					// so the Java implementation answers.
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
					// One JValue carries the int gradient value to setAreaColorGradient.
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
		/// Callback delegate for getAreaColorGradientBelowBaseline, created on first request.
		/// </summary>
		static Delegate cb_getAreaColorGradientBelowBaseline;
		static Delegate GetGetAreaColorGradientBelowBaselineHandler ()
		{
			if (cb_getAreaColorGradientBelowBaseline == null)
				cb_getAreaColorGradientBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAreaColorGradientBelowBaseline);
			return cb_getAreaColorGradientBelowBaseline;
		}

		/// <summary>
		/// Returns the managed AreaColorGradientBelowBaseline for the Java object, without taking
		/// ownership of native__this.
		/// </summary>
		static int n_GetAreaColorGradientBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreaColorGradientBelowBaseline;
		}

		static Delegate cb_setAreaColorGradientBelowBaseline_I;
		static Delegate GetSetAreaColorGradientBelowBaseline_IHandler ()
		{
			if (cb_setAreaColorGradientBelowBaseline_I == null)
				cb_setAreaColorGradientBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAreaColorGradientBelowBaseline_I);
			return cb_setAreaColorGradientBelowBaseline_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetAreaColorGradientBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AreaColorGradientBelowBaseline = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for the below-baseline gradient accessors.
		/// </summary>
		static IntPtr id_getAreaColorGradientBelowBaseline;
		static IntPtr id_setAreaColorGradientBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getAreaColorGradientBelowBaseline' and count(parameter)=0]"
		public override unsafe int AreaColorGradientBelowBaseline {
			[global::Android.Runtime.Register ("getAreaColorGradientBelowBaseline", "()I", "GetGetAreaColorGradientBelowBaselineHandler")]
			get {
				if (id_getAreaColorGradientBelowBaseline == IntPtr.Zero)
					id_getAreaColorGradientBelowBaseline = JNIEnv.GetMethodID (class_ref, "getAreaColorGradientBelowBaseline", "()I");
				try {
					// Virtual call through the cached ID for the exact type, otherwise a
					// non-virtual call on ThresholdClass.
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
					// Single-slot argument array for the int passed to
					// setAreaColorGradientBelowBaseline.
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
		/// Callback delegate for getFillStyle. Unlike the int accessors, it returns a JNI object
		/// reference.
		/// </summary>
		static Delegate cb_getFillStyle;
		static Delegate GetGetFillStyleHandler ()
		{
			if (cb_getFillStyle == null)
				cb_getFillStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFillStyle);
			return cb_getFillStyle;
		}

		/// <summary>
		/// Java expects an object reference back, so ToLocalJniHandle turns the managed FillStyle
		/// into a local JNI reference for the return value.
		/// </summary>
		static IntPtr n_GetFillStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FillStyle);
		}

		static Delegate cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		/// <summary>
		/// The method and field names encode the Java parameter type
		/// com.calmelia.charts.SeriesStyle.FillStyle. They must match the name in the setter's
		/// Register attribute.
		/// </summary>
		static Delegate GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler ()
		{
			if (cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == null)
				cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_);
			return cb_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		}

		/// <summary>
		/// Java lends both references. The style object and the FillStyle argument are each mapped
		/// to managed wrappers with DoNotTransfer before the property is set.
		/// </summary>
		static void n_SetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.SeriesStyle.FillStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FillStyle = p0;
		}

		/// <summary>
		/// Cached IDs for getFillStyle and setFillStyle. They are resolved on first use with the
		/// full object-type descriptors.
		/// </summary>
		static IntPtr id_getFillStyle;
		static IntPtr id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getFillStyle' and count(parameter)=0]"
		public override unsafe global::Com.CalmeLia.Charts.SeriesStyle.FillStyle FillStyle {
			// In the descriptor, the $ in SeriesStyle$FillStyle marks FillStyle as nested in the
			// Java class SeriesStyle, which matches the C# type
			// Com.CalmeLia.Charts.SeriesStyle.FillStyle.
			[global::Android.Runtime.Register ("getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;", "GetGetFillStyleHandler")]
			get {
				if (id_getFillStyle == IntPtr.Zero)
					id_getFillStyle = JNIEnv.GetMethodID (class_ref, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;");
				try {
					// CallObjectMethod returns a local reference. GetObject with TransferLocalRef
					// gives it to the returned wrapper, which then owns it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallObjectMethod  (Handle, id_getFillStyle), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.SeriesStyle.FillStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFillStyle", "()Lcom/calmelia/charts/SeriesStyle$FillStyle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The descriptor means one FillStyle argument and a void result.
			[Register ("setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V", "GetSetFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_Handler")]
			set {
				if (id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ == IntPtr.Zero)
					id_setFillStyle_Lcom_calmelia_charts_SeriesStyle_FillStyle_ = JNIEnv.GetMethodID (class_ref, "setFillStyle", "(Lcom/calmelia/charts/SeriesStyle$FillStyle;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue wraps the Java reference of the FillStyle passed in, so Java receives
					// the underlying Java object.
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
		/// Callback delegate for getLineColor, created on first request.
		/// </summary>
		static Delegate cb_getLineColor;
		static Delegate GetGetLineColorHandler ()
		{
			if (cb_getLineColor == null)
				cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColor);
			return cb_getLineColor;
		}

		/// <summary>
		/// Returns the managed LineColor for the Java object behind the borrowed native__this.
		/// </summary>
		static int n_GetLineColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColor;
		}

		static Delegate cb_setLineColor_I;
		static Delegate GetSetLineColor_IHandler ()
		{
			if (cb_setLineColor_I == null)
				cb_setLineColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColor_I);
			return cb_setLineColor_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed LineColor setter.
		/// </summary>
		static void n_SetLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColor = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for the line color accessors.
		/// </summary>
		static IntPtr id_getLineColor;
		static IntPtr id_setLineColor_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getLineColor' and count(parameter)=0]"
		public override unsafe int LineColor {
			[global::Android.Runtime.Register ("getLineColor", "()I", "GetGetLineColorHandler")]
			get {
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {
					// The exact type uses the cached ID. Subclasses call getLineColor
					// non-virtually on ThresholdClass.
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
					// Single-slot argument array holding the int line color.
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
		/// Callback delegate for getLineColorBelowBaseline, created on first request.
		/// </summary>
		static Delegate cb_getLineColorBelowBaseline;
		static Delegate GetGetLineColorBelowBaselineHandler ()
		{
			if (cb_getLineColorBelowBaseline == null)
				cb_getLineColorBelowBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColorBelowBaseline);
			return cb_getLineColorBelowBaseline;
		}

		/// <summary>
		/// Borrows native__this to find the managed object and returns LineColorBelowBaseline.
		/// </summary>
		static int n_GetLineColorBelowBaseline (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineColorBelowBaseline;
		}

		static Delegate cb_setLineColorBelowBaseline_I;
		static Delegate GetSetLineColorBelowBaseline_IHandler ()
		{
			if (cb_setLineColorBelowBaseline_I == null)
				cb_setLineColorBelowBaseline_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLineColorBelowBaseline_I);
			return cb_setLineColorBelowBaseline_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed setter.
		/// </summary>
		static void n_SetLineColorBelowBaseline_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColorBelowBaseline = p0;
		}

		/// <summary>
		/// Lazily resolved IDs for the below-baseline line color accessors.
		/// </summary>
		static IntPtr id_getLineColorBelowBaseline;
		static IntPtr id_setLineColorBelowBaseline_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getLineColorBelowBaseline' and count(parameter)=0]"
		public override unsafe int LineColorBelowBaseline {
			[global::Android.Runtime.Register ("getLineColorBelowBaseline", "()I", "GetGetLineColorBelowBaselineHandler")]
			get {
				if (id_getLineColorBelowBaseline == IntPtr.Zero)
					id_getLineColorBelowBaseline = JNIEnv.GetMethodID (class_ref, "getLineColorBelowBaseline", "()I");
				try {
					// Same virtual or non-virtual choice as the other accessors, keyed on
					// GetType() against ThresholdType.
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
					// One JValue carries the int color to setLineColorBelowBaseline.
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
		/// The Java getter is named isLineShown rather than getLineShown, so the delegate, the
		/// method ID and the Register attribute all use that name.
		/// </summary>
		static Delegate cb_isLineShown;
		static Delegate GetIsLineShownHandler ()
		{
			if (cb_isLineShown == null)
				cb_isLineShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLineShown);
			return cb_isLineShown;
		}

		/// <summary>
		/// Returns the managed LineShown as the boolean result Java expects.
		/// </summary>
		static bool n_IsLineShown (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineShown;
		}

		static Delegate cb_setLineShown_Z;
		static Delegate GetSetLineShown_ZHandler ()
		{
			if (cb_setLineShown_Z == null)
				cb_setLineShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLineShown_Z);
			return cb_setLineShown_Z;
		}

		/// <summary>
		/// Assigns the boolean from Java through the managed LineShown setter.
		/// </summary>
		static void n_SetLineShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineShown = p0;
		}

		static IntPtr id_isLineShown;
		static IntPtr id_setLineShown_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='isLineShown' and count(parameter)=0]"
		public override unsafe bool LineShown {
			// "()Z" is the JNI descriptor for no arguments and a boolean result.
			[global::Android.Runtime.Register ("isLineShown", "()Z", "GetIsLineShownHandler")]
			get {
				if (id_isLineShown == IntPtr.Zero)
					id_isLineShown = JNIEnv.GetMethodID (class_ref, "isLineShown", "()Z");
				try {
					// CallBooleanMethod and its non-virtual form read the Java boolean result,
					// following the same dispatch rule as the int accessors.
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
					// Single-slot argument array holding the boolean visibility flag.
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
		/// Callback delegate for getLineWidth. It returns a float rather than an int.
		/// </summary>
		static Delegate cb_getLineWidth;
		static Delegate GetGetLineWidthHandler ()
		{
			if (cb_getLineWidth == null)
				cb_getLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineWidth);
			return cb_getLineWidth;
		}

		/// <summary>
		/// Returns the managed LineWidth to Java as a float.
		/// </summary>
		static float n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineWidth;
		}

		static Delegate cb_setLineWidth_F;
		static Delegate GetSetLineWidth_FHandler ()
		{
			if (cb_setLineWidth_F == null)
				cb_setLineWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineWidth_F);
			return cb_setLineWidth_F;
		}

		/// <summary>
		/// Assigns the float from Java through the managed LineWidth setter.
		/// </summary>
		static void n_SetLineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this    = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.ColumnSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineWidth = p0;
		}

		static IntPtr id_getLineWidth;
		static IntPtr id_setLineWidth_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='ColumnSeriesStyle']/method[@name='getLineWidth' and count(parameter)=0]"
		public override unsafe float LineWidth {
			// "()F" means no arguments and a float result, so the float variants of the JNI call
			// methods are used below.
			[global::Android.Runtime.Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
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
			// "(F)V" takes one float and returns nothing.
			[Register ("setLineWidth", "(F)V", "GetSetLineWidth_FHandler")]
			set {
				if (id_setLineWidth_F == IntPtr.Zero)
					id_setLineWidth_F = JNIEnv.GetMethodID (class_ref, "setLineWidth", "(F)V");
				try {
					// JValue carries the width as a Java float in the single argument slot.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// For the exact type the cached setLineWidth ID is used. Subclasses call it
					// non-virtually on ThresholdClass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineWidth_F, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineWidth", "(F)V"), __args);
				} finally {
				}
			}
		}
	}
}
