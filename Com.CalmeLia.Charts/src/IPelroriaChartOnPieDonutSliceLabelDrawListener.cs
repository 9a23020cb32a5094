/*
 * Binds the Java slice-label drawing callback as a .NET interface. Because it extends IJavaObject,
 * an implementer needs a Java peer, usually by deriving from Java.Lang.Object, before the object
 * can be handed to Java.
 */
using System;
using Android.Runtime;
using Android.Graphics;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnPieDonutSliceLabelDrawListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnPieDonutSliceLabelDrawListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceLabelDrawListenerInvoker")]
	public interface IPelroriaChartOnPieDonutSliceLabelDrawListener : IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature lists Canvas, PieDonutSlice, Rect and PieDonutSeries in that order and
		/// returns void. The C# parameters must stay in this same order to match it.
		/// </summary>
		[Register ("onDrawLabel", "(Landroid/graphics/Canvas;Lcom/calmelia/charts/PieDonutSlice;Landroid/graphics/Rect;Lcom/calmelia/charts/PieDonutSeries;)V", "GetOnDrawLabel_Landroid_graphics_Canvas_Lcom_calmelia_charts_PieDonutSlice_Landroid_graphics_Rect_Lcom_calmelia_charts_PieDonutSeries_Handler:Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceLabelDrawListenerInvoker, Com.CalmeLia.Charts")]
		void OnDrawLabel (Canvas canvas, PieDonutSlice slice, Rect labelBackgroundRect, PieDonutSeries series);
	}
}
