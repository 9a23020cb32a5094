/*
 * Fragment that shows a schedule week in a fitted collection of week cells and adds a calendar
 * button to the navigation bar. OnViewCreated places the button and binds its click to the view
 * model's ShowMonth. OnDestroyView takes the button out of the bar again.
 */
using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.Shared.Cells.Schedule;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerEmployeeScheduleWeekView : ConsortiumFragment
    {
        FittedCollectionControl m_schedule;

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        public BarButton MonthButton
        {
            get;
            set;
        }

        public ManagerEmployeeScheduleWeekView()
            : base(Resource.Layout.ManagerEmployeeScheduleWeekView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            MonthButton = new BarButton(view.Context);
            MonthButton.SetBackgroundResource(Resource.Drawable.Calendar);
            // Paired with the removal in OnDestroyView, since the navigation bar is shared through
            // NavBar rather than part of this fragment's layout.
            NavBar.PrependRightBarButton(MonthButton);

            m_schedule = view.FindViewById<FittedCollectionControl>(Resource.Id.scheduleweekfittedcollection);
            m_schedule.RegisterView<ScheduleWeekCell>();

            var bindingSet = this.CreateBindingSet<ManagerEmployeeScheduleWeekView, ManagerEmployeeScheduleWeekViewModel>();

            // String binding: a click on the button invokes ShowMonth on the view model.
            bindingSet.Bind(MonthButton).To("Click ShowMonth");

            bindingSet.Apply();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // NavBar may be null at teardown, so the removal is guarded.
            if (NavBar != null)
            {
                NavBar.RemoveBarButton(MonthButton);
            }
        }
    }
}
