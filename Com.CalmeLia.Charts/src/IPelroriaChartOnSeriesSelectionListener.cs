/*
 * Binds a Java listener with two selection callbacks, one for a point and one for a whole series.
 * An implementer must supply both methods, because this interface gives neither a default body.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnSeriesSelectionListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnSeriesSelectionListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnSeriesSelectionListenerInvoker")]
	public interface IPelroriaChartOnSeriesSelectionListener : IJavaObject, IDisposable {

		[Register ("onPointSelectionStateChanged", "(Lcom/calmelia/charts/Series;I)V", "GetOnPointSelectionStateChanged_Lcom_calmelia_charts_Series_IHandler:Com.CalmeLia.Charts.IPelroriaChartOnSeriesSelectionListenerInvoker, Com.CalmeLia.Charts")]
		void OnPointSelectionStateChanged (Series p0, int p1);

		/// <summary>
		/// Series-level counterpart that takes only the Series. Its Register handler name differs
		/// from the point method's, so each Java callback reaches its own managed method.
		/// </summary>
		[Register ("onSeriesSelectionStateChanged", "(Lcom/calmelia/charts/Series;)V", "GetOnSeriesSelectionStateChanged_Lcom_calmelia_charts_Series_Handler:Com.CalmeLia.Charts.IPelroriaChartOnSeriesSelectionListenerInvoker, Com.CalmeLia.Charts")]
		void OnSeriesSelectionStateChanged (Series p0);
	}
}
