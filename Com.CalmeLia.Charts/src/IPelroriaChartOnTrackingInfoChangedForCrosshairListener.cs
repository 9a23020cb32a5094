/*
 * Binds the Java crosshair tracking callback. Its Java method name is the same as the tooltip
 * listener's, so the two are told apart only by their Register type names and JNI signatures.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnTrackingInfoChangedForCrosshairListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForCrosshairListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker")]
	public interface IPelroriaChartOnTrackingInfoChangedForCrosshairListener : IJavaObject, IDisposable {

		/// <summary>
		/// Three DataPoint arguments follow the Crosshair, in the same order as the JNI signature.
		/// They share one type, so dataPoint, dataPointPosition and interpolatedDataPointPosition
		/// can be swapped without a compile error; their order must be kept.
		/// </summary>
		[Register ("onTrackingInfoChanged", "(Lcom/calmelia/charts/Crosshair;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;)V", "GetOnTrackingInfoChanged_Lcom_calmelia_charts_Crosshair_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Handler:Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForCrosshairListenerInvoker, Com.CalmeLia.Charts")]
		void OnTrackingInfoChanged (Crosshair crosshair, DataPoint dataPoint, DataPoint dataPointPosition, DataPoint interpolatedDataPointPosition);
	}
}
