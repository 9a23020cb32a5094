/*
 * Fragment tied to its own layout resource. OnViewCreated only calls the base, so the fragment
 * adds no behaviour beyond what the base class provides.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Client.Core;
using CalnoTec.Core.ViewModels;
using TinyIoC;
using Consortium.App.Core;

namespace CalnoTec.Droid.Shared.Views
{
    public class UserCredentialsPopupView: ConsortiumFragment
    {
        public UserCredentialsPopupView() : base(Resource.Layout.UserCredentialsPopupView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }
    }
}
