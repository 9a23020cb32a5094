/*
 * Subclasses the library's IntervalTimePicker without changes, giving layouts a type of the app's
 * own. The IntPtr constructor lets the runtime wrap an existing Java instance.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Consortium.Controls.Droid.Controls;

namespace CalnoTec.Droid.Shared.Controls
{
    /// <summary>The app's interval time picker, placed by its layouts.</summary>
    public class WFMIntervalTimePicker : IntervalTimePicker
    {
        public WFMIntervalTimePicker(Context context) : base(context) { }
        public WFMIntervalTimePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected WFMIntervalTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
