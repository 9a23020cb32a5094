/*
 * Change-password screen that reuses the base ChangePasswordView with its own layout resource.
 */
using Consortium.App.Droid;

namespace CalnoTec.Droid.Shared.Views
{
    public class PELDAVIKChangePasswordView : ChangePasswordView
    {
        public PELDAVIKChangePasswordView() : base(Resource.Layout.PELDAVIKChangePasswordView)
        {
        }
    }
}
