using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;

namespace CalnoTec.Droid.ESS.Views
{
	/// <summary>
	/// The clocks the employee may punch at, nearest first (MyPunchesSelectClockViewModel); a tap
	/// opens the punch screen of that clock when it is in range.
	/// </summary>
	public class MyPunchesSelectClockView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);

		public MyPunchesSelectClockView() : base(Resource.Layout.MyPunchesSelectClockView)
		{
		}
	}

	/// <summary>
	/// The punch screen of one clock (CreatePunchViewModel): how far away the clock is, and a
	/// button for each punch; break and meal buttons show only where the employee may punch them.
	/// </summary>
	public class CreatePunchView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);

		public CreatePunchView() : base(Resource.Layout.CreatePunchView)
		{
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// The buttons are named as the punch functions are everywhere else in the app.
			var localiser = TinyIoCContainer.Current.Resolve<IStringService>();
			view.FindViewById<Button>(Resource.Id.shiftStartButton).Text = localiser.Get("punch_function_clock_in");
			view.FindViewById<Button>(Resource.Id.shiftEndButton).Text = localiser.Get("punch_function_clock_out");
			view.FindViewById<Button>(Resource.Id.breakStartButton).Text = localiser.Get("punch_function_break_in");
			view.FindViewById<Button>(Resource.Id.breakEndButton).Text = localiser.Get("punch_function_break_out");
			view.FindViewById<Button>(Resource.Id.mealStartButton).Text = localiser.Get("punch_function_meal_in");
			view.FindViewById<Button>(Resource.Id.mealEndButton).Text = localiser.Get("punch_function_meal_out");
		}
	}

	/// <summary>
	/// The time-off request form (RaiseHolidayRequestViewModel): type, all or part of a day, from and
	/// to (dates, and times for part of a day, each through its picker), a comment, and submit.
	/// </summary>
	public class RaiseHolidayRequestView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);

		public RaiseHolidayRequestView() : base(Resource.Layout.RaiseHolidayRequestView)
		{
		}
	}

	/// <summary>
	/// The employee's shift swaps (MyShiftSwapsViewModel): those waiting on them, then those they asked
	/// for; a tap opens the swap (SwapShiftRequestView), where it is answered or cancelled.
	/// </summary>
	public class MyShiftSwapsView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);

		public MyShiftSwapsView() : base(Resource.Layout.MyShiftSwapsView)
		{
		}
	}

	/// <summary>The jobs to clock in with when the clock-in needs one chosen (CreatePunchSelectJobViewModel).</summary>
	public class CreatePunchSelectJobView : ConsortiumFragment
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);

		public CreatePunchSelectJobView() : base(Resource.Layout.CreatePunchSelectJobView)
		{
		}
	}
}
