/*
 * Binds the Java tooltip tracking callback, the Tooltip-first twin of the crosshair listener, so
 * that a .NET class can implement it.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnTrackingInfoChangedForTooltipListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnTrackingInfoChangedForTooltipListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker")]
	public interface IPelroriaChartOnTrackingInfoChangedForTooltipListener : IJavaObject, IDisposable {

		/// <summary>
		/// The signature takes a Tooltip and three DataPoint values and returns void. The handler
		/// string includes Tooltip in its name, which keeps it distinct from the crosshair handler
		/// bound to the same Java method name.
		/// </summary>
		[Register ("onTrackingInfoChanged", "(Lcom/calmelia/charts/Tooltip;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;Lcom/calmelia/charts/DataPoint;)V", "GetOnTrackingInfoChanged_Lcom_calmelia_charts_Tooltip_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Lcom_calmelia_charts_DataPoint_Handler:Com.CalmeLia.Charts.IPelroriaChartOnTrackingInfoChangedForTooltipListenerInvoker, Com.CalmeLia.Charts")]
		void OnTrackingInfoChanged (Tooltip tooltip, DataPoint dataPoint, DataPoint dataPointPosition, DataPoint interpolatedDataPointPosition);
	}
}
