/*
 * Sets up the holiday request table once the layout exists. It finds the table and registers a
 * header cell for sections and a data cell for rows. This file gives the table no items and makes
 * no bindings.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.MGR.Models;

using CalnoTec.Core.MPApi;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using CalnoTec.Droid.ValueConverters;
using Consortium.Client.Core.Converters;

using CalnoTec.Droid.Shared.Controls;
using PELDAVIK.WFM.API.Main;
using Consortium.Client.Core.ViewModels;
using CalnoTec.Droid.Shared;
using CalnoTec.Droid.Shared.Cells;
using CalnoTec.Core.Sortable;

namespace CalnoTec.Droid.MGR.Views
{
	public class ManagerEmployeeHolidayDetailsView : ConsortiumFragment
	{
		private CollectionControl m_requestTable;

		public override Type AttachTarget
		{
			get
			{
				return typeof(Consortium.Client.Droid.ConsortiumDrawerView);
			}
		}

		// CREATION
		public ManagerEmployeeHolidayDetailsView() : base(Resource.Layout.ManagerEmployeeHolidayDetailsView)
		{
		}

		// USER INTERFACE
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// Lookup and registration happen after base.OnViewCreated, so they run on the inflated
			// view.
			m_requestTable = view.FindViewById<CollectionControl>(Resource.Id.requestTable);
			// Section headers use SortableSectionCell, and each row inside a section uses
			// SortableSectionDataCell.
			m_requestTable.RegisterSection<SortableSectionCell>();
			m_requestTable.RegisterView<SortableSectionDataCell>();
		}
	}
}
