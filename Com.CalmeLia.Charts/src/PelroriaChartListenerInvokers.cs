/*
 * Forwards managed calls on the chart's listener interfaces to the Java objects that implement
 * them. Each invoker holds a Java listener's handle. Each method looks up the matching Java method
 * ID on first use, stores it in a static field, packs its arguments into a stack buffer and makes
 * a void JNI call on that handle. Nothing is returned to the caller, and a Java exception thrown
 * by the listener surfaces from CallVoidMethod as a managed exception. The gesture invoker covers
 * touch, double-tap, long-touch, pinch and swipe events; the other three each forward one
 * callback.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts {
	internal partial class IPelroriaChartOnGestureListenerInvoker {
		/// <summary>
		/// Calls the Java listener's onDoubleTapDown with the chart and the touch point.
		/// </summary>
		public unsafe void OnDoubleTapDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			// GetMethodID matches name and full signature on class_ref; a zero field means the
			// lookup has not happened yet.
			if (id_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onDoubleTapDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			// Arguments go in the order of the JNI signature: the chart first, then the position.
			JValue* __args = stackalloc JValue [2];
			// JValue takes the chart's Java handle, so the IPelroriaChart passed here reaches Java
			// as the wrapped Java chart object.
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			// Casting to Java.Lang.Object reaches the Handle of the Java listener this invoker
			// wraps, and the call is made on that object.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDoubleTapDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// OnDoubleTapUp, OnLongTouchDown/Up and OnSingleTouchDown/Up have the same shape as
		/// OnDoubleTapDown. Only the Java method name and its cached ID change.
		/// </summary>
		public unsafe void OnDoubleTapUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			if (id_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onDoubleTapUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDoubleTapUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		public unsafe void OnLongTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			if (id_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onLongTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLongTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		public unsafe void OnLongTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			if (id_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onLongTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLongTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// Four slots are needed. The three points go as startFocus, endFocus, scaleFactor,
		/// matching the three PointF entries of the signature in order.
		/// </summary>
		public unsafe void OnPinch (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF startFocus, global::Android.Graphics.PointF endFocus, global::Android.Graphics.PointF scaleFactor)
		{
			if (id_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onPinch", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (startFocus);
			__args [2] = new JValue (endFocus);
			__args [3] = new JValue (scaleFactor);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPinch_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_Landroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// The signature's Z marks the boolean, so flinging must stay in the third slot, between
		/// focus and scaleFactor. Reordering the buffer would pass a point where Java expects a
		/// boolean.
		/// </summary>
		public unsafe void OnPinchEnd (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF focus, bool flinging, global::Android.Graphics.PointF scaleFactor)
		{
			if (id_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ == IntPtr.Zero)
				id_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onPinchEnd", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;ZLandroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (focus);
			// The managed bool is carried as a JNI boolean value.
			__args [2] = new JValue (flinging);
			__args [3] = new JValue (scaleFactor);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPinchEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// Both touch points are passed after the chart, position before position2, as the two
		/// PointF arguments. OnSecondTouchUp below uses the same layout.
		/// </summary>
		public unsafe void OnSecondTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, global::Android.Graphics.PointF position2)
		{
			if (id_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSecondTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			__args [2] = new JValue (position2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSecondTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_, __args);
		}

		public unsafe void OnSecondTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, global::Android.Graphics.PointF position2)
		{
			if (id_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSecondTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			__args [2] = new JValue (position2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSecondTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_, __args);
		}

		public unsafe void OnSingleTouchDown (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			if (id_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSingleTouchDown", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSingleTouchDown_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		public unsafe void OnSingleTouchUp (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position)
		{
			if (id_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSingleTouchUp", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSingleTouchUp_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// startPosition and endPosition go in that order as the two PointF arguments after the
		/// chart.
		/// </summary>
		public unsafe void OnSwipe (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF startPosition, global::Android.Graphics.PointF endPosition)
		{
			if (id_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ == IntPtr.Zero)
				id_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSwipe", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;Landroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (startPosition);
			__args [2] = new JValue (endPosition);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSwipe_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_Landroid_graphics_PointF_, __args);
		}

		/// <summary>
		/// Same layout as OnPinchEnd (chart, point, boolean, point), except that the last point
		/// here is the velocity.
		/// </summary>
		public unsafe void OnSwipeEnd (global::Com.CalmeLia.Charts.IPelroriaChart chart, global::Android.Graphics.PointF position, bool flinging, global::Android.Graphics.PointF velocity)
		{
			if (id_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ == IntPtr.Zero)
				id_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_ = JNIEnv.GetMethodID (class_ref, "onSwipeEnd", "(Lcom/calmelia/charts/PelroriaChart;Landroid/graphics/PointF;ZLandroid/graphics/PointF;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (chart);
			__args [1] = new JValue (position);
			__args [2] = new JValue (flinging);
			__args [3] = new JValue (velocity);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSwipeEnd_Lcom_calmelia_charts_PelroriaChart_Landroid_graphics_PointF_ZLandroid_graphics_PointF_, __args);
		}
	}

	internal partial class IPelroriaChartOnTickMarkUpdateListenerInvoker {
		/// <summary>
		/// TickMark and Axis are passed as Java objects through their handles, in that order,
		/// matching the signature.
		/// </summary>
		public unsafe void OnUpdateTickMark (TickMark tickMark, Axis axis)
		{
			if (id_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_ == IntPtr.Zero)
				id_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_ = JNIEnv.GetMethodID (class_ref, "onUpdateTickMark", "(Lcom/calmelia/charts/TickMark;Lcom/calmelia/charts/Axis;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (tickMark);
			__args [1] = new JValue (axis);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_, __args);
		}
	}

	internal partial class IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker {
		/// <summary>
		/// GetMethodID matches the name and signature together. This signature names Crosshair as
		/// the first parameter, followed by the three DataPoint values, and its ID is kept in its
		/// own field.
		/// </summary>
		public unsafe void OnTrackingInfoChanged (Crosshair crosshair, DataPoint dataPoint, DataPoint dataPointPosition, DataPoint interpolatedDataPointPosition)
		{
			if (id_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ == IntPtr.Zero)
				id_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ = JNIEnv.GetMethodID (class_ref, "onTrackingInfoChanged", "(Lcom/calmelia/charts/Crosshair;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;)V");
			// Four slots: the crosshair, then dataPoint, dataPointPosition and
			// interpolatedDataPointPosition.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (crosshair);
			__args [1] = new JValue (dataPoint);
			__args [2] = new JValue (dataPointPosition);
			__args [3] = new JValue (interpolatedDataPointPosition);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_, __args);
		}
	}

	internal partial class IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker {
		/// <summary>
		/// Mirrors the crosshair invoker with Tooltip as the first parameter. The three DataPoint
		/// arguments keep the order dataPoint, dataPointPosition, interpolatedDataPointPosition.
		/// </summary>
		public unsafe void OnTrackingInfoChanged (Tooltip tooltip, DataPoint dataPoint, DataPoint dataPointPosition, DataPoint interpolatedDataPointPosition)
		{
			if (id_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ == IntPtr.Zero)
				id_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_ = JNIEnv.GetMethodID (class_ref, "onTrackingInfoChanged", "(Lcom/calmelia/charts/Tooltip;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (tooltip);
			__args [1] = new JValue (dataPoint);
			__args [2] = new JValue (dataPointPosition);
			__args [3] = new JValue (interpolatedDataPointPosition);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_, __args);
		}
	}
}
