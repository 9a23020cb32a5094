/*
 * Activity for the sign-in screen. After the layout is inflated, OnCreate looks up the username,
 * password and PIN controls and wires the keyboard's Done key and the PIN button to sign-in. It
 * then shows the package version and binds texts, the logging-in flag and the PIN command to a
 * SessionViewModel. The binding set is applied last, so every control it names has already been
 * found.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.App.Core;
using Consortium.Client.Droid;

namespace Consortium.App.Droid
{
	[Activity(Theme = "@android:style/Theme.Holo.NoActionBar")]
	public class SessionView : ConsortiumNavigationView
	{
		Button m_forgotPasswordButton;
		Button m_signInButton;
		TextView m_versionText;

		EditText m_username;
		EditText m_password;
		EditText m_pin;
		Button m_pinSignInButton;

		View m_rootView;

		/// <summary>
		/// The getter always returns false, so only the setter matters; the binding pushes the view
		/// model's value here, and true hides the soft keyboard through m_rootView, which OnCreate
		/// must have found first.
		/// </summary>
		public bool IsLoggingIn{
			get{ 
				return false;
			}
			set{ 
				if (value) {
					InputMethodManager keyboardManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
					KeyboardUtility.HideKeyboard (m_rootView, keyboardManager);
				}
			}
		}


		/// <summary>
		/// Bound to the view model's PIN sign-in where it has one; the PIN sign-in button hands it
		/// the typed PIN.
		/// </summary>
		public System.Windows.Input.ICommand SignInWithPIN { get; set; }

		public SessionView() : base (Resource.Layout.SessionView)
		{
		}

		public SessionView(int layoutId) : base (layoutId)
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			m_forgotPasswordButton = FindViewById<Button> (Resource.Id.forgotpassword_button);
			m_signInButton = FindViewById<Button> (Resource.Id.signinbutton);
			m_versionText = FindViewById<TextView> (Resource.Id.versionText);

			m_username = FindViewById<EditText> (Resource.Id.username);
			m_password = FindViewById<EditText> (Resource.Id.password);
			m_pin = FindViewById<EditText> (Resource.Id.pinentry);
			m_pinSignInButton = FindViewById<Button> (Resource.Id.pinsigninbutton);
			// Does nothing unless a command is bound and it accepts the current PIN text; once
			// executed, the field is cleared.
			m_pinSignInButton.Click += (sender, e) => {
				if (SignInWithPIN != null && SignInWithPIN.CanExecute (m_pin.Text)) {
					SignInWithPIN.Execute (m_pin.Text);
					m_pin.Text = string.Empty;
				}
			};

			m_rootView = FindViewById<View> (Resource.Id.sessionrootview);

			// The handler acts only on key-down or when no key event is attached, so a key's down
			// and up don't both sign in; it calls OnSignIn on the view model directly, and does
			// nothing if BindContext is not a SessionViewModel.
			m_password.ImeOptions = Android.Views.InputMethods.ImeAction.Done;
			m_password.EditorAction += (sender, e) => {
				if (e.ActionId == Android.Views.InputMethods.ImeAction.Done && (e.Event == null || e.Event.Action == KeyEventActions.Down)) {
					SessionViewModel viewModel = BindContext as SessionViewModel;
					if (viewModel != null){
						InputMethodManager keyboardManager = (InputMethodManager)GetSystemService (Context.InputMethodService);
						KeyboardUtility.HideKeyboard (m_rootView, keyboardManager);
						viewModel.OnSignIn ();
					}
				}
			};

			// A VersionName of "2.1" shows as "v2.1".
			m_versionText.Text = string.Format ("v{0}",PackageManager.GetPackageInfo(PackageName, 0).VersionName);

			// SignInWithPIN receives the view model's command named OnSignInWithPIN.
			this.CreateBindingSet<SessionView, SessionViewModel>()
				.Bind(this).For(v => v.IsLoggingIn).To(vm => vm.IsLoggingIn)
				.Bind(m_forgotPasswordButton).For(v => v.Text).To(vm => vm.ForgotText)
				.Bind(m_signInButton).For(v => v.Text).To(vm => vm.SignInText)
				.Bind(m_username).For(v => v.Hint).To(vm => vm.UsernameText)
				.Bind(m_password).For(v => v.Hint).To(vm => vm.PasswordText)
				.Bind(this).For(v => v.SignInWithPIN).To("OnSignInWithPIN")
			.Apply();
		}
	}
}
