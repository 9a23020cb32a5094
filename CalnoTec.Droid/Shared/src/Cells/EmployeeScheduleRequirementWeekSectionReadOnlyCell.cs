/*
 * Two list cells. One is a read-only week's section header that writes the local weekday name for
 * its bound section. The other is a multiple-selection picker option that inflates its own layout
 * when it has no children.
 */
using Android.Content;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Availability;

namespace CalnoTec.Droid.Shared.Cells
{
	/// <summary>Section header for one weekday of a read-only week: the day's name.</summary>
	public class EmployeeScheduleRequirementWeekSectionReadOnlyCell : CollectionItemView
	{
		public EmployeeScheduleRequirementWeekSectionReadOnlyCell(Context context, object dataContext) : base(context, dataContext)
		{
		}

		public override void OnShow()
		{
			base.OnShow();
			var title = FindViewById<TextControl>(Resource.Id.sectionTitle);
			// Indexes the current culture's DayNames, which starts at Sunday, by the section's Day
			// cast to int. A value of 0 gives Sunday's name. Any other bind context empties the
			// title.
			if (title != null)
				title.Text = BindContext is EmployeeAvailabilityRequestDayRowDetailSection section ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)section.Day] : string.Empty;
		}
	}

	/// <summary>One option of a multiple-selection picker.</summary>
	public class MultipleSelectionPickerViewCell : CollectionItemView
	{
		public MultipleSelectionPickerViewCell(Context context, object dataContext) : base(context, dataContext)
		{
			if (ChildCount == 0)
				Inflate(Resource.Layout.CellMultipleSelectionPicker);
		}
	}
}
