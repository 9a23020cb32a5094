/*
 * Maps an accuracy ratio to a traffic-light colour: 0.8 or more gives green, below 0.6 gives red,
 * and 0.7 gives orange. NaN fails both tests and also gives orange.
 */
using Android.Graphics;
using Consortium.Client.Core;

namespace CalnoTec.Droid.MGR.Converters
{
    public class AccuracyToColourConverter : BindingValueConverter<double, Color>
    {
        protected override Color Convert(double source, object parameter)
        {
            if (source >= 0.8)
                return Color.Green;
            else if (source < 0.6)
                return Color.Red;
            else
                return Color.Orange;
        }
    }
}
