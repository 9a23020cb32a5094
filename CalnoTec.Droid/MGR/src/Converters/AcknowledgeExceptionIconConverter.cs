/*
 * Picks an acknowledge icon from a flag: false gives the Acknowledge_On drawable, and true gives
 * Acknowledge_Off.
 */
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
    public class AcknowledgeExceptionIconConverter : BindingValueConverter<bool, int>
    {
        protected override int Convert(bool source, object parameter)
        {
            if (!source)
                return Resource.Drawable.Acknowledge_On;

            return Resource.Drawable.Acknowledge_Off;
        }
    }
}
