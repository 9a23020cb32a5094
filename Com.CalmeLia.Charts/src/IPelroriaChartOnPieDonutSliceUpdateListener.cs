/*
 * Exposes the Java slice-update callback to .NET. The Invoker named in the Register attribute is
 * the type that wraps a Java object implementing this interface when that object reaches managed
 * code.
 */
using System;
using Android.Runtime;
using Android.Graphics;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnPieDonutSliceUpdateListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnPieDonutSliceUpdateListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceUpdateListenerInvoker")]
	public interface IPelroriaChartOnPieDonutSliceUpdateListener : IJavaObject, IDisposable {

		/// <summary>
		/// Receives a slice and a series in the order given by the JNI signature, and returns
		/// nothing to Java.
		/// </summary>
		[Register ("onUpdateSlice", "(Lcom/calmelia/charts/PieDonutSlice;Lcom/calmelia/charts/PieDonutSeries;)V", "GetOnUpdateSlice_Lcom_calmelia_charts_PieDonutSlice_Lcom_calmelia_charts_PieDonutSeries_Handler:Com.CalmeLia.Charts.IPelroriaChartOnPieDonutSliceUpdateListenerInvoker, Com.CalmeLia.Charts")]
		void OnUpdateSlice (PieDonutSlice slice, PieDonutSeries series);
	}
}
