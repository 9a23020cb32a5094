using System;
using Android.Graphics;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.MGR.Converters
{
    /// <summary>
    /// Highlights a schedule event that is in progress.
    /// </summary>
    public class ShiftToBackgroundColourConverter : BindingValueConverter<ScheduleEvent, Color>
    {
        protected override Color Convert(ScheduleEvent source, object parameter)
        {
            Color colour = Color.White;

            // A null event gives white.
            if (source == null)
                return colour;

            var selected = ColorUtility.FromHexString(TinyIoCContainer.Current.Resolve<IConfigurationService>().AppTheme.CollectionHighlightColor);
            var now = DateTime.Now;

            // Both ends are inclusive and compared with local DateTime.Now. A shift from 09:00 to
            // 17:00 is highlighted at 09:00 and at 17:00, and is white at 17:01.
            if (source.Start <= now && source.End >= now)
                return selected;

            return colour;
        }
    }
}
