using System;
using Consortium.Client.Droid;

namespace CalnoTec.Droid.Shared.Views
{
	/// <summary>
	/// One time-off request (a BaseHolidayRequestViewModel): its type, dates and status, and the
	/// button that cancels it while it is pending.
	/// </summary>
	public class BaseHolidayRequestView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public BaseHolidayRequestView()
			: base(Resource.Layout.BaseHolidayRequestView)
		{
		}
	}
}
