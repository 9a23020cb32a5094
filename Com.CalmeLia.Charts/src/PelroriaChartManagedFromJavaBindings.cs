/*
 * Lets .NET code and Java code exchange three chart listener callbacks: tick-mark updates, and
 * tracking-info changes for a crosshair and for a tooltip. Each callback has three parts. An
 * Invoker checks the class of a Java listener object and wraps it for managed callers. A static n_
 * method receives raw JNI handles from Java, wraps them as managed peers and calls the managed
 * interface method. An Implementor exists on the Java side and turns each call into an
 * EventHandler invocation carrying an EventArgs object. Each Invoker keeps a class reference and a
 * cached callback delegate shared by all its instances, plus one global class reference per
 * instance until Dispose.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[global::Android.Runtime.Register ("com/calmelia/charts/PelroriaChart$OnTickMarkUpdateListener", DoNotGenerateAcw=true)]
	internal partial class IPelroriaChartOnTickMarkUpdateListenerInvoker : global::Java.Lang.Object, IPelroriaChartOnTickMarkUpdateListener {

		/// <summary>
		/// Resolved once, when the type is initialized. Validate checks every incoming handle
		/// against it, so it has to name the listener interface itself rather than any class that
		/// implements it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calmelia/charts/PelroriaChart$OnTickMarkUpdateListener");

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object. The constructor takes
		/// it, Dispose releases it, and ThresholdClass reports it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject with a version typed to this listener interface. The
		/// transfer value decides whether the caller's JNI reference is taken over or left with the
		/// caller.
		/// </summary>
		public static new IPelroriaChartOnTickMarkUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelroriaChartOnTickMarkUpdateListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base initializer, before the base constructor stores the handle. A Java
		/// object that does not implement the listener therefore fails at once with
		/// InvalidCastException naming its actual class, and no half-built wrapper is left behind.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.calmelia.charts.PelroriaChart.OnTickMarkUpdateListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base disposal and then zeroes the field, so a repeated
		/// Dispose skips the DeleteGlobalRef call.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPelroriaChartOnTickMarkUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which only lasts for the current JNI
			// frame. It is promoted to a global reference, and the local one is deleted straight
			// away so it does not occupy a local reference slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the object's concrete Java class rather than java_class_ref, so lookups made
		/// through the base type resolve against the class that really implements the listener.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelroriaChartOnTickMarkUpdateListenerInvoker); }
		}


		/// <summary>
		/// Shared by all instances of this invoker; it is created on first request and then reused.
		/// </summary>
		static Delegate cb_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_;
		/// <summary>
		/// Wraps n_OnUpdateTickMark with JNINativeWrapper.CreateDelegate on the first call and
		/// returns the same delegate on every later call. The Action type lists four IntPtr
		/// parameters (environment, receiver and two arguments), matching the n_ method's
		/// signature.
		/// </summary>
		static Delegate GetOnUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_Handler ()
		{
			if (cb_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_ == null)
				cb_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_);
			return cb_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_;
		}

		/// <summary>
		/// Entry point for calls arriving from Java. jnienv and native__this identify the
		/// environment and the receiver, and the other two values are JNI handles for the
		/// arguments. Every handle is wrapped with DoNotTransfer, so the references stay owned by
		/// the caller and are not deleted here.
		/// </summary>
		static void n_OnUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tickMark, IntPtr native_axis)
		{
			// Resolves the receiver to its managed peer. The call then goes through the interface,
			// so any managed implementation, the Implementor below included, receives it.
			var __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.IPelroriaChartOnTickMarkUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tickMark = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.TickMark> (native_tickMark, JniHandleOwnership.DoNotTransfer);
			var axis = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.Axis> (native_axis, JniHandleOwnership.DoNotTransfer);
			__this.OnUpdateTickMark (tickMark, axis);
		}
#pragma warning disable 169
		IntPtr id_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_;
#pragma warning restore 169
	}
	/// <summary>
	/// Holds the two arguments of one tick-mark update exactly as they were passed, with no checks,
	/// and exposes them through read-only properties.
	/// </summary>
	public class PelroriaChartOnTickMarkUpdateEventArgs : global::System.EventArgs {
		public PelroriaChartOnTickMarkUpdateEventArgs (global::Com.CalmeLia.Charts.TickMark tickMark, global::Com.CalmeLia.Charts.Axis axis)
		{
			this.tickMark = tickMark;
			this.axis = axis;
		}


		global::Com.CalmeLia.Charts.TickMark tickMark;
		public global::Com.CalmeLia.Charts.TickMark TickMark {
			get { return tickMark; }
		}

		global::Com.CalmeLia.Charts.Axis axis;
		public global::Com.CalmeLia.Charts.Axis Axis {
			get { return axis; }
		}
	}

	/// <summary>
	/// A Java-visible object that forwards each listener call to its Handler. The Register name and
	/// the class name passed to StartCreateInstance are the same string and must stay equal.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/calmelia/charts/PelroriaChart_OnTickMarkUpdateListenerImplementor")]
	internal sealed class IPelroriaChartOnTickMarkUpdateListenerImplementor : global::Java.Lang.Object, IPelroriaChartOnTickMarkUpdateListener {
		/// <summary>
		/// Reported as the sender of every raised event; set once in the constructor.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance allocates the Java object and hands its local reference to the base,
		/// which takes ownership through TransferLocalRef. FinishCreateInstance then runs the
		/// no-argument ()V constructor on that handle.
		/// </summary>
		public IPelroriaChartOnTickMarkUpdateListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calmelia/charts/PelroriaChart_OnTickMarkUpdateListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A public field, so callers can combine delegates with += and -=. Once it is null again,
		/// __IsEmpty reports the implementor as holding no handlers.
		/// </summary>
		public EventHandler<PelroriaChartOnTickMarkUpdateEventArgs> Handler;
		public void OnUpdateTickMark (global::Com.CalmeLia.Charts.TickMark tickMark, global::Com.CalmeLia.Charts.Axis axis)
		{
			// Handler is read into a local once, so the null check and the call use the same
			// delegate even if the field changes in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PelroriaChartOnTickMarkUpdateEventArgs (tickMark, axis));
		}

		/// <summary>
		/// True when no handler is attached. Passing a null value throws NullReferenceException.
		/// </summary>
		internal static bool __IsEmpty (IPelroriaChartOnTickMarkUpdateListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	[global::Android.Runtime.Register ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForCrosshairListener", DoNotGenerateAcw=true)]
	internal partial class IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker : global::Java.Lang.Object, IPelroriaChartOnTrackingInfoChangedForCrosshairListener {

		/// <summary>
		/// Same role as in the tick-mark invoker, but for the crosshair tracking listener
		/// interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForCrosshairListener");

		IntPtr class_ref;

		public static new IPelroriaChartOnTrackingInfoChangedForCrosshairListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelroriaChartOnTrackingInfoChangedForCrosshairListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose class does not implement the crosshair listener, before the base
		/// constructor stores them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.calmelia.charts.PelroriaChart.OnTrackingInfoChangedForCrosshairListener"));
			return handle;
		}

		/// <summary>
		/// Same release order as the tick-mark invoker: global reference first, then the field is
		/// zeroed, then base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs through the base initializer. Only after that is Handle usable for
		/// fetching the object's class.
		/// </summary>
		public IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker); }
		}


		/// <summary>
		/// One delegate per invoker type, cached across all instances.
		/// </summary>
		static Delegate cb_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
		/// <summary>
		/// The Action here has six IntPtr parameters: environment, receiver and four arguments. Its
		/// arity must match n_OnTrackingInfoChanged, or the cast fails to compile.
		/// </summary>
		static Delegate GetOnTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Handler ()
		{
			if (cb_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ == null)
				cb_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_);
			return cb_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
		}

		/// <summary>
		/// Receives four argument handles from Java. The three DataPoint handles are wrapped in the
		/// order dataPoint, dataPointPosition, interpolatedDataPointPosition, and that order has to
		/// match the Java parameter order, since all three share one type and a swap would go
		/// unnoticed.
		/// </summary>
		static void n_OnTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crosshair, IntPtr native_dataPoint, IntPtr native_dataPointPosition, IntPtr native_interpolatedDataPointPosition)
		{
			// DoNotTransfer on every wrap leaves the receiver and argument references owned by the
			// Java caller.
			var __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForCrosshairListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var crosshair = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.Crosshair> (native_crosshair, JniHandleOwnership.DoNotTransfer);
			var dataPoint = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_dataPoint, JniHandleOwnership.DoNotTransfer);
			var dataPointPosition = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_dataPointPosition, JniHandleOwnership.DoNotTransfer);
			var interpolatedDataPointPosition = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_interpolatedDataPointPosition, JniHandleOwnership.DoNotTransfer);
			__this.OnTrackingInfoChanged (crosshair, dataPoint, dataPointPosition, interpolatedDataPointPosition);
		}
#pragma warning disable 169
		IntPtr id_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
#pragma warning restore 169
	}

	/// <summary>
	/// Carries one crosshair tracking change. The three DataPoint values are kept in separate
	/// fields and are never merged or compared.
	/// </summary>
	public class PelroriaChartOnTrackingInfoChangedForCrosshairEventArgs : global::System.EventArgs {
		public PelroriaChartOnTrackingInfoChangedForCrosshairEventArgs (global::Com.CalmeLia.Charts.Crosshair crosshair, global::Com.CalmeLia.Charts.DataPoint dataPoint, global::Com.CalmeLia.Charts.DataPoint dataPointPosition, global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition)
		{
			this.crosshair = crosshair;
			this.dataPoint = dataPoint;
			this.dataPointPosition = dataPointPosition;
			this.interpolatedDataPointPosition = interpolatedDataPointPosition;
		}


		global::Com.CalmeLia.Charts.Crosshair crosshair;
		public global::Com.CalmeLia.Charts.Crosshair Crosshair {
			get { return crosshair; }
		}

		global::Com.CalmeLia.Charts.DataPoint dataPoint;
		public global::Com.CalmeLia.Charts.DataPoint DataPoint {
			get { return dataPoint; }
		}

		global::Com.CalmeLia.Charts.DataPoint dataPointPosition;
		public global::Com.CalmeLia.Charts.DataPoint DataPointPosition {
			get { return dataPointPosition; }
		}

		global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition;
		public global::Com.CalmeLia.Charts.DataPoint InterpolatedDataPointPosition {
			get { return interpolatedDataPointPosition; }
		}
	}

	/// <summary>
	/// Java-side counterpart that turns crosshair tracking calls into Handler events; its Register
	/// name must match the class passed to StartCreateInstance.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/calmelia/charts/PelroriaChart_OnTrackingInfoChangedForCrosshairListenerImplementor")]
	internal sealed class IPelroriaChartOnTrackingInfoChangedForCrosshairListenerImplementor : global::Java.Lang.Object, IPelroriaChartOnTrackingInfoChangedForCrosshairListener {
		object sender;

		/// <summary>
		/// Allocation and construction are split, as in the tick-mark implementor, with the ()V
		/// signature for the no-argument constructor.
		/// </summary>
		public IPelroriaChartOnTrackingInfoChangedForCrosshairListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calmelia/charts/PelroriaChart_OnTrackingInfoChangedForCrosshairListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Left null until a handler is attached, in which case calls from Java are silently
		/// dropped.
		/// </summary>
		public EventHandler<PelroriaChartOnTrackingInfoChangedForCrosshairEventArgs> Handler;
		public void OnTrackingInfoChanged (global::Com.CalmeLia.Charts.Crosshair crosshair, global::Com.CalmeLia.Charts.DataPoint dataPoint, global::Com.CalmeLia.Charts.DataPoint dataPointPosition, global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition)
		{
			// The local copy keeps the null check and the invocation consistent if Handler is
			// reassigned concurrently.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PelroriaChartOnTrackingInfoChangedForCrosshairEventArgs (crosshair, dataPoint, dataPointPosition, interpolatedDataPointPosition));
		}

		/// <summary>
		/// True when the implementor has no handler attached.
		/// </summary>
		internal static bool __IsEmpty (IPelroriaChartOnTrackingInfoChangedForCrosshairListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

	[global::Android.Runtime.Register ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForTooltipListener", DoNotGenerateAcw=true)]
	internal partial class IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker : global::Java.Lang.Object, IPelroriaChartOnTrackingInfoChangedForTooltipListener {

		/// <summary>
		/// Resolved once per type. Validate compares every wrapped handle against this tooltip
		/// listener class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForTooltipListener");

		IntPtr class_ref;

		public static new IPelroriaChartOnTrackingInfoChangedForTooltipListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPelroriaChartOnTrackingInfoChangedForTooltipListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming both the actual Java class and the expected tooltip
		/// listener type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.calmelia.charts.PelroriaChart.OnTrackingInfoChangedForTooltipListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only if it is still set, then zeroes it so a repeated
		/// call does nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is taken after validation and kept as a global reference for the
		/// life of the wrapper.
		/// </summary>
		public IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Method lookups use the implementing class, not the interface class held in
		/// java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker); }
		}


		static Delegate cb_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
		/// <summary>
		/// Creates the wrapper delegate lazily; later calls return the cached instance.
		/// </summary>
		static Delegate GetOnTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Handler ()
		{
			if (cb_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ == null)
				cb_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_);
			return cb_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
		}

		/// <summary>
		/// Same layout as the crosshair callback, except the first argument is a Tooltip handle.
		/// The three DataPoint handles must keep the Java parameter order.
		/// </summary>
		static void n_OnTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tooltip, IntPtr native_dataPoint, IntPtr native_dataPointPosition, IntPtr native_interpolatedDataPointPosition)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForTooltipListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tooltip = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.Tooltip> (native_tooltip, JniHandleOwnership.DoNotTransfer);
			var dataPoint = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_dataPoint, JniHandleOwnership.DoNotTransfer);
			var dataPointPosition = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_dataPointPosition, JniHandleOwnership.DoNotTransfer);
			var interpolatedDataPointPosition = global::Java.Lang.Object.GetObject<Com.CalmeLia.Charts.DataPoint> (native_interpolatedDataPointPosition, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so a managed listener and the Implementor are
			// handled the same way.
			__this.OnTrackingInfoChanged (tooltip, dataPoint, dataPointPosition, interpolatedDataPointPosition);
		}
#pragma warning disable 169
		IntPtr id_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_;
#pragma warning restore 169
	}

	/// <summary>
	/// Holds the tooltip and the three DataPoint values of one tracking change exactly as passed.
	/// </summary>
	public class PelroriaChartOnTrackingInfoChangedForTooltipEventArgs : global::System.EventArgs {
		public PelroriaChartOnTrackingInfoChangedForTooltipEventArgs (global::Com.CalmeLia.Charts.Tooltip tooltip, global::Com.CalmeLia.Charts.DataPoint dataPoint, global::Com.CalmeLia.Charts.DataPoint dataPointPosition, global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition)
		{
			this.tooltip = tooltip;
			this.dataPoint = dataPoint;
			this.dataPointPosition = dataPointPosition;
			this.interpolatedDataPointPosition = interpolatedDataPointPosition;
		}


		global::Com.CalmeLia.Charts.Tooltip tooltip;
		public global::Com.CalmeLia.Charts.Tooltip Tooltip {
			get { return tooltip; }
		}

		global::Com.CalmeLia.Charts.DataPoint dataPoint;
		public global::Com.CalmeLia.Charts.DataPoint DataPoint {
			get { return dataPoint; }
		}

		global::Com.CalmeLia.Charts.DataPoint dataPointPosition;
		public global::Com.CalmeLia.Charts.DataPoint DataPointPosition {
			get { return dataPointPosition; }
		}

		global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition;
		public global::Com.CalmeLia.Charts.DataPoint InterpolatedDataPointPosition {
			get { return interpolatedDataPointPosition; }
		}
	}

	/// <summary>
	/// Java-side object for the tooltip listener that forwards each call to Handler along with the
	/// stored sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/calmelia/charts/PelroriaChart_OnTrackingInfoChangedForTooltipListenerImplementor")]
	internal sealed class IPelroriaChartOnTrackingInfoChangedForTooltipListenerImplementor : global::Java.Lang.Object, IPelroriaChartOnTrackingInfoChangedForTooltipListener {
		object sender;

		/// <summary>
		/// The base takes ownership of the local reference from StartCreateInstance before
		/// FinishCreateInstance runs the ()V constructor.
		/// </summary>
		public IPelroriaChartOnTrackingInfoChangedForTooltipListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calmelia/charts/PelroriaChart_OnTrackingInfoChangedForTooltipListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// A multicast delegate field; every attached handler receives the same EventArgs instance
		/// for one call.
		/// </summary>
		public EventHandler<PelroriaChartOnTrackingInfoChangedForTooltipEventArgs> Handler;
		public void OnTrackingInfoChanged (global::Com.CalmeLia.Charts.Tooltip tooltip, global::Com.CalmeLia.Charts.DataPoint dataPoint, global::Com.CalmeLia.Charts.DataPoint dataPointPosition, global::Com.CalmeLia.Charts.DataPoint interpolatedDataPointPosition)
		{
			// Reading Handler once means a handler removed mid-call may still run for that one
			// event.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PelroriaChartOnTrackingInfoChangedForTooltipEventArgs (tooltip, dataPoint, dataPointPosition, interpolatedDataPointPosition));
		}

		/// <summary>
		/// Reports whether the tooltip implementor has no handler attached.
		/// </summary>
		internal static bool __IsEmpty (IPelroriaChartOnTrackingInfoChangedForTooltipListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
