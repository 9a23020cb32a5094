/*
 * DM productivity report screen that adds nothing to BaseProductivityReportView, so all its
 * behaviour comes from that base class.
 */
using Consortium.Controls.Droid;
using Consortium.Client.Droid;

using CalnoTec.Droid.MGR.ViewPagers;

using Android.Views;
using Android.OS;
using CalnoTec.Droid.Shared.Views;

namespace CalnoTec.Droid.DM.Views
{
    public class DMProductivityReportView : BaseProductivityReportView
    {

        public DMProductivityReportView()
        {
            
        }
    }
}
