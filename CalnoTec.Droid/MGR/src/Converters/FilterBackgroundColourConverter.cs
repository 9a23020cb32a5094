using Android.Graphics;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;

namespace CalnoTec.Droid.MGR.Converters
{
    /// <summary>
    /// Gives a white background for an unselected filter and the app theme's collection highlight
    /// colour, parsed from hex, for a selected one.
    /// </summary>
    public class FilterBackgroundColourConverter : BindingValueConverter<bool, Color>
    {
        protected override Color Convert(bool source, object parameter)
        {
            // The configuration service is resolved on every call, even when the result is white.
            var configurationService = TinyIoCContainer.Current.Resolve<IConfigurationService>();

            if (!source)
                return Color.White;
            else
                return ColorUtility.FromHexString(configurationService.AppTheme.CollectionHighlightColor);
        }
    }
}
