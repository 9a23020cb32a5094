/*
 * Binding converter that maps a boolean to a typeface style: true gives italic, and false gives
 * bold rather than normal.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.Shared.Converters
{
    public class BoolToItalicFontConverter : BindingValueConverter<bool, TypefaceStyle>
    {
        protected override TypefaceStyle Convert(bool source, object parameter)
        {
            return source ? TypefaceStyle.Italic : TypefaceStyle.Bold;
        }
    }
}
