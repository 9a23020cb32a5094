/*
 * Picker view that adds nothing to the base picker; its parameterless constructor has an empty
 * body.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Views
{
    public class WfmPickerView : PickerView
    {
        public WfmPickerView()
        {
        }
    }
}
