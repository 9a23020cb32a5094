/*
 * Colours a daily overview exception as orange, or red when its exceptions include "Unpaired".
 */
using Android.Graphics;
using Consortium.Client.Core;
using CalnoTec.Core.MGR.Models.DailyOverview;

namespace CalnoTec.Droid.MGR.Converters
{
    public class DailyOverviewExceptionBackgroundColourConverter : BindingValueConverter<DailyOverviewDetails, Color>
    {
        protected override Color Convert(DailyOverviewDetails source, object parameter)
        {
            var exceptions = source.Exceptions;

            Color exceptionColour = Color.Orange;

            if (exceptions.Contains("Unpaired"))
                exceptionColour = Color.Red;

            //set the alpha value if not unacknowledged
            if(source.AcknowledgeEnabled && !source.HasUnacknowledgedException)
            {
                var alpha = exceptionColour.A / 3;
                exceptionColour.A = (byte) alpha;
            }
            return exceptionColour;
        }
    }
}
