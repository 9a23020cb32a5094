/*
 * Wraps the Java class com/calmelia/charts/OHLCSeriesStyle, a SeriesStyle, and exposes six style
 * values as read/write properties: arm and trunk widths as floats, and rising and falling colors
 * and color gradients as ints. Each property reads or writes through its Java getter or setter,
 * with method IDs cached on first use. Because the properties are virtual, each accessor also has
 * a callback path. The handler factory named in its Register attribute builds a delegate for a
 * static n_ method, which finds the managed wrapper and runs the property, so Java calls reach
 * managed overrides.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/OHLCSeriesStyle", DoNotGenerateAcw=true)]
	public partial class OHLCSeriesStyle : global::Com.CalmeLia.Charts.SeriesStyle {
		/// <summary>
		/// Holds the Java class once class_ref has looked it up. The new modifier hides the
		/// inherited field so this type caches its own class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_ctor_Lcom_calmelia_charts_OHLCSeriesStyle_;

		/// <summary>
		/// Wraps an existing Java object by handle. It is protected so subclasses and the runtime
		/// can chain to it without creating a new Java object.
		/// </summary>
		protected OHLCSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public OHLCSeriesStyle ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set by the base constructor means a Java object already exists, so the
			// method returns without making another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is instantiated through its own registered Java type, so
				// Java-side overrides route back into managed code.
				if (GetType () != typeof (OHLCSeriesStyle)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The exact-type path resolves the no-argument constructor once and caches its ID
				// for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Every accessor below resolves method IDs against this class. The lookup result is kept
		/// in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/OHLCSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// The subclass branches of every accessor below use ThresholdClass and ThresholdType, both
		/// pinned to OHLCSeriesStyle, to make their non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OHLCSeriesStyle); }
		}

		/// <summary>
		/// Stores the delegate for Java calls to getArmWidth. It is created on the first handler
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_getArmWidth;
#pragma warning disable 0169
		/// <summary>
		/// The ArmWidth getter's Register attribute names this factory. Each call after the first
		/// returns the stored delegate.
		/// </summary>
		static Delegate GetGetArmWidthHandler ()
		{
			if (cb_getArmWidth == null)
				cb_getArmWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetArmWidth);
			return cb_getArmWidth;
		}

		/// <summary>
		/// Resolves the managed wrapper for native__this without taking over the reference, then
		/// reads ArmWidth. Because ArmWidth is virtual, a managed override runs.
		/// </summary>
		static float n_GetArmWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ArmWidth;
		}
#pragma warning restore 0169

		static Delegate cb_setArmWidth_F;
#pragma warning disable 0169
		static Delegate GetSetArmWidth_FHandler ()
		{
			if (cb_setArmWidth_F == null)
				cb_setArmWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetArmWidth_F);
			return cb_setArmWidth_F;
		}

		/// <summary>
		/// The float p0 from Java is written through the virtual ArmWidth setter, so a managed
		/// override receives it.
		/// </summary>
		static void n_SetArmWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ArmWidth = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter keep separate IDs, each filled on its own accessor's first use.
		/// </summary>
		static IntPtr id_getArmWidth;
		static IntPtr id_setArmWidth_F;
		public virtual float ArmWidth
		{
			[Register("getArmWidth", "()F", "GetGetArmWidthHandler")]
			get {
				if (id_getArmWidth == IntPtr.Zero)
					id_getArmWidth = JNIEnv.GetMethodID (class_ref, "getArmWidth", "()F");
				try {
					// With a plain OHLCSeriesStyle, GetType() equals ThresholdType and the cached
					// ID is called virtually. Take a subclass MyStyle that overrides ArmWidth and
					// calls base.ArmWidth: GetType() is MyStyle, so the Java getArmWidth of
					// OHLCSeriesStyle runs non-virtually. A virtual call there would reach the
					// Java subclass's override, go back through n_GetArmWidth into
					// MyStyle.ArmWidth, and repeat without end.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getArmWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getArmWidth", "()F"));
				} finally {
				}
			}
			[Register("setArmWidth", "(F)V", "GetSetArmWidth_FHandler")]
			set {
				if (id_setArmWidth_F == IntPtr.Zero)
					id_setArmWidth_F = JNIEnv.GetMethodID (class_ref, "setArmWidth", "(F)V");
				try {
					// Same split for writing. value is wrapped as a Java float, and subclasses
					// reach the base Java setter non-virtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setArmWidth_F, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setArmWidth", "(F)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Stores the delegate for Java calls to getFallingColor, created on first request.
		/// </summary>
		static Delegate cb_getFallingColor;
#pragma warning disable 0169
		/// <summary>
		/// The FallingColor getter's Register attribute points at this factory, which returns the
		/// same delegate once built.
		/// </summary>
		static Delegate GetGetFallingColorHandler ()
		{
			if (cb_getFallingColor == null)
				cb_getFallingColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFallingColor);
			return cb_getFallingColor;
		}

		/// <summary>
		/// Finds the wrapper for the Java instance and returns its FallingColor through the virtual
		/// property. The int passes through unchanged.
		/// </summary>
		static int n_GetFallingColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FallingColor;
		}
#pragma warning restore 0169

		static Delegate cb_setFallingColor_I;
#pragma warning disable 0169
		static Delegate GetSetFallingColor_IHandler ()
		{
			if (cb_setFallingColor_I == null)
				cb_setFallingColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFallingColor_I);
			return cb_setFallingColor_I;
		}

		/// <summary>
		/// Assigns the int p0 from Java to FallingColor. No range or format check happens in this
		/// wrapper.
		/// </summary>
		static void n_SetFallingColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FallingColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled method IDs for the FallingColor getter and setter.
		/// </summary>
		static IntPtr id_getFallingColor;
		static IntPtr id_setFallingColor_I;
		public virtual int FallingColor
		{
			[Register("getFallingColor", "()I", "GetGetFallingColorHandler")]
			get {
				if (id_getFallingColor == IntPtr.Zero)
					id_getFallingColor = JNIEnv.GetMethodID (class_ref, "getFallingColor", "()I");
				try {
					// The exact type uses the cached ID. A subclass resolves getFallingColor on
					// ThresholdClass on every call and invokes it non-virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFallingColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallingColor", "()I"));
				} finally {
				}
			}
			[Register("setFallingColor", "(I)V", "GetSetFallingColor_IHandler")]
			set {
				if (id_setFallingColor_I == IntPtr.Zero)
					id_setFallingColor_I = JNIEnv.GetMethodID (class_ref, "setFallingColor", "(I)V");
				try {
					// Mirrors the getter's branch. The int is passed as a Java int in both paths.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFallingColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallingColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for getFallingColorGradient.
		/// </summary>
		static Delegate cb_getFallingColorGradient;
#pragma warning disable 0169
		/// <summary>
		/// Named by the FallingColorGradient getter's Register attribute. It builds the delegate
		/// only while the cache is null.
		/// </summary>
		static Delegate GetGetFallingColorGradientHandler ()
		{
			if (cb_getFallingColorGradient == null)
				cb_getFallingColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFallingColorGradient);
			return cb_getFallingColorGradient;
		}

		/// <summary>
		/// Java-to-managed path for reading FallingColorGradient. The JNI this reference stays
		/// owned by the caller.
		/// </summary>
		static int n_GetFallingColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FallingColorGradient;
		}
#pragma warning restore 0169

		static Delegate cb_setFallingColorGradient_I;
#pragma warning disable 0169
		static Delegate GetSetFallingColorGradient_IHandler ()
		{
			if (cb_setFallingColorGradient_I == null)
				cb_setFallingColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFallingColorGradient_I);
			return cb_setFallingColorGradient_I;
		}

		/// <summary>
		/// Java-to-managed path for writing FallingColorGradient with the int p0.
		/// </summary>
		static void n_SetFallingColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FallingColorGradient = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFallingColorGradient;
		static IntPtr id_setFallingColorGradient_I;
		public virtual int FallingColorGradient
		{
			[Register("getFallingColorGradient", "()I", "GetGetFallingColorGradientHandler")]
			get {
				if (id_getFallingColorGradient == IntPtr.Zero)
					id_getFallingColorGradient = JNIEnv.GetMethodID (class_ref, "getFallingColorGradient", "()I");
				try {
					// Avoids recursion into a managed override by calling the Java base getter
					// non-virtually whenever the runtime type is a subclass.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getFallingColorGradient);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFallingColorGradient", "()I"));
				} finally {
				}
			}
			[Register("setFallingColorGradient", "(I)V", "GetSetFallingColorGradient_IHandler")]
			set {
				if (id_setFallingColorGradient_I == IntPtr.Zero)
					id_setFallingColorGradient_I = JNIEnv.GetMethodID (class_ref, "setFallingColorGradient", "(I)V");
				try {
					// The setter follows the same exact-type versus subclass split as the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFallingColorGradient_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFallingColorGradient", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for getRisingColor.
		/// </summary>
		static Delegate cb_getRisingColor;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached RisingColor getter delegate, creating it on the first request.
		/// </summary>
		static Delegate GetGetRisingColorHandler ()
		{
			if (cb_getRisingColor == null)
				cb_getRisingColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRisingColor);
			return cb_getRisingColor;
		}

		/// <summary>
		/// Reads RisingColor for a Java caller through the virtual property.
		/// </summary>
		static int n_GetRisingColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RisingColor;
		}
#pragma warning restore 0169

		static Delegate cb_setRisingColor_I;
#pragma warning disable 0169
		static Delegate GetSetRisingColor_IHandler ()
		{
			if (cb_setRisingColor_I == null)
				cb_setRisingColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRisingColor_I);
			return cb_setRisingColor_I;
		}

		/// <summary>
		/// Stores the int sent from Java into RisingColor, including any managed override.
		/// </summary>
		static void n_SetRisingColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RisingColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each ID is looked up once per process through class_ref and then reused.
		/// </summary>
		static IntPtr id_getRisingColor;
		static IntPtr id_setRisingColor_I;
		public virtual int RisingColor
		{
			[Register("getRisingColor", "()I", "GetGetRisingColorHandler")]
			get {
				if (id_getRisingColor == IntPtr.Zero)
					id_getRisingColor = JNIEnv.GetMethodID (class_ref, "getRisingColor", "()I");
				try {
					// The non-virtual branch pins the call to the OHLCSeriesStyle Java
					// implementation of getRisingColor.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getRisingColor);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRisingColor", "()I"));
				} finally {
				}
			}
			[Register("setRisingColor", "(I)V", "GetSetRisingColor_IHandler")]
			set {
				if (id_setRisingColor_I == IntPtr.Zero)
					id_setRisingColor_I = JNIEnv.GetMethodID (class_ref, "setRisingColor", "(I)V");
				try {
					// Writes through the cached ID for the exact type. Otherwise it looks up
					// setRisingColor on ThresholdClass and calls it non-virtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRisingColor_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRisingColor", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for getRisingColorGradient.
		/// </summary>
		static Delegate cb_getRisingColorGradient;
#pragma warning disable 0169
		/// <summary>
		/// Creates the RisingColorGradient getter delegate on demand and keeps it for reuse.
		/// </summary>
		static Delegate GetGetRisingColorGradientHandler ()
		{
			if (cb_getRisingColorGradient == null)
				cb_getRisingColorGradient = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRisingColorGradient);
			return cb_getRisingColorGradient;
		}

		/// <summary>
		/// Returns RisingColorGradient to Java by way of the managed wrapper found for
		/// native__this.
		/// </summary>
		static int n_GetRisingColorGradient (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RisingColorGradient;
		}
#pragma warning restore 0169

		static Delegate cb_setRisingColorGradient_I;
#pragma warning disable 0169
		static Delegate GetSetRisingColorGradient_IHandler ()
		{
			if (cb_setRisingColorGradient_I == null)
				cb_setRisingColorGradient_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRisingColorGradient_I);
			return cb_setRisingColorGradient_I;
		}

		/// <summary>
		/// Applies the Java-supplied int to RisingColorGradient.
		/// </summary>
		static void n_SetRisingColorGradient_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RisingColorGradient = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getRisingColorGradient;
		static IntPtr id_setRisingColorGradient_I;
		public virtual int RisingColorGradient
		{
			[Register("getRisingColorGradient", "()I", "GetGetRisingColorGradientHandler")]
			get {
				if (id_getRisingColorGradient == IntPtr.Zero)
					id_getRisingColorGradient = JNIEnv.GetMethodID (class_ref, "getRisingColorGradient", "()I");
				try {
					// Chooses a virtual or non-virtual Java call using the same runtime type check
					// as every other accessor in this class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getRisingColorGradient);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRisingColorGradient", "()I"));
				} finally {
				}
			}
			[Register("setRisingColorGradient", "(I)V", "GetSetRisingColorGradient_IHandler")]
			set {
				if (id_setRisingColorGradient_I == IntPtr.Zero)
					id_setRisingColorGradient_I = JNIEnv.GetMethodID (class_ref, "setRisingColorGradient", "(I)V");
				try {
					// The setter's subclass branch resolves the method ID fresh each time, so only
					// the exact-type branch benefits from the cache.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRisingColorGradient_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRisingColorGradient", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for getTrunkWidth.
		/// </summary>
		static Delegate cb_getTrunkWidth;
#pragma warning disable 0169
		/// <summary>
		/// The TrunkWidth getter's Register attribute names this factory.
		/// </summary>
		static Delegate GetGetTrunkWidthHandler ()
		{
			if (cb_getTrunkWidth == null)
				cb_getTrunkWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTrunkWidth);
			return cb_getTrunkWidth;
		}

		/// <summary>
		/// Returns TrunkWidth as a float to the Java caller, running a managed override when one
		/// exists.
		/// </summary>
		static float n_GetTrunkWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrunkWidth;
		}
#pragma warning restore 0169

		static Delegate cb_setTrunkWidth_F;
#pragma warning disable 0169
		static Delegate GetSetTrunkWidth_FHandler ()
		{
			if (cb_setTrunkWidth_F == null)
				cb_setTrunkWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTrunkWidth_F);
			return cb_setTrunkWidth_F;
		}

		/// <summary>
		/// Sets TrunkWidth from the Java float p0. No bounds are applied here.
		/// </summary>
		static void n_SetTrunkWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.OHLCSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.OHLCSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrunkWidth = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getTrunkWidth and setTrunkWidth, each zero until first used.
		/// </summary>
		static IntPtr id_getTrunkWidth;
		static IntPtr id_setTrunkWidth_F;
		public virtual float TrunkWidth
		{
			[Register("getTrunkWidth", "()F", "GetGetTrunkWidthHandler")]
			get {
				if (id_getTrunkWidth == IntPtr.Zero)
					id_getTrunkWidth = JNIEnv.GetMethodID (class_ref, "getTrunkWidth", "()F");
				try {
					// Same dispatch rule as ArmWidth. For the exact type, the cached ID is called
					// virtually.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getTrunkWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrunkWidth", "()F"));
				} finally {
				}
			}
			[Register("setTrunkWidth", "(F)V", "GetSetTrunkWidth_FHandler")]
			set {
				if (id_setTrunkWidth_F == IntPtr.Zero)
					id_setTrunkWidth_F = JNIEnv.GetMethodID (class_ref, "setTrunkWidth", "(F)V");
				try {
					// A subclass reaches the base Java setTrunkWidth non-virtually, so the write
					// does not loop back into its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTrunkWidth_F, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrunkWidth", "(F)V"), new JValue (value));
				} finally {
				}
			}
		}

	}
}
