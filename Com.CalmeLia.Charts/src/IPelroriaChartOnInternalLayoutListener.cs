/*
 * Declares a .NET interface that Register binds to the Java nested interface
 * OnInternalLayoutListener. The Invoker type named in the attribute wraps Java objects that
 * implement it so managed code can use them.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnInternalLayoutListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnInternalLayoutListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnInternalLayoutListenerInvoker")]
	public interface IPelroriaChartOnInternalLayoutListener : IJavaObject, IDisposable {

		/// <summary>
		/// Binds to Java onInternalLayout, which takes the chart as its single argument and returns
		/// void, as its JNI signature shows.
		/// </summary>
		[Register ("onInternalLayout", "(Lcom/calmelia/charts/PelroriaChart;)V", "GetOnInternalLayout_Lcom_calmelia_charts_PelroriaChart_Handler:Com.CalmeLia.Charts.IPelroriaChartOnInternalLayoutListenerInvoker, Com.CalmeLia.Charts")]
		void OnInternalLayout (IPelroriaChart p0);
	}
}
