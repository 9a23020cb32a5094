/*
 * Shows a view only when the timecard day has at least one punch and hides it otherwise. Hidden
 * means Gone by default, or Invisible when the parameter's string is "invisible".
 */
using System;
using Android.Views;
using Consortium.Client.Core;
using CalnoTec.Core.Models.TimeAndAttendance;

namespace CalnoTec.Droid.ESS.Converters
{
	public class VisibilityFromTimecardConverter : BindingValueConverter<EmployeeTimecardDay, ViewStates>
	{
		protected override ViewStates Convert(EmployeeTimecardDay source, object parameter)
		{
			var hiddenState = ViewStates.Gone;
			if(parameter != null && parameter.ToString() == "invisible")
			{
				hiddenState = ViewStates.Invisible;
			}
            // A null day, a null punch array and an empty punch array all count as having no
            // punches.
            if(source?.Punches == null || source.Punches.Length == 0)
            {
                return hiddenState;
            }
			return ViewStates.Visible;
		}
	}
}
