/*
 * Picks the minor-exception icon from a flag: false gives the WarningOutline drawable, and true
 * gives Acknowledge_On.
 */
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
    public class EditShiftMinorExceptionIconConverter : BindingValueConverter<bool, int>
    {
        protected override int Convert(bool source, object parameter)
        {
            if (!source)
                return Resource.Drawable.WarningOutline;

            return Resource.Drawable.Acknowledge_On;
        }
    }
}
