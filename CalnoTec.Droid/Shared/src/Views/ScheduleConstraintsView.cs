/*
 * Fragment with no behaviour of its own; the caller supplies the layout resource, which is passed
 * straight to the base fragment.
 */
using Android.OS;
using Android.Widget;
using Android.Views;

using Consortium.Client.Droid;
using Consortium.Client.Core;
using CalnoTec.Core.ViewModels;
using TinyIoC;
using Consortium.App.Core;
using Android.Graphics;

namespace CalnoTec.Droid.Shared.Views
{
	public class ScheduleConstraintsView : ConsortiumFragment
	{
		public ScheduleConstraintsView(int layout) : base(layout)
		{
		}
	}
}
