/*
 * Shows a date picker dialog with localised title, select and cancel buttons, and reports the
 * chosen date to a listener. The picker's change callback keeps the current date up to date, and
 * the done button passes it to the listener once and then dismisses. Controls are looked up lazily
 * from the fragment's view and cached until OnDestroyView clears the cache.
 */
using System;
using Android.Support.V4.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using TinyIoC;
using Consortium.Controls.Droid;

namespace CalnoTec.Droid.Shared.Fragments
{
    /// <summary>
    /// the date picker. the 'DataChanged, is what is called when the user
    /// clicks the done button so watch out for that!
    /// </summary>
    public class DatePickerFragment : DialogFragment, DatePicker.IOnDateChangedListener
    {
        private IDatePickerListener _caller;
        private DateTime _currentDate;
        private IStringService _localiser;
        /// <summary>
        /// Resolved from the TinyIoC container on first use and then cached.
        /// </summary>
        public IStringService Localiser { get { return _localiser ?? (_localiser = TinyIoCContainer.Current.Resolve<IStringService>()); } }

        public DatePickerFragment(IDatePickerListener caller, DateTime startDate)
        {
            _currentDate = startDate;
            _caller = caller;
        }

        /// <summary>
        /// Android recreates fragments through a parameterless constructor; such an instance starts
        /// at today and has no listener, so done only dismisses it.
        /// </summary>
        public DatePickerFragment() : this(null, DateTime.Today)
        {
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.WFMDatePickerView, null);
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var alert = new Android.App.Dialog(this.Context, Resource.Style.Theme_PopupWindow);
            // The no-title window feature, so no system title bar sits above the custom title.
            alert.RequestWindowFeature((int)WindowFeatures.NoTitle);
            return alert;
        }

        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Android's DatePicker counts months from zero, so March (Month 3) is passed as 2;
            // this fragment also registers itself as the change listener.
            this.DatePicker.Init(_currentDate.Year, _currentDate.Month - 1, _currentDate.Day, this);
            // The layout's time picker is hidden so only the date picker shows.
            InternalTimePicker.Visibility = ViewStates.Gone;

            this.Title.Text = Localiser.Get("date_spinner_picker_title");
            this.DoneButton.Text = Localiser.Get("date_spinner_picker_select");
            this.CancelButton.Visibility = ViewStates.Visible;
            this.CancelButton.Text = Localiser.Get("date_spinner_picker_cancel");
            this.CancelButton.Click += CancelButton_Click;
            this.DoneButton.Click += DoneButton_Click;

        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            // The cached controls belong to the destroyed view hierarchy, so handlers are removed
            // and the cache is cleared; the lazy properties then find controls in the next view.
            CancelButton.Click -= CancelButton_Click;
            DoneButton.Click -= DoneButton_Click;
            _datePicker = null;
            _title = null;
            _intervalTimePicker = null;
            _cancelButton = null;
            _doneButton = null;
        }

        /// <summary>
        /// listening for date changes, so we can track it
        /// </summary>
        public void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Converts back from the zero-based month, so a monthOfYear of 2 becomes March.
            _currentDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Dialog.Dismiss();
        }

        private void DoneButton_Click(object sender, EventArgs e)
        {
            if (_caller != null)
            {
                _caller.DataChanged(_currentDate);
                // Clearing the listener means it is notified at most once, even if done is pressed
                // again before the dialog closes.
                _caller = null;
            }

            Dialog.Dismiss();
        }

        #region [-> UI Controls Overrides <-]
        private DatePicker _datePicker = null;
        private TextControl _title = null;
        private Controls.WFMIntervalTimePicker _intervalTimePicker = null;
        private ButtonControl _cancelButton = null;
        private ButtonControl _doneButton = null;

        /// <summary>
        /// Each property reads this.View, so it only works while the view exists, between
        /// OnCreateView and OnDestroyView.
        /// </summary>
        public DatePicker DatePicker => _datePicker ?? (_datePicker = this.View.FindViewById<DatePicker>(Resource.Id.datePicker));
        public TextControl Title => _title ?? (_title = this.View.FindViewById<TextControl>(Resource.Id.pickertitle));
        public Controls.WFMIntervalTimePicker InternalTimePicker => _intervalTimePicker ?? (_intervalTimePicker = this.View.FindViewById<Controls.WFMIntervalTimePicker>(Resource.Id.timepicker));
        public ButtonControl CancelButton => _cancelButton ?? (_cancelButton = this.View.FindViewById<ButtonControl>(Resource.Id.cancel_button));
        public ButtonControl DoneButton => _doneButton ?? (_doneButton = this.View.FindViewById<ButtonControl>(Resource.Id.done_button));
        #endregion
    }
}
