/*
 * Jasper metric report screen for DM users that adds no behaviour of its own and takes everything,
 * including the empty subtitle, from BaseDMWeeklyReportView.
 */
using Android.OS;
using Android.Views;

using Consortium.Client.Core;
using Consortium.Client.Droid;

using CalnoTec.Core.DM.ViewModels;

using CalnoTec.Droid.MGR.ViewPagers;
using CalnoTec.Droid.MGR.Views.Headers;
using CalnoTec.Droid.MGR.Views;
using Consortium.Client.Droid.Fragments.Activities;

namespace CalnoTec.Droid.DM.Views
{
    public class DMJasperMetricReportView : BaseDMWeeklyReportView
    {
		public DMJasperMetricReportView() : base()
		{
		}
    }
}
