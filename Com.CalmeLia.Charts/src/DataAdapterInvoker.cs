/*
 * Wraps an existing Java com/calmelia/charts/DataAdapter reference in an internal managed class,
 * passing the handle and its ownership mode straight to the DataAdapter base.
 */
using System;

using Android.Runtime;

using Java.Interop;
using Java.Lang;

namespace Com.CalmeLia.Charts {

	[global::Android.Runtime.Register ("com/calmelia/charts/DataAdapter", DoNotGenerateAcw=true)]
	internal class DataAdapterInvoker : global::Com.CalmeLia.Charts.DataAdapter {

		public DataAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{

		}

		protected override global::System.Type ThresholdType
		{
			get { return typeof (DataAdapterInvoker); }
		}
	}
}
