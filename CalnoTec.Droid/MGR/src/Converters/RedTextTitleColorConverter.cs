/*
 * Maps a bound boolean to a title color: red when true, otherwise a fixed hex-parsed color.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
	public class RedTextTitleColorConverter : BindingValueConverter<bool, Color>
    {
		protected override Color Convert(bool source, object parameter)
		{
			return source ? Color.Red : Color.ParseColor("#004386");
		}
	}
}
