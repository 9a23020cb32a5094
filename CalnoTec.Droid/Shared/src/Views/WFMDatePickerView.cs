using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Core;
using Consortium.Controls.Droid.Controls;
using Java.Util;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.Shared.Views
{
    /// <summary>
    /// Date and time picker fragment; it also acts as the date picker's change listener.
    /// </summary>
    public class WFMDatePickerView : ConsortiumFragment, Android.Widget.DatePicker.IOnDateChangedListener
    {
        private const string US_LOCALE = "en_us";

        private IntervalTimePicker m_timePicker;
        private Android.Widget.DatePicker m_datePicker;

        public WFMDatePickerView() : base(Resource.Layout.WFMDatePickerView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedState)
        {
            base.OnViewCreated(view, savedState);

            m_timePicker = (IntervalTimePicker)view.FindViewById(Resource.Id.timepicker);
            m_datePicker = (Android.Widget.DatePicker)view.FindViewById(Resource.Id.datePicker);

            m_datePicker.CalendarViewShown = false;
            m_datePicker.SpinnersShown = true;

            WFMDatePickerViewModel vm = ViewModel as WFMDatePickerViewModel;

            if(vm.ShowDatePicker)
            {
                var converter = new Consortium.Client.Droid.DateTimeToJavaDateConverter();

                // Android months are zero-based, so the .NET month is lowered by one.
                m_datePicker.Init(vm.Date.Year, (vm.Date.Month - 1), vm.Date.Day, this);

                // DateTime.MinValue means no minimum date, and the picker keeps its own default.
                if(vm.MinValue != DateTime.MinValue)
                {
                    //Ensure minimum is 00:00:00
                    DateTime val = DateTime.SpecifyKind(vm.MinValue.Date, DateTimeKind.Unspecified);
                    long javaDate = (long)converter.ConvertValue(val.Date, null);

                    Calendar c = Calendar.Instance;
                    c.TimeInMillis = javaDate;

                    //Set all time fields to 0
                    c.Set(CalendarField.HourOfDay, c.GetMinimum(CalendarField.HourOfDay));
                    c.Set(CalendarField.Minute, c.GetMinimum(CalendarField.Minute));
                    c.Set(CalendarField.Second, c.GetMinimum(CalendarField.Second));
                    c.Set(CalendarField.Millisecond, c.GetMinimum(CalendarField.Millisecond));

                    //Set minimum day
                    m_datePicker.MinDate = c.TimeInMillis;
                }
            }

            if(vm.ShowTimePicker)
            {
                //Hour/min will be in local time as passed in by the VM
                m_timePicker.CurrentHour = new Java.Lang.Integer(vm.Date.Hour);
                m_timePicker.CurrentMinute = new Java.Lang.Integer(vm.Date.Minute);

                //Don't set our increment until after we've set the current minutes because M does not have a set minutes function
                m_timePicker.SetIncrement(vm.MinuteIncrement);

                //Set the minute index, rounded down to the multiple of the increment
                m_timePicker.CurrentMinute = new Java.Lang.Integer(vm.Date.Minute / vm.MinuteIncrement);

                //Raw date to begin with
                vm.Date = vm.Date.Date.AddHours((int)m_timePicker.CurrentHour).AddMinutes((int)m_timePicker.CurrentMinute);

                m_timePicker.TimeChanged += OnTimeChanged;

                // Only the en_us locale, in any case, shows a 12-hour clock; a null locale also
                // shows 12-hour.
                bool display24Hrs = vm.Locale != null && !vm.Locale.Equals(US_LOCALE, StringComparison.OrdinalIgnoreCase);
                m_timePicker.SetIs24HourView((Java.Lang.Boolean)display24Hrs);
                // Pushes the starting time into the view model without waiting for the first user
                // change.
                SetTime((int)m_timePicker.CurrentHour, (int)m_timePicker.CurrentMinute); //Initial time changed
            }
        }

        /// <summary>
        /// Unsubscribing here stops time events reaching a destroyed fragment.
        /// </summary>
        public override void OnDestroy()
        {
            if(m_timePicker != null)
            {
                m_timePicker.TimeChanged -= OnTimeChanged;
            }

            base.OnDestroy();
        }

        private void OnTimeChanged(object sender, TimePicker.TimeChangedEventArgs e)
        {
            SetTime(e.HourOfDay, e.Minute);
        }

        /// <summary>
        /// The minute value from the picker is a step index, so it is multiplied by the increment.
        /// Example: index 3 with a 15-minute step gives 45 minutes.
        /// </summary>
        private void SetTime(int hour, int minute)
        {
            DatePickerViewModel vm = (DatePickerViewModel)BindContext;

            if(vm != null)
            {
                var date = vm.Date;
                vm.Date = date.Date.AddHours(hour).AddMinutes(minute * vm.MinuteIncrement);
            }
        }

        /// <summary>
        /// Only the date part is replaced; any time already on the view model is kept.
        /// </summary>
        public void OnDateChanged(Android.Widget.DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // The view model is updated on the main thread.
            ThreadUtility.InvokeMain(() =>
            {
                DatePickerViewModel vm = (DatePickerViewModel)BindContext;

                if (vm != null)
                {
                    //We have to deal with non UTC dates here or the man year month may ne different
                    DateTime newDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
                    vm.Date = newDate.Add(vm.Date.TimeOfDay);
                }
            });
        }
    }
}
