/*
 * Gives an opaque orange for false. For true it gives the same orange with its alpha cut to a
 * third, so 255 becomes 85.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
    public class EditShiftMinorExceptionsBackgroundColourConverter : BindingValueConverter<bool, Color>
    {
        protected override Color Convert(bool source, object parameter)
        {
            var color = Color.Orange;

            if(!source)
            {
                color = Color.Orange;
            }
            else
            {
                color.A /= 3;
            }

            return color;
        }
    }
}
