/*
 * Binds the Java snapshot-completion callback so that a .NET object can receive the result as an
 * Android Bitmap.
 */
using System;
using Android.Runtime;
using Android.Graphics;

namespace Com.CalmeLia.Charts
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calmelia.charts']/interface[@name='PelroriaChart.OnSnapshotDoneListener']"
	[Register ("com/calmelia/charts/PelroriaChart$OnSnapshotDoneListener", "", "Com.CalmeLia.Charts.IPelroriaChartOnSnapshotDoneListenerInvoker")]
	public interface IPelroriaChartOnSnapshotDoneListener : IJavaObject, IDisposable {

		/// <summary>
		/// Takes the Android Bitmap passed from Java, which matches the single Bitmap parameter in
		/// the signature, and returns void.
		/// </summary>
		[Register ("onSnapshotDone", "(Landroid/graphics/Bitmap;)V", "GetOnSnapshotDone_Landroid_graphics_Bitmap_Handler:Com.CalmeLia.Charts.IPelroriaChartOnSnapshotDoneListenerInvoker, Com.CalmeLia.Charts")]
		void OnSnapshotDone (Bitmap bitmap);
	}
}
