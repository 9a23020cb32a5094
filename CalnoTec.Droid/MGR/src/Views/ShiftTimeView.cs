/*
 * Lets the user pick a shift's start and end times on two pickers that step in 15-minute
 * intervals, then save them. The pickers hold an hour and a minute index rather than minutes. The
 * view model's initial times go in as index = minute / 15. Each picker change is turned back into
 * a DateTime on the same date and written to VM.Start or VM.End. Bindings feed those values back
 * into StartTime and EndTime, whose setters recolor the duration label, and the save button calls
 * the view model's OnApply.
 */
using System;

using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using CalnoTec.Core.MGR.ViewModels.ShiftEdit;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.MGR.Views
{
	public class ShiftTimeView : ConsortiumFragment
	{
		/// <summary>
		/// Minutes per picker step; it both divides minutes into an index and multiplies an index
		/// back into minutes, so the two directions stay consistent.
		/// </summary>
		const int MIN_INCREMENT = 15;

		WFMIntervalTimePicker m_startTimePicker;
		WFMIntervalTimePicker m_endTimePicker;
		TextView m_saveButton;
		TextView m_durationLabel;
		DateTime m_startTime;
		DateTime m_endTime;

		public DateTime StartTime
        {
			get
            {
				return m_startTime;
            }
            set
            {
				m_startTime = value;
				// Red when the view model reports the duration under the minimum shift length;
				// this needs m_durationLabel, so the setter must not run before OnViewCreated has
				// found it.
				m_durationLabel.SetTextColor(VM.DurationIsLessThanMinShift > 0 ? Android.Graphics.Color.Red : Android.Graphics.Color.Black);
			} 
		}

		public DateTime EndTime
		{
			get
			{
				return m_endTime;
			}
			set
			{
				m_endTime = value;
				m_durationLabel.SetTextColor(VM.DurationIsLessThanMinShift > 0 ? Android.Graphics.Color.Red : Android.Graphics.Color.Black);
			}
		}

		public ShiftTimeView() : base(Resource.Layout.ShiftTimeView)
		{
			Title = Localiser.Get("select_times");
		}

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public ShiftTimeViewModel VM
		{
			get
			{
				// A direct cast, so a BindContext of another type throws instead of giving null.
				return (ShiftTimeViewModel)BindContext;
			}
		}

		public override void OnViewCreated(
			View view,
			Bundle savedInstanceState)
		{
			base.OnViewCreated(
				view,
				savedInstanceState);

			m_startTimePicker = (WFMIntervalTimePicker)view.FindViewById(Resource.Id.starttimepicker);
			m_endTimePicker = (WFMIntervalTimePicker)view.FindViewById(Resource.Id.endtimepicker);
			m_saveButton = (TextView)view.FindViewById(Resource.Id.saveButton);
			m_saveButton.Text = Localiser.Get("edit_shift_save_text");
			m_durationLabel = (TextView)view.FindViewById(Resource.Id.durationLabel);

			m_startTimePicker.SetTimePickerTextColorAndSize(Android.Graphics.Color.Black);
			m_endTimePicker.SetTimePickerTextColorAndSize(Android.Graphics.Color.Black);

			m_startTimePicker.SetIncrement(MIN_INCREMENT);
			SetStartTimePicker(VM.Start);
			m_endTimePicker.SetIncrement(MIN_INCREMENT);
			SetEndTimePicker(VM.End);

			// Bindings are created only after every view has been looked up, since the StartTime
			// and EndTime setters they drive touch m_durationLabel.
			var set = this.CreateBindingSet<ShiftTimeView, ShiftTimeViewModel>();

            set.Bind(this).For(v => v.StartTime).To(vm => vm.Start);
            set.Bind(this).For(v => v.EndTime).To(vm => vm.End);

			set.Bind(m_durationLabel).For(l => l.Text).To(vm => vm.DurationText);

			set.Apply();

			m_saveButton.Click += OnApply;
			m_startTimePicker.TimeChanged += OnStartTimeChanged;
			m_endTimePicker.TimeChanged += OnEndTimeChanged;

		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			// The null checks cover a fragment destroyed before OnViewCreated assigned these
			// fields.
			if (m_saveButton != null)
			{
				m_saveButton.Click -= OnApply;
			}

			if (m_startTimePicker != null)
            {
				m_startTimePicker.TimeChanged -= OnStartTimeChanged;
			}

			if (m_endTimePicker != null)
            {
				m_endTimePicker.TimeChanged -= OnEndTimeChanged;
			}

		}

		void OnStartTimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
		{
			// Keeps the date of the current start and replaces only the time: hour 9 with minute
			// index 3 gives 9:45 on that day.
			VM.Start = StartTime.Date.AddHours(e.HourOfDay).AddMinutes(e.Minute * MIN_INCREMENT);
		}

		void OnEndTimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
		{
			VM.End = EndTime.Date.AddHours(e.HourOfDay).AddMinutes(e.Minute * MIN_INCREMENT);
		}

		void OnApply(object sender, EventArgs e)
		{
			VM.OnApply();
		}

		//Start time will be e.g. 8:30 with the minute rounded to 15 minutes increment.
		private void SetStartTimePicker(DateTime dateTime)
		{
			m_startTimePicker.CurrentHour = (Java.Lang.Integer)dateTime.Hour;
			// Integer division drops the remainder, so 8:40 gives index 2, which reads back
			// through OnStartTimeChanged as 8:30.
			m_startTimePicker.CurrentMinute = (Java.Lang.Integer)(dateTime.Minute / MIN_INCREMENT); // rounding
		}

		//End time will be e.g. 16:45 with the minute rounded to 15 minutes increment.
		private void SetEndTimePicker(DateTime dateTime)
		{
			m_endTimePicker.CurrentHour = (Java.Lang.Integer)dateTime.Hour;
			m_endTimePicker.CurrentMinute = (Java.Lang.Integer)(dateTime.Minute / MIN_INCREMENT); // rounding
		}
	}
}
