/*
 * Shows the Android screen for adding a secondary job and keeps it in step with an
 * AddSecondaryJobViewModel through one binding set built in OnViewCreated. Binding pushes values
 * into write-only properties (their getters return constants), and each setter updates a text view
 * or the save button. The views must be looked up before the bindings are applied, because
 * applying them runs the setters straight away. Closing the screen is gated by the view model's
 * CanClose.
 */
using System.Collections.Generic;

using Android.Graphics;
using Android.Widget;

using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;

using CalnoTec.Core.MGR.ViewModels;

namespace CalnoTec.Droid.MGR.Views
{
    public class AddSecondaryJobView : ConsortiumFragment
    {
        private TextView m_departmentButton;
        private TextView m_jobButton;
        private TextView m_startButton;
        private TextView m_endButton;
        private BarButton m_saveButton;

        /// <summary>
        /// Theme link colour, used for the department and job buttons only while they are enabled.
        /// </summary>
        private Color m_linkTextColour;

        public override System.Type AttachTarget => typeof(ConsortiumDrawerView);

        public AddSecondaryJobViewModel VM => BindContext as AddSecondaryJobViewModel;

        public Color LinkTextColour
        {
            get => m_linkTextColour;
            set
            {
                m_linkTextColour = value;
                SetTextViewColour(m_departmentButton);
                SetTextViewColour(m_jobButton);
            }
        }

        /// <summary>
        /// The bound value is ignored; a change to the view model's IsNewJob only re-applies
        /// colours based on each button's current Enabled state.
        /// </summary>
        public bool IsNewJob
        {
            get => false;
            set
            {
                SetTextViewColour(m_departmentButton);
                SetTextViewColour(m_jobButton);
            }
        }

        public string StartDate
        {
            get => null;
            set => m_startButton.Text = value;
        }

        public string EndDate
        {
            get => null;
            set
            {
                // A null end date shows localised "no end date" text instead of a blank label.
                if (value == null)
                {
                    m_endButton.Text = VM.Localiser.Get("edit_jobs_no_end_date");
                }
                else
                {
                    m_endButton.Text = value;
                }
            }
        }

        public bool CanSave
        {
            get => false;
            set => m_saveButton.SetTextColour(value ? Color.White : Color.Gray);
        }

        public AddSecondaryJobView() : base(Resource.Layout.AddSecondaryJobView)
        {
        }

        public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The save button is made in code and put in the nav bar before the binding set, so it
            // exists when it is bound below.
            m_saveButton = new BarButton(view.Context) { Text = Localiser.Get("edit_shift_save_text") };
            NavBar.RightButtons = new List<BarButton>() { m_saveButton };

            m_departmentButton = view.FindViewById<TextView>(Resource.Id.departmentbutton);
            m_jobButton = view.FindViewById<TextView>(Resource.Id.jobbutton);
            m_startButton = view.FindViewById<TextView>(Resource.Id.startbutton);
            m_endButton = view.FindViewById<TextView>(Resource.Id.endbutton);

            // Apply sets the bound properties at once, so the find calls above must come first;
            // SetTextViewColour also ignores a null view.
            var bindSet = this.CreateBindingSet<AddSecondaryJobView, AddSecondaryJobViewModel>();

            bindSet.Bind(this).For(v => v.LinkTextColour).To("$theme.LinkableTextColor").WithConversion(new ColorFromHexConverter());
            bindSet.Bind(this).For(v => v.IsNewJob).To(vm => vm.IsNewJob);
            bindSet.Bind(this).For(v => v.StartDate).To(vm => vm.StartDate).WithConversion(new StringFromNullableLocalisedDateTimeConverter(), "dd/MM/yyyy");
            bindSet.Bind(this).For(v => v.EndDate).To(vm => vm.EndDate).WithConversion(new StringFromNullableLocalisedDateTimeConverter(), "dd/MM/yyyy");
            bindSet.Bind(this).For(v => v.CanSave).To(vm => vm.CanSave);
            // Enabled is bound on its own; the CanSave setter only switches the text between white
            // and gray.
            bindSet.Bind(m_saveButton).For(b => b.Enabled).To(vm => vm.CanSave);
            // Binds the save button to the view model's Submit.
            bindSet.Bind(m_saveButton).To("Submit");

            bindSet.Apply();
        }

        public override bool CanClose()
        {
            // With no view model the screen may close; otherwise the view model decides.
            return VM == null || VM.CanClose();
        }

        public override void Close()
        {
            // Repeats the CanClose check, so a direct call to Close also respects the view model's
            // choice.
            if (VM == null || VM.CanClose())
            {
                base.Close();
            }
        }

        private void SetTextViewColour(TextView textView)
        {
            if (textView == null)
            {
                return;
            }

            // A disabled button is dark gray whatever the theme colour is.
            var textColour = textView.Enabled ? LinkTextColour : Color.DarkGray;
            textView.SetTextColor(textColour);
        }
    }
}
