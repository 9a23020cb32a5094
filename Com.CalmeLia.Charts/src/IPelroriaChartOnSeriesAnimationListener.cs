/*
 * Binds the Java callback interface for finished series animations so that a .NET class can
 * implement it and be passed to Java.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnSeriesAnimationListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnSeriesAnimationListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnSeriesAnimationListenerInvoker")]
	public interface IPelroriaChartOnSeriesAnimationListener : IJavaObject, IDisposable {

		/// <summary>
		/// Binds to Java onSeriesAnimationFinished, which takes one Series and returns void. The
		/// connector string names the handler getter on the Invoker that routes the Java call to
		/// this method.
		/// </summary>
		[Register ("onSeriesAnimationFinished", "(Lcom/calmelia/charts/Series;)V", "GetOnSeriesAnimationFinished_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartOnSeriesAnimationListenerInvoker, Com.CalmeLia.Charts")]
		void OnSeriesAnimationFinished (Series p0);
	}
}
