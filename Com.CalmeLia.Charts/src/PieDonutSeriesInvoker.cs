/*
 * Concrete internal wrapper registered under the PieDonutSeries Java name, built from an existing
 * handle. ThresholdType returns the invoker's own type, so an invoker's GetType() matches it.
 */
using System;
using Android.Runtime;
using Com.CalmeLia.Charts;

namespace Com.CalmeLia.Charts {
	[global::Android.Runtime.RegisterAttribute ("com/calmelia/charts/PieDonutSeries", DoNotGenerateAcw=true)]
	internal class PieDonutSeriesInvoker : global::Com.CalmeLia.Charts.PieDonutSeries {

		/// <summary>
		/// Only wraps a handle it is given; it never creates a Java object.
		/// </summary>
		public PieDonutSeriesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieDonutSeriesInvoker); }
		}

	}
}
