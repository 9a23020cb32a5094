using System;
using Consortium.Client.Core;
using TinyIoC;
using CalnoTec.Core.Models.Schedule;

namespace CalnoTec.Droid.Shared.Controls
{
	/// <summary>
	/// Picks the shift-swap label for a schedule cell, from the original-shift side or the
	/// new-shift side.
	/// </summary>
	public class ScheduleEventShiftSwapToStringConverter : BindingValueConverter<ScheduleEvent, string>
	{

		/// <summary>
		/// Gets string for <see cref="ScheduleEvent"/> in shift swap
		/// </summary>
		/// <param name="source"><see cref="ScheduleEvent"/> to consider</param>
		/// <param name="parameter">Optional "false" bool to indicate to look at the new shift</param>
		protected override string Convert(ScheduleEvent source, object parameter)
		{
			var localiser = TinyIoCContainer.Current.Resolve<IStringService>();
			var original = true;
			// Only the exact string "false" selects the new-shift side; a null, empty or
			// non-string parameter keeps the original side.
			var parameterText = (parameter as string);
			if (!string.IsNullOrEmpty(parameterText))
				original = (parameterText != "false");

			if (original)
			{
				return source.IsOriginalShiftInSwap
					? localiser.Get("shiftswap_scheduleweekcell_originalshift")
					: localiser.Get("shiftswap_scheduleweekcell_requestedbyme");
			}

			return source.IsRequestedShiftInSwap
					? localiser.Get("shiftswap_scheduleweekcell_newshift")
					: localiser.Get("shiftswap_scheduleweekcell_requestedbyother");
		}
	}
}
