using Android.Graphics;
using Consortium.Client.Core;
using Consortium.Client.Droid;

namespace CalnoTec.Droid.MGR.Converters
{
    /// <summary>
    /// Colours an unpaired punch count. A positive count gives red.
    /// </summary>
    public class UnpairedPunchesColourConverter : BindingValueConverter<int, Color>
    {
        protected override Color Convert(int source, object parameter)
        {
            if (source > 0)
                return Color.Red;

            // For zero or less, the parameter must be a hex colour string, which is used as the
            // colour. Without a parameter the colour is black.
            if (parameter != null)
                return ColorUtility.FromHexString((string)parameter);

            return Color.Black;
        }
    }
}
