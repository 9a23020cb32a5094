/*
 * Declares an empty fragment whose only member is a parameterless constructor that passes no
 * layout to its base.
 */
using Android.Views;
using Android.Widget;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.App.Core;
using CalnoTec.Core.MGR;
using Consortium.Controls.Droid;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR
{
	public class ManagerPaySummaryDetails : ConsortiumFragment
	{

		
		public ManagerPaySummaryDetails ()
		{}
	}
}
