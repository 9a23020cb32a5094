/*
 * Exposes the Java chart style class com/calmelia/charts/PieSeriesStyle to managed code and lets
 * Java call back into managed overrides of its members. Managed reads go out through JNI: each
 * getter or method looks up and caches a Java method ID once, then calls it virtually for the
 * exact type or nonvirtually for a managed subclass. Calls from Java come in through static n_
 * methods, reached through cached delegates whose getter names appear in the Register attributes.
 * Each n_ method resolves the managed peer and forwards to the managed member. The class handle,
 * method IDs and delegates are static and shared by every instance.
 */
using Android.Runtime;
using Android.Graphics;
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']"
	[global::Android.Runtime.Register ("com/calmelia/charts/PieSeriesStyle", DoNotGenerateAcw=true)]
	public partial class PieSeriesStyle : global::Com.CalmeLia.Charts.PieDonutSeriesStyle {
		/// <summary>
		/// Holds the class reference that FindClass fills on the first use of class_ref; it stays
		/// zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Looks the Java class up once and reuses java_class_handle afterwards, so every method ID
		/// below resolves against the same class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/PieSeriesStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level where the Java implementation lives;
		/// members compare GetType() with ThresholdType to decide whether they must bypass virtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieSeriesStyle); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected PieSeriesStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor, filled on the first construction of an
		/// exact PieSeriesStyle.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Creates a new Java object and binds it to this wrapper. Passing IntPtr.Zero to the base
		/// leaves Handle empty, so this body creates the Java instance itself.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public PieSeriesStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, and creating a second one
			// here would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is built from the subclass's own Java
				// type, so that Java calls to overridden members reach the managed overrides. The
				// cached constructor ID below would build a plain PieSeriesStyle instead.
				if (GetType () != typeof (PieSeriesStyle)) {
					// StartCreateInstance allocates the object and FinishCreateInstance runs its
					// constructor. The handle is set in between so that the managed peer exists
					// before the Java constructor runs.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// Only the exact type gets here. The ID is kept in a static field so later
				// constructions skip the lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef makes the wrapper take ownership of the local reference
				// returned by StartCreateInstance.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for Java calls to isCrustShown; it stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate cb_isCrustShown;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the CrustShown getter. The
		/// runtime uses it to route Java calls to a managed override, and it builds the delegate
		/// only once.
		/// </summary>
		static Delegate GetIsCrustShownHandler ()
		{
			if (cb_isCrustShown == null)
				cb_isCrustShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCrustShown);
			return cb_isCrustShown;
		}

		/// <summary>
		/// GetObject finds or creates the managed peer for native__this without taking the
		/// reference, which still belongs to Java. Reading CrustShown then dispatches to any
		/// managed override.
		/// </summary>
		static bool n_IsCrustShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustShown;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setCrustShown(boolean), built lazily like the
		/// getter's.
		/// </summary>
		static Delegate cb_setCrustShown_Z;
#pragma warning disable 0169
		static Delegate GetSetCrustShown_ZHandler ()
		{
			if (cb_setCrustShown_Z == null)
				cb_setCrustShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCrustShown_Z);
			return cb_setCrustShown_Z;
		}

		/// <summary>
		/// Receives the Java boolean and assigns it through the managed property, so a subclass's
		/// setter override runs.
		/// </summary>
		static void n_SetCrustShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CrustShown = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isCrustShown, resolved against class_ref on the first read and then shared
		/// by all instances.
		/// </summary>
		static IntPtr id_isCrustShown;
		public override bool CrustShown {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='isCrustShown' and count(parameter)=0]"
			[Register ("isCrustShown", "()Z", "GetIsCrustShownHandler")]
			get {
				if (id_isCrustShown == IntPtr.Zero)
					id_isCrustShown = JNIEnv.GetMethodID (class_ref, "isCrustShown", "()Z");
				try {

					// For the exact type, a normal virtual call is enough. For a managed subclass,
					// a virtual call would reach the subclass's Java type, come back through
					// n_IsCrustShown into the override, and loop if that override calls base. The
					// nonvirtual call goes straight to the PieSeriesStyle Java code, and its
					// method ID is looked up on every such call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isCrustShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCrustShown", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getCrustThickness.
		/// </summary>
		static Delegate cb_getCrustThickness;
#pragma warning disable 0169
		static Delegate GetGetCrustThicknessHandler ()
		{
			if (cb_getCrustThickness == null)
				cb_getCrustThickness = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetCrustThickness);
			return cb_getCrustThickness;
		}

		/// <summary>
		/// Returns the float from the managed CrustThickness, which may be an override, to the Java
		/// caller.
		/// </summary>
		static float n_GetCrustThickness (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustThickness;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setCrustThickness(float).
		/// </summary>
		static Delegate cb_setCrustThickness_F;
#pragma warning disable 0169
		static Delegate GetSetCrustThickness_FHandler ()
		{
			if (cb_setCrustThickness_F == null)
				cb_setCrustThickness_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetCrustThickness_F);
			return cb_setCrustThickness_F;
		}

		/// <summary>
		/// Passes the Java float through the managed setter unchanged; this code applies no range
		/// check.
		/// </summary>
		static void n_SetCrustThickness_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CrustThickness = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCrustThickness, cached statically after the first lookup.
		/// </summary>
		static IntPtr id_getCrustThickness;
		public override float CrustThickness {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getCrustThickness' and count(parameter)=0]"
			[Register ("getCrustThickness", "()F", "GetGetCrustThicknessHandler")]
			get {
				if (id_getCrustThickness == IntPtr.Zero)
					id_getCrustThickness = JNIEnv.GetMethodID (class_ref, "getCrustThickness", "()F");
				try {

					// Same split as CrustShown, with a float result: a virtual call for the exact
					// type, and a nonvirtual call against ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getCrustThickness);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCrustThickness", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for isFlavorShown.
		/// </summary>
		static Delegate cb_isFlavorShown;
#pragma warning disable 0169
		static Delegate GetIsFlavorShownHandler ()
		{
			if (cb_isFlavorShown == null)
				cb_isFlavorShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFlavorShown);
			return cb_isFlavorShown;
		}

		/// <summary>
		/// Resolves the managed peer for the Java object and returns its FlavorShown value to Java.
		/// </summary>
		static bool n_IsFlavorShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FlavorShown;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setFlavorShown(boolean).
		/// </summary>
		static Delegate cb_setFlavorShown_Z;
#pragma warning disable 0169
		static Delegate GetSetFlavorShown_ZHandler ()
		{
			if (cb_setFlavorShown_Z == null)
				cb_setFlavorShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlavorShown_Z);
			return cb_setFlavorShown_Z;
		}

		/// <summary>
		/// Writes the Java boolean through the managed FlavorShown property.
		/// </summary>
		static void n_SetFlavorShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FlavorShown = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isFlavorShown, cached after the first read.
		/// </summary>
		static IntPtr id_isFlavorShown;
		public override bool FlavorShown {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='isFlavorShown' and count(parameter)=0]"
			[Register ("isFlavorShown", "()Z", "GetIsFlavorShownHandler")]
			get {
				if (id_isFlavorShown == IntPtr.Zero)
					id_isFlavorShown = JNIEnv.GetMethodID (class_ref, "isFlavorShown", "()Z");
				try {

					// A managed subclass takes the nonvirtual path, so a base call from its
					// override reaches the Java implementation instead of looping back into
					// managed code.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFlavorShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFlavorShown", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getInitialRotation.
		/// </summary>
		static Delegate cb_getInitialRotation;
#pragma warning disable 0169
		static Delegate GetGetInitialRotationHandler ()
		{
			if (cb_getInitialRotation == null)
				cb_getInitialRotation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInitialRotation);
			return cb_getInitialRotation;
		}

		/// <summary>
		/// Reads InitialRotation on the managed peer and returns the float to Java.
		/// </summary>
		static float n_GetInitialRotation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitialRotation;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setInitialRotation(float).
		/// </summary>
		static Delegate cb_setInitialRotation_F;
#pragma warning disable 0169
		static Delegate GetSetInitialRotation_FHandler ()
		{
			if (cb_setInitialRotation_F == null)
				cb_setInitialRotation_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInitialRotation_F);
			return cb_setInitialRotation_F;
		}

		/// <summary>
		/// Forwards the float from Java to the managed InitialRotation setter without conversion.
		/// </summary>
		static void n_SetInitialRotation_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitialRotation = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getInitialRotation, shared by every instance once resolved.
		/// </summary>
		static IntPtr id_getInitialRotation;
		public override float InitialRotation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getInitialRotation' and count(parameter)=0]"
			[Register ("getInitialRotation", "()F", "GetGetInitialRotationHandler")]
			get {
				if (id_getInitialRotation == IntPtr.Zero)
					id_getInitialRotation = JNIEnv.GetMethodID (class_ref, "getInitialRotation", "()F");
				try {

					// Uses a virtual float call for the exact type and a nonvirtual call for
					// subclasses, so a subclass calling base still gets the Java value.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getInitialRotation);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitialRotation", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getLabelBackgroundColor.
		/// </summary>
		static Delegate cb_getLabelBackgroundColor;
#pragma warning disable 0169
		static Delegate GetGetLabelBackgroundColorHandler ()
		{
			if (cb_getLabelBackgroundColor == null)
				cb_getLabelBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLabelBackgroundColor);
			return cb_getLabelBackgroundColor;
		}

		/// <summary>
		/// Colors cross JNI as plain int values; this method returns the managed property's int
		/// unchanged.
		/// </summary>
		static int n_GetLabelBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelBackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setLabelBackgroundColor(int).
		/// </summary>
		static Delegate cb_setLabelBackgroundColor_I;
#pragma warning disable 0169
		static Delegate GetSetLabelBackgroundColor_IHandler ()
		{
			if (cb_setLabelBackgroundColor_I == null)
				cb_setLabelBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLabelBackgroundColor_I);
			return cb_setLabelBackgroundColor_I;
		}

		/// <summary>
		/// Assigns the int from Java to LabelBackgroundColor; no color conversion happens at this
		/// boundary.
		/// </summary>
		static void n_SetLabelBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelBackgroundColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLabelBackgroundColor, looked up once.
		/// </summary>
		static IntPtr id_getLabelBackgroundColor;
		public override int LabelBackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getLabelBackgroundColor' and count(parameter)=0]"
			[Register ("getLabelBackgroundColor", "()I", "GetGetLabelBackgroundColorHandler")]
			get {
				if (id_getLabelBackgroundColor == IntPtr.Zero)
					id_getLabelBackgroundColor = JNIEnv.GetMethodID (class_ref, "getLabelBackgroundColor", "()I");
				try {

					// An int call by the same rule: virtual for the exact type, and nonvirtual
					// against ThresholdClass otherwise.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelBackgroundColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelBackgroundColor", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getLabelTextColor.
		/// </summary>
		static Delegate cb_getLabelTextColor;
#pragma warning disable 0169
		static Delegate GetGetLabelTextColorHandler ()
		{
			if (cb_getLabelTextColor == null)
				cb_getLabelTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLabelTextColor);
			return cb_getLabelTextColor;
		}

		/// <summary>
		/// Returns the managed LabelTextColor int to Java.
		/// </summary>
		static int n_GetLabelTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelTextColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setLabelTextColor(int).
		/// </summary>
		static Delegate cb_setLabelTextColor_I;
#pragma warning disable 0169
		static Delegate GetSetLabelTextColor_IHandler ()
		{
			if (cb_setLabelTextColor_I == null)
				cb_setLabelTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLabelTextColor_I);
			return cb_setLabelTextColor_I;
		}

		/// <summary>
		/// Stores the Java int through the managed LabelTextColor setter.
		/// </summary>
		static void n_SetLabelTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelTextColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLabelTextColor, cached after the first use.
		/// </summary>
		static IntPtr id_getLabelTextColor;
		public override int LabelTextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getLabelTextColor' and count(parameter)=0]"
			[Register ("getLabelTextColor", "()I", "GetGetLabelTextColorHandler")]
			get {
				if (id_getLabelTextColor == IntPtr.Zero)
					id_getLabelTextColor = JNIEnv.GetMethodID (class_ref, "getLabelTextColor", "()I");
				try {

					// The type check picks virtual dispatch for the exact class and the nonvirtual
					// Java call for managed subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLabelTextColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextColor", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getLabelTextSize.
		/// </summary>
		static Delegate cb_getLabelTextSize;
#pragma warning disable 0169
		static Delegate GetGetLabelTextSizeHandler ()
		{
			if (cb_getLabelTextSize == null)
				cb_getLabelTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLabelTextSize);
			return cb_getLabelTextSize;
		}

		/// <summary>
		/// Returns the managed LabelTextSize float to Java.
		/// </summary>
		static float n_GetLabelTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelTextSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setLabelTextSize(float).
		/// </summary>
		static Delegate cb_setLabelTextSize_F;
#pragma warning disable 0169
		static Delegate GetSetLabelTextSize_FHandler ()
		{
			if (cb_setLabelTextSize_F == null)
				cb_setLabelTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLabelTextSize_F);
			return cb_setLabelTextSize_F;
		}

		/// <summary>
		/// Forwards the Java float to the managed LabelTextSize setter.
		/// </summary>
		static void n_SetLabelTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LabelTextSize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLabelTextSize, cached statically.
		/// </summary>
		static IntPtr id_getLabelTextSize;
		public override float LabelTextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getLabelTextSize' and count(parameter)=0]"
			[Register ("getLabelTextSize", "()F", "GetGetLabelTextSizeHandler")]
			get {
				if (id_getLabelTextSize == IntPtr.Zero)
					id_getLabelTextSize = JNIEnv.GetMethodID (class_ref, "getLabelTextSize", "()F");
				try {

					// Float getter with the same exact-type versus subclass split as the other
					// members.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getLabelTextSize);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTextSize", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getLabelTypeface.
		/// </summary>
		static Delegate cb_getLabelTypeface;
#pragma warning disable 0169
		static Delegate GetGetLabelTypefaceHandler ()
		{
			if (cb_getLabelTypeface == null)
				cb_getLabelTypeface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabelTypeface);
			return cb_getLabelTypeface;
		}

		/// <summary>
		/// An object result can't cross JNI as a managed reference. ToLocalJniHandle gives Java a
		/// local reference to the Typeface's Java object, and a null Typeface becomes a zero
		/// handle.
		/// </summary>
		static IntPtr n_GetLabelTypeface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LabelTypeface);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setLabelTypeface(Typeface).
		/// </summary>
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
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Typeface handle without taking it over, since the reference
			// belongs to the Java caller; an existing managed wrapper is reused if there is one.
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LabelTypeface = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLabelTypeface, cached after the first read.
		/// </summary>
		static IntPtr id_getLabelTypeface;
		static IntPtr id_setLabelTypeface_Landroid_graphics_Typeface_;
		public override global::Android.Graphics.Typeface LabelTypeface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getLabelTypeface' and count(parameter)=0]"
			[Register ("getLabelTypeface", "()Landroid/graphics/Typeface;", "GetGetLabelTypefaceHandler")]
			get {
				if (id_getLabelTypeface == IntPtr.Zero)
					id_getLabelTypeface = JNIEnv.GetMethodID (class_ref, "getLabelTypeface", "()Landroid/graphics/Typeface;");
				try {

					// CallObjectMethod returns a new local reference, and TransferLocalRef lets
					// the returned Typeface wrapper own it. A null Java result comes back as null.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getLabelTypeface), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelTypeface", "()Landroid/graphics/Typeface;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getProtrusion.
		/// </summary>
		static Delegate cb_getProtrusion;
#pragma warning disable 0169
		static Delegate GetGetProtrusionHandler ()
		{
			if (cb_getProtrusion == null)
				cb_getProtrusion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetProtrusion);
			return cb_getProtrusion;
		}

		/// <summary>
		/// Returns the managed Protrusion float to Java.
		/// </summary>
		static float n_GetProtrusion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Protrusion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setProtrusion(float).
		/// </summary>
		static Delegate cb_setProtrusion_F;
#pragma warning disable 0169
		static Delegate GetSetProtrusion_FHandler ()
		{
			if (cb_setProtrusion_F == null)
				cb_setProtrusion_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetProtrusion_F);
			return cb_setProtrusion_F;
		}

		/// <summary>
		/// Passes the Java float to the managed Protrusion setter.
		/// </summary>
		static void n_SetProtrusion_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protrusion = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getProtrusion, resolved once against class_ref.
		/// </summary>
		static IntPtr id_getProtrusion;
		public override float Protrusion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getProtrusion' and count(parameter)=0]"
			[Register ("getProtrusion", "()F", "GetGetProtrusionHandler")]
			get {
				if (id_getProtrusion == IntPtr.Zero)
					id_getProtrusion = JNIEnv.GetMethodID (class_ref, "getProtrusion", "()F");
				try {

					// A virtual call for the exact type, and a nonvirtual call for subclasses, so
					// a subclass override calling base avoids a loop.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getProtrusion);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProtrusion", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for getRadialEffect, whose result is the nested
		/// PieDonutSeries.RadialEffect type.
		/// </summary>
		static Delegate cb_getRadialEffect;
#pragma warning disable 0169
		static Delegate GetGetRadialEffectHandler ()
		{
			if (cb_getRadialEffect == null)
				cb_getRadialEffect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRadialEffect);
			return cb_getRadialEffect;
		}

		/// <summary>
		/// Converts the managed RadialEffect to a local Java reference for the caller; null becomes
		/// a zero handle.
		/// </summary>
		static IntPtr n_GetRadialEffect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RadialEffect);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setRadialEffect(RadialEffect).
		/// </summary>
		static Delegate cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
#pragma warning disable 0169
		static Delegate GetSetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_Handler ()
		{
			if (cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ == null)
				cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_);
			return cb_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
		}

		/// <summary>
		/// Wraps the Java RadialEffect without taking the reference, then assigns it through the
		/// managed property.
		/// </summary>
		static void n_SetRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RadialEffect = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getRadialEffect, cached after the first use.
		/// </summary>
		static IntPtr id_getRadialEffect;
		static IntPtr id_setRadialEffect_Lcom_calmelia_charts_PieDonutSeries_RadialEffect_;
		public override global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect RadialEffect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='getRadialEffect' and count(parameter)=0]"
			[Register ("getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;", "GetGetRadialEffectHandler")]
			get {
				if (id_getRadialEffect == IntPtr.Zero)
					id_getRadialEffect = JNIEnv.GetMethodID (class_ref, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;");
				try {

					// The returned local reference is handed to the RadialEffect wrapper, the same
					// way the Typeface getter does it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallObjectMethod  (Handle, id_getRadialEffect), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieDonutSeries.RadialEffect> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRadialEffect", "()Lcom/calmelia/charts/PieDonutSeries$RadialEffect;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for areLabelsShown.
		/// </summary>
		static Delegate cb_areLabelsShown;
#pragma warning disable 0169
		static Delegate GetAreLabelsShownHandler ()
		{
			if (cb_areLabelsShown == null)
				cb_areLabelsShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreLabelsShown);
			return cb_areLabelsShown;
		}

		/// <summary>
		/// Calls the managed AreLabelsShown, which may be a subclass override, and returns its
		/// result to Java.
		/// </summary>
		static bool n_AreLabelsShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AreLabelsShown ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for areLabelsShown, looked up on the first call.
		/// </summary>
		static IntPtr id_areLabelsShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calmelia.charts']/class[@name='PieSeriesStyle']/method[@name='areLabelsShown' and count(parameter)=0]"
		[Register ("areLabelsShown", "()Z", "GetAreLabelsShownHandler")]
		internal override bool AreLabelsShown ()
		{
			if (id_areLabelsShown == IntPtr.Zero)
				id_areLabelsShown = JNIEnv.GetMethodID (class_ref, "areLabelsShown", "()Z");
			try {

				// Unlike the properties this is a method, but it uses the same dispatch rule,
				// keyed on whether GetType() equals ThresholdType.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_areLabelsShown);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "areLabelsShown", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate Java uses for crustColorAtIndex(int).
		/// </summary>
		static Delegate cb_crustColorAtIndex_I;
#pragma warning disable 0169
		static Delegate GetCrustColorAtIndex_IHandler ()
		{
			if (cb_crustColorAtIndex_I == null)
				cb_crustColorAtIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_CrustColorAtIndex_I);
			return cb_crustColorAtIndex_I;
		}

		/// <summary>
		/// Forwards the index unchanged; any range check is up to the managed CrustColorAtIndex.
		/// </summary>
		static int n_CrustColorAtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CrustColorAtIndex (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for flavorColorAtIndex(int).
		/// </summary>
		static Delegate cb_flavorColorAtIndex_I;
#pragma warning disable 0169
		static Delegate GetFlavorColorAtIndex_IHandler ()
		{
			if (cb_flavorColorAtIndex_I == null)
				cb_flavorColorAtIndex_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FlavorColorAtIndex_I);
			return cb_flavorColorAtIndex_I;
		}

		/// <summary>
		/// Passes the Java index to the managed FlavorColorAtIndex and returns its int color.
		/// </summary>
		static int n_FlavorColorAtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FlavorColorAtIndex (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setCrustColors(int[]).
		/// </summary>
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
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int array into a new managed array; a null Java array gives
			// null.
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetCrustColors (p0);
			// After the call, the managed elements are copied back into the Java array, so any
			// change the managed method made is visible to the Java caller. This is skipped when
			// Java passed null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setFlavorColors(int[]).
		/// </summary>
		static Delegate cb_setFlavorColors_arrayI;
#pragma warning disable 0169
		static Delegate GetSetFlavorColors_arrayIHandler ()
		{
			if (cb_setFlavorColors_arrayI == null)
				cb_setFlavorColors_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFlavorColors_arrayI);
			return cb_setFlavorColors_arrayI;
		}

		/// <summary>
		/// Copies the Java array in, calls SetFlavorColors, then copies the elements back so both
		/// sides end with the same contents.
		/// </summary>
		static void n_SetFlavorColors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[] p0 = (int[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetFlavorColors (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Caches the delegate Java uses for setLabelsShown(boolean).
		/// </summary>
		static Delegate cb_setLabelsShown_Z;
#pragma warning disable 0169
		static Delegate GetSetLabelsShown_ZHandler ()
		{
			if (cb_setLabelsShown_Z == null)
				cb_setLabelsShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLabelsShown_Z);
			return cb_setLabelsShown_Z;
		}

		/// <summary>
		/// Forwards the Java boolean to the managed SetLabelsShown, which may be a subclass
		/// override.
		/// </summary>
		static void n_SetLabelsShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.PieSeriesStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.PieSeriesStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLabelsShown (p0);
		}
#pragma warning restore 0169
	}
}
