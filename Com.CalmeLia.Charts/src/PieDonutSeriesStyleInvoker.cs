/*
 * Internal wrapper registered under the PieDonutSeriesStyle Java name, used to wrap existing Java
 * objects by handle. Overriding ThresholdType with its own type makes each invoker instance's
 * GetType() equal ThresholdType.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Graphics;
using Android.Graphics.Drawables;
using Com.CalmeLia.Charts;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/PieDonutSeriesStyle", DoNotGenerateAcw=true)]
	internal class PieDonutSeriesStyleInvoker : global::Com.CalmeLia.Charts.PieDonutSeriesStyle {

		/// <summary>
		/// Passes the handle and ownership choice straight to the PieDonutSeriesStyle constructor
		/// without creating a Java object.
		/// </summary>
		public PieDonutSeriesStyleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutSeriesStyleInvoker); }
		}
	}
}
