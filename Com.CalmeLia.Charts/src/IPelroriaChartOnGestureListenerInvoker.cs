/*
 * Lets managed code use a Java object of the chart's gesture-listener type through the
 * IPelroriaChartOnGestureListener interface. Construction first checks the handle's Java type in
 * Validate, then holds the instance's runtime class with a global reference that Dispose later
 * frees. Each gesture callback has three parts: a static delegate slot, a getter that fills the
 * slot on first use, and a static connector. The connector takes raw JNI handles, looks up the
 * managed listener and the argument objects without taking ownership of any handle, and calls the
 * matching interface method. The connectors keep nothing between calls, so each callback is
 * handled on its own.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.Register ("com/calmelia/charts/PelroriaChart$OnGestureListener", DoNotGenerateAcw=true)]
	internal partial class IPelroriaChartOnGestureListenerInvoker : global::Java.Lang.Object, global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener {
		/// <summary>
		/// Wraps a Java object that implements PelroriaChart$OnGestureListener and routes its
		/// callbacks to the managed interface. The class reference is looked up once per type and
		/// shared by every instance. Validate checks handles against it, so the name must match the
		/// one in the Register attribute.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calmelia/charts/PelroriaChart$OnGestureListener");

		/// <summary>
		/// Global reference to the Java class of the wrapped object itself, which can differ from
		/// java_class_ref. It is set in the constructor, read through ThresholdClass and released
		/// in Dispose; IntPtr.Zero means there is nothing left to release.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Validate runs as the argument to the base initializer, so a handle of the wrong Java
		/// type throws InvalidCastException before the base constructor runs and before transfer is
		/// acted on.
		/// </summary>
		public IPelroriaChartOnGestureListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only until the current
			// native call returns, so it cannot be stored as it is.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref outlive this call. This reference
			// belongs to the invoker and has to be deleted exactly once, which Dispose does.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once because the global one now keeps the class
			// alive. Local references that are not released pile up until the native frame ends.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Hides the inherited static GetObject with a version typed as the listener interface. The
		/// transfer argument is passed through unchanged, so the caller decides whether the
		/// handle's reference is taken over or only borrowed.
		/// </summary>
		public static new global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (handle, transfer);
		}

		/// <summary>
		/// Returns the handle unchanged when the check passes, which is why it can sit inline as
		/// the base constructor's argument.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts subclasses and other implementers of the listener type, so
			// an exact class match is not required.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (
							"Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle),
							"com.calmelia.charts.PelroriaChart.OnGestureListener"));
			// Reached only when the type check passed, so no separate success flag is needed.
			return handle;
		}

		/// <summary>
		/// Can run more than once, because the zero check and the reset below make sure the global
		/// class reference is deleted only on the first pass.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the delete keeps a later call from deleting a reference that is
			// already freed, and it makes ThresholdClass return IntPtr.Zero afterwards.
			class_ref = IntPtr.Zero;
			// Runs on every call, even when class_ref was already zero, so the inherited cleanup
			// of the wrapped handle is never skipped.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Reports the class of the wrapped instance taken in the constructor, not the interface
		/// class in java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return class_ref; } }

		/// <summary>
		/// Pairs with ThresholdClass by naming this invoker as the managed type that sits on the
		/// managed side of the binding.
		/// </summary>
		protected override global::System.Type ThresholdType { get { return typeof (IPelroriaChartOnGestureListenerInvoker); } }

		/// <summary>
		/// Static, so one delegate serves every invoker instance, and it stays null until the
		/// getter below first runs. Each cb_ field below follows the same pattern for its own
		/// callback.
		/// </summary>
		static Delegate cb_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one after that. The
		/// Action cast spells out the native signature: JNIEnv pointer, receiver handle, chart
		/// handle and position handle. It has to match the connector's parameter list exactly, or
		/// the cast does not compile.
		/// </summary>
		static Delegate GetOnDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// The name encodes the Java parameter descriptors. Lcom/calmelia/charts/PelroriaChart; and
		/// Landroid/graphics/PointF; become native_chart and native_position, which follow jnienv
		/// and native__this.
		/// </summary>
		static void n_OnDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			// The receiver is looked up through the overload that also takes jnienv. DoNotTransfer
			// leaves the handle owned by the caller, so nothing in this connector releases it.
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument handles are resolved the same way and none is taken over. The chart comes
			// back as the managed IPelroriaChart interface.
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			// A PointF arrives as an object handle, not as two floats, so it also needs a lookup
			// before it can be passed on.
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			// The interface method runs directly on whatever thread Java used for the callback;
			// nothing is queued or posted.
			__this.OnDoubleTapDown (chart, position);
		}

		IntPtr id_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Same lazy caching and the same four-argument shape as the double-tap-down getter; only
		/// the connector it wraps is different.
		/// </summary>
		static Delegate GetOnDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Matches the double-tap-down connector step for step and differs only in the interface
		/// method it forwards to.
		/// </summary>
		static void n_OnDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			// The position given here is the one Java passed for this call. It is not tied to any
			// earlier down event, because connectors keep no state.
			__this.OnDoubleTapUp (chart, position);
		}

		IntPtr id_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Four-argument handler again: chart plus a single PointF, as the two object descriptors
		/// in the name show.
		/// </summary>
		static Delegate GetOnLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Resolves the receiver, the chart and the position in the same order as the other
		/// single-point connectors.
		/// </summary>
		static void n_OnLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			// Down and up arrive as separate, unpaired calls, so a listener that needs to match
			// them has to track that pairing itself.
			__this.OnLongTouchDown (chart, position);
		}

		IntPtr id_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Cached just like the long-touch-down delegate. Keeping the two slots apart means each
		/// Java method binds to its own connector.
		/// </summary>
		static Delegate GetOnLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Mirrors the long-touch-down connector, with the same handle ownership: every lookup uses
		/// DoNotTransfer.
		/// </summary>
		static void n_OnLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			// Forwards the release point of the long touch exactly as Java supplied it, with no
			// adjustment.
			__this.OnLongTouchUp (chart, position);
		}

		IntPtr id_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		/// <summary>
		/// Six type arguments, in this order: JNIEnv, receiver, chart, then three PointF handles
		/// for startFocus, endFocus and scaleFactor.
		/// </summary>
		static Delegate GetOnPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ == null)
				cb_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_);
			return cb_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// The descriptor lists three PointF parameters after the chart. Counting the receiver, the
		/// connector therefore receives five object handles besides jnienv.
		/// </summary>
		static void n_OnPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_startFocus, IntPtr native_endFocus, IntPtr native_scaleFactor)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			// Both focus points are resolved separately, each from its own handle, and neither is
			// taken over.
			global::Android.Graphics.PointF startFocus = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_startFocus, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF endFocus = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_endFocus, JniHandleOwnership.DoNotTransfer);
			// scaleFactor is typed as a PointF, so it carries an x and a y component rather than
			// one number. It is resolved like the focus points.
			global::Android.Graphics.PointF scaleFactor = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_scaleFactor, JniHandleOwnership.DoNotTransfer);
			// Argument order is kept exactly from the native call; swapping startFocus and
			// endFocus here would reverse the movement the listener sees.
			__this.OnPinch (chart, startFocus, endFocus, scaleFactor);
		}

		IntPtr id_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_;

		static Delegate cb_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;
		/// <summary>
		/// The Z between the two PointF descriptors is the JNI code for boolean. The Action type
		/// therefore puts bool fifth: env, receiver, chart, focus, flinging, scaleFactor.
		/// </summary>
		static Delegate GetOnPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_Handler ()
		{
			if (cb_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ == null)
				cb_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_OnPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_);
			return cb_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;
		}

		/// <summary>
		/// flinging arrives as a plain bool, so only the three object parameters go through
		/// GetObject.
		/// </summary>
		static void n_OnPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_focus, bool flinging, IntPtr native_scaleFactor)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF focus = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_focus, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF scaleFactor = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_scaleFactor, JniHandleOwnership.DoNotTransfer);
			// The flag is forwarded unchanged between focus and scaleFactor, which is its position
			// in the Java signature.
			__this.OnPinchEnd (chart, focus, flinging, scaleFactor);
		}

		IntPtr id_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;

		static Delegate cb_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		/// <summary>
		/// Five parameters: the two PointF descriptors after the chart become native_position and
		/// native_position2.
		/// </summary>
		static Delegate GetOnSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == null)
				cb_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_);
			return cb_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// position and position2 are two separate points from the same call. The connector does
		/// not tell them apart beyond keeping their order.
		/// </summary>
		static void n_OnSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position, IntPtr native_position2)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position2, JniHandleOwnership.DoNotTransfer);
			// The listener receives both points in the order Java passed them.
			__this.OnSecondTouchDown (chart, position, position2);
		}

		IntPtr id_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;

		static Delegate cb_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		/// <summary>
		/// Same five-argument shape as the second-touch-down getter, with a separate cached slot.
		/// </summary>
		static Delegate GetOnSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == null)
				cb_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_);
			return cb_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Mirrors the second-touch-down connector and forwards both points to the matching up
		/// method.
		/// </summary>
		static void n_OnSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position, IntPtr native_position2)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position2, JniHandleOwnership.DoNotTransfer);
			// Like the other callbacks, this is forwarded on its own, with no check that a
			// matching down call came first.
			__this.OnSecondTouchUp (chart, position, position2);
		}

		IntPtr id_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;

		static Delegate cb_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Handler for the simplest touch shape: one PointF after the chart, so four arguments in
		/// total.
		/// </summary>
		static Delegate GetOnSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Follows the same order of lookups as every connector: receiver first, then arguments in
		/// descriptor order.
		/// </summary>
		static void n_OnSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			// Forwards the touch point as Java gave it; no conversion to chart coordinates is done
			// here.
			__this.OnSingleTouchDown (chart, position);
		}

		IntPtr id_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		/// <summary>
		/// Cached separately from the single-touch-down delegate, although the shape is the same.
		/// </summary>
		static Delegate GetOnSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == null)
				cb_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_);
			return cb_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// Mirrors the single-touch-down connector, but forwards to the up method.
		/// </summary>
		static void n_OnSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			__this.OnSingleTouchUp (chart, position);
		}

		IntPtr id_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_;

		static Delegate cb_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		/// <summary>
		/// Two PointF descriptors, so the delegate takes five arguments, like the second-touch
		/// handlers.
		/// </summary>
		static Delegate GetOnSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Handler ()
		{
			if (cb_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == null)
				cb_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_);
			return cb_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// native_startPosition and native_endPosition map in order to the two PointF parameters of
		/// the Java method.
		/// </summary>
		static void n_OnSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_startPosition, IntPtr native_endPosition)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF startPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_startPosition, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF endPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_endPosition, JniHandleOwnership.DoNotTransfer);
			// The listener gets the start point first and the end point second, so the direction
			// of the swipe is preserved.
			__this.OnSwipe (chart, startPosition, endPosition);
		}

		IntPtr id_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_;

		static Delegate cb_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;
		/// <summary>
		/// Has the same boolean-in-the-middle shape as the pinch-end getter, so it uses the same
		/// Action type with bool in fifth place.
		/// </summary>
		static Delegate GetOnSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_Handler ()
		{
			if (cb_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ == null)
				cb_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_OnSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_);
			return cb_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;
		}

		/// <summary>
		/// velocity comes as a PointF object handle and is resolved like a position, while flinging
		/// needs no lookup.
		/// </summary>
		static void n_OnSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chart, IntPtr native_position, bool flinging, IntPtr native_velocity)
		{
			global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener __this = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChartOnGestureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.CalmeLia.Charts.IPelroriaChart chart = global::Java.Lang.Object.GetObject<global::Com.CalmeLia.Charts.IPelroriaChart> (native_chart, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF position = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_position, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF velocity = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_velocity, JniHandleOwnership.DoNotTransfer);
			// The managed listener receives the end position, the flinging flag and the velocity
			// in the order of the Java call.
			__this.OnSwipeEnd (chart, position, flinging, velocity);
		}

		IntPtr id_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_;

	}
}
