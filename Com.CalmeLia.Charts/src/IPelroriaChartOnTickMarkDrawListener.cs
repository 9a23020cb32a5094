/*
 * Binds the Java tick-mark drawing callback. A .NET implementer receives a canvas, a tick mark,
 * two rectangles and the axis.
 */
using System;
using Android.Runtime;
using Android.Graphics;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnTickMarkDrawListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnTickMarkDrawListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnTickMarkDrawListenerInvoker")]
	public interface IPelroriaChartOnTickMarkDrawListener : IJavaObject, IDisposable {

		/// <summary>
		/// Parameter order follows the JNI signature: Canvas, TickMark, two Rect values, then Axis.
		/// Both rectangles have the same type, so swapping labelBackgroundRect and tickMarkRect
		/// would still compile; keep them in the signature's order.
		/// </summary>
		[Register ("onDrawTickMark", "(Landroid/graphics/Canvas;Lcom/calmelia/charts/TickMark;Landroid/graphics/Rect;Landroid/graphics/Rect;Lcom/calmelia/charts/Axis;)V", "GetOnDrawTickMark_Landroid_graphics_Canvas_Lcom_calmelia_charts_TickMark_Landroid_graphics_Rect_Landroid_graphics_Rect_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartOnTickMarkDrawListenerInvoker, Com.CalmeLia.Charts")]
		void OnDrawTickMark (Canvas canvas, TickMark tickMark, Rect labelBackgroundRect, Rect tickMarkRect, Axis axis);
	}
}
