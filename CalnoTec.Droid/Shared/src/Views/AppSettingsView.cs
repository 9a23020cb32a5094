/*
 * Fragment with switches for biometric and PIN settings that forwards each toggle to the bound
 * view model. Both switches are found in OnViewCreated. Their change handlers are attached in
 * OnStart and detached in OnStop, so toggles are forwarded only while the fragment is started, and
 * the handlers never pile up across stop/start cycles. Turning biometrics on first initialises the
 * Android biometric service with the current context and fragment manager. A binding also pushes
 * the view model's biometrics flag into a private property.
 */
using Android.OS;
using Android.Widget;
using Android.Views;

using Consortium.Client.Droid;
using Consortium.Client.Core;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.Shared.Views
{
    public class AppSettingsView : ConsortiumFragment
    {
        private Switch m_biometricsToggleSwitch;
        private Switch m_pinToggleSwitch;

        public AppSettingsView() : base(Resource.Layout.AppSettingsView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_biometricsToggleSwitch = view.FindViewById<Switch>(Resource.Id.biometrics_toggle_switch);
            m_pinToggleSwitch = view.FindViewById<Switch>(Resource.Id.pin_toggle_switch);

            this.CreateBindingSet<AppSettingsView, AppSettingsViewModel>()
                .Bind(this).For(v => v.BiometricsToggleOn).To(vm => vm.BiometricsEnabled)
                .Apply();
        }

        /// <summary>
        /// Binding target for BiometricsEnabled. The setter stores the value and hides the
        /// keyboard; it does not change the switch's checked state.
        /// </summary>
        private bool BiometricsToggleOn
        {
            get
            {
                return m_biometricsToggleOn;
            }

            set
            {
                m_biometricsToggleOn = value;
                HideKeyboard();
            }
        }

        private bool m_biometricsToggleOn = false;

        public override void OnStop()
        {
            base.OnStop();

            if (m_biometricsToggleSwitch != null)
            {
                m_biometricsToggleSwitch.CheckedChange -= LoginSettingsToggleChanged;
            }

            if (m_pinToggleSwitch != null)
            {
                m_pinToggleSwitch.CheckedChange -= PinSettingsToggleChanged;
            }
        }

        public override void OnStart()
        {
            base.OnStart();

            if (m_biometricsToggleSwitch != null)
            {
                m_biometricsToggleSwitch.CheckedChange += LoginSettingsToggleChanged;
            }

            if (m_pinToggleSwitch != null)
            {
                m_pinToggleSwitch.CheckedChange += PinSettingsToggleChanged;
            }
        }

        private void LoginSettingsToggleChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            AppSettingsViewModel appSettingsViewModel = BindContext as AppSettingsViewModel;
            if (appSettingsViewModel != null)
            {
                // The service is initialised only when the switch turns on. Turning it off goes
                // straight to the view model.
                if (m_biometricsToggleSwitch.Checked)
                {
                    if (appSettingsViewModel.BiometricsService is Services.DroidBiometricService service)
                    {
                        service.Init(Context, Activity.FragmentManager);
                    }
                }

                appSettingsViewModel.OnBiometricsEnabledToggled(m_biometricsToggleSwitch.Checked);
            }
        }

        private void PinSettingsToggleChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            AppSettingsViewModel appSettingsViewModel = BindContext as AppSettingsViewModel;
            if (appSettingsViewModel != null)
            {
                appSettingsViewModel.OnPinEnabledToggled(m_pinToggleSwitch.Checked);
            }
        }
    }
}
