/*
 * Shows the details of a penalty threshold change for a shift: threshold name and description,
 * employee, date and change, each under a localised header. OnViewCreated looks up the labels,
 * colours the two separators and the reason text from the configured app theme, then binds headers
 * to string keys and values to PenaltyThresholdViewModel. The view model's SaveButtonEnabled flows
 * through the binding into this fragment's property, which switches between an enabled and a
 * disabled save image.
 */
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using TinyIoC;
using CalnoTec.Core.MGR.Interfaces;
using Consortium.Client.Core;
using CalnoTec.Droid.MGR.ViewModelBinders;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using Consortium.App.Core;
using CalnoTec.Core.MGR.ViewModels.ShiftEdit;

namespace CalnoTec.Droid.MGR.Views
{
	public class PenaltyThresholdView : ConsortiumFragment
	{
        /// <summary>
        /// The two images are alternatives; after each set of SaveButtonEnabled exactly one is
        /// visible, and both are null until OnViewCreated has run.
        /// </summary>
        private ImageView m_saveEnabledImage;
        private ImageView m_saveDisabledImage;

        public PenaltyThresholdView() : base(Resource.Layout.PenaltyThresholdView)
		{
		}

        public bool SaveButtonEnabled
        {
            get { return false; }
            set
            {
                // For example, true shows the addImage view and hides addImageInvalid; false does
                // the reverse.
                if (value)
                {
                    m_saveEnabledImage.Visibility = ViewStates.Visible;
                    m_saveDisabledImage.Visibility = ViewStates.Gone;
                }
                else
                {
                    m_saveEnabledImage.Visibility = ViewStates.Gone;
                    m_saveDisabledImage.Visibility = ViewStates.Visible;
                }
            }
        }  

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var thresholdTypeHeader = view.FindViewById<TextControl>(Resource.Id.thresholdTypeHeader);
            var thresholdTypeLabel = view.FindViewById<TextControl>(Resource.Id.thresholdType);
            var thresholdDetailsHeader = view.FindViewById<TextControl>(Resource.Id.thresholdDetailsHeader);
            var thresholdDetailsLabel = view.FindViewById<TextControl>(Resource.Id.thresholdDetails);
            var employeeHeader = view.FindViewById<TextControl>(Resource.Id.employeeHeader);
            var employeeDetailsLabel = view.FindViewById<TextControl>(Resource.Id.employee);
            var dateHeader = view.FindViewById<TextControl>(Resource.Id.dateHeader);
            var dateDetailsLabel = view.FindViewById<TextControl>(Resource.Id.date);
            var thresholdChangeHeader = view.FindViewById<TextControl>(Resource.Id.changeHeader);
            var thresholdChangeLabel = view.FindViewById<TextControl>(Resource.Id.change);
            var reasonCommentHolder = view.FindViewById<TextControl>(Resource.Id.selectReasonButton);
            var reasonHeaderLabel = view.FindViewById<TextControl>(Resource.Id.reasonHeader);
            // These fields must be set before the binding at the end pushes SaveButtonEnabled,
            // since the setter dereferences them.
            m_saveEnabledImage = view.FindViewById<ImageView>(Resource.Id.addImage);
            m_saveDisabledImage = view.FindViewById<ImageView>(Resource.Id.addImageInvalid);
			var separatorOne = view.FindViewById<View>(Resource.Id.separatorOne);
			var separatorTwo = view.FindViewById<View>(Resource.Id.separatorTwo);

			var configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
			// The theme holds colours as hex strings, converted once here and shared by both
			// separators.
			var lineColor = ColorUtility.FromHexString (configService.AppTheme.LightSeparatorColor);

			separatorOne.SetBackgroundColor (lineColor);
			separatorTwo.SetBackgroundColor (lineColor);
            // Only the reason holder is tinted with the theme's highlight colour.
            reasonCommentHolder.SetTextColor (ColorUtility.FromHexString (configService.AppTheme.HighlightColor));

            var bindingSet = this.CreateBindingSet<PenaltyThresholdView, PenaltyThresholdViewModel> ();

            // These six headers take $string. keys as sources, while the five value labels below
            // bind to view model paths.
            bindingSet.Bind(thresholdTypeHeader).For(v => v.Text).To("$string.threshold");
            bindingSet.Bind(thresholdDetailsHeader).For(v => v.Text).To("$string.threshold_details");
            bindingSet.Bind(employeeHeader).For(v => v.Text).To("$string.whoelseisworking_employee_header");
            bindingSet.Bind(dateHeader).For(v => v.Text).To("$string.availableshifts_column_date");
            bindingSet.Bind(thresholdChangeHeader).For(v => v.Text).To("$string.threshold_change");
            bindingSet.Bind(reasonHeaderLabel).For(v => v.Text).To("$string.threshold_reason_placeholder");

            // Name and Description are read through the PenaltyThreshold member as a nested path,
            // unlike the three flat members that follow.
            bindingSet.Bind(thresholdTypeLabel).For(v => v.Text).To(vm => vm.PenaltyThreshold.Name);
            bindingSet.Bind(thresholdDetailsLabel).For(v => v.Text).To(vm => vm.PenaltyThreshold.Description);
            bindingSet.Bind(employeeDetailsLabel).For(v => v.Text).To(vm => vm.EmployeeName);
            bindingSet.Bind(dateDetailsLabel).For(v => v.Text).To(vm => vm.ShiftDate);
            bindingSet.Bind(thresholdChangeLabel).For (v => v.Text).To (vm => vm.Change);

            // Binding the fragment itself routes the view model flag into the SaveButtonEnabled
            // setter, which is the only place the save images change.
            bindingSet.Bind(this).For(v => v.SaveButtonEnabled).To(vm => vm.SaveButtonEnabled);

            bindingSet.Apply ();
        }
	}
}
