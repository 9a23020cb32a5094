/*
 * Turns a bound boolean into a value text color, returning red for true and black for false.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
	public class RedTextValueColorConverter : BindingValueConverter<bool, Color>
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
