/*
 * Gives the runtime a concrete Series type to wrap Java Series objects. ThresholdType equals
 * GetType() for these instances.
 */
using System;
using Android.Runtime;

namespace Com.CalmeLia.Charts
{
	[global::Android.Runtime.Register ("com/calmelia/charts/Series", DoNotGenerateAcw=true)]
	internal class SeriesInvoker : Series {

		public SeriesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SeriesInvoker); }
		}

	}
}
