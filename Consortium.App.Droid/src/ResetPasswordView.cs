/*
 * Fragment for the reset password screen, built from its layout and given a localised title. Once
 * the view exists, it finds the root layout and two image controls, and tapping the root hides the
 * keyboard. OnDestroy relies on OnViewCreated having set these fields: it detaches the click
 * handler, then clears each image's Uri before disposing it.
 */
using System;

using Android.OS;
using Android.Views;
using Android.Widget;

using Consortium.Client.Droid;
using Consortium.Controls.Droid;

namespace Consortium.App.Droid
{
	public class ResetPasswordView : ConsortiumFragment
	{
		private RelativeLayout m_root;

		private ImageControl m_background;

		private ImageControl m_logo;

		public override Type AttachTarget
		{
			get
			{
				return typeof(ConsortiumActivity);
			}
		}

		public ResetPasswordView() : base(Resource.Layout.ResetPasswordView)
		{
			Title = Localiser.Get("reset_password");
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			m_root = view.FindViewById<RelativeLayout>(Resource.Id.sessionrootview);
			m_background = view.FindViewById<ImageControl>(Resource.Id.background);
			m_logo = view.FindViewById<ImageControl>(Resource.Id.logo1image);
			
			m_root.Click += DismissKeyboardOnClick;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			m_root.Click -= DismissKeyboardOnClick;

			m_background.Uri = String.Empty;
			m_background.Dispose();
			m_background = null;

			m_logo.Uri = String.Empty;
			m_logo.Dispose();
			m_logo = null;
		}

		private void DismissKeyboardOnClick(object sender, EventArgs e)
		{
			HideKeyboard();
		}

	}
}
