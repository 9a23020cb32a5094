/*
 * Maps a bound boolean to a text color: true gives red and false gives black.
 */
using Android.Graphics;
using Consortium.Client.Core;
using Consortium.Client.Droid;

namespace CalnoTec.Droid.MGR.Converters
{
    public class RedTextColorConverter : BindingValueConverter<bool, Color>
    {
		protected override Color Convert(bool source, object parameter)
		{
			if (source)
			{
				return Color.Red;
			}
			else
			{
				return Color.Black;
			}
		}
	}
}
