/*
 * Sets up the schedule requirements list once the layout is inflated. It finds the sortable table
 * and registers a data cell for rows and a section cell for headers. This file gives the table no
 * items and makes no bindings.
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
using CalnoTec.Droid.Shared.ValueConverters;
using Consortium.Client.Android.Converters;
using CalnoTec.Core.Models;
using CalnoTec.Core.Sortable;
using Android.Runtime;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeScheduleRequirementsView : ConsortiumFragment
	{
		private CollectionControl m_data;

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		// CREATION
		public ManagerEmployeeScheduleRequirementsView() : base(Resource.Layout.ManagerEmployeeScheduleRequirementsView)
		{
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			m_data = view.FindViewById<CollectionControl>(Resource.Id.sortableTable);
			// Rows inside a section use SortableSectionDataCell, and section headers use
			// SortableSectionCell.
			m_data.RegisterView<SortableSectionDataCell>();
			m_data.RegisterSection<SortableSectionCell>();
		}
	}
}
