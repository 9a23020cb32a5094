/*
 * Maps a server environment to a text color: light gray when it is in edit mode but not editable,
 * otherwise black.
 */
using Android.Graphics;

using Consortium.App.Core;
using Consortium.Client.Core;

namespace Consortium.App.Droid
{
	public class EnvironmentTextColorConverter : BindingValueConverter<ServerEnvironment, Color>
	{
		protected override Color Convert(ServerEnvironment source, object parameter)
		{
			// A null source falls through to black.
			if(source!=null)
				if (source.InEditMode && !source.Editable)
				{
					return Color.LightGray;
				}
			return Color.Black;
		}
	}
}
