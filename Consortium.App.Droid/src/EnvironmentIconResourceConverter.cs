/*
 * Chooses the icon for an environment: the add row gets the plus button, and every other
 * environment, null included, gets the cancel button.
 */
using System;
using Android.Views;
using Consortium.App.Core;

namespace Consortium.App.Droid
{
	public class EnvironmentIconResourceConverter : Client.Core.BindingValueConverter<ServerEnvironment, int>
	{
		protected override int Convert (ServerEnvironment source, object parameter)
		{
			if (source != null && source.IsAddRow) {
				return Resource.Drawable.PlusButton;
			}
			return Resource.Drawable.CancelButton;
		}
	}
}
