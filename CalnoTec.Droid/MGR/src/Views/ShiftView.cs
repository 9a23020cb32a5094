/*
 * Shows a shift's items in a sectioned list, with save and cancel buttons in the nav bar, all
 * driven by bindings to ShiftViewModel. The save button is visible only while the view model
 * allows saving. Closing is gated on the view model's CanClose, so a view model that refuses keeps
 * the fragment open.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.OS;
using Android.Views;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using CalnoTec.Core.MGR.Constants;
using CalnoTec.Core.MGR.ShiftEdit.ViewModels;
using CalnoTec.Droid.MGR.Cells;

namespace CalnoTec.Droid.MGR.Views
{
	public class ShiftView : ConsortiumFragment
	{
		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumDrawerView);
			}
		}

		public ShiftViewModel VM
		{
			get
			{
				// Uses as, so VM is null when no ShiftViewModel is bound, and CanClose and Close
				// then treat the fragment as free to close.
				return BindContext as ShiftViewModel;
			}
		}

		CollectionControl m_shiftData;

		public ShiftView() : base(Resource.Layout.ShiftView)
		{
		}

		BarButton m_saveShiftButton;
		BarButton m_cancelButton;

		public override void OnViewCreated(
			View view, 
			Bundle savedInstanceState)
		{
			base.OnViewCreated(
				view,
				savedInstanceState);

			m_saveShiftButton = new BarButton(view.Context);
			m_saveShiftButton.Text = Localiser.Get("edit_shift_save_text");

			m_cancelButton = new BarButton(view.Context);
			m_cancelButton.Text = Localiser.Get("edit_shift_cancel_button");

			NavBar.RightButtons = new List<BarButton>()
			{
				m_saveShiftButton
			};
			NavBar.LeftButtons = new List<BarButton>()
			{
				m_cancelButton
			};

			NavBar.TitleText.SetSingleLine(true);
			// GetDimension returns a pixel value, hence the Px unit below, so the size is not
			// scaled a second time.
			var size = Context.Resources.GetDimension(CalnoTec.Droid.MGR.Resource.Dimension.header_text_size);
			NavBar.TitleText.SetTextSize(Android.Util.ComplexUnitType.Px, size);
			NavBar.TitleText.SetTypeface(NavBar.TitleText.Typeface, TypefaceStyle.Bold);

			m_shiftData = view.FindViewById<CollectionControl>(Resource.Id.shift_items_collection);
			m_shiftData.RegisterView<ManagerShiftItemCell>();
			m_shiftData.RegisterSection<ManagerShiftItemHeaderCell>();

			var set = this.CreateBindingSet<ShiftView, ShiftViewModel>();

			set.Bind(this).For(v => v.AllowDelete).To(m => m.AllowDelete);
			set.Bind(this).For(v => v.Editable).To(m => m.Editable);

			// CanSave drives visibility through the converter, which is passed the "invisible"
			// parameter.
			set.Bind(m_saveShiftButton).For(b => b.Visibility).To(vm => vm.CanSave).WithConversion(new VisibilityConverter(), "invisible");

			// Links each button to the view model member named by the string.
			set.Bind(m_saveShiftButton).To("OnSave");
			set.Bind(m_cancelButton).To("OnCancel");

			set.Bind(m_shiftData).To(m => m.ShiftItems);
			set.Bind(m_cancelButton).For(b => b.Text).To(vm => vm.CancelButtonText);

			set.Apply();
		}

		void SetupUI()
		{
			// Reassigns the right buttons to just the save button; the Editable setter calls this
			// on every change.
			NavBar.RightButtons = new List<BarButton>()
			{
				m_saveShiftButton
			};
		}

		public override bool CanClose()
		{
			return VM == null || VM.CanClose();
		}

		public override void Close()
		{
			// When the view model refuses, the call returns without closing and gives no other
			// signal.
			if (VM == null || VM.CanClose())
			{
				base.Close();
			}
		}

		bool m_editable = false;
		public bool Editable
		{
			get { return m_editable; }
			set
			{
				m_editable = value;
				SetupUI();
			}
		}

		bool m_allowDelete = false;
		public bool AllowDelete
		{
			get { return m_allowDelete; }
			set
			{
				m_allowDelete = value;
			}
		}
	}
}
