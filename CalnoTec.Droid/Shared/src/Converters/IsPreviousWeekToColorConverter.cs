/*
 * Binding converter that maps a boolean to a color: true yields light gray and false yields white.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.Shared.Converters
{
    public class IsPreviousWeekToColorConverter : BindingValueConverter<bool, Color>
    {
        protected override Color Convert(bool source, object parameter)
        {
            return source ? Color.LightGray : Color.White;
        }
    }
}
