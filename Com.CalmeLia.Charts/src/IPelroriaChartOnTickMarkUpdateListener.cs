/*
 * Binds the Java tick-mark update callback as a .NET interface whose Java peer comes from
 * IJavaObject.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnTickMarkUpdateListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnTickMarkUpdateListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnTickMarkUpdateListenerInvoker")]
	public interface IPelroriaChartOnTickMarkUpdateListener : IJavaObject, IDisposable {

		/// <summary>
		/// Takes a TickMark and an Axis and returns void. The connector names a handler getter on
		/// the Invoker type in this assembly.
		/// </summary>
		[Register ("onUpdateTickMark", "(Lcom/calmelia/charts/TickMark;Lcom/calmelia/charts/Axis;)V", "GetOnUpdateTickMark_Lcom_calmelia_charts_TickMark_Lcom_calmelia_charts_Axis_Handler:Com.CalmeLia.Charts.IPelroriaChartOnTickMarkUpdateListenerInvoker, Com.CalmeLia.Charts")]
		void OnUpdateTickMark (TickMark tickMark, Axis axis);
	}
}
