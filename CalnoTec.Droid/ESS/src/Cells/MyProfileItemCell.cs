/*
 * Shows one profile row in one of three ways: as read-only text, as an editable text box, or as
 * tappable read-only text with an indicator image. A binding set created in OnFinishInflate ties
 * EditField to the entry's Field, and each set of EditField re-runs UpdateEditMode to pick the
 * way. Edits and picker taps both go to CustomCommand1 with the bound entry. The handlers are
 * attached in OnAttachedToWindow and removed in OnDetachedFromWindow, so they run only while the
 * row is in a window.
 */
using System;
using Android.Widget;
using Android.Content;
using Consortium.Controls.Droid;
using Android.Views;
using Consortium.Client.Droid;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models;
using TinyIoC;
using Android.Text;

namespace CalnoTec.Droid.ESS.Cells
{
	public class MyProfileItemCell : CollectionItemView
	{
		private View m_textView;
		private EditTextControl m_textEdit;
		private RelativeLayout m_pickerButton;
		private ImageView m_indicatorImage;
		private MyProfileField m_editField;

		public MyProfileEntry Entry { get { return BindContext as MyProfileEntry; } }
		/// <summary>
		/// The setter dereferences the child views through UpdateEditMode. For that reason
		/// OnFinishInflate looks the views up before it creates and applies the binding set.
		/// </summary>
		public MyProfileField EditField
		{
			get
			{
				return m_editField;
			}
			set
			{
				m_editField = value;
				UpdateEditMode();
			}
        }

        public MyProfileItemCell(Context context, object dataContext) : base(context, dataContext)
        {
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			if (m_textEdit != null)
			{
				m_textEdit.TextChanged += TextEditChanged;
			}

			if (m_pickerButton != null)
			{
				m_pickerButton.Click += TextClicked;
			}
		}

		protected override void OnDetachedFromWindow()
		{
			base.OnDetachedFromWindow();
			if (m_textEdit != null)
			{
				m_textEdit.TextChanged -= TextEditChanged;
				// Focus is dropped when the row leaves the window, so a detached edit box does not
				// keep it.
				if (m_textEdit.HasFocus)
				{
					m_textEdit.ClearFocus();
				}
			}

			if (m_pickerButton != null)
			{
				m_pickerButton.Click -= TextClicked;
			}
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			this.m_textView = this.FindViewById(Resource.Id.text_readonly);
			this.m_textEdit = ((EditTextControl)(this.FindViewById(Resource.Id.text_edit)));
			this.m_pickerButton = ((RelativeLayout)(this.FindViewById(Resource.Id.itemValueContainer)));
			this.m_indicatorImage = base.FindViewById<ImageView>(Resource.Id.indicator_image);
			var set = this.CreateBindingSet<MyProfileItemCell, MyProfileEntry>();
			set.Bind(this).For(x => x.EditField).To(vm => vm.Field);
			set.Apply();
		}

		private void UpdateEditMode()
		{
			// The indicator is reset first, so only the picker-style cases turn it back on. A
			// field kind not listed below only hides the indicator and leaves the text views as
			// they were.
			this.m_indicatorImage.Visibility = ViewStates.Gone;
			switch (this.EditField)
			{
				case MyProfileField.None:
				case MyProfileField.ReadOnly:
					this.m_textView.Visibility = ViewStates.Visible;
					this.m_textEdit.Visibility = ViewStates.Gone;
					this.m_indicatorImage.Visibility = ViewStates.Gone;
					m_textEdit.Enabled = false;
					break;
				case MyProfileField.Address:
				case MyProfileField.AddressLine2:
				case MyProfileField.City:
				case MyProfileField.PostalCode:
				case MyProfileField.HomePhone:
				case MyProfileField.WorkPhone:
				case MyProfileField.CellPhone:
				case MyProfileField.EmergencyContactName:
				case MyProfileField.EmergencyContactPhoneNumber:
				case MyProfileField.Text:
				case MyProfileField.Decimal:
				case MyProfileField.PositiveInteger:
				case MyProfileField.Integer:
				case MyProfileField.Number:
				case MyProfileField.Email:
				case MyProfileField.Phone:
				case MyProfileField.Time12Hour:
				case MyProfileField.Time24Hour:
				case MyProfileField.MultiLine:
					// Free-text kinds show the enabled edit box, and the indicator stays hidden
					// from the reset above.
					this.m_textView.Visibility = ViewStates.Gone;
					this.m_textEdit.Visibility = ViewStates.Visible;
					m_textEdit.Enabled = true;
					break;
				// These kinds show read-only text with the indicator. TextClicked, however,
				// forwards taps only for Date, DateTime and Picker.
				case MyProfileField.EmergencyContactRelationship:
				case MyProfileField.ShiftPickup:
				case MyProfileField.ShiftChange:
				case MyProfileField.Date:
				case MyProfileField.DateTime:
				case MyProfileField.Picker:
					this.m_textView.Visibility = ViewStates.Visible;
					this.m_textEdit.Visibility = ViewStates.Gone;
					this.m_textEdit.Enabled = false;
					this.m_indicatorImage.Visibility = ViewStates.Visible;
					break;
			}
		}

		private void TextEditChanged(object sender, Android.Text.TextChangedEventArgs e)
		{
			// HasFocus on the row is true when the row or a child such as the edit box has focus.
			// Text changes made while nothing in the row is focused, such as a value pushed in by
			// binding, do not run the command.
			if (!this.HasFocus)
			{
				return;
			}

			if (this.CustomCommand1 != null &&
	 this.CustomCommand1.CanExecute(BindContext as MyProfileEntry))
			{
				this.CustomCommand1.Execute(BindContext as MyProfileEntry);
			}
		}

		private void TextClicked(object sender, EventArgs e)
		{
			// Taps on the value area are forwarded only for Date, DateTime and Picker fields.
			// Every other kind returns here.
			if(EditField != MyProfileField.Date &&
				EditField != MyProfileField.DateTime &&
				EditField != MyProfileField.Picker)
			{
				return;
			}

			if (this.CustomCommand1 != null &&
				this.CustomCommand1.CanExecute(BindContext as MyProfileEntry))
			{
				this.CustomCommand1.Execute(BindContext as MyProfileEntry);
			}
		}
	}
}
