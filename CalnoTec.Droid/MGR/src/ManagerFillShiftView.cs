using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using Consortium.Controls.Core;
using TinyIoC;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Core.Models;
using CalnoTec.Core.Converters;

namespace CalnoTec.Droid.MGR
{
    // MARK: Class declaration
    public class ManagerFillShiftView : ConsortiumFragment
    {
        // MARK: Instance variables
        TextControl m_shiftInfoLabel;
        TextControl m_employeeInfoLabel;
        CollectionControl m_employeeDetailsTable;


        // MARK: View config
        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }


		// MARK: View model properties
		ManagerFillShiftViewModel VM
		{
			get { return (ManagerFillShiftViewModel)ViewModel; }
		}

		List<KeyValueSection> Sections
		{
			get { return VM.EmployeeDetails; }
			set
			{
				// The number of sections and all the total rows for each of these sections will not allow structured views to scroll because the
				// layout has been set in a way to force the view to have the exact height that it needs to display all the rows
				// therefore it is necessary to calculate the exact height of the view itself and alter it's layoutParameter height property
				// to allow it to display all the necessary rows
				m_employeeDetailsTable.Items = value;

				// A null list clears the table's items but leaves the previously computed height
				// in place.
				if (value != null)
				{
					var sectionsCount = value.Count;
					var rows = 0;

					// Only item counts matter here; an empty section still adds its title height.
					foreach (var section in value)
						rows += section.Items.Count;

					var view = m_employeeDetailsTable.LayoutParameters;
					float rowHeight = Resources.GetDimension(Resource.Dimension.keyvalue_row_height);
					float sectionHeight = Resources.GetDimension(Resource.Dimension.section_title_height);
					// Each dimension is truncated to an int before multiplying, so fractional
					// pixels are dropped per row. For example, 2 sections at 40.6px and 5 rows at
					// 48.9px give 2*40 + 5*48 = 320, not 325.7.
					view.Height = (sectionsCount * (int)sectionHeight) + (rows * (int)rowHeight);
					m_employeeDetailsTable.LayoutParameters = view;
					m_employeeDetailsTable.Invalidate();
				}
			}
		}



		public ManagerFillShiftView()
            : base(Resource.Layout.ManagerFillShiftView)
        {
        }




		// MARK: Lifecycle
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_shiftInfoLabel = view.FindViewById<TextControl>(Resource.Id.shiftInfoLabel);
            m_employeeInfoLabel = view.FindViewById<TextControl>(Resource.Id.employeeInfoLabel);
			m_employeeDetailsTable = view.FindViewById<CollectionControl>(Resource.Id.employeeDetails);
			// Consuming move events keeps the table from scrolling on its own, because its height
			// is forced to fit every row.
			m_employeeDetailsTable.SetOnTouchListener(new CustomTouchListener());

			var bindings = this.CreateBindingSet<ManagerFillShiftView, ManagerFillShiftViewModel>();

			// Employee Details Table
			bindings.Bind(this).For(v => v.Sections).To(vm => vm.EmployeeDetails);

			// Shift Info
			bindings.Bind(m_shiftInfoLabel).For(v => v.Text).To(vm => vm.ShiftSummary.Columns)
				.WithConversion(new StringByJoiningArrayWithSeparatorConverter(), Localiser.Get("separator_middledot"));
            // Employee Summary
            bindings.Bind(m_employeeInfoLabel).For(v => v.Text).To(vm => vm.EmployeeSummary.Columns)
                .WithConversion(new StringByJoiningArrayWithSeparatorConverter(), Localiser.Get("separator_middledot"));

            bindings.Apply();
        }
	}

    /// <summary>
    /// Custom touch listener that consumes move events coming onto the view.
    /// </summary>
    public class CustomTouchListener : Java.Lang.Object, View.IOnTouchListener
    {
        public bool OnTouch(View view, MotionEvent motionEvent)
        {
            // Only move events are consumed; down and up return false, so taps still reach the
            // table.
            return motionEvent.Action == MotionEventActions.Move;
        }
    }
}
