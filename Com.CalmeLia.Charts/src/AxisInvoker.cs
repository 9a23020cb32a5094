/*
 * Lets the runtime wrap any Java com/calmelia/charts/Axis instance in a concrete managed object,
 * reporting AxisInvoker as its threshold type.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Text;

namespace Com.CalmeLia.Charts
{
	[Register ("com/calmelia/charts/Axis", DoNotGenerateAcw=true)]
	internal class AxisInvoker : Axis
	{
		public AxisInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisInvoker); }
		}
	}
}
