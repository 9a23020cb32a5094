/*
 * Wraps a Java object of com/calmelia/charts/CrosshairStyle so managed code can read and write its
 * eleven style properties: five int values, five float values and one Typeface. Each getter and
 * setter looks up its JNI method ID on first use, caches it in a static field, then calls the Java
 * method on Handle. The n_ callbacks run the other way: Java calls them, they find the managed
 * peer and call the virtual property, so managed overrides are seen from Java. Every accessor
 * needs a live Handle, which one of the two constructors sets.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace Com.CalmeLia.Charts
{
	[global::Android.Runtime.RegisterAttribute("com/calmelia/charts/CrosshairStyle", DoNotGenerateAcw=true)]
	public partial class CrosshairStyle : global::Java.Lang.Object {
		/// <summary>
		/// This is the managed peer of the Java class com/calmelia/charts/CrosshairStyle. Every
		/// getter forwards to the Java object behind Handle. The n_Get callbacks let Java reach a
		/// managed override of a property. This field caches the JNI class reference after the
		/// first FindClass.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI method ID of the Java no-argument constructor; stays zero until the first instance
		/// of exactly CrosshairStyle is built, then is reused for every later one.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether this wrapper takes over the given JNI reference or leaves it with the
		/// caller.
		/// </summary>
		protected CrosshairStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a fresh Java object and binds it to this managed peer; the base call with
		/// IntPtr.Zero leaves Handle empty so the body below decides how the Java side is built.
		/// </summary>
		[Register(".ctor", "()V", "")]
		public CrosshairStyle () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already nonzero means a Java object backs this peer before the body
			// runs, so the body returns rather than create and attach a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the class registered for
				// GetType(), not from class_ref, so Java sees the subclass's own Java type;
				// building it from class_ref would give a plain Java CrosshairStyle.
				if (GetType () != typeof (CrosshairStyle)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle attaches the new object to this peer between the start and finish
					// calls, so the peer is tied to the Java object before FinishCreateInstance
					// completes construction with the ()V signature.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Base-type path: the constructor ID is looked up once on class_ref and cached in
				// id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference from StartCreateInstance to the peer,
				// which takes it over so this code never deletes it itself.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Returns the JNI class for com/calmelia/charts/CrosshairStyle; FindClass fills
		/// java_class_handle on the first call and returns the stored value afterwards, so later
		/// accesses skip a new class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/CrosshairStyle", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class whose own method bodies are called nonvirtually when a managed subclass uses
		/// an accessor; here it is the CrosshairStyle class from class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type each accessor compares with GetType(): equality means a plain
		/// CrosshairStyle and permits an ordinary virtual JNI call, anything else means a subclass
		/// and forces the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CrosshairStyle); }
		}

		/// <summary>
		/// Delegate handed to the runtime when it binds the Java getLineColor method to managed
		/// code; it is created on first request and kept, so the same instance is returned each
		/// time, and its method name matches the handler named in the Register attribute on the
		/// LineColor getter.
		/// </summary>
		static Delegate cb_getLineColor;
		static Delegate GetGetLineColorHandler ()
		{
			if (cb_getLineColor == null)
				cb_getLineColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineColor);
			return cb_getLineColor;
		}

		/// <summary>
		/// Entry point for Java calling getLineColor on an object with a managed peer: GetObject
		/// finds that peer without taking over native__this, which Java still owns, and reads the
		/// virtual LineColor so a managed override supplies the value.
		/// </summary>
		static int n_GetLineColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Setter counterpart of n_GetLineColor: p0 is the int Java passed, and it goes through the
		/// virtual LineColor setter so an override sees it first.
		/// </summary>
		static void n_SetLineColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineColor = p0;
		}
		/// <summary>
		/// Cached JNI method IDs for getLineColor and setLineColor, each filled on first use of its
		/// accessor; the same caching pattern repeats for every property below.
		/// </summary>
		static IntPtr id_getLineColor;
		static IntPtr id_setLineColor_I;
		/// <summary>
		/// Reads and writes the Java int behind getLineColor and setLineColor; the managed side
		/// does no range or value check, and the int passes through unchanged.
		/// </summary>
		public virtual int LineColor {
			[Register ("getLineColor", "()I", "GetGetLineColorHandler")]
			get {
				// The ID is resolved on class_ref, so it names the CrosshairStyle method, and a
				// Java override of it is still chosen by the virtual call.
				if (id_getLineColor == IntPtr.Zero)
					id_getLineColor = JNIEnv.GetMethodID (class_ref, "getLineColor", "()I");
				try {

					// Picks the call style. For a plain CrosshairStyle a virtual call runs
					// whatever Java implementation the object has. For a subclass that overrides
					// LineColor and calls base.LineColor, a virtual call would go back to the Java
					// subclass, into n_GetLineColor, into the override again and loop without end;
					// the nonvirtual call on ThresholdClass runs only the CrosshairStyle body and
					// ends the chain. On this path the method ID is looked up on ThresholdClass at
					// each call rather than taken from id_getLineColor.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLineColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLineColor", "()I"));
				} finally {
				}
			}
			// Writes value through setLineColor with the same virtual or nonvirtual choice as the
			// getter; value is wrapped in a JValue as a JNI int.
			[Register ("setLineColor", "(I)V", "GetSetLineColor_IHandler")]
			set {
				if (id_setLineColor_I == IntPtr.Zero)
					id_setLineColor_I = JNIEnv.GetMethodID (class_ref, "setLineColor", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLineColor_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineColor", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Callback delegate for getLineWidth, made on first request and reused; the Func returns
		/// float because the Java method signature is ()F.
		/// </summary>
		static Delegate cb_getLineWidth;
		static Delegate GetGetLineWidthHandler ()
		{
			if (cb_getLineWidth == null)
				cb_getLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineWidth);
			return cb_getLineWidth;
		}

		/// <summary>
		/// Java-to-managed entry for getLineWidth: finds the peer without taking ownership and
		/// returns the virtual LineWidth, so an override's float goes back to Java.
		/// </summary>
		static float n_GetLineWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Java-to-managed entry for setLineWidth, passing the float p0 into the virtual setter.
		/// </summary>
		static void n_SetLineWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineWidth = p0;
		}
		static IntPtr id_getLineWidth;
		static IntPtr id_setLineWidth_F;
		/// <summary>
		/// Float property over getLineWidth and setLineWidth; it follows the same virtual or
		/// nonvirtual dispatch as LineColor, with float JNI calls in place of int ones. No bounds
		/// are enforced here, so negative values or NaN reach Java as given.
		/// </summary>
		public virtual float LineWidth {
			[Register ("getLineWidth", "()F", "GetGetLineWidthHandler")]
			get {
				if (id_getLineWidth == IntPtr.Zero)
					id_getLineWidth = JNIEnv.GetMethodID (class_ref, "getLineWidth", "()F");
				try {

					// Same threshold test as LineColor: a subclass takes
					// CallNonvirtualFloatMethod, so base.LineWidth does not re-enter its override.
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
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLineWidth_F, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineWidth", "(F)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Callback pair for TooltipBackgroundColor, built the same way as the LineColor pair: each
		/// delegate is made once and handed out again on later requests.
		/// </summary>
		static Delegate cb_getTooltipBackgroundColor;
		static Delegate GetGetTooltipBackgroundColorHandler ()
		{
			if (cb_getTooltipBackgroundColor == null)
				cb_getTooltipBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTooltipBackgroundColor);
			return cb_getTooltipBackgroundColor;
		}

		/// <summary>
		/// Returns the managed TooltipBackgroundColor to Java, so a subclass override decides what
		/// Java's getTooltipBackgroundColor sees.
		/// </summary>
		static int n_GetTooltipBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipBackgroundColor;
		}

		static Delegate cb_setTooltipBackgroundColor_I;
		static Delegate GetSetTooltipBackgroundColor_IHandler ()
		{
			if (cb_setTooltipBackgroundColor_I == null)
				cb_setTooltipBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTooltipBackgroundColor_I);
			return cb_setTooltipBackgroundColor_I;
		}

		static void n_SetTooltipBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipBackgroundColor = p0;
		}
		static IntPtr id_getTooltipBackgroundColor;
		static IntPtr id_setTooltipBackgroundColor_I;
		/// <summary>
		/// Int property over getTooltipBackgroundColor and setTooltipBackgroundColor; the value
		/// passes between the two sides as a JNI int without conversion.
		/// </summary>
		public virtual int TooltipBackgroundColor {
			[Register ("getTooltipBackgroundColor", "()I", "GetGetTooltipBackgroundColorHandler")]
			get {
				if (id_getTooltipBackgroundColor == IntPtr.Zero)
					id_getTooltipBackgroundColor = JNIEnv.GetMethodID (class_ref, "getTooltipBackgroundColor", "()I");
				try {

					// A subclass of CrosshairStyle takes the nonvirtual branch, which resolves the
					// method ID on ThresholdClass at each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTooltipBackgroundColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipBackgroundColor", "()I"));
				} finally {
				}
			}
			[Register ("setTooltipBackgroundColor", "(I)V", "GetSetTooltipBackgroundColor_IHandler")]
			set {
				if (id_setTooltipBackgroundColor_I == IntPtr.Zero)
					id_setTooltipBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipBackgroundColor", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipBackgroundColor_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipBackgroundColor", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the getTooltipBorderColor callback; stays null until the runtime
		/// first asks for this handler.
		/// </summary>
		static Delegate cb_getTooltipBorderColor;
		static Delegate GetGetTooltipBorderColorHandler ()
		{
			if (cb_getTooltipBorderColor == null)
				cb_getTooltipBorderColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTooltipBorderColor);
			return cb_getTooltipBorderColor;
		}

		static int n_GetTooltipBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipBorderColor;
		}

		static Delegate cb_setTooltipBorderColor_I;
		static Delegate GetSetTooltipBorderColor_IHandler ()
		{
			if (cb_setTooltipBorderColor_I == null)
				cb_setTooltipBorderColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTooltipBorderColor_I);
			return cb_setTooltipBorderColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipBorderColor: looks up the peer for native__this and
		/// assigns p0 through the virtual setter.
		/// </summary>
		static void n_SetTooltipBorderColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipBorderColor = p0;
		}
		static IntPtr id_getTooltipBorderColor;
		static IntPtr id_setTooltipBorderColor_I;
		/// <summary>
		/// Int property over getTooltipBorderColor and setTooltipBorderColor, with its method IDs
		/// cached in the two fields just above.
		/// </summary>
		public virtual int TooltipBorderColor {
			[Register ("getTooltipBorderColor", "()I", "GetGetTooltipBorderColorHandler")]
			get {
				if (id_getTooltipBorderColor == IntPtr.Zero)
					id_getTooltipBorderColor = JNIEnv.GetMethodID (class_ref, "getTooltipBorderColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTooltipBorderColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipBorderColor", "()I"));
				} finally {
				}
			}
			[Register ("setTooltipBorderColor", "(I)V", "GetSetTooltipBorderColor_IHandler")]
			set {
				if (id_setTooltipBorderColor_I == IntPtr.Zero)
					id_setTooltipBorderColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipBorderColor", "(I)V");
				// Setter dispatch: an exact CrosshairStyle uses CallVoidMethod with the cached ID,
				// a subclass uses CallNonvirtualVoidMethod so a base call from an override does
				// not loop back.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipBorderColor_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipBorderColor", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for the getTooltipBorderWidth callback, typed to return float to match the ()F
		/// signature.
		/// </summary>
		static Delegate cb_getTooltipBorderWidth;
		static Delegate GetGetTooltipBorderWidthHandler ()
		{
			if (cb_getTooltipBorderWidth == null)
				cb_getTooltipBorderWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTooltipBorderWidth);
			return cb_getTooltipBorderWidth;
		}

		static float n_GetTooltipBorderWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipBorderWidth;
		}

		static Delegate cb_setTooltipBorderWidth_F;
		static Delegate GetSetTooltipBorderWidth_FHandler ()
		{
			if (cb_setTooltipBorderWidth_F == null)
				cb_setTooltipBorderWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTooltipBorderWidth_F);
			return cb_setTooltipBorderWidth_F;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipBorderWidth; the float p0 reaches the virtual
		/// TooltipBorderWidth setter unchanged.
		/// </summary>
		static void n_SetTooltipBorderWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipBorderWidth = p0;
		}
		static IntPtr id_getTooltipBorderWidth;
		static IntPtr id_setTooltipBorderWidth_F;
		/// <summary>
		/// Float property over getTooltipBorderWidth and setTooltipBorderWidth, using the same lazy
		/// ID lookup and threshold dispatch as LineWidth.
		/// </summary>
		public virtual float TooltipBorderWidth {
			[Register ("getTooltipBorderWidth", "()F", "GetGetTooltipBorderWidthHandler")]
			get {
				if (id_getTooltipBorderWidth == IntPtr.Zero)
					id_getTooltipBorderWidth = JNIEnv.GetMethodID (class_ref, "getTooltipBorderWidth", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getTooltipBorderWidth);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipBorderWidth", "()F"));
				} finally {
				}
			}
			[Register ("setTooltipBorderWidth", "(F)V", "GetSetTooltipBorderWidth_FHandler")]
			set {
				if (id_setTooltipBorderWidth_F == IntPtr.Zero)
					id_setTooltipBorderWidth_F = JNIEnv.GetMethodID (class_ref, "setTooltipBorderWidth", "(F)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipBorderWidth_F, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipBorderWidth", "(F)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Callback delegate for getTooltipCornerRadius; created on first request and returned
		/// again afterwards.
		/// </summary>
		static Delegate cb_getTooltipCornerRadius;
		static Delegate GetGetTooltipCornerRadiusHandler ()
		{
			if (cb_getTooltipCornerRadius == null)
				cb_getTooltipCornerRadius = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTooltipCornerRadius);
			return cb_getTooltipCornerRadius;
		}

		/// <summary>
		/// Java-to-managed entry for getTooltipCornerRadius, returning the float from the virtual
		/// managed property.
		/// </summary>
		static float n_GetTooltipCornerRadius (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipCornerRadius;
		}

		static Delegate cb_setTooltipCornerRadius_F;
		static Delegate GetSetTooltipCornerRadius_FHandler ()
		{
			if (cb_setTooltipCornerRadius_F == null)
				cb_setTooltipCornerRadius_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTooltipCornerRadius_F);
			return cb_setTooltipCornerRadius_F;
		}

		static void n_SetTooltipCornerRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipCornerRadius = p0;
		}
		static IntPtr id_getTooltipCornerRadius;
		static IntPtr id_setTooltipCornerRadius_F;
		/// <summary>
		/// Float property over getTooltipCornerRadius and setTooltipCornerRadius; each accessor
		/// resolves its method ID on its first call and reuses it.
		/// </summary>
		public virtual float TooltipCornerRadius {
			[Register ("getTooltipCornerRadius", "()F", "GetGetTooltipCornerRadiusHandler")]
			get {
				if (id_getTooltipCornerRadius == IntPtr.Zero)
					id_getTooltipCornerRadius = JNIEnv.GetMethodID (class_ref, "getTooltipCornerRadius", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getTooltipCornerRadius);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipCornerRadius", "()F"));
				} finally {
				}
			}
			[Register ("setTooltipCornerRadius", "(F)V", "GetSetTooltipCornerRadius_FHandler")]
			set {
				if (id_setTooltipCornerRadius_F == IntPtr.Zero)
					id_setTooltipCornerRadius_F = JNIEnv.GetMethodID (class_ref, "setTooltipCornerRadius", "(F)V");
				// A value of 0 or any other float is wrapped as a JNI float and sent as given; the
				// managed side neither clamps nor checks it.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipCornerRadius_F, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipCornerRadius", "(F)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Callback pair for TooltipLabelBackgroundColor with int signatures, cached like the other
		/// int callbacks.
		/// </summary>
		static Delegate cb_getTooltipLabelBackgroundColor;
		static Delegate GetGetTooltipLabelBackgroundColorHandler ()
		{
			if (cb_getTooltipLabelBackgroundColor == null)
				cb_getTooltipLabelBackgroundColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTooltipLabelBackgroundColor);
			return cb_getTooltipLabelBackgroundColor;
		}

		static int n_GetTooltipLabelBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipLabelBackgroundColor;
		}

		static Delegate cb_setTooltipLabelBackgroundColor_I;
		static Delegate GetSetTooltipLabelBackgroundColor_IHandler ()
		{
			if (cb_setTooltipLabelBackgroundColor_I == null)
				cb_setTooltipLabelBackgroundColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTooltipLabelBackgroundColor_I);
			return cb_setTooltipLabelBackgroundColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipLabelBackgroundColor; assigns the int p0 through the
		/// virtual property.
		/// </summary>
		static void n_SetTooltipLabelBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipLabelBackgroundColor = p0;
		}
		static IntPtr id_getTooltipLabelBackgroundColor;
		static IntPtr id_setTooltipLabelBackgroundColor_I;
		/// <summary>
		/// Int property over getTooltipLabelBackgroundColor and setTooltipLabelBackgroundColor,
		/// separate from TooltipBackgroundColor and with its own pair of cached method IDs.
		/// </summary>
		public virtual int TooltipLabelBackgroundColor {
			[Register ("getTooltipLabelBackgroundColor", "()I", "GetGetTooltipLabelBackgroundColorHandler")]
			get {
				if (id_getTooltipLabelBackgroundColor == IntPtr.Zero)
					id_getTooltipLabelBackgroundColor = JNIEnv.GetMethodID (class_ref, "getTooltipLabelBackgroundColor", "()I");
				try {

					// Only an object whose runtime type is exactly CrosshairStyle uses the cached
					// id_getTooltipLabelBackgroundColor.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTooltipLabelBackgroundColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipLabelBackgroundColor", "()I"));
				} finally {
				}
			}
			[Register ("setTooltipLabelBackgroundColor", "(I)V", "GetSetTooltipLabelBackgroundColor_IHandler")]
			set {
				if (id_setTooltipLabelBackgroundColor_I == IntPtr.Zero)
					id_setTooltipLabelBackgroundColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipLabelBackgroundColor", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipLabelBackgroundColor_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipLabelBackgroundColor", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for the getTooltipPadding callback, made once on first request.
		/// </summary>
		static Delegate cb_getTooltipPadding;
		static Delegate GetGetTooltipPaddingHandler ()
		{
			if (cb_getTooltipPadding == null)
				cb_getTooltipPadding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTooltipPadding);
			return cb_getTooltipPadding;
		}

		/// <summary>
		/// Java-to-managed entry for getTooltipPadding, returning the float from the virtual
		/// TooltipPadding getter.
		/// </summary>
		static float n_GetTooltipPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipPadding;
		}

		static Delegate cb_setTooltipPadding_F;
		static Delegate GetSetTooltipPadding_FHandler ()
		{
			if (cb_setTooltipPadding_F == null)
				cb_setTooltipPadding_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTooltipPadding_F);
			return cb_setTooltipPadding_F;
		}

		static void n_SetTooltipPadding_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipPadding = p0;
		}
		static IntPtr id_getTooltipPadding;
		static IntPtr id_setTooltipPadding_F;
		/// <summary>
		/// Float property over getTooltipPadding and setTooltipPadding, dispatched like the other
		/// float properties.
		/// </summary>
		public virtual float TooltipPadding {
			[Register ("getTooltipPadding", "()F", "GetGetTooltipPaddingHandler")]
			get {
				if (id_getTooltipPadding == IntPtr.Zero)
					id_getTooltipPadding = JNIEnv.GetMethodID (class_ref, "getTooltipPadding", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getTooltipPadding);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipPadding", "()F"));
				} finally {
				}
			}
			[Register ("setTooltipPadding", "(F)V", "GetSetTooltipPadding_FHandler")]
			set {
				if (id_setTooltipPadding_F == IntPtr.Zero)
					id_setTooltipPadding_F = JNIEnv.GetMethodID (class_ref, "setTooltipPadding", "(F)V");
				// For a subclass the setter method ID is looked up on ThresholdClass for each
				// write, not read from id_setTooltipPadding_F.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipPadding_F, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipPadding", "(F)V"), new JValue (value));
			}
		}

		static Delegate cb_getTooltipTextColor;
		static Delegate GetGetTooltipTextColorHandler ()
		{
			if (cb_getTooltipTextColor == null)
				cb_getTooltipTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTooltipTextColor);
			return cb_getTooltipTextColor;
		}

		static int n_GetTooltipTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipTextColor;
		}

		static Delegate cb_setTooltipTextColor_I;
		static Delegate GetSetTooltipTextColor_IHandler ()
		{
			if (cb_setTooltipTextColor_I == null)
				cb_setTooltipTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTooltipTextColor_I);
			return cb_setTooltipTextColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipTextColor; the int p0 goes to the virtual setter.
		/// </summary>
		static void n_SetTooltipTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipTextColor = p0;
		}
		static IntPtr id_getTooltipTextColor;
		static IntPtr id_setTooltipTextColor_I;
		/// <summary>
		/// Int property over getTooltipTextColor and setTooltipTextColor, with the same cached IDs
		/// and threshold dispatch as LineColor.
		/// </summary>
		public virtual int TooltipTextColor {
			[Register ("getTooltipTextColor", "()I", "GetGetTooltipTextColorHandler")]
			get {
				if (id_getTooltipTextColor == IntPtr.Zero)
					id_getTooltipTextColor = JNIEnv.GetMethodID (class_ref, "getTooltipTextColor", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getTooltipTextColor);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipTextColor", "()I"));
				} finally {
				}
			}
			[Register ("setTooltipTextColor", "(I)V", "GetSetTooltipTextColor_IHandler")]
			set {
				if (id_setTooltipTextColor_I == IntPtr.Zero)
					id_setTooltipTextColor_I = JNIEnv.GetMethodID (class_ref, "setTooltipTextColor", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipTextColor_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipTextColor", "(I)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for the getTooltipTextSize callback, cached after its first creation.
		/// </summary>
		static Delegate cb_getTooltipTextSize;
		static Delegate GetGetTooltipTextSizeHandler ()
		{
			if (cb_getTooltipTextSize == null)
				cb_getTooltipTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTooltipTextSize);
			return cb_getTooltipTextSize;
		}

		static float n_GetTooltipTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TooltipTextSize;
		}

		static Delegate cb_setTooltipTextSize_F;
		static Delegate GetSetTooltipTextSize_FHandler ()
		{
			if (cb_setTooltipTextSize_F == null)
				cb_setTooltipTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTooltipTextSize_F);
			return cb_setTooltipTextSize_F;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipTextSize; the float p0 is assigned through the
		/// virtual setter.
		/// </summary>
		static void n_SetTooltipTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TooltipTextSize = p0;
		}
		static IntPtr id_getTooltipTextSize;
		static IntPtr id_setTooltipTextSize_F;
		/// <summary>
		/// Float property over getTooltipTextSize and setTooltipTextSize; the float passes to Java
		/// unchanged, with no unit conversion on the managed side.
		/// </summary>
		public virtual float TooltipTextSize {
			[Register ("getTooltipTextSize", "()F", "GetGetTooltipTextSizeHandler")]
			get {
				if (id_getTooltipTextSize == IntPtr.Zero)
					id_getTooltipTextSize = JNIEnv.GetMethodID (class_ref, "getTooltipTextSize", "()F");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getTooltipTextSize);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipTextSize", "()F"));
				} finally {
				}
			}
			[Register ("setTooltipTextSize", "(F)V", "GetSetTooltipTextSize_FHandler")]
			set {
				if (id_setTooltipTextSize_F == IntPtr.Zero)
					id_setTooltipTextSize_F = JNIEnv.GetMethodID (class_ref, "setTooltipTextSize", "(F)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipTextSize_F, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipTextSize", "(F)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Callback for getTooltipTypeface; unlike the numeric callbacks its Func returns IntPtr,
		/// because the result crosses to Java as a JNI object reference.
		/// </summary>
		static Delegate cb_getTooltipTypeface;
		static Delegate GetGetTooltipTypefaceHandler ()
		{
			if (cb_getTooltipTypeface == null)
				cb_getTooltipTypeface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTooltipTypeface);
			return cb_getTooltipTypeface;
		}

		/// <summary>
		/// Java-to-managed entry for getTooltipTypeface: reads the virtual TooltipTypeface and
		/// hands Java a new local JNI reference to it through ToLocalJniHandle, since a managed
		/// object cannot be returned across JNI directly.
		/// </summary>
		static IntPtr n_GetTooltipTypeface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TooltipTypeface);
		}

		static Delegate cb_setTooltipTypeface_Landroid_graphics_Typeface_;
		static Delegate GetSetTooltipTypeface_Landroid_graphics_Typeface_Handler ()
		{
			if (cb_setTooltipTypeface_Landroid_graphics_Typeface_ == null)
				cb_setTooltipTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTooltipTypeface_Landroid_graphics_Typeface_);
			return cb_setTooltipTypeface_Landroid_graphics_Typeface_;
		}

		/// <summary>
		/// Java-to-managed entry for setTooltipTypeface: both native__this and native_p0 belong to
		/// the Java caller, so each is wrapped with DoNotTransfer and neither reference is taken
		/// over.
		/// </summary>
		static void n_SetTooltipTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.CrosshairStyle __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TooltipTypeface = p0;
		}
		static IntPtr id_getTooltipTypeface;
		static IntPtr id_setTooltipTypeface_Landroid_graphics_Typeface_;
		/// <summary>
		/// Typeface property over getTooltipTypeface and setTooltipTypeface; the only property here
		/// whose value is a Java object rather than a primitive.
		/// </summary>
		public virtual global::Android.Graphics.Typeface TooltipTypeface {
			[Register ("getTooltipTypeface", "()Landroid/graphics/Typeface;", "GetGetTooltipTypefaceHandler")]
			get {
				if (id_getTooltipTypeface == IntPtr.Zero)
					id_getTooltipTypeface = JNIEnv.GetMethodID (class_ref, "getTooltipTypeface", "()Landroid/graphics/Typeface;");
				try {

					// CallObjectMethod returns a local reference; GetObject with TransferLocalRef
					// takes it over, so the returned wrapper owns it and the caller does not
					// release it separately.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getTooltipTypeface), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltipTypeface", "()Landroid/graphics/Typeface;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTooltipTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTooltipTypeface_Landroid_graphics_Typeface_Handler")]
			set {
				if (id_setTooltipTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setTooltipTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setTooltipTypeface", "(Landroid/graphics/Typeface;)V");
				// new JValue(value) passes the Java reference behind the managed Typeface; the
				// same threshold test as the numeric setters picks virtual or nonvirtual dispatch.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTooltipTypeface_Landroid_graphics_Typeface_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTooltipTypeface", "(Landroid/graphics/Typeface;)V"), new JValue (value));
			}
		}
	}
}
