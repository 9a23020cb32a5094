/*
 * Activity that reuses the shared web view layout to show company information. It points the web
 * view at the view model's start URL, and view model flags show or hide the navigation bar and the
 * open-in-browser button.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using CalnoTec.Core.MGR.ViewModels;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Droid.Shared;

namespace CalnoTec.Droid.MGR
{
    /// <summary>
    /// Orientation and screen size changes are declared as handled, so Android does not recreate
    /// the activity when it rotates with the sensor.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ManagerCompanyInfoView : BaseWebView
    {
        public ManagerCompanyInfoView() : base(Resource.Layout.BaseWebView)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Bindings //
            var bindingSet = this.CreateBindingSet<ManagerCompanyInfoView, ManagerCompanyInfoViewModel>();
            bindingSet.Bind(this).For(v => v.WebViewURL).To(vm => vm.StartURL);
            // Both flags pass through the converter registered under the name "Visibility" before
            // they set each control's Visibility.
            bindingSet.Bind(WebViewNavigationBar).For(v => v.Visibility).To(vm => vm.ShowNavigationBar).WithConversion("Visibility");
            bindingSet.Bind(OpenInNativeBrowserButton).For(v => v.Visibility).To(vm => vm.CanOpenUrlInNativeBrowser).WithConversion("Visibility");
            bindingSet.Apply(); // Order matters - apply bindings after custom view properties have been configured
        }
    }
}
