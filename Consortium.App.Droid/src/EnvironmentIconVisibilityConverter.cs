/*
 * Decides whether an environment's icon is shown. It is visible for the add row, or for an
 * environment that is both editable and in edit mode; otherwise, and for null, it is hidden.
 */
using System;
using Android.Views;
using Consortium.App.Core;

namespace Consortium.App.Droid
{
	public class EnvironmentIconVisibilityConverter : Client.Core.BindingValueConverter<ServerEnvironment, ViewStates>
	{
		protected override ViewStates Convert (ServerEnvironment source, object parameter)
		{
			if (source == null) {
				return ViewStates.Invisible;
			}

			if (source.IsAddRow) {
				return ViewStates.Visible;
			}

			if (source.Editable && source.InEditMode) {
				return ViewStates.Visible;
			}

			return ViewStates.Invisible;
		}
	}
}
