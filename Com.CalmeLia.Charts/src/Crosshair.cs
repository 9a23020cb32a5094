/*
 * Lets C# code drive a Java charting crosshair over JNI. The class reference and the method and
 * field IDs are looked up on first use and cached in static fields. Calls from C# go through the
 * bound getters, setters and methods. Each of these compares the runtime type with ThresholdType
 * to choose virtual or nonvirtual dispatch. Calls from Java into a C# subclass arrive at the
 * static n_ callbacks, whose delegates the Get...Handler methods build once. Three nested enum
 * wrappers carry the Java constants for mode, out-of-range handling and line drawing, which
 * CrosshairMode, CrosshairOutOfRangeBehavior and CrosshairDrawLinesBehavior read and write through
 * Get/Set methods.
 */
using System;
using Android.Runtime;
namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/Crosshair", DoNotGenerateAcw=true)]
	public partial class Crosshair : global::Java.Lang.Object {
		/// <summary>
		/// Managed peer for the Java class com/calmelia/charts/Crosshair. Each instance wraps one
		/// Java object through Handle, and every bound member forwards to the Java method named in
		/// its Register attribute. java_class_handle caches the class reference, so the lookup by
		/// name runs only on the first read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and nonvirtual call in Crosshair resolves against this reference.
		/// The nested enum types each declare their own class_ref, which hides this one inside
		/// their bodies, so their field lookups target the enum class and not Crosshair.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calmelia/charts/Crosshair", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. javaReference is the JNI
		/// reference. transfer says whether this peer takes over that reference (TransferLocalRef)
		/// or leaves it with the caller (DoNotTransfer). The wrapping calls below rely on that
		/// choice to avoid both leaking and double-freeing references.
		/// </summary>
		protected Crosshair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Names the Java class that nonvirtual calls target. When the instance is a C# subclass,
		/// the member bodies pass it to the CallNonvirtual*Method calls and to their uncached
		/// GetMethodID lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type that counts as not subclassed. Every bound member compares GetType()
		/// with this value, so a plain Crosshair peer gets ordinary virtual Java calls and any C#
		/// subclass gets nonvirtual ones.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Crosshair); }
		}

		/// <summary>
		/// Holds the connector delegate for getFocus once GetGetFocusHandler has built it. Keeping
		/// it in a static field keeps the delegate alive for as long as native code may call it.
		/// </summary>
		static Delegate cb_getFocus;
		/// <summary>
		/// Reads and writes the IData held by the Java object through getFocus and setFocus. The
		/// getter wraps the returned reference with GetObject and TransferLocalRef, so the wrapper
		/// takes over the local reference the JNI call produced.
		/// </summary>
		public virtual unsafe global::Com.CalmeLia.Charts.IData Focus {
			[global::Android.Runtime.RegisterAttribute ("getFocus", "()Lcom/calmelia/charts/Data;", "GetGetFocusHandler")]
			get {
				// The method ID is resolved against class_ref only while id_getFocus is still
				// IntPtr.Zero. After the first call, every instance reuses the stored ID.
				if (id_getFocus == IntPtr.Zero)
					id_getFocus = JNIEnv.GetMethodID (class_ref, "getFocus", "()Lcom/calmelia/charts/Data;");
				try {
					// Example: for a plain Crosshair, GetType() equals typeof(Crosshair), so the
					// call is virtual and Java-side overrides apply. Take a C# subclass that
					// overrides Focus and calls base.Focus. A virtual call would reach the Java
					// override that forwards to n_GetFocus and back into the C# override,
					// recursing without end. The nonvirtual call pins the Crosshair Java
					// implementation. That branch looks up the method ID again on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IData> (JNIEnv.CallObjectMethod (Handle, id_getFocus), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFocus", "()Lcom/calmelia/charts/Data;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The third Register argument names the static method that supplies the
			// Java-to-managed connector for setFocus, which is
			// GetSetFocus_Lcom_calmelia_charts_Data_Handler below.
			[Register ("setFocus", "(Lcom/calmelia/charts/Data;)V", "GetSetFocus_Lcom_calmelia_charts_Data_Handler")]
			set {
				if (id_setFocus_Lcom_calmelia_charts_Data_ == IntPtr.Zero)
					id_setFocus_Lcom_calmelia_charts_Data_ = JNIEnv.GetMethodID (class_ref, "setFocus", "(Lcom/calmelia/charts/Data;)V");
				try {
					// JNI takes arguments as an array of JValue, and one slot holds the single
					// Data parameter. stackalloc puts the array on the stack, which is why the
					// member is declared unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					// Same dispatch rule as the getter. The argument array is passed to whichever
					// branch runs.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFocus_Lcom_calmelia_charts_Data_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocus", "(Lcom/calmelia/charts/Data;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the connector delegate named in the Register attribute on the Focus getter,
		/// creating it on the first request only. The Func type fixes the native signature: JNIEnv
		/// pointer and object reference in, object reference out.
		/// </summary>
		static Delegate GetGetFocusHandler ()
		{
			if (cb_getFocus == null)
				cb_getFocus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFocus);
			return cb_getFocus;
		}

		/// <summary>
		/// Runs when Java calls getFocus on an object that forwards to managed code. It finds the
		/// managed peer for native__this without taking ownership, since that reference belongs to
		/// the caller's JNI frame. It reads the virtual Focus, so a C# override answers, and
		/// returns a new local reference for the Java side to own.
		/// </summary>
		static IntPtr n_GetFocus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Focus);
		}

		static Delegate cb_setFocus_Lcom_calmelia_charts_Data_;
		static Delegate GetSetFocus_Lcom_calmelia_charts_Data_Handler ()
		{
			if (cb_setFocus_Lcom_calmelia_charts_Data_ == null)
				cb_setFocus_Lcom_calmelia_charts_Data_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFocus_Lcom_calmelia_charts_Data_);
			return cb_setFocus_Lcom_calmelia_charts_Data_;
		}

		/// <summary>
		/// Counterpart for setFocus. Both incoming references stay owned by the Java caller
		/// (DoNotTransfer). The argument is wrapped as IData and assigned through the virtual Focus
		/// setter, so a C# override sees the value.
		/// </summary>
		static void n_SetFocus_Lcom_calmelia_charts_Data_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IData p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IData> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Focus = p0;
		}
		/// <summary>
		/// Each id_ field caches one Java method ID and each cb_ field one connector delegate. They
		/// start as IntPtr.Zero or null, are filled lazily by the member that uses them, and are
		/// then shared by all instances.
		/// </summary>
		static IntPtr id_getFocus;
		static IntPtr id_setFocus_Lcom_calmelia_charts_Data_;
		static Delegate cb_isActive;
		static IntPtr id_isActive;
		static Delegate cb_isShown;
		static IntPtr id_isShown;
		static Delegate cb_isTooltipEnabled;
		static IntPtr id_isTooltipEnabled;
		static Delegate cb_isLineSeriesInterpolationEnabled;
		static Delegate cb_setLineSeriesInterpolationEnabled_Z;
		static IntPtr id_isLineSeriesInterpolationEnabled;
		static IntPtr id_setLineSeriesInterpolationEnabled_Z;
		static Delegate cb_getPixelXValue;
		static IntPtr id_getPixelXValue;
		static Delegate cb_getPixelYValue;
		static IntPtr id_getPixelYValue;

		/// <summary>
		/// Property form of GetMode and SetMode. Every read and write crosses into Java, and the
		/// getter hands back a Mode wrapper for the constant the Java object currently holds.
		/// </summary>
		public global::Com.CalmeLia.Charts.Crosshair.Mode CrosshairMode {
			get {
				return GetMode ();
			}
			set {
				SetMode (value);
			}
		}

		/// <summary>
		/// Same pattern for the out-of-range setting: reads go to GetOutOfRangeBehavior and writes
		/// go to SetOutOfRangeBehavior.
		/// </summary>
		public global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior CrosshairOutOfRangeBehavior {
			get {
				return GetOutOfRangeBehavior ();
			}
			set {
				SetOutOfRangeBehavior (value);
			}
		}

		/// <summary>
		/// Same pattern for line drawing, through GetDrawLinesBehavior and SetDrawLinesBehavior.
		/// </summary>
		public global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior CrosshairDrawLinesBehavior {
			get {
				return GetDrawLinesBehavior ();
			}
			set {
				SetDrawLinesBehavior (value);
			}
		}

		/// <summary>
		/// Reads and writes reach different Java methods. The getter goes through the internal
		/// IsTooltipEnabled, which calls isTooltipEnabled, while the setter calls
		/// EnableTooltip(value).
		/// </summary>
		public bool TooltipEnabled {
			get {
				return IsTooltipEnabled;
			}
			set {
				EnableTooltip (value);
			}
		}

		/// <summary>
		/// Builds the connector for isActive on first request. The Func returns bool because the
		/// Java descriptor ()Z takes no arguments and returns a boolean.
		/// </summary>
		static Delegate GetIsActiveHandler ()
		{
			if (cb_isActive == null)
				cb_isActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsActive);
			return cb_isActive;
		}

		/// <summary>
		/// Java-to-managed entry for isActive. It resolves the peer without taking ownership and
		/// returns the managed IsActive, so a C# override answers the Java call.
		/// </summary>
		static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActive;
		}

		/// <summary>
		/// Read-only. Each read asks Java's isActive, and nothing is kept on the managed side.
		/// </summary>
		public virtual unsafe bool IsActive {
			[Register ("isActive", "()Z", "GetIsActiveHandler")]
			get {
				if (id_isActive == IntPtr.Zero)
					id_isActive = JNIEnv.GetMethodID (class_ref, "isActive", "()Z");

				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isActive);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isActive", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// The handler, callback and getter for isShown follow the IsActive pattern; only the Java
		/// method name and the cached fields differ.
		/// </summary>
		static Delegate GetIsShownHandler ()
		{
			if (cb_isShown == null)
				cb_isShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShown);
			return cb_isShown;
		}

		static bool n_IsShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShown;
		}

		/// <summary>
		/// Each read calls isShown on the Java object; the result is not stored here.
		/// </summary>
		public virtual unsafe bool IsShown {
			[Register ("isShown", "()Z", "GetIsShownHandler")]
			get {
				if (id_isShown == IntPtr.Zero)
					id_isShown = JNIEnv.GetMethodID (class_ref, "isShown", "()Z");

				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isShown);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isShown", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for isTooltipEnabled, built once and kept in cb_isTooltipEnabled.
		/// </summary>
		static Delegate GetIsTooltipEnabledHandler ()
		{
			if (cb_isTooltipEnabled == null)
				cb_isTooltipEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTooltipEnabled);
			return cb_isTooltipEnabled;
		}

		static bool n_IsTooltipEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTooltipEnabled;
		}

		/// <summary>
		/// Internal rather than public, so callers outside the assembly read the flag through
		/// TooltipEnabled. It stays virtual, so n_IsTooltipEnabled still reaches an override
		/// declared inside the assembly.
		/// </summary>
		internal virtual unsafe bool IsTooltipEnabled {
			[Register ("isTooltipEnabled", "()Z", "GetIsTooltipEnabledHandler")]
			get {
				if (id_isTooltipEnabled == IntPtr.Zero)
					id_isTooltipEnabled = JNIEnv.GetMethodID (class_ref, "isTooltipEnabled", "()Z");

				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isTooltipEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTooltipEnabled", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for the getter side of LineSeriesInterpolationEnabled.
		/// </summary>
		static Delegate GetIsLineSeriesInterpolationEnabledHandler ()
		{
			if (cb_isLineSeriesInterpolationEnabled == null)
				cb_isLineSeriesInterpolationEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLineSeriesInterpolationEnabled);
			return cb_isLineSeriesInterpolationEnabled;
		}

		static bool n_IsLineSeriesInterpolationEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LineSeriesInterpolationEnabled;
		}

		/// <summary>
		/// Connector for the setter side. The Action takes a bool third argument because the
		/// descriptor (Z)V passes one boolean and returns nothing.
		/// </summary>
		static Delegate GetSetLineSeriesInterpolationEnabled_ZHandler ()
		{
			if (cb_setLineSeriesInterpolationEnabled_Z == null)
				cb_setLineSeriesInterpolationEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLineSeriesInterpolationEnabled_Z);
			return cb_setLineSeriesInterpolationEnabled_Z;
		}

		/// <summary>
		/// Java-to-managed entry for setLineSeriesInterpolationEnabled. The boolean arrives as a
		/// plain value, so only the this reference needs wrapping before the virtual setter runs.
		/// </summary>
		static void n_SetLineSeriesInterpolationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LineSeriesInterpolationEnabled = p0;
		}

		/// <summary>
		/// Both accessors are bound: the getter to isLineSeriesInterpolationEnabled and the setter
		/// to setLineSeriesInterpolationEnabled, each with its own cached method ID.
		/// </summary>
		public virtual unsafe bool LineSeriesInterpolationEnabled {
			[Register ("isLineSeriesInterpolationEnabled", "()Z", "GetIsLineSeriesInterpolationEnabledHandler")]
			get {
				if (id_isLineSeriesInterpolationEnabled == IntPtr.Zero)
					id_isLineSeriesInterpolationEnabled = JNIEnv.GetMethodID (class_ref, "isLineSeriesInterpolationEnabled", "()Z");

				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isLineSeriesInterpolationEnabled);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLineSeriesInterpolationEnabled", "()Z"));
				} finally {
				}
			}
			[Register ("setLineSeriesInterpolationEnabled", "(Z)V", "GetSetLineSeriesInterpolationEnabled_ZHandler")]
			set {
				if (id_setLineSeriesInterpolationEnabled_Z == IntPtr.Zero)
					id_setLineSeriesInterpolationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setLineSeriesInterpolationEnabled", "(Z)V");
				try {
					// One JValue carries the boolean, and the same array feeds whichever branch
					// the type check picks.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLineSeriesInterpolationEnabled_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLineSeriesInterpolationEnabled", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for getPixelXValue. The float return matches the ()F descriptor.
		/// </summary>
		static Delegate GetGetPixelXValueHandler ()
		{
			if (cb_getPixelXValue == null)
				cb_getPixelXValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPixelXValue);
			return cb_getPixelXValue;
		}

		/// <summary>
		/// Returns the managed PixelXValue to the Java caller, so a C# override supplies the
		/// number.
		/// </summary>
		static float n_GetPixelXValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PixelXValue;
		}

		/// <summary>
		/// Read-only float from getPixelXValue, fetched on each read. This side does no conversion:
		/// the value Java returns is passed through unchanged.
		/// </summary>
		public virtual unsafe float PixelXValue {
			[Register ("getPixelXValue", "()F", "GetGetPixelXValueHandler")]
			get {
				if (id_getPixelXValue == IntPtr.Zero)
					id_getPixelXValue = JNIEnv.GetMethodID (class_ref, "getPixelXValue", "()F");

				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getPixelXValue);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPixelXValue", "()F"));
				} finally {
				}
			}
		}

		static Delegate GetGetPixelYValueHandler ()
		{
			if (cb_getPixelYValue == null)
				cb_getPixelYValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetPixelYValue);
			return cb_getPixelYValue;
		}

		static float n_GetPixelYValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PixelYValue;
		}

		/// <summary>
		/// Same as PixelXValue but bound to getPixelYValue, with its own cached ID in
		/// id_getPixelYValue.
		/// </summary>
		public virtual unsafe float PixelYValue {
			[Register ("getPixelYValue", "()F", "GetGetPixelYValueHandler")]
			get {
				if (id_getPixelYValue == IntPtr.Zero)
					id_getPixelYValue = JNIEnv.GetMethodID (class_ref, "getPixelYValue", "()F");
				try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallFloatMethod (Handle, id_getPixelYValue);
				else
					return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPixelYValue", "()F"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate and method ID for getStyle. The setter's ID,
		/// id_setStyle_Lcom_calmelia_charts_CrosshairStyle_, is declared after
		/// n_SetStyle_Lcom_calmelia_charts_CrosshairStyle_ below.
		/// </summary>
		static Delegate cb_getStyle;
		static IntPtr id_getStyle;
		/// <summary>
		/// Both accessors cross into Java. The getter's wrapper takes over the returned local
		/// reference (TransferLocalRef), so a read leaves no JNI reference behind.
		/// </summary>
		public virtual unsafe global::Com.CalmeLia.Charts.CrosshairStyle Style {
			[global::Android.Runtime.RegisterAttribute ("getStyle", "()Lcom/calmelia/charts/CrosshairStyle;", "GetGetStyleHandler")]
			get {
				if (id_getStyle == IntPtr.Zero)
					id_getStyle = JNIEnv.GetMethodID (class_ref, "getStyle", "()Lcom/calmelia/charts/CrosshairStyle;");
				try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (JNIEnv.CallObjectMethod (Handle, id_getStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStyle", "()Lcom/calmelia/charts/CrosshairStyle;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter passes the style's JNI handle in a single JValue to setStyle, choosing
			// the virtual or nonvirtual call as the other members do.
			[Register ("setStyle", "(Lcom/calmelia/charts/CrosshairStyle;)V", "GetSetStyle_Lcom_calmelia_charts_CrosshairStyle_Handler")]
			set {
				if (id_setStyle_Lcom_calmelia_charts_CrosshairStyle_ == IntPtr.Zero)
					id_setStyle_Lcom_calmelia_charts_CrosshairStyle_ = JNIEnv.GetMethodID (class_ref, "setStyle", "(Lcom/calmelia/charts/CrosshairStyle;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStyle_Lcom_calmelia_charts_CrosshairStyle_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStyle", "(Lcom/calmelia/charts/CrosshairStyle;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for getStyle, created on first request and cached in cb_getStyle.
		/// </summary>
		static Delegate GetGetStyleHandler ()
		{
			if (cb_getStyle == null)
				cb_getStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStyle);
			return cb_getStyle;
		}

		/// <summary>
		/// Java-to-managed entry for getStyle. It reads the managed Style, so a C# override
		/// answers, and converts the result to a new local reference that the JNI caller owns.
		/// </summary>
		static IntPtr n_GetStyle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Style);
		}

		static Delegate cb_setStyle_Lcom_calmelia_charts_CrosshairStyle_;
		/// <summary>
		/// Connector for setStyle. The Action has three IntPtr parameters: the environment, this,
		/// and the CrosshairStyle argument.
		/// </summary>
		static Delegate GetSetStyle_Lcom_calmelia_charts_CrosshairStyle_Handler ()
		{
			if (cb_setStyle_Lcom_calmelia_charts_CrosshairStyle_ == null)
				cb_setStyle_Lcom_calmelia_charts_CrosshairStyle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStyle_Lcom_calmelia_charts_CrosshairStyle_);
			return cb_setStyle_Lcom_calmelia_charts_CrosshairStyle_;
		}

		/// <summary>
		/// Java-to-managed entry for setStyle. It wraps both references without taking ownership
		/// and assigns the value through the virtual Style setter.
		/// </summary>
		static void n_SetStyle_Lcom_calmelia_charts_CrosshairStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.CrosshairStyle p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CrosshairStyle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Style = p0;
		}
		static IntPtr id_setStyle_Lcom_calmelia_charts_CrosshairStyle_;

		static Delegate cb_getTooltip;
		static IntPtr id_getTooltip;
		/// <summary>
		/// Read-only. Each read calls getTooltip and wraps the result, taking over the returned
		/// local reference.
		/// </summary>
		public virtual unsafe global::Com.CalmeLia.Charts.Tooltip Tooltip {
			[global::Android.Runtime.RegisterAttribute ("getTooltip", "()Lcom/calmelia/charts/Tooltip;", "GetGetTooltipHandler")]
			get {
				if (id_getTooltip == IntPtr.Zero)
					id_getTooltip = JNIEnv.GetMethodID (class_ref, "getTooltip", "()Lcom/calmelia/charts/Tooltip;");
				try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Tooltip> (JNIEnv.CallObjectMethod (Handle, id_getTooltip), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Tooltip> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTooltip", "()Lcom/calmelia/charts/Tooltip;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for getTooltip, cached in cb_getTooltip after the first request.
		/// </summary>
		static Delegate GetGetTooltipHandler ()
		{
			if (cb_getTooltip == null)
				cb_getTooltip = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTooltip);
			return cb_getTooltip;
		}

		/// <summary>
		/// Hands the managed Tooltip back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTooltip (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Tooltip);
		}

		static Delegate cb_getTrackedSeries;
		static IntPtr id_getTrackedSeries;
		/// <summary>
		/// Read-only CartesianSeries from getTrackedSeries, wrapped the same way as Focus and
		/// Style.
		/// </summary>
		public virtual unsafe global::Com.CalmeLia.Charts.CartesianSeries TrackedSeries {
			[global::Android.Runtime.RegisterAttribute ("getTrackedSeries", "()Lcom/calmelia/charts/CartesianSeries;", "GetGetTrackedSeriesHandler")]
			get {
				if (id_getTrackedSeries == IntPtr.Zero)
					id_getTrackedSeries = JNIEnv.GetMethodID (class_ref, "getTrackedSeries", "()Lcom/calmelia/charts/CartesianSeries;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CartesianSeries> (JNIEnv.CallObjectMethod (Handle, id_getTrackedSeries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.CartesianSeries> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackedSeries", "()Lcom/calmelia/charts/CartesianSeries;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		
		static Delegate GetGetTrackedSeriesHandler ()
		{
			if (cb_getTrackedSeries == null)
				cb_getTrackedSeries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackedSeries);
			return cb_getTrackedSeries;
		}

		/// <summary>
		/// Java-to-managed entry for getTrackedSeries; a C# override of TrackedSeries supplies the
		/// returned reference.
		/// </summary>
		static IntPtr n_GetTrackedSeries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackedSeries);
		}

		/// <summary>
		/// Connector delegate for enableTooltip and the cached ID for that Java method, descriptor
		/// (Z)V.
		/// </summary>
		static Delegate cb_enableTooltip_Z;
		static IntPtr id_enableTooltip_Z;
		static Delegate GetEnableTooltip_ZHandler ()
		{
			if (cb_enableTooltip_Z == null)
				cb_enableTooltip_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableTooltip_Z);
			return cb_enableTooltip_Z;
		}

		/// <summary>
		/// Java-to-managed entry for enableTooltip. The boolean passes straight to EnableTooltip on
		/// the managed peer.
		/// </summary>
		static void n_EnableTooltip_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableTooltip (p0);
		}

		static Delegate cb_getDrawLinesBehavior;
		static IntPtr id_getDrawLinesBehavior;
		/// <summary>
		/// An internal method rather than a property; the public CrosshairDrawLinesBehavior wraps
		/// it. The Java result is an enum constant, wrapped here as a DrawLinesBehavior.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getDrawLinesBehavior", "()Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;", "GetGetDrawLinesBehaviorHandler")]
		internal virtual unsafe global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior GetDrawLinesBehavior ()
		{
			if (id_getDrawLinesBehavior == IntPtr.Zero)
				id_getDrawLinesBehavior = JNIEnv.GetMethodID (class_ref, "getDrawLinesBehavior", "()Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (JNIEnv.CallObjectMethod (Handle, id_getDrawLinesBehavior), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDrawLinesBehavior", "()Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Connector for getDrawLinesBehavior. The enum constant goes back to Java as a new local
		/// reference.
		/// </summary>
		static Delegate GetGetDrawLinesBehaviorHandler ()
		{
			if (cb_getDrawLinesBehavior == null)
				cb_getDrawLinesBehavior = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDrawLinesBehavior);
			return cb_getDrawLinesBehavior;
		}

		static IntPtr n_GetDrawLinesBehavior (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDrawLinesBehavior ());
		}

		static Delegate cb_getMode;
		static IntPtr id_getMode;
		/// <summary>
		/// Reads Java's getMode and wraps the result as a Mode; the public way to reach it is
		/// CrosshairMode.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getMode", "()Lcom/calmelia/charts/Crosshair$Mode;", "GetGetModeHandler")]
		internal virtual unsafe global::Com.CalmeLia.Charts.Crosshair.Mode GetMode ()
		{
			if (id_getMode == IntPtr.Zero)
				id_getMode = JNIEnv.GetMethodID (class_ref, "getMode", "()Lcom/calmelia/charts/Crosshair$Mode;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.Mode> (JNIEnv.CallObjectMethod (Handle, id_getMode), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.Mode> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMode", "()Lcom/calmelia/charts/Crosshair$Mode;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetGetModeHandler ()
		{
			if (cb_getMode == null)
				cb_getMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMode);
			return cb_getMode;
		}

		static IntPtr n_GetMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetMode ());
		}

		static Delegate cb_getOutOfRangeBehavior;
		static IntPtr id_getOutOfRangeBehavior;
		/// <summary>
		/// Reads Java's getOutOfRangeBehavior and wraps the result as an OutOfRangeBehavior;
		/// CrosshairOutOfRangeBehavior exposes it publicly.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getOutOfRangeBehavior", "()Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;", "GetGetOutOfRangeBehaviorHandler")]
		internal virtual unsafe global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior GetOutOfRangeBehavior ()
		{
			if (id_getOutOfRangeBehavior == IntPtr.Zero)
				id_getOutOfRangeBehavior = JNIEnv.GetMethodID (class_ref, "getOutOfRangeBehavior", "()Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;");
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (JNIEnv.CallObjectMethod (Handle, id_getOutOfRangeBehavior), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOutOfRangeBehavior", "()Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate GetGetOutOfRangeBehaviorHandler ()
		{
			if (cb_getOutOfRangeBehavior == null)
				cb_getOutOfRangeBehavior = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOutOfRangeBehavior);
			return cb_getOutOfRangeBehavior;
		}

		static IntPtr n_GetOutOfRangeBehavior (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOutOfRangeBehavior ());
		}

		/// <summary>
		/// Connector delegate for setDrawLinesBehavior and the cached ID for that Java method.
		/// </summary>
		static Delegate cb_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_;
		static IntPtr id_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_;
		static Delegate GetSetDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_Handler ()
		{
			if (cb_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_ == null)
				cb_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_);
			return cb_setDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_;
		}

		/// <summary>
		/// Java-to-managed entry for setDrawLinesBehavior. It wraps the enum argument without
		/// taking its reference and calls SetDrawLinesBehavior on the peer.
		/// </summary>
		static void n_SetDrawLinesBehavior_Lcom_calmelia_charts_Crosshair_DrawLinesBehavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDrawLinesBehavior (p0);
		}

		static Delegate cb_setMode_Lcom_calmelia_charts_Crosshair_Mode_;
		static IntPtr id_setMode_Lcom_calmelia_charts_Crosshair_Mode_;
		static Delegate GetSetMode_Lcom_calmelia_charts_Crosshair_Mode_Handler ()
		{
			if (cb_setMode_Lcom_calmelia_charts_Crosshair_Mode_ == null)
				cb_setMode_Lcom_calmelia_charts_Crosshair_Mode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMode_Lcom_calmelia_charts_Crosshair_Mode_);
			return cb_setMode_Lcom_calmelia_charts_Crosshair_Mode_;
		}

		/// <summary>
		/// Java-to-managed entry for setMode, following the same steps with a Mode argument.
		/// </summary>
		static void n_SetMode_Lcom_calmelia_charts_Crosshair_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Crosshair.Mode p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.Mode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMode (p0);
		}

		static Delegate cb_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_;
		static IntPtr id_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_;
		static Delegate GetSetOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_Handler ()
		{
			if (cb_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_ == null)
				cb_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_);
			return cb_setOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_;
		}

		/// <summary>
		/// Java-to-managed entry for setOutOfRangeBehavior, following the same steps with an
		/// OutOfRangeBehavior argument.
		/// </summary>
		static void n_SetOutOfRangeBehavior_Lcom_calmelia_charts_Crosshair_OutOfRangeBehavior_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.CalmeLia.Charts.Crosshair __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior p0 = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOutOfRangeBehavior (p0);
		}
		/// <summary>
		/// Managed peer for the Java enum Crosshair$DrawLinesBehavior. It holds no C# values of its
		/// own: each constant is read from the Java class's static field on every access, and
		/// Values() asks Java for the full list. It is sealed with an internal constructor, so
		/// instances come only from wrapping Java references.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Crosshair$DrawLinesBehavior", DoNotGenerateAcw=true)]
		public sealed class DrawLinesBehavior : global::Java.Lang.Enum {
			static IntPtr ALWAYS_jfieldId;
			[Register ("ALWAYS")]
			public static global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior Always {
				get {
					// The field ID is looked up once against this nested class's class_ref and
					// then reused; the field itself is read on every access.
					if (ALWAYS_jfieldId == IntPtr.Zero)
						ALWAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALWAYS", "Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;");
					// GetStaticObjectField returns a new local reference, which GetObject takes
					// over through TransferLocalRef on the next line.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALWAYS_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr NEVER_jfieldId;
			[Register ("NEVER")]
			public static global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior Never {
				get {
					if (NEVER_jfieldId == IntPtr.Zero)
						NEVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEVER", "Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NEVER_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr SERIES_DEFAULT_jfieldId;
			[Register ("SERIES_DEFAULT")]
			public static global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior SeriesDefault {
				get {
					if (SERIES_DEFAULT_jfieldId == IntPtr.Zero)
						SERIES_DEFAULT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SERIES_DEFAULT", "Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SERIES_DEFAULT_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Used when a Java reference of this enum type is wrapped, for example in the
			/// Crosshair getters and in GetArray inside Values().
			/// </summary>
			internal DrawLinesBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Hides Crosshair's class handle and class_ref, so every lookup inside this type
			/// resolves against the nested enum class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Crosshair$DrawLinesBehavior", ref java_class_handle);
				}
			}

			/// <summary>
			/// Points the threshold members at the enum class and type, as Crosshair does for
			/// itself.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DrawLinesBehavior); }
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			/// <summary>
			/// Calls the static Java values() and converts the returned Java array into a managed
			/// array of DrawLinesBehavior wrappers, in the order Java returns them.
			/// </summary>
			[Register ("values", "()[Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;", "")]
			public static global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/Crosshair$DrawLinesBehavior;");
				try {
					// GetArray takes over the returned array reference and uses the element type
					// to wrap each entry. The cast is needed because GetArray returns an untyped
					// Array.
					return (global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.Crosshair.DrawLinesBehavior));
				} finally {
				}
			}

		}

		/// <summary>
		/// Managed peer for Crosshair$Mode, built the same way as DrawLinesBehavior. Its two
		/// constants, FLOATING and SINGLE_SERIES, are read from Java static fields on demand.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Crosshair$Mode", DoNotGenerateAcw=true)]
		public sealed class Mode : global::Java.Lang.Enum {
			static IntPtr FLOATING_jfieldId;
			[Register ("FLOATING")]
			public static global::Com.CalmeLia.Charts.Crosshair.Mode Floating {
				get {
					if (FLOATING_jfieldId == IntPtr.Zero)
						FLOATING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FLOATING", "Lcom/calmelia/charts/Crosshair$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FLOATING_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr SINGLE_SERIES_jfieldId;
			[Register ("SINGLE_SERIES")]
			public static global::Com.CalmeLia.Charts.Crosshair.Mode SingleSeries {
				get {
					if (SINGLE_SERIES_jfieldId == IntPtr.Zero)
						SINGLE_SERIES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SINGLE_SERIES", "Lcom/calmelia/charts/Crosshair$Mode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SINGLE_SERIES_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.Mode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Wraps a Java Mode reference, as GetMode and Values() need.
			/// </summary>
			internal Mode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Gives Mode its own cached class reference, hiding the one on Crosshair.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Crosshair$Mode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Mode); }
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			/// <summary>
			/// Returns every Mode constant that Java reports, each wrapped as a Mode.
			/// </summary>
			[Register ("values", "()[Lcom/calmelia/charts/Crosshair$Mode;", "")]
			public static global::Com.CalmeLia.Charts.Crosshair.Mode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/Crosshair$Mode;");
				try {
					return (global::Com.CalmeLia.Charts.Crosshair.Mode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.Crosshair.Mode));
				} finally {
				}
			}

		}

		/// <summary>
		/// Managed peer for Crosshair$OutOfRangeBehavior. Its three constants, HIDE, KEEP_AT_EDGE
		/// and REMOVE, are read from Java on demand with cached field IDs.
		/// </summary>
		[global::Android.Runtime.Register ("com/calmelia/charts/Crosshair$OutOfRangeBehavior", DoNotGenerateAcw=true)]
		public sealed class OutOfRangeBehavior : global::Java.Lang.Enum {
			static IntPtr HIDE_jfieldId;
			[Register ("HIDE")]
			public static global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior Hide {
				get {
					if (HIDE_jfieldId == IntPtr.Zero)
						HIDE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIDE", "Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HIDE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr KEEP_AT_EDGE_jfieldId;
			[Register ("KEEP_AT_EDGE")]
			public static global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior KeepAtEdge {
				get {
					if (KEEP_AT_EDGE_jfieldId == IntPtr.Zero)
						KEEP_AT_EDGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "KEEP_AT_EDGE", "Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, KEEP_AT_EDGE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr REMOVE_jfieldId;
			[Register ("REMOVE")]
			public static global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior Remove {
				get {
					if (REMOVE_jfieldId == IntPtr.Zero)
						REMOVE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REMOVE", "Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REMOVE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Wraps a Java OutOfRangeBehavior reference for the getters and for Values().
			/// </summary>
			internal OutOfRangeBehavior (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Gives OutOfRangeBehavior its own cached class reference for field and method
			/// lookups.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calmelia/charts/Crosshair$OutOfRangeBehavior", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (OutOfRangeBehavior); }
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			static IntPtr id_values;
			/// <summary>
			/// Returns every OutOfRangeBehavior constant that Java reports, converted through
			/// GetArray as in the other enums.
			/// </summary>
			[Register ("values", "()[Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;", "")]
			public static global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/calmelia/charts/Crosshair$OutOfRangeBehavior;");
				try {
					return (global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.CalmeLia.Charts.Crosshair.OutOfRangeBehavior));
				} finally {
				}
			}

		}
	}
}
