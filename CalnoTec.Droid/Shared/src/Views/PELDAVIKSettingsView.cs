using Android.App;
using Consortium.App.Droid;

namespace CalnoTec.Droid.Shared.Views
{
    /// <summary>
    /// Environment settings screen that uses its own layout resource.
    /// </summary>
    [Activity]
    public class PELDAVIKSettingsView : SettingsView
    {
        public PELDAVIKSettingsView() : base(Resource.Layout.PELDAVIKSettingsView)
        {
        }
    }
}
