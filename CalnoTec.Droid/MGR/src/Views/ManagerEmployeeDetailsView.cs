/*
 * Shows the details of one employee to a manager. After the layout is inflated, OnViewCreated
 * finds the jobs and attributes tables, two buttons and two information containers, then binds six
 * properties of this view to the view model. The Jobs and Attributes setters give their lists to
 * the tables and set each table's height to the sum of its rows. The four bool setters show or
 * collapse their views.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MGR.Models;


using PELDAVIK.WFM.API.Main;
using Consortium.Client.Droid;
using Consortium.Client.Core;
using Android.Content.Res;
using Consortium.Client.Core.Converters;
using Task = System.Threading.Tasks.Task;
using Android.Graphics;
using CalnoTec.Core.Employee;
using CalnoTec.Droid.Shared.Converters;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Core.Sortable;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeDetailsView : ConsortiumFragment
	{
		private CollectionControl m_jobsTable;

		private RoundedFrameLayout m_timeOffButton;
		private RoundedFrameLayout m_scheduleRequiementsButton;
		private LinearLayout m_employeeInformationView;
		private LinearLayout m_employeeContactView;

		public override Type AttachTarget 
		{
			get 
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		/// <summary>
		/// Null when the binding context is not a ManagerEmployeeDetailsViewModel, because it uses
		/// as rather than a cast.
		/// </summary>
		public ManagerEmployeeDetailsViewModel VM
		{
			get
			{
				return BindContext as ManagerEmployeeDetailsViewModel;
			}
		}

		private List<string> m_jobs;
		public List<string> Jobs
		{
			get
			{
				return m_jobs;
			}
			set
			{
				// Needs m_jobsTable from OnViewCreated. The table gets the same list and is then
				// resized to fit it.
				m_jobs = value;
				m_jobsTable.Items = value;
				UpdateJobsTable();
			}
		}

		private CollectionControl m_attributesTable;
		private List<SortableSection<EmployeeAttributeDetail>> m_attributes;
		public List<SortableSection<EmployeeAttributeDetail>> Attributes
		{
			get
			{
				return m_attributes;
			}
			set
			{
				// Needs m_attributesTable from OnViewCreated. Resizing runs after the items are
				// set because the height is worked out from them.
				m_attributes = value;
				m_attributesTable.Items = value;
				UpdateAttributesTable();
			}
		}

		/// <summary>
		/// These four bool properties act only through their setters: true makes the view Visible,
		/// and false makes it Gone so it takes no layout space.
		/// </summary>
		public bool HolidayEnabled
		{
			get
			{
				return false;
			}
			set
			{
				m_timeOffButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public bool ScheduleRequirementsEnabled
		{
			get
			{
				return false;
			}
			set
			{
				m_scheduleRequiementsButton.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public bool ShowEmployeePersonalDetails
		{
			get
			{
				return false;
			}
			set
			{
				m_employeeInformationView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public bool ShowEmployeeContactInformation
		{
			get
			{
				return false;
			}
			set
			{
				m_employeeContactView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		// CONSTRUCTOR
		public ManagerEmployeeDetailsView() : base(Resource.Layout.ManagerEmployeeDetailsView)
		{
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Every lookup comes before Apply below, because applying the bindings can call the
			// setters, and those setters use these fields.
			m_jobsTable = view.FindViewById<CollectionControl>(Resource.Id.employeedetailsjoblist);

			m_attributesTable = view.FindViewById<CollectionControl>(Resource.Id.requestTable);
			// Attribute rows use the data cell, and section headers use the section cell.
			m_attributesTable.RegisterView<SortableSectionDataCell>();
			m_attributesTable.RegisterSection<SortableSectionCell>();

			m_timeOffButton = view.FindViewById<RoundedFrameLayout>(Resource.Id.detailstimeoffbutton);
			m_scheduleRequiementsButton = view.FindViewById<RoundedFrameLayout>(Resource.Id.detailsschedulerequirementsbutton);
			m_employeeInformationView = view.FindViewById<LinearLayout>(Resource.Id.employeeInfoContainer);
			m_employeeContactView = view.FindViewById<LinearLayout>(Resource.Id.employeeContactInformationContainer);

			var set = this.CreateBindingSet<ManagerEmployeeDetailsView, ManagerEmployeeDetailsViewModel>();
			// Jobs binds through the nested Details object of the view model, not a property on
			// the view model itself.
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.Jobs).To(vm => vm.Details.Jobs);
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.Attributes).To(vm => vm.Data);
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.HolidayEnabled).To(vm => vm.HolidayEnabled);
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.ScheduleRequirementsEnabled).To(vm => vm.ScheduleRequirementsEnabled);
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.ShowEmployeePersonalDetails).To(vm => vm.ShowEmployeePersonalDetails);
			set.Bind<ManagerEmployeeDetailsView>(this).For(v => v.ShowEmployeeContactInformation).To(vm => vm.ShowEmployeeContactInformation);
			set.Apply();
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
		}

		private void UpdateJobsTable()
		{
			// A null list leaves the height as it was.
			if (m_jobsTable.Items != null)
			{
				var layoutParams = m_jobsTable.LayoutParameters;
				float height = Resources.GetDimension(Resource.Dimension.employee_details_row_height);
				// The row height is truncated to an int before multiplying. For example, 3 jobs
				// with a row of 48.7 px gives 3 × 48 = 144 px, and an empty list gives 0.
				layoutParams.Height = m_jobsTable.Items.Count * (int)height;
				m_jobsTable.LayoutParameters = layoutParams;
				m_jobsTable.Invalidate();
			}
		}

		private void UpdateAttributesTable()
		{
			if (m_attributesTable.Items != null)
			{
				var layoutParams = m_attributesTable.LayoutParameters;
				float height = Resources.GetDimension(Resource.Dimension.employee_details_row_height);
				// This counts one row for each top-level section, which is the header row.
				int totalHeight = m_attributesTable.Items.Count * (int)height;

				// The separator height is added once, no matter how many sections there are.
				totalHeight += (int)Resources.GetDimension(Resource.Dimension.employee_details_header_bottom_seperator_height);

				// Each entry is cast to SortableSection<EmployeeAttributeDetail>, so an entry of
				// another type throws here. A null section, or one with null Items, adds no item
				// rows but still counted above.
				foreach (SortableSection<EmployeeAttributeDetail> section in m_attributesTable.Items)
				{
					if (section != null && section.Items != null)
					{
						totalHeight += section.Items.Count * (int)height;
					}
				}

				// Example: 2 sections holding 3 and 1 items, a 48 px row, a 1 px separator and 2
				// dp at 4 px gives 2×48 + 1 + 4×48 + 4 = 293 px.
				totalHeight += Consortium.Client.Droid.UIUtility.ConvertDpToPixels(View, 2);

				layoutParams.Height = totalHeight;
				m_attributesTable.LayoutParameters = layoutParams;
				m_attributesTable.Invalidate();
			}
		}
	}
}
