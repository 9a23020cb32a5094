/*
 * Edits one employee's schedule requirements. It registers a week cell on the weeks table and
 * binds EndDateIsDisabled so the end-date controls are dimmed when the view model disables them.
 * Closing is left to the view model: when it refuses through CanClose, both CanClose and Close
 * keep the screen open.
 */
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using CalnoTec.Core.MGR.ViewModels;
using Consortium.Client.Android;
using CalnoTec.Core.Models;
using CalnoTec.Droid.MGR.Cells;
using Android.Runtime;
using CalnoTec.Droid.Shared.Cells;
using Android.Views.Animations;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeScheduleRequirementsDetailsView : ConsortiumFragment
	{
		private CollectionControl m_data;
		private RelativeLayout m_endDateContainerView;

		public bool EndDateIsDisabled
		{
			get
			{
				return false;
			}
			set
			{
				// Example: a value of true gives 0.35 opacity, and false gives full opacity. This
				// only changes how the container looks; it sets no enabled state.
				float alpha = 1;
				if (value == true)
				{
					alpha = 0.35f;
				}

				// Start and end alpha are the same and the animation lasts 1 ms, so the change is
				// immediate. FillAfter keeps that opacity after the animation ends.
				AlphaAnimation animation = new AlphaAnimation(alpha, alpha);
				animation.Duration = 1;
				animation.FillAfter = true;

				m_endDateContainerView.StartAnimation(animation);
			}
		}


		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		// CREATION
		public ManagerEmployeeScheduleRequirementsDetailsView() : base(Resource.Layout.ManagerEmployeeScheduleRequirementsDetailsView)
		{
			
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			m_data = view.FindViewById<CollectionControl>(Resource.Id.weeksTable);
			m_data.RegisterView<ScheduleRequirementWeekCell>();

			// This is found before Apply because the bound setter uses it right away.
			m_endDateContainerView = view.FindViewById<RelativeLayout>(Resource.Id.endcontrollayout);

			var set = this.CreateBindingSet<ManagerEmployeeScheduleRequirementsDetailsView, ManagerEmployeeScheduleRequirementsDetailsViewModel>();
			set.Bind(this).For(v => v.EndDateIsDisabled).To(vm => vm.EndDateIsDisabled);
			set.Apply();
		}

		public override bool CanClose()
		{
			ManagerEmployeeScheduleRequirementsDetailsViewModel vm = BindContext as ManagerEmployeeScheduleRequirementsDetailsViewModel;
			// With no such view model, nothing blocks closing, so the result is true.
			if (vm != null)
			{
				return vm.CanClose();
			}
			return true;
		}

		public override void Close()
		{
			ManagerEmployeeScheduleRequirementsDetailsViewModel vm = BindContext as ManagerEmployeeScheduleRequirementsDetailsViewModel;
			// When the view model refuses, the method returns without calling base.Close and the
			// screen stays open.
			if (vm == null || vm.CanClose())
			{
				base.Close();
				return;
			}
		}
	}
}
