/*
 * Colors a schedule tab by comparing the bound tab with the one the view represents: a match gets
 * the app theme's primary color, and anything else gets dark gray.
 */
using Android.Graphics;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using CalnoTec.Core.MGR.Models.Schedule;

namespace CalnoTec.Droid.MGR.Converters
{
    public class ScheduleTabColorConverter : BindingValueConverter<StoreScheduleTabs, Color>
	{
		protected override Color Convert(StoreScheduleTabs source, object parameter)
		{
			var configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();

			// Only the exact string "true" sets inverse, which moves the primary color from
			// ByStore to ByJob; null or any other value keeps ByStore highlighted.
			var inverse = parameter as string == "true";

			if (((source == StoreScheduleTabs.ByStore) && (inverse == false)) || ((source == StoreScheduleTabs.ByJob) && (inverse == true)))
			{
				return ColorUtility.FromHexString(configService.AppTheme.PrimaryColor);
			}
			else
			{
				return Android.Graphics.Color.DarkGray;
			}
		}
	}
}
