using Android.Content;
using Android.Util;
using Android.Views;

namespace CalnoTec.Droid.Shared.Controls
{
	/// <summary>The border drawn around a fixed shift in a schedule row; its cell sizes it through its layout parameters.</summary>
	public class FixedShiftBorder : View
	{
		public FixedShiftBorder(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
