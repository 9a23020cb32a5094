using System;
using Consortium.Client.Droid;

namespace CalnoTec.Droid.ESS.Views
{
	/// <summary>
	/// Base of the employee's schedule screens: a fragment shown in the signed-in drawer.
	/// </summary>
	public class BaseScheduleView : ConsortiumFragment
	{
		public BaseScheduleView(int layoutId) : base(layoutId)
		{
		}

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}
	}
}
