/*
 * Shows manager approval details as a fragment built from its own layout and attached to the
 * drawer host, with no setup beyond the base view creation.
 */
using System;
using Android.Views;
using Consortium.Client.Droid;
using Android.OS;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerApprovalDetailsView : ConsortiumFragment
    {
        public ManagerApprovalDetailsView(): base(Resource.Layout.ManagerApprovalDetailsView)
        {
        }

        

        public override Type AttachTarget
        {
            get { return typeof (ConsortiumDrawerView); }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
        }
    }
}
