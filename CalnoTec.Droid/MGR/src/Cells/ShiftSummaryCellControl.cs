/*
 * Holds the views of a shift summary row and fills them from an EmployeeShift using three
 * converters. SetupView must run first: it stores the child views and paints the separator with
 * SeparatorColour. SetupSummary then writes the allocated time, the duration and the punch times.
 * It hides the duration or punch line when its converter yields empty text. The converters,
 * IsPreviousDay and ShiftIsCurrent are set by the caller before SetupSummary, which reads them but
 * never assigns them.
 */
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using CalnoTec.Core.MGR.Converters;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Droid.MGR.Converters;

namespace CalnoTec.Droid.MGR.Cells
{
	/// <summary>
	/// The view references are set only inside SetupView, so SetupSummary depends on that call
	/// having been made on the same instance.
	/// </summary>
	internal class ShiftSummaryCellControl
	{
		public View Root { get; set; }
		public bool IsPreviousDay { get; set; }
		public bool ShiftIsCurrent { get; set; }

		public ShiftSummaryDurationConverter ShiftSummaryDurationConverter { get; set; }
		public JobDetailTimeConverter JobDetailConverter { get; set; }
		public ShiftSummaryPunchTimeConverterForJob PunchDetailConverter { get; set; }

		public Color SeparatorColour { get; set; }
		public View Separator { get; private set; }
		public RelativeLayout ExceptionsContainer { get; private set; }
		public TextView ExceptionsCount { get; private set; }
		public ImageView ExceptionsImage { get; private set; }
		public LinearLayout JobsVerticalLayout { get; private set; }
		public TextView AllocatedShiftTimeText { get; private set; }
		public TextView AllocatedShiftDurationText { get; private set; }
		public TextView PunchedTimeText { get; private set; }

		public void SetupView(View view)
		{
			Root = view;

			Separator = view.FindViewById<View>(Resource.Id.seperator);
			// The colour is read once here, so SeparatorColour must be assigned before SetupView;
			// changing it afterwards does not repaint the separator.
			Separator.SetBackgroundColor(SeparatorColour);
			ExceptionsContainer = view.FindViewById<RelativeLayout>(Resource.Id.warning_container);
			ExceptionsCount = view.FindViewById<TextView>(Resource.Id.warning_count);
			ExceptionsImage = view.FindViewById<ImageView>(Resource.Id.warning_image);
			JobsVerticalLayout = view.FindViewById<LinearLayout>(Resource.Id.jobs_vertical_layout);
			AllocatedShiftTimeText = view.FindViewById<TextView>(Resource.Id.shift_time);
			AllocatedShiftDurationText = view.FindViewById<TextView>(Resource.Id.shift_duration);
			PunchedTimeText = view.FindViewById<TextView>(Resource.Id.punch_time);

			AllocatedShiftTimeText.TextAlignment = TextAlignment.Center;
			AllocatedShiftDurationText.TextAlignment = TextAlignment.Center;
			PunchedTimeText.TextAlignment = TextAlignment.Center;

			AllocatedShiftTimeText.Gravity = GravityFlags.CenterHorizontal;
			AllocatedShiftDurationText.Gravity = GravityFlags.CenterHorizontal;
			PunchedTimeText.Gravity = GravityFlags.CenterHorizontal;
		}

		/// <summary>
		/// The index is passed unchanged to all three converters along with the shift.
		/// </summary>
		public void SetupSummary(EmployeeShift shift, int index)
		{
			// Clears any padding on the jobs layout so each bind starts from zero padding.
			JobsVerticalLayout.SetPadding(0, 0, 0, 0);

			Separator.Visibility = ViewStates.Visible;

			// The as cast gives null, which shows as an empty line, when the converter returns
			// something other than a string.
			AllocatedShiftTimeText.Text = JobDetailConverter.ConvertValue(shift.Shift, index) as string;

			// Unlike the other two converters, this one gets the whole EmployeeShift rather than
			// shift.Shift.
			var duration = ShiftSummaryDurationConverter.ConvertValue(shift, index) as string;
			if (!string.IsNullOrEmpty(duration))
			{
				AllocatedShiftDurationText.Visibility = ViewStates.Visible;
				AllocatedShiftDurationText.Text = duration;
			}
			else
				AllocatedShiftDurationText.Visibility = ViewStates.Gone;

			var punchString = PunchDetailConverter.ConvertValue(shift.Shift, index) as SpannableStringBuilder;
			// An empty punch string collapses the row with Gone, so it takes no space in the
			// layout.
			if (!string.IsNullOrEmpty(punchString.ToString()))
			{
				PunchedTimeText.Visibility = ViewStates.Visible;
				PunchedTimeText.SetText(punchString, TextView.BufferType.Spannable);

				// Italic marks punches from a previous day's shift that is no longer current. The
				// else branch rebuilds the typeface as Normal, clearing italic left from an
				// earlier bind of the same view.
				if (IsPreviousDay && !ShiftIsCurrent)
					PunchedTimeText.SetTypeface(PunchedTimeText.Typeface, TypefaceStyle.Italic);
				else
					PunchedTimeText.SetTypeface(Typeface.Create(PunchedTimeText.Typeface, TypefaceStyle.Normal), TypefaceStyle.Normal);
			}
			else
				PunchedTimeText.Visibility = ViewStates.Gone;
		}
	}
}
