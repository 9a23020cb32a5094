/*
 * Binds the Java class com/calmelia/charts/DonutSeriesStyle to .NET, so managed code can create
 * and read a donut style whose state lives in a Java object reached through JNI. Each property
 * getter and AreLabelsShown looks up its Java method ID on first use, caches it in a static field,
 * and then calls that method on the object behind Handle. Calls also run the other way: each
 * Register attribute names a static connector that returns a cached delegate to an n_ callback.
 * Java uses these callbacks to reach a managed override. All instances share the static class
 * reference, method IDs and delegates. Getters need class_ref, so the Java class must be loadable.
 */
using System;
using Android.Runtime;
using Java.Lang;
using JavaObject = Java.Lang.Object;
using IntPtr = System.IntPtr;
using Com.CalmeLia.Charts;
namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.Register ("com/calmelia/charts/DonutSeriesStyle", DoNotGenerateAcw=true)]
	public partial class DonutSeriesStyle : global::Com.CalmeLia.Charts.PieDonutSeriesStyle {
		/// <summary>
		/// Filled in by the class_ref getter with the JNI reference to the Java class and reused on
		/// later lookups. The new modifier hides the base class's field, so this type keeps a
		/// reference to its own Java class and not the parent's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// JNI method ID of the no-argument Java constructor. It stays IntPtr.Zero until the first
		/// direct (non-subclass) construction looks it up.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer tells the base
		/// whether the wrapper takes ownership of javaReference or only borrows it.
		/// </summary>
		protected DonutSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java-side instance and attaches it to this managed object. Passing
		/// IntPtr.Zero to the base means no Java object exists yet, so the body must create one.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public DonutSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached by this point, making another would orphan
			// it, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type, so that Java calls
				// on it reach the subclass's overrides. Passing the managed type lets the runtime
				// find that Java type. The type is always called with the "()V" no-argument
				// constructor signature.
				if (GetType () != typeof (DonutSeriesStyle)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the object, and FinishCreateInstance runs
					// the Java constructor. SetHandle comes between them so that the managed peer
					// is already registered if the Java constructor calls back into overridden
					// members.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The exact type takes the cheaper path: the constructor ID is looked up once on
				// this class and reused for every later instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the cached constructor on the object allocated just above. This finishes
				// the same allocate-attach-construct order as the subclass branch.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name. Passing java_class_handle by
		/// ref lets FindClass store the result there, so later reads reuse it and skip a new
		/// lookup.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/DonutSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own method implementations the getters call when the runtime
		/// type is a subclass. Returning class_ref pins that to DonutSeriesStyle.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Compared with GetType() in every getter. A match means the object is exactly this type,
		/// so a normal virtual Java call is enough.
		/// </summary>
		protected override Type ThresholdType {
			get {
				return typeof (DonutSeriesStyle);
			}
		}

		#region Exported members

		/// <summary>
		/// Holds the delegate handed out for isCrustShown. It is created on the first request, and
		/// every later request returns the same instance, which also stays reachable from this
		/// static field.
		/// </summary>
		static Delegate cb_isCrustShown;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the CrustShown getter. The runtime calls it when a
		/// managed subclass overrides that getter, and binds the returned delegate to the Java
		/// method isCrustShown.
		/// </summary>
		static Delegate GetIsCrustShownHandler ()
		{
			if (cb_isCrustShown == null)
				cb_isCrustShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCrustShown);
			return cb_isCrustShown;
		}

		/// <summary>
		/// Entry point for a Java call to isCrustShown on an object with a managed override.
		/// DoNotTransfer finds or makes the managed peer without taking ownership of the caller's
		/// reference. Reading CrustShown then runs whatever override the runtime type has.
		/// </summary>
		static bool n_IsCrustShown (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustShown;
		}
#pragma warning restore 0169

		static Delegate cb_setCrustShown_Z;
#pragma warning disable 0169
		static Delegate GetSetCrustShown_ZHandler ()
		{
			if (cb_setCrustShown_Z == null)
				cb_setCrustShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCrustShown_Z);
			return cb_setCrustShown_Z;
		}

		/// <summary>
		/// Passes a Java boolean argument straight to the managed CrustShown. The JNI boolean
		/// arrives here already converted to a C# bool.
		/// </summary>
		static void n_SetCrustShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CrustShown = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isCrustShown;
		static IntPtr id_setCrustShown_Z;
		/// <summary>
		/// Reads the crust flag from the Java object. The "()Z" descriptor means no arguments and a
		/// boolean result.
		/// </summary>
		public override bool CrustShown {
			[Register ("isCrustShown", "()Z", "GetIsCrustShownHandler")]
			get {
				// The method ID is resolved against class_ref once and kept for all instances.
				// This is valid because a JNI method ID stays the same for a loaded class.
				if (id_isCrustShown == IntPtr.Zero)
					id_isCrustShown = JNIEnv.GetMethodID (class_ref, "isCrustShown", "()Z");
				try {

					// On a subclass, a virtual call could dispatch to the Java override, which
					// calls the managed override, which may call this base getter again, and so on
					// without end. The nonvirtual call runs this class's Java implementation
					// directly. Its method ID is looked up again on every such call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isCrustShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCrustShown", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getCrustThickness;
#pragma warning disable 0169
		static Delegate GetGetCrustThicknessHandler ()
		{
			if (cb_getCrustThickness == null)
				cb_getCrustThickness = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCrustThickness);
			return cb_getCrustThickness;
		}

		/// <summary>
		/// Java float results pass to C# float unchanged; for example, 12.5f set from either side
		/// reads back as 12.5f.
		/// </summary>
		static float n_GetCrustThickness (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustThickness;
		}
#pragma warning restore 0169

		static Delegate cb_setCrustThickness_F;
#pragma warning disable 0169
		static Delegate GetSetCrustThickness_FHandler ()
		{
			if (cb_setCrustThickness_F == null)
				cb_setCrustThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCrustThickness_F);
			return cb_setCrustThickness_F;
		}

		static void n_SetCrustThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CrustThickness = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCrustThickness;
		static IntPtr id_setCrustThickness_F;
		/// <summary>
		/// Reads the crust thickness. The descriptor "()F" means no arguments and a float result.
		/// The call follows the same dispatch rule as CrustShown.
		/// </summary>
		public override float CrustThickness {
			[Register ("getCrustThickness", "()F", "GetGetCrustThicknessHandler")]
			get {
				if (id_getCrustThickness == IntPtr.Zero)
					id_getCrustThickness = JNIEnv.GetMethodID (class_ref, "getCrustThickness", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getCrustThickness);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCrustThickness", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_isFlavorShown;
#pragma warning disable 0169
		static Delegate GetIsFlavorShownHandler ()
		{
			if (cb_isFlavorShown == null)
				cb_isFlavorShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFlavorShown);
			return cb_isFlavorShown;
		}

		/// <summary>
		/// Same pattern as n_IsCrustShown, but for isFlavorShown. The managed peer is looked up
		/// from the Java this reference on each call, without taking ownership.
		/// </summary>
		static bool n_IsFlavorShown (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FlavorShown;
		}
#pragma warning restore 0169

		static Delegate cb_setFlavorShown_Z;
#pragma warning disable 0169
		static Delegate GetSetFlavorShown_ZHandler ()
		{
			if (cb_setFlavorShown_Z == null)
				cb_setFlavorShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlavorShown_Z);
			return cb_setFlavorShown_Z;
		}

		static void n_SetFlavorShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlavorShown = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isFlavorShown;
		static IntPtr id_setFlavorShown_Z;
		/// <summary>
		/// Reads the flavor flag through isFlavorShown, using the same cached-ID and
		/// virtual/nonvirtual choice as the other getters.
		/// </summary>
		public override bool FlavorShown {
			[Register ("isFlavorShown", "()Z", "GetIsFlavorShownHandler")]
			get {
				if (id_isFlavorShown == IntPtr.Zero)
					id_isFlavorShown = JNIEnv.GetMethodID (class_ref, "isFlavorShown", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFlavorShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFlavorShown", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getInitialRotation;
#pragma warning disable 0169
		static Delegate GetGetInitialRotationHandler ()
		{
			if (cb_getInitialRotation == null)
				cb_getInitialRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInitialRotation);
			return cb_getInitialRotation;
		}

		/// <summary>
		/// Returns the managed InitialRotation to Java as a float, which is whatever a subclass
		/// override produces.
		/// </summary>
		static float n_GetInitialRotation (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitialRotation;
		}
#pragma warning restore 0169

		static Delegate cb_setInitialRotation_F;
#pragma warning disable 0169
		static Delegate GetSetInitialRotation_FHandler ()
		{
			if (cb_setInitialRotation_F == null)
				cb_setInitialRotation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInitialRotation_F);
			return cb_setInitialRotation_F;
		}

		static void n_SetInitialRotation_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitialRotation = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getInitialRotation;
		static IntPtr id_setInitialRotation_F;
		/// <summary>
		/// Reads the initial rotation as a float through getInitialRotation, with the "()F"
		/// descriptor.
		/// </summary>
		public override float InitialRotation {
			[Register ("getInitialRotation", "()F", "GetGetInitialRotationHandler")]
			get {
				if (id_getInitialRotation == IntPtr.Zero)
					id_getInitialRotation = JNIEnv.GetMethodID (class_ref, "getInitialRotation", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getInitialRotation);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitialRotation", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getLabelBackgroundColor;
#pragma warning disable 0169
		static Delegate GetGetLabelBackgroundColorHandler ()
		{
			if (cb_getLabelBackgroundColor == null)
				cb_getLabelBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLabelBackgroundColor);
			return cb_getLabelBackgroundColor;
		}

		/// <summary>
		/// Colors cross JNI as plain int, the "I" descriptor, and the bits are passed through
		/// without any conversion.
		/// </summary>
		static int n_GetLabelBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelBackgroundColor;
		}
#pragma warning restore 0169

		static Delegate cb_setLabelBackgroundColor_I;
#pragma warning disable 0169
		static Delegate GetSetLabelBackgroundColor_IHandler ()
		{
			if (cb_setLabelBackgroundColor_I == null)
				cb_setLabelBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLabelBackgroundColor_I);
			return cb_setLabelBackgroundColor_I;
		}

		static void n_SetLabelBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelBackgroundColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLabelBackgroundColor;
		static IntPtr id_setLabelBackgroundColor_I;
		/// <summary>
		/// Reads the label background color as an int via getLabelBackgroundColor, using "()I".
		/// </summary>
		public override int LabelBackgroundColor {
			[Register ("getLabelBackgroundColor", "()I", "GetGetLabelBackgroundColorHandler")]
			get {
				if (id_getLabelBackgroundColor == IntPtr.Zero)
					id_getLabelBackgroundColor = JNIEnv.GetMethodID (class_ref, "getLabelBackgroundColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelBackgroundColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelBackgroundColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getLabelTextColor;
#pragma warning disable 0169
		static Delegate GetGetLabelTextColorHandler ()
		{
			if (cb_getLabelTextColor == null)
				cb_getLabelTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLabelTextColor);
			return cb_getLabelTextColor;
		}

		static int n_GetLabelTextColor (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelTextColor;
		}
#pragma warning restore 0169

		static Delegate cb_setLabelTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetLabelTextColor_IHandler ()
		{
			if (cb_setLabelTextColor_I == null)
				cb_setLabelTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLabelTextColor_I);
			return cb_setLabelTextColor_I;
		}

		static void n_SetLabelTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelTextColor = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLabelTextColor;
		static IntPtr id_setLabelTextColor_I;
		/// <summary>
		/// Reads the label text color as an int. The nonvirtual branch again looks up the method ID
		/// on ThresholdClass each time.
		/// </summary>
		public override int LabelTextColor {
			[Register ("getLabelTextColor", "()I", "GetGetLabelTextColorHandler")]
			get {
				if (id_getLabelTextColor == IntPtr.Zero)
					id_getLabelTextColor = JNIEnv.GetMethodID (class_ref, "getLabelTextColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelTextColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextColor", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getLabelTextSize;
#pragma warning disable 0169
		static Delegate GetGetLabelTextSizeHandler ()
		{
			if (cb_getLabelTextSize == null)
				cb_getLabelTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLabelTextSize);
			return cb_getLabelTextSize;
		}

		static float n_GetLabelTextSize (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelTextSize;
		}
#pragma warning restore 0169

		static Delegate cb_setLabelTextSize_F;
#pragma warning disable 0169
		static Delegate GetSetLabelTextSize_FHandler ()
		{
			if (cb_setLabelTextSize_F == null)
				cb_setLabelTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLabelTextSize_F);
			return cb_setLabelTextSize_F;
		}

		static void n_SetLabelTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelTextSize = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLabelTextSize;
		static IntPtr id_setLabelTextSize_F;
		/// <summary>
		/// Reads the label text size as a float via getLabelTextSize.
		/// </summary>
		public override float LabelTextSize {
			[Register ("getLabelTextSize", "()F", "GetGetLabelTextSizeHandler")]
			get {
				if (id_getLabelTextSize == IntPtr.Zero)
					id_getLabelTextSize = JNIEnv.GetMethodID (class_ref, "getLabelTextSize", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getLabelTextSize);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextSize", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getLabelTypeface;
#pragma warning disable 0169
		static Delegate GetGetLabelTypefaceHandler ()
		{
			if (cb_getLabelTypeface == null)
				cb_getLabelTypeface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabelTypeface);
			return cb_getLabelTypeface;
		}

		static IntPtr n_GetLabelTypeface (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects an object reference, not a managed object. ToLocalJniHandle hands back
			// a new local reference to the Java object behind the managed Typeface.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LabelTypeface);
		}
#pragma warning restore 0169

		static Delegate cb_setLabelTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
		static Delegate GetSetLabelTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setLabelTypeface_Landroid_graphics_Typeface_ == null)
				cb_setLabelTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLabelTypeface_Landroid_graphics_Typeface_);
			return cb_setLabelTypeface_Landroid_graphics_Typeface_;
		}

		static void n_SetLabelTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming reference belongs to the Java caller, so it is wrapped with
			// DoNotTransfer and not released here.
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LabelTypeface = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLabelTypeface;
		static IntPtr id_setLabelTypeface_Landroid_graphics_Typeface_;
		/// <summary>
		/// Returns a managed wrapper for the Java Typeface. The descriptor
		/// "()Landroid/graphics/Typeface;" spells the return type with L and a trailing semicolon,
		/// as JNI requires for classes.
		/// </summary>
		public override global::Android.Graphics.Typeface LabelTypeface {
			[Register ("getLabelTypeface", "()Landroid/graphics/Typeface;", "GetGetLabelTypefaceHandler")]
			get {
				if (id_getLabelTypeface == IntPtr.Zero)
					id_getLabelTypeface = JNIEnv.GetMethodID (class_ref, "getLabelTypeface", "()Landroid/graphics/Typeface;");
				try {

					// CallObjectMethod returns a new local reference. TransferLocalRef gives it to
					// GetObject, which either adopts it into the wrapper or releases it once an
					// existing wrapper is found.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getLabelTypeface), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTypeface", "()Landroid/graphics/Typeface;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getProtrusion;
#pragma warning disable 0169
		static Delegate GetGetProtrusionHandler ()
		{
			if (cb_getProtrusion == null)
				cb_getProtrusion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetProtrusion);
			return cb_getProtrusion;
		}

		static float n_GetProtrusion (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Protrusion, whichever override applies, as a float to the Java
			// caller.
			return __this.Protrusion;
		}
#pragma warning restore 0169

		static Delegate cb_setProtrusion_F;
#pragma warning disable 0169
		static Delegate GetSetProtrusion_FHandler ()
		{
			if (cb_setProtrusion_F == null)
				cb_setProtrusion_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetProtrusion_F);
			return cb_setProtrusion_F;
		}

		static void n_SetProtrusion_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protrusion = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getProtrusion;
		static IntPtr id_setProtrusion_F;
		/// <summary>
		/// Reads the protrusion as a float through getProtrusion, with the usual cached ID and
		/// dispatch choice.
		/// </summary>
		public override float Protrusion {
			[Register ("getProtrusion", "()F", "GetGetProtrusionHandler")]
			get {
				if (id_getProtrusion == IntPtr.Zero)
					id_getProtrusion = JNIEnv.GetMethodID (class_ref, "getProtrusion", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getProtrusion);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProtrusion", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getRadialEffect;
#pragma warning disable 0169
		static Delegate GetGetRadialEffectHandler ()
		{
			if (cb_getRadialEffect == null)
				cb_getRadialEffect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRadialEffect);
			return cb_getRadialEffect;
		}

		static IntPtr n_GetRadialEffect (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed RadialEffect back to a local JNI reference for the Java caller,
			// as n_GetLabelTypeface does.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RadialEffect);
		}
#pragma warning restore 0169

		static Delegate cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
#pragma warning disable 0169
		static Delegate GetSetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_Handler ()
		{
			if (cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ == null)
				cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_);
			return cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
		}

		static void n_SetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the borrowed Java reference to the managed nested type
			// PieDonutSeries.RadialEffect before the managed setter runs.
			Com.CalmeLia.Charts.PieDonutSeries.RadialEffect p0 = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RadialEffect = p0;
		}
#pragma warning restore 0169

		static Delegate cb_areLabelsShown;
#pragma warning disable 0169
		static Delegate GetAreLabelsShownHandler ()
		{
			if (cb_areLabelsShown == null)
				cb_areLabelsShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreLabelsShown);
			return cb_areLabelsShown;
		}

		static bool n_AreLabelsShown (IntPtr jnienv, IntPtr native__this)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the internal AreLabelsShown method instead of a property, so a subclass
			// override of that method is what answers the Java call.
			return __this.AreLabelsShown ();
		}
#pragma warning restore 0169

		static IntPtr id_getRadialEffect;
		static IntPtr id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
		/// <summary>
		/// The descriptor "Lcom/calmelia/charts/PieDonutSeries$RadialEffect;" uses $ because
		/// RadialEffect is a nested class of PieDonutSeries in Java naming.
		/// </summary>
		public override Com.CalmeLia.Charts.PieDonutSeries.RadialEffect RadialEffect {
			[Register ("getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;", "GetGetRadialEffectHandler")]
			get {
				if (id_getRadialEffect == IntPtr.Zero)
					id_getRadialEffect = JNIEnv.GetMethodID (class_ref, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;");
				try {

					// The returned local reference is handed off with TransferLocalRef, the same
					// as for LabelTypeface.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallObjectMethod  (Handle, id_getRadialEffect), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_areLabelsShown;
		/// <summary>
		/// Asks the Java object whether labels are shown, via areLabelsShown with the "()Z"
		/// descriptor. The same virtual/nonvirtual rule as the getters keeps a subclass override
		/// from looping back into itself.
		/// </summary>
		[Register ("areLabelsShown", "()Z", "GetAreLabelsShownHandler")]
		internal override bool AreLabelsShown ()
		{
			if (id_areLabelsShown == IntPtr.Zero)
				id_areLabelsShown = JNIEnv.GetMethodID (class_ref, "areLabelsShown", "()Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_areLabelsShown);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areLabelsShown", "()Z"));
			} finally {
			}
		}

		static Delegate cb_crustColorAtIndex_I;
#pragma warning disable 0169
		static Delegate GetCrustColorAtIndex_IHandler ()
		{
			if (cb_crustColorAtIndex_I == null)
				cb_crustColorAtIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_CrustColorAtIndex_I);
			return cb_crustColorAtIndex_I;
		}

		/// <summary>
		/// Handles Java calls to crustColorAtIndex with the "(I)I" descriptor. For example, a Java
		/// call crustColorAtIndex(2) arrives with p0 = 2 and returns the int that the managed
		/// CrustColorAtIndex(2) produces.
		/// </summary>
		static int n_CrustColorAtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustColorAtIndex (p0);
		}
#pragma warning restore 0169

		static IntPtr id_crustColorAtIndex_I;
		static Delegate cb_flavorColorAtIndex_I;
#pragma warning disable 0169
		static Delegate GetFlavorColorAtIndex_IHandler ()
		{
			if (cb_flavorColorAtIndex_I == null)
				cb_flavorColorAtIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FlavorColorAtIndex_I);
			return cb_flavorColorAtIndex_I;
		}

		/// <summary>
		/// Same as n_CrustColorAtIndex_I, but for flavorColorAtIndex: one int index in, one int
		/// color out from the managed method.
		/// </summary>
		static int n_FlavorColorAtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FlavorColorAtIndex (p0);
		}
#pragma warning restore 0169

		static IntPtr id_flavorColorAtIndex_I;
		static Delegate cb_setCrustColors_arrayI;
#pragma warning disable 0169
		static Delegate GetSetCrustColors_arrayIHandler ()
		{
			if (cb_setCrustColors_arrayI == null)
				cb_setCrustColors_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCrustColors_arrayI);
			return cb_setCrustColors_arrayI;
		}

		static void n_SetCrustColors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int[] into a new managed array, so the managed method works
			// on a copy and not on Java memory.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetCrustColors (p0);
			// Writes the managed array's contents back into the Java array, so any element changes
			// SetCrustColors made are seen by the Java caller. A null array has nothing to copy
			// back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_setCrustColors_arrayI;
		static Delegate cb_setFlavorColors_arrayI;
#pragma warning disable 0169
		static Delegate GetSetFlavorColors_arrayIHandler ()
		{
			if (cb_setFlavorColors_arrayI == null)
				cb_setFlavorColors_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFlavorColors_arrayI);
			return cb_setFlavorColors_arrayI;
		}

		static void n_SetFlavorColors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java int[] of flavor colors into a managed array before SetFlavorColors
			// runs.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetFlavorColors (p0);
			// Copies the elements back into the Java array after SetFlavorColors runs, except when
			// the array is null, as in n_SetCrustColors_arrayI.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_setFlavorColors_arrayI;
		static Delegate cb_setLabelsShown_Z;
#pragma warning disable 0169
		static Delegate GetSetLabelsShown_ZHandler ()
		{
			if (cb_setLabelsShown_Z == null)
				cb_setLabelsShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLabelsShown_Z);
			return cb_setLabelsShown_Z;
		}

		/// <summary>
		/// Forwards a Java setLabelsShown(boolean) call to the managed SetLabelsShown method on the
		/// peer found from the Java this reference.
		/// </summary>
		static void n_SetLabelsShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DonutSeriesStyle __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DonutSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLabelsShown (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static slot for the JNI method ID of setLabelsShown with the "(Z)V" signature. It starts
		/// as IntPtr.Zero, like every other ID field here.
		/// </summary>
		static IntPtr id_setLabelsShown_Z;

		#endregion
	}
}
