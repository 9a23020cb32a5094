/*
 * Shows and edits the start and end time of a shift through two time pickers that step in
 * 15-minute intervals, with a label for the shift duration. OnViewCreated loads both pickers from
 * the view model and binds Start, End, DurationText and Title. Only after that does it subscribe
 * to picker changes. A picker change keeps the stored date, swaps in the picked time and writes it
 * to the view model. The binding then passes the value back into StartTime or EndTime, whose
 * setters turn the duration label red while DurationIsLessThanMinShift is above zero.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels.ShiftEdit;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Add Shift Detail View
    /// </summary>
    public class AddShiftDetailView : ConsortiumFragment
    {

        /// <summary>
        /// Minutes per picker step. It is used both to configure the pickers and to turn picker
        /// minute indexes into minutes and back, so all three uses must stay in step.
        /// </summary>
        private const int MIN_INCREMENT = 15;

        private WFMIntervalTimePicker m_startTimePicker;
        private WFMIntervalTimePicker m_endTimePicker;

        private Android.Widget.TextView m_durationLabel;

        /// <summary>
        /// Last start and end values pushed in by the bindings. The change handlers keep only their
        /// date part.
        /// </summary>
        private DateTime m_startTime;
        private DateTime m_endTime;

        public AddShiftDetailView() : base(Resource.Layout.AddShiftDetailView) { }

        public AddShiftDetailViewModel VM
        {
            get { return (AddShiftDetailViewModel)BindContext; }
        }

        public DateTime StartTime
        {
            get { return m_startTime; }
            set
            {
                m_startTime = value;
                // The setter needs m_durationLabel, so it must not run before OnViewCreated has
                // found the label.
                m_durationLabel.SetTextColor(VM.DurationIsLessThanMinShift > 0 ? Color.Red : Color.Black);
            }
        }

        public DateTime EndTime
        {
            get { return m_endTime; }
            set
            {
                m_endTime = value;
                m_durationLabel.SetTextColor(VM.DurationIsLessThanMinShift > 0 ? Color.Red : Color.Black);
            }
        }

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            NavBar.RightButton = new BarButton(this.Context);

            // The label must be found before bindings.Apply, since the StartTime and EndTime
            // setters use it.
            m_startTimePicker = (WFMIntervalTimePicker)view.FindViewById(Resource.Id.starttimepicker);
            m_endTimePicker = (WFMIntervalTimePicker)view.FindViewById(Resource.Id.endtimepicker);
            m_durationLabel = (Android.Widget.TextView)view.FindViewById(Resource.Id.durationLabel);

            ControlsUtility.SetTimePickerTextColorAndSize(m_startTimePicker, Color.Black);
            ControlsUtility.SetTimePickerTextColorAndSize(m_endTimePicker, Color.Black);

            m_startTimePicker.SetIncrement(MIN_INCREMENT);
            // This runs before the TimeChanged handlers are attached, so loading the initial times
            // is not written back to the view model.
            SetStartTimePicker(VM.Start);

            m_endTimePicker.SetIncrement(MIN_INCREMENT);
            SetEndTimePicker(VM.End);

            var bindings = this.CreateBindingSet<AddShiftDetailView, AddShiftDetailViewModel>();

            bindings.Bind(this).For(v => v.StartTime).To(vm => vm.Start);
            bindings.Bind(this).For(v => v.EndTime).To(vm => vm.End);

            bindings.Bind(m_durationLabel).For(l => l.Text).To(vm => vm.DurationText);

            bindings.Bind(this).For(v => v.Title).To(vm => vm.Title);

            bindings.Apply();

            m_startTimePicker.TimeChanged += OnStartTimeChanged;
            m_endTimePicker.TimeChanged += OnEndTimeChanged;
        }

        /// <summary>
        /// The null checks cover a fragment destroyed before OnViewCreated assigned the pickers.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();

            if (m_startTimePicker != null)
            {
                m_startTimePicker.TimeChanged -= OnStartTimeChanged;
            }
            if (m_endTimePicker != null)
            {
                m_endTimePicker.TimeChanged -= OnEndTimeChanged;
            }
        }

        private void OnStartTimeChanged(object sender, Android.Widget.TimePicker.TimeChangedEventArgs e)
        {
            // e.Minute is a step index. For example, hour 9 with index 3 gives 09:45 on the date
            // already held in m_startTime.
            VM.Start = m_startTime.Date.AddHours(e.HourOfDay).AddMinutes(e.Minute * MIN_INCREMENT);
        }

        private void OnEndTimeChanged(object sender, Android.Widget.TimePicker.TimeChangedEventArgs e)
        {
            VM.End = m_endTime.Date.AddHours(e.HourOfDay).AddMinutes(e.Minute * MIN_INCREMENT);
        }

        private void SetStartTimePicker(DateTime dateTime)
        {
            m_startTimePicker.CurrentHour = (Java.Lang.Integer)dateTime.Hour;
            // Integer division drops any minutes between steps. For example, 37 minutes gives
            // index 2, which the picker shows as :30.
            m_startTimePicker.CurrentMinute = (Java.Lang.Integer)(dateTime.Minute / MIN_INCREMENT);
        }

        private void SetEndTimePicker(DateTime dateTime)
        {
            m_endTimePicker.CurrentHour = (Java.Lang.Integer)dateTime.Hour;
            m_endTimePicker.CurrentMinute = (Java.Lang.Integer)(dateTime.Minute / MIN_INCREMENT);
        }
    }
}
