using Android.Graphics;
using Consortium.Client.Core;
using Consortium.Client.Droid;

namespace CalnoTec.Droid.MGR.Converters
{
    /// <summary>
    /// Gives black text for a true filter flag and dark grey text for false.
    /// </summary>
    public class FilterTextColourConverter : BindingValueConverter<bool, Color>
    {
        protected override Color Convert(bool source, object parameter)
        {
            if (source)
                return Color.Black;
            else
                return Color.DarkGray;
        }
    }
}
