using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Consortium.Controls.Droid.Controls
{
	/// <summary>
	/// A time picker whose minutes turn in steps of the increment: CurrentMinute and the minute of
	/// TimeChanged are the step's index (index 3 with a 15-minute step is 45 minutes).
	/// </summary>
	public class IntervalTimePicker : TimePicker
	{
		public IntervalTimePicker(Context context) : base(context) { }
		public IntervalTimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected IntervalTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public int Increment { get; private set; } = 1;

		/// <summary>Sets the step; the minute shown becomes the index of its step, rounded down.</summary>
		public void SetIncrement(int increment)
		{
			Increment = Math.Max(1, increment);
			Minute = Minute / Increment;
		}
	}
}
