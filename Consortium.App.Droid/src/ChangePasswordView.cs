/*
 * A change-password screen shown in a ConsortiumActivity with a localised title. Once its view is
 * created, taps on the root layout and on the cancel and submit buttons hide the soft keyboard.
 * OnDestroy removes those handlers again.
 */
using Consortium.Client.Core;
using Consortium.Client.Droid;
using System;

namespace Consortium.App.Droid
{
	public class ChangePasswordView : ConsortiumFragment
	{
		private Android.Views.ViewGroup m_root;
		private Android.Widget.Button m_cancel;
		private Android.Widget.Button m_confirm;

		public override System.Type AttachTarget { get { return typeof(ConsortiumActivity); } }

		public ChangePasswordView() : base(Resource.Layout.ChangePasswordView)
		{
			Title = Localiser.Get("change_password");
		}

		/// <summary>
		/// Lets a different layout be used; it must contain changePasswordRoot, cancelButton and
		/// submitButton, or subscribing in OnViewCreated fails.
		/// </summary>
		public ChangePasswordView(int layoutId) : base(layoutId)
		{
			Title = Localiser.Get("change_password");
		}

		public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_root = view.FindViewById<Android.Views.ViewGroup>(Resource.Id.changePasswordRoot);
			m_cancel = view.FindViewById<Android.Widget.Button>(Resource.Id.cancelButton);
			m_confirm = view.FindViewById<Android.Widget.Button>(Resource.Id.submitButton);

			// Tapping the empty background dismisses the keyboard as well as pressing either
			// button.
			m_root.Click += DismissKeyboardOnClick;
			m_cancel.Click += DismissKeyboardOnClick;
			m_confirm.Click += DismissKeyboardOnClick;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();

			// Uses the references saved in OnViewCreated, so it assumes that method has run.
			m_root.Click -= DismissKeyboardOnClick;
			m_cancel.Click -= DismissKeyboardOnClick;
			m_confirm.Click -= DismissKeyboardOnClick;
		}

		private void DismissKeyboardOnClick(object sender, EventArgs e)
		{
			HideKeyboard();
		}
	}
}
