/*
 * Picks a tab colour from a bool: the theme's primary colour when true and dark grey when false,
 * with the mapping swapped when the parameter is the string "true".
 */
using System;
using Android.Graphics;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;

namespace CalnoTec.Droid.ESS.Converters
{
	public class TabToggleColourConverter : BindingValueConverter<bool, Color>
	{
		protected override Color Convert(bool source, object parameter)
		{
			var config = TinyIoCContainer.Current.Resolve<IConfigurationService>();
			// For example, source true with parameter "true" gives dark grey, and source true with
			// no parameter gives the primary colour.
			if(parameter as string == "true")
			{
				return source ? Color.DarkGray : ColorUtility.FromHexString(config.AppTheme.PrimaryColor);
			}
			return source ? ColorUtility.FromHexString(config.AppTheme.PrimaryColor) : Color.DarkGray;
		}
	}
}
