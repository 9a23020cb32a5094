/*
 * Wraps the abstract Java class com/calmelia/charts/CartesianSeries, which the concrete series
 * classes extend, and exposes baseline, crosshair, orientation and stack id as virtual properties.
 * Each property has a getter, and every one except Orientation also has a setter. Calls from C#
 * into Java use a method ID cached in a static field. Java calls into managed overrides through a
 * handler that builds and caches a delegate to a static n_ method. Because ThresholdType and
 * ThresholdClass are overridden by the subclasses, the type check in each accessor compares
 * against the most-derived binding type. So for a BandSeries the virtual call is chosen, and for a
 * managed subclass of BandSeries the non-virtual call on BandSeries's Java class is chosen.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.CalmeLia.Charts
{
	/// <summary>
	/// The Java class is generic over a SeriesStyle type; the C# class is not generic and keeps
	/// that parameter only as metadata.
	/// </summary>
	[Register ("com/calmelia/charts/CartesianSeries", DoNotGenerateAcw = true)]
	[JavaTypeParameters (new string [] { "T extends com.calmelia.charts.SeriesStyle" })]
	public abstract class CartesianSeries : Series
	{
		// Global class reference cached by FindClass within class_ref.
		internal static IntPtr java_class_handle;
		// Each cb_ field holds the delegate built by its handler method; each id_ field holds a
		// method ID resolved against this class on first use.
		static Delegate cb_getBaseline;
		static Delegate cb_setBaseline_Ljava_lang_Object_;
		static IntPtr id_getBaseline;
		static IntPtr id_setBaseline_Ljava_lang_Object_;
		static Delegate cb_isCrosshairEnabled;
		static Delegate cb_setCrosshairEnabled_Z;
		static IntPtr id_isCrosshairEnabled;
		static IntPtr id_setCrosshairEnabled_Z;
		static Delegate cb_getOrientation;
		static IntPtr id_getOrientation;
		static Delegate cb_getStackId;
		static Delegate cb_setStackId_Ljava_lang_Integer_;
		static IntPtr id_getStackId;
		static IntPtr id_setStackId_Ljava_lang_Integer_;

		// The only constructor: the class is abstract, so instances come from subclasses or from
		// wrapping an existing Java object.
		protected CartesianSeries (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Exposes the Java Integer stack id as int?, so C# callers never handle the boxed type.
		public int? StackId {
			get { 
				var result = StackIdInternal;
				// Example: a Java Integer holding 4 becomes 4 through the explicit conversion; a
				// null Java value becomes an empty int?.
				return result == null ? new int?() : (int)result;
			}
			// Setting 4 wraps it in a new Java Integer, while null is passed on as null so the
			// Java side receives no id.
			set { StackIdInternal = value == null ? null : new Java.Lang.Integer (value.Value); }
		}

		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/calmelia/charts/CartesianSeries", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Subclasses override this, so the checks below compare GetType() with the most-derived
		// binding type rather than with this abstract type.
		protected override Type ThresholdType {
			get { return typeof (CartesianSeries); }
		}

		// Connector named in the Baseline getter's Register attribute; it returns the delegate
		// Java's getBaseline is bound to for managed subclasses.
		static Delegate GetGetBaselineHandler ()
		{
			if (cb_getBaseline == null)
				cb_getBaseline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseline);
			return cb_getBaseline;
		}

		// The Java caller keeps ownership of native__this; the baseline is returned as a fresh
		// local reference for Java.
		static IntPtr n_GetBaseline (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) series.Baseline);
		}

		static Delegate GetSetBaseline_Ljava_lang_Object_Handler ()
		{
			if (cb_setBaseline_Ljava_lang_Object_ == null)
				cb_setBaseline_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBaseline_Ljava_lang_Object_);
			return cb_setBaseline_Ljava_lang_Object_;
		}

		static void n_SetBaseline_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is borrowed from the Java call frame, so DoNotTransfer leaves the Java
			// reference to its caller.
			var baseline = Java.Lang.Object.GetObject<Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			series.Baseline = baseline;
		}

		// Typed as Java.Lang.Object because the Java accessor takes and returns java.lang.Object.
		public virtual Java.Lang.Object Baseline {
			[Register ("getBaseline", "()Ljava/lang/Object;", "GetGetBaselineHandler")]
			get {
				if (id_getBaseline == IntPtr.Zero)
					id_getBaseline = JNIEnv.GetMethodID (class_ref, "getBaseline", "()Ljava/lang/Object;");

				// Example: for a BandSeries instance, ThresholdType is BandSeries, so a virtual
				// call through the ID resolved on this class is made. For a managed subclass of
				// it, the non-virtual call on BandSeries's Java class avoids calling back into the
				// override.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getBaseline), JniHandleOwnership.TransferLocalRef);

				var methodId = JNIEnv.GetMethodID (ThresholdClass, "getBaseline", "()Ljava/lang/Object;");
				return Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, methodId), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBaseline", "(Ljava/lang/Object;)V", "GetSetBaseline_Ljava_lang_Object_Handler")]
			set {
				if (id_setBaseline_Ljava_lang_Object_ == IntPtr.Zero)
					id_setBaseline_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setBaseline", "(Ljava/lang/Object;)V");
				// The setter follows the same split, passing the value wrapped in a JValue.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBaseline_Ljava_lang_Object_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBaseline", "(Ljava/lang/Object;)V"), new JValue (value));
			}
		}

		static Delegate GetIsCrosshairEnabledHandler ()
		{
			if (cb_isCrosshairEnabled == null)
				cb_isCrosshairEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCrosshairEnabled);
			return cb_isCrosshairEnabled;
		}

		// The boolean is returned to Java as is; no reference handling is needed.
		static bool n_IsCrosshairEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return series.CrosshairEnabled;
		}

		static Delegate GetSetCrosshairEnabled_ZHandler ()
		{
			if (cb_setCrosshairEnabled_Z == null)
				cb_setCrosshairEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCrosshairEnabled_Z);
			return cb_setCrosshairEnabled_Z;
		}

		static void n_SetCrosshairEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			series.CrosshairEnabled = p0;
		}

		// Maps to the Java isCrosshairEnabled/setCrosshairEnabled pair.
		public virtual bool CrosshairEnabled {
			[Register ("isCrosshairEnabled", "()Z", "GetIsCrosshairEnabledHandler")]
			get {
				if (id_isCrosshairEnabled == IntPtr.Zero)
					id_isCrosshairEnabled = JNIEnv.GetMethodID (class_ref, "isCrosshairEnabled", "()Z");

				// The same threshold rule as Baseline: virtual call for the exact binding type,
				// non-virtual for a managed subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCrosshairEnabled);

				var methodId = JNIEnv.GetMethodID (ThresholdClass, "isCrosshairEnabled", "()Z");
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, methodId);
			}
			[Register ("setCrosshairEnabled", "(Z)V", "GetSetCrosshairEnabled_ZHandler")]
			set {
				if (id_setCrosshairEnabled_Z == IntPtr.Zero)
					id_setCrosshairEnabled_Z = JNIEnv.GetMethodID (class_ref, "setCrosshairEnabled", "(Z)V");
				// The subclass branch resolves the setter's method ID against ThresholdClass on
				// every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCrosshairEnabled_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCrosshairEnabled", "(Z)V"), new JValue (value));
			}
		}

		static Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrientation);
			return cb_getOrientation;
		}

		// The orientation wrapper is cast to IJavaObject and converted to a new local reference
		// for the Java caller.
		static IntPtr n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) series.Orientation);
		}

		// Read-only here: only getOrientation is bound, so this property has no setter.
		public virtual Series.Orientation Orientation {
			[Register ("getOrientation", "()Lcom/calmelia/charts/Series$Orientation;", "GetGetOrientationHandler")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()Lcom/calmelia/charts/Series$Orientation;");

				// For the exact binding type, the object returned by Java is wrapped with
				// TransferLocalRef so the wrapper owns the local reference.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Series.Orientation> (JNIEnv.CallObjectMethod (Handle, id_getOrientation), JniHandleOwnership.TransferLocalRef);

				var methodId = JNIEnv.GetMethodID (ThresholdClass, "getOrientation", "()Lcom/calmelia/charts/Series$Orientation;");
				return Java.Lang.Object.GetObject<Series.Orientation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, methodId), JniHandleOwnership.TransferLocalRef);
			}
		}

		// The handler is named after StackIdInternal, while its Register connector binds it to the
		// Java getStackId method.
		static Delegate GetGetStackIdInternalHandler ()
		{
			if (cb_getStackId == null)
				cb_getStackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStackIdInternal);
			return cb_getStackId;
		}

		// Returns the boxed Java Integer, or a null handle if no id is set, as a local reference
		// for Java.
		static IntPtr n_GetStackIdInternal (IntPtr jnienv, IntPtr native__this)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ((IJavaObject) series.StackIdInternal);
		}

		static Delegate GetSetStackIdInternal_Ljava_lang_Integer_Handler ()
		{
			if (cb_setStackId_Ljava_lang_Integer_ == null)
				cb_setStackId_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStackIdInternal_Ljava_lang_Integer_);
			return cb_setStackId_Ljava_lang_Integer_;
		}

		// The incoming Integer is borrowed from the caller; the assignment goes through the
		// virtual setter so a subclass override runs.
		static void n_SetStackIdInternal_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var series = Java.Lang.Object.GetObject<CartesianSeries> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var stackId = Java.Lang.Object.GetObject<Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
			series.StackIdInternal = stackId;
		}

		// Internal so C# callers go through the int? StackId property, which converts to and from
		// this Java Integer.
		internal virtual Java.Lang.Integer StackIdInternal {
			[Register ("getStackId", "()Ljava/lang/Integer;", "GetGetStackIdInternalHandler")]
			get {
				if (id_getStackId == IntPtr.Zero)
					id_getStackId = JNIEnv.GetMethodID (class_ref, "getStackId", "()Ljava/lang/Integer;");

				// A Java null comes back as a null wrapper, which StackId turns into an empty
				// int?.
				if (GetType () == ThresholdType)
					return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod (Handle, id_getStackId), JniHandleOwnership.TransferLocalRef);

				var methodId = JNIEnv.GetMethodID (ThresholdClass, "getStackId", "()Ljava/lang/Integer;");
				return Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, methodId), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStackId", "(Ljava/lang/Integer;)V", "GetSetStackIdInternal_Ljava_lang_Integer_Handler")]
			set {
				if (id_setStackId_Ljava_lang_Integer_ == IntPtr.Zero)
					id_setStackId_Ljava_lang_Integer_ = JNIEnv.GetMethodID (class_ref, "setStackId", "(Ljava/lang/Integer;)V");
				// The value may be null; the JValue then carries a null reference to the Java
				// setter.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setStackId_Ljava_lang_Integer_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStackId", "(Ljava/lang/Integer;)V"), new JValue (value));
			}
		}
	}
}
