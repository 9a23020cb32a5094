using System;
using System.Linq;
using Android.Views;
using Android.OS;
using TinyIoC;
using Android.Widget;
using Android.Graphics;
using Consortium.Client.Droid;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using Consortium.App.Core;
using CalnoTec.Core.Services;
using CalnoTec.Core;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;
using Android.Content.Res;
using CalnoTec.Core.ESS.ViewModels;
using CalnoTec.Droid.ESS.Cells;
using CalnoTec.Droid.Shared.Cells.Schedule;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Droid.Shared.Controls;

namespace CalnoTec.Droid.ESS.Views
{
	#region Schedule

	public class ScheduleWeekView : BaseScheduleView
	{

		private bool ShowTimecards
		{
			get;
			set;
		}

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		private FittedCollectionControl m_schedule;
		private LinearLayout m_totalRoot;

		// Constructor
		public ScheduleWeekView()
			: base(Resource.Layout.ScheduleWeekView)
		{

		}

		public override void OnViewCreated(Android.Views.View view, Bundle bundle)
		{
			base.OnViewCreated(view, bundle);

			// The timecard setting is read once per view creation, so a configuration change only
			// takes effect when the view is next created.
			IESSConfigurationService config = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
			ShowTimecards = config.ShowTimecardsInESSSchedule;

			m_schedule = view.FindViewById<FittedCollectionControl>(Resource.Id.scheduleweekfittedcollection);
			m_schedule.RegisterView<ScheduleWeekCell>();

			m_totalRoot = view.FindViewById<LinearLayout>(Resource.Id.timecardtotal);
			// When timecards are off, the totals row is Gone rather than hidden, so it takes no
			// layout space.
			m_totalRoot.Visibility = ShowTimecards ? ViewStates.Visible : ViewStates.Gone;
		}
	}

	public class ScheduleDayView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="ScheduleDayView"/>: the day's events, each with its actions.
		/// </summary>
		public ScheduleDayView()
			: base(Resource.Layout.ScheduleDayView)
		{

		}

		public override void OnViewCreated(Android.Views.View view, Bundle bundle)
		{
			base.OnViewCreated(view, bundle);

			view.FindViewById<CollectionControl>(Resource.Id.scheduleTable).RegisterView<CalnoTec.Droid.ESS.Cells.Schedule.ScheduleDayCell>();
		}
	}

	#endregion

	#region SwapShifts

	public class SwapShiftRequestView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="SwapShiftRequestView"/>: each side of the swap (who, the
		/// date, the times and the job) as its layout binds it.
		/// </summary>
		public SwapShiftRequestView()
			: base(Resource.Layout.SwapShiftRequestView)
		{

		}
	}

	#endregion

	#region WhoElseIsWorkingView
	public class WhoElseIsWorkingView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		CollectionControl m_schedule;
		private int m_index;

		public int CenterOnIndex
		{
			get { return m_index; }
			// The selection moves only when the collection exists, has items, and the index is in
			// the range 0 to Count minus 1. Other values are stored but not applied, even once
			// items arrive later.
			set
			{
				m_index = value;
				if (m_schedule != null && m_schedule.Items != null)
				{
					if (m_index >= 0 && m_index < m_schedule.Items.Count)
					{
						m_schedule.SetSelection(m_index);
					}
				}
			}
		}

		public WhoElseIsWorkingViewModel VM
		{
			get
			{
				return BindContext as WhoElseIsWorkingViewModel;
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="WhoElseIsWorkingView"/>.
		/// </summary>
		public WhoElseIsWorkingView()
			: base(Resource.Layout.WhoElseIsWorkingView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_schedule = view.FindViewById<CollectionControl>(Resource.Id.scheduleTable);
			m_schedule.RegisterView<SortableSectionDataCell>();
			m_schedule.RegisterSection<SortableSectionCell>();

			ConsortiumBindingSet<WhoElseIsWorkingView, WhoElseIsWorkingViewModel> bindings = this.CreateBindingSet<WhoElseIsWorkingView, WhoElseIsWorkingViewModel>();
			bindings.Bind(this).For(v => v.CenterOnIndex).To(vm => vm.CenterOnIndex);
			bindings.Apply();
		}
	}
	#endregion


	#region My Punches

	public class MyPunchesView : ConsortiumFragment
	{

		#region MemberVariables

		private bool m_historyLoading;
		private FrameLayout m_historyLoadingRoot;

		private CollectionControl m_scheduleCollection;

		private TextControl m_createClockingText;
		private Color m_clockEnabledTextColor;
		private Color m_clockDisabledTextColor;
		private bool m_canRefresh;
		#endregion

		#region Properties

		public BarButton RefreshButton { get; set; }

		public bool HistoryLoading
		{
			get { return m_historyLoading; }
			set
			{
				m_historyLoading = value;

				SetHistoryLoadingUI();
			}
		}

		/// <summary>
		/// Gets the type of the view that this view would be attached to. When the view is asked to show
		/// itself it will start at this jump point and run up the tree. Useful to use when needing to know
		/// if the <see cref="Element"/> should be shown or not.
		/// </summary>
		/// <value>
		/// The type of the attach target.
		/// </value>
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Gets or sets a value that indicates if the data being displayed can be refreshed.
		/// When <see langword="true"/>, the refresh button on the navigation bar is enabled.
		/// When <see langword="false"/>, the button is disabled.
		/// </summary>
		/// <value>
		/// A <see cref="System.Boolean"/> value that indicates if data can be refreshed.
		/// </value>
		public bool CanRefresh
		{
			get { return m_canRefresh; }
			set
			{
				m_canRefresh = value;

				// Bindings can set this before the button exists. In that case the value is only
				// stored, and the button is not enabled or disabled later from m_canRefresh.
				if (RefreshButton != null)
				{
					RefreshButton.Enabled = value;
				}
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of <see cref="MyPunchesView"/>.
		/// </summary>
		public MyPunchesView()
			: base(Resource.Layout.MyPunchesView)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Called when the view is created for the given window.
		/// </summary>
		/// <param name="view">The view that just got created and displayed.</param>
		/// <param name="savedInstanceState">The saved instance state.</param>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			var configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();

			m_historyLoadingRoot = view.FindViewById<FrameLayout>(Resource.Id.punchHistoryLoadingRoot);

			m_scheduleCollection = view.FindViewById<CollectionControl>(Resource.Id.scheduleTable);
			m_createClockingText = view.FindViewById<TextControl>(Resource.Id.createClockingText);

			m_clockEnabledTextColor = ColorUtility.FromHexString(configService.AppTheme.LinkableTextColor);
			m_clockDisabledTextColor = Color.LightGray;

			m_scheduleCollection.RegisterView<PunchScheduleCell>();

			RefreshButton = new BarButton(Context);
			RefreshButton.SetBackgroundResource(RefreshIcon);

			// Existing right buttons are disposed and cleared first, so the refresh button is the
			// only one left after this screen sets up the bar.
			if (NavBar.RightButtons != null)
			{
				foreach (BarButton barButton in NavBar.RightButtons)
					barButton.Dispose();

				NavBar.RightButtons = null;
			}

			// Prepending happens after the clear, so the refresh button ends up as the first and
			// only right button.
			NavBar.PrependRightBarButton(RefreshButton);

			ConsortiumBindingSet<MyPunchesView, MyPunchesViewModel> bindings = this.CreateBindingSet<MyPunchesView, MyPunchesViewModel>();
			bindings.Bind(this).For(v => v.HistoryLoading).To(vm => vm.PunchesBeingFetched);
			bindings.Bind(this).For(v => v.CanRefresh).To(vm => vm.CanRefresh);
			// The refresh button is bound to the view model's OnRefresh command, and its Enabled
			// state follows CanRefresh.
			bindings.Bind(RefreshButton).To("OnRefresh");
			bindings.Apply();
		}

		/// <summary>
		/// This relies on OnViewCreated having found both views first; HistoryLoading must not be
		/// set before that. While history loads, the overlay shows and the create clocking text
		/// turns light gray.
		/// </summary>
		private void SetHistoryLoadingUI()
		{
			m_historyLoadingRoot.Visibility = HistoryLoading ? ViewStates.Visible : ViewStates.Gone;
			m_createClockingText.SetTextColor(HistoryLoading ? m_clockDisabledTextColor : m_clockEnabledTextColor);
		}
		#endregion
	}

	#endregion

	#region ShiftPickupListView

	public class ShiftPickupListView : ConsortiumFragment
	{


		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}


		/// <summary>
		/// Creates a new instance of <see cref="ShiftPickupListView"/>.
		/// </summary>
		public ShiftPickupListView()
			: base(Resource.Layout.ShiftPickupListView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			view.FindViewById<CollectionControl>(Resource.Id.scheduleTable).RegisterView<AvailableShiftCell>();
		}
	}

	#endregion

	#region EmployeeScheduleRequirementsViews

	public class EmployeeScheduleRequirementsAddView : ConsortiumFragment
	{
		private EmployeeScheduleRequirementsWeekControl m_weekDetailControl;
		private RelativeLayout m_endDateControlContainer;

		/// <summary>
		/// Setting this only changes the opacity of the end date container. It does not block input
		/// to it; the property is bound to the view model's EndDateIsDisabled.
		/// </summary>
		public bool EndDateIsDisabled
		{
			get
			{
				// The getter always returns false whatever was last set, so reading the property
				// never reflects the bound view model state.
				return false;
			}
			set
			{
				float alpha = 1;
				if (value)
				{
					alpha = 0.35f;
				}
				
				// The start and end alpha are the same, so this is a fixed fade rather than a
				// transition; FillAfter keeps that alpha after the one-millisecond run ends.
				// Passing false restores full opacity (1.0), and true dims the end date controls
				// to 0.35.
				Android.Views.Animations.AlphaAnimation anim = new Android.Views.Animations.AlphaAnimation(alpha, alpha);
				anim.Duration = 1;
				anim.FillAfter = true;

				m_endDateControlContainer.StartAnimation(anim);
			}
		}

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="EmployeeScheduleRequirementsAddView"/>.
		/// </summary>
		public EmployeeScheduleRequirementsAddView()
			: base(Resource.Layout.EmployeeScheduleRequirementsAddView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControl);
			m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryCell>();
			m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionCell>();

			m_endDateControlContainer = view.FindViewById<RelativeLayout>(Resource.Id.endcontrollayout);

			ConsortiumBindingSet<EmployeeScheduleRequirementsAddView, CalnoTec.Core.ESS.ViewModels.EmployeeScheduleRequirementsAddViewModel> bindings = this.CreateBindingSet<EmployeeScheduleRequirementsAddView, CalnoTec.Core.ESS.ViewModels.EmployeeScheduleRequirementsAddViewModel>();
			bindings.Bind(this).For(v => v.EndDateIsDisabled).To(vm => vm.EndDateIsDisabled);
			bindings.Apply();
		}

		/// <summary>
		/// With no view model bound, closing is allowed; otherwise the view model decides.
		/// </summary>
		public override bool CanClose()
		{
			EmployeeScheduleRequirementsAddViewModel viewModel = (BindContext as EmployeeScheduleRequirementsAddViewModel);

			if (viewModel == null)
				return true;
			else
				return viewModel.CanClose();
		}

		public override void Close()
		{
			EmployeeScheduleRequirementsAddViewModel viewModel = (BindContext as EmployeeScheduleRequirementsAddViewModel);

			// The view only closes when the view model allows it; when CanClose returns false,
			// base.Close is skipped and the screen stays open. A missing view model never blocks
			// closing.
			if (viewModel == null || viewModel.CanClose())
			{
				base.Close();
			}
		}
	}

	public class EmployeeScheduleRequirementsView : ConsortiumFragment
	{
		public BarButton RequestsButton { get; set; }

		private EmployeeScheduleRequirementsWeekControl m_weekDetailControl;

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="EmployeeScheduleRequirementsView"/>.
		/// </summary>
		public EmployeeScheduleRequirementsView()
			: base(Resource.Layout.EmployeeScheduleRequirementsView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			RequestsButton = new BarButton(view.Context);
			RequestsButton.SetBackgroundResource(Resource.Drawable.AvailabilityRequestsWhite);

			NavBar.RightButton = RequestsButton;

			m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControl);
			m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryReadOnlyCell>();
			m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionReadOnlyCell>();

			CollectionControl weeksCollectionControl = view.FindViewById<CollectionControl>(Resource.Id.weeksTable);
			weeksCollectionControl.RegisterView<CalnoTec.Droid.Shared.Cells.Availability.EmployeeScheduleRequirementsWeekCell>();

			ConsortiumBindingSet<EmployeeScheduleRequirementsView, EmployeeScheduleRequirementsViewModel> bindings = this.CreateBindingSet<EmployeeScheduleRequirementsView, EmployeeScheduleRequirementsViewModel>();
			// Tapping the requests button runs the view model's ShowRequests command.
			bindings.Bind(RequestsButton).To("Click ShowRequests");
			bindings.Apply();
		}

		/// <summary>
		/// The requests button was set as the nav bar's right button, so it is removed here when
		/// this view is torn down. The null check covers a nav bar that is already gone.
		/// </summary>
		public override void OnDestroyView()
		{
			base.OnDestroyView();

			if (NavBar != null)
			{
				NavBar.RemoveBarButton(RequestsButton);
			}
		}
	}

	public class EmployeeScheduleRequirementsRequestsView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="EmployeeScheduleRequirementsRequestsView"/>.
		/// </summary>
		public EmployeeScheduleRequirementsRequestsView()
			: base(Resource.Layout.EmployeeScheduleRequirementsRequestsView)
		{
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
		}
	}

	public class EmployeeScheduleRequirementsAddWeekDetailView : ConsortiumFragment
	{
		private EmployeeScheduleRequirementsWeekControl m_weekDetailControl;

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="EmployeeScheduleRequirementsAddWeekDetailView"/>.
		/// </summary>
		public EmployeeScheduleRequirementsAddWeekDetailView()
			: base(Resource.Layout.EmployeeScheduleRequirementsAddWeekDetailView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_weekDetailControl = view.FindViewById<EmployeeScheduleRequirementsWeekControl>(Resource.Id.weekDetailControl);
			m_weekDetailControl.RegisterView<EmployeeScheduleRequirementWeekEntryCell>();
			m_weekDetailControl.RegisterSection<EmployeeScheduleRequirementWeekSectionCell>();
		}
	}
	#endregion

	#region Schedule Constraints Views

	public class EmployeeScheduleConstraintsView : CalnoTec.Droid.Shared.Views.ScheduleConstraintsView
	{

		/// <summary>
		/// Creates a new instance of <see cref="EmployeeScheduleConstraintsView"/>.
		/// </summary>
		public EmployeeScheduleConstraintsView() : base(Resource.Layout.EmployeeScheduleConstraintsView)
		{

		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			CollectionControl collection = view.FindViewById<CollectionControl>(Resource.Id.scheduleConstraintsTable);
			collection.RegisterView<CalnoTec.Droid.Shared.Cells.Availability.EmployeeScheduleConstraintCell>();
			
		}
	}
	#endregion

	#region MyProfile
	public class MyProfileView : ConsortiumFragment
	{
		#region Properties

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public BarButton EditButton { get; set; }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of <see cref="MyProfileView"/>.
		/// </summary>
		public MyProfileView()
			: base(Resource.Layout.MyProfileView)
		{
		}

		/// <summary>
		/// This lets subclasses supply their own layout while reusing the profile list and edit
		/// button setup.
		/// </summary>
		public MyProfileView(int layout)
			: base(layout)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Called when the view is created for the given window.
		/// </summary>
		/// <param name="view">The view that just got created and displayed.</param>
		/// <param name="savedInstanceState">The saved instance state.</param>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			EditButton = new BarButton(Context);
			EditButton.SetBackgroundResource(Resource.Drawable.EditIcon);

			// The edit button is always created and bound, but it is only placed on the nav bar
			// when CanAddEditButton allows it; otherwise it stays detached.
			if (CanAddEditButton())
			{
				// Clearing the right buttons happens only inside this check, so screens that do
				// not add the edit button keep their existing bar buttons.
				if (NavBar.RightButtons != null)
				{
					foreach (BarButton barButton in NavBar.RightButtons)
						barButton.Dispose();

					NavBar.RightButtons = null;
				}

				NavBar.PrependRightBarButton(EditButton);
			}

			CollectionControl profileCollection = view.FindViewById<CollectionControl>(Resource.Id.profiletable);
			profileCollection.RegisterView<CalnoTec.Droid.ESS.Cells.MyProfileItemCell>();

			ConsortiumBindingSet<MyProfileView, CalnoTec.Core.ESS.ViewModels.MyProfileViewModel> bindings = this.CreateBindingSet<MyProfileView, CalnoTec.Core.ESS.ViewModels.MyProfileViewModel>();
			bindings.Bind(EditButton).To("OnEdit");
			bindings.Apply();
		}
		#endregion

		/// <summary>
		/// Can the Edit button be added on to the view.
		/// </summary>
		/// <returns></returns>
		protected virtual bool CanAddEditButton()
		{
			return TinyIoCContainer.Current.Resolve<IESSConfigurationService>().CanEditMyProfile;
		}

	}
	#endregion

	#region MyProfileEdit

	public class MyProfileEditView : MyProfileView
	{

		#region Properties

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public MyProfileEditViewModel VM
		{
			get
			{
				return BindContext as MyProfileEditViewModel;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of <see cref="MyProfileEditView"/>.
		/// </summary>
		public MyProfileEditView()
			: base(Resource.Layout.MyProfileEditView)
		{
		}

		#endregion
		#region Methods
		/// <summary>
		/// Called when the view is created for the given window.
		/// </summary>
		/// <param name="view">The view that just got created and displayed.</param>
		/// <param name="savedInstanceState">The saved instance state.</param>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			ConsortiumBindingSet<MyProfileEditView, CalnoTec.Core.ESS.ViewModels.MyProfileEditViewModel> bindings = this.CreateBindingSet<MyProfileEditView, CalnoTec.Core.ESS.ViewModels.MyProfileEditViewModel>();
			bindings.Apply();
		}

		/// <summary>
		/// The edit view model can veto closing, for example while changes are pending; a missing
		/// view model never blocks closing.
		/// </summary>
		public override bool CanClose()
		{
			return (VM == null || VM.CanClose());
		}

		public override void Close()
		{
			if (VM == null || VM.CanClose())
			{
				base.Close();
			}
		}

		/// <summary>
		/// Can the Edit button be added on to the view.
		/// </summary>
		/// <returns></returns>
		protected override bool CanAddEditButton()
		{
			return false;
		}
		#endregion
	}
	#endregion
}
