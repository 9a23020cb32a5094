/*
 * Base for DM weekly report screens that reuses the manager weekly report view but starts with an
 * empty subtitle.
 */
using System;

using Android.OS;
using Android.Views;

using Consortium.Client.Core;
using Consortium.Client.Droid;

using CalnoTec.Core.DM.ViewModels;

using CalnoTec.Droid.MGR.ViewPagers;
using CalnoTec.Droid.MGR.Views.Headers;
using CalnoTec.Droid.MGR.Views;

namespace CalnoTec.Droid.DM.Views
{
	public class BaseDMWeeklyReportView : BaseManagerWeeklyReportView
	{
		public BaseDMWeeklyReportView () : base()
		{
			// Set after base() runs, so it replaces any subtitle set there.
			Subtitle = String.Empty;
		}
	}
}
