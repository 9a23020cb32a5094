// Stand-in for the Android host (Mono.Android): the Android.Support.V4 library the app uses. Support fragments run on the
// same fragment machinery as Android.App (see App.cs); the typed members here only return the support types.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
	public class Fragment : Android.App.Fragment
	{
		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public new FragmentManager FragmentManager => (FragmentManager) base.FragmentManager;
		public new FragmentManager ChildFragmentManager => (FragmentManager) base.ChildFragmentManager;
		internal override Android.App.FragmentManager NewChildManager () => new FragmentManager (this);
		public new FragmentActivity Activity => base.Activity as FragmentActivity;
		public new Fragment ParentFragment => base.ParentFragment as Fragment;
	}

	public class FragmentManager : Android.App.FragmentManager
	{
		internal FragmentManager (Android.App.Activity host) : base (host) { }
		internal FragmentManager (Android.App.Fragment host) : base (host) { }
		public new FragmentTransaction BeginTransaction () => new FragmentTransaction (this);
		public new Fragment FindFragmentById (int id) => base.FindFragmentById (id) as Fragment;
		public new Fragment FindFragmentByTag (string tag) => base.FindFragmentByTag (tag) as Fragment;
		public new IList<Fragment> Fragments => base.Fragments.OfType<Fragment> ().ToList ();
	}

	public class FragmentTransaction : Android.App.FragmentTransaction
	{
		internal FragmentTransaction (FragmentManager manager) : base (manager) { }
		public FragmentTransaction Add (int containerViewId, Fragment fragment) { base.Add (containerViewId, fragment); return this; }
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) { base.Add (containerViewId, fragment, tag); return this; }
		public FragmentTransaction Add (Fragment fragment, string tag) { base.Add (fragment, tag); return this; }
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) { base.Replace (containerViewId, fragment); return this; }
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) { base.Replace (containerViewId, fragment, tag); return this; }
		public FragmentTransaction Remove (Fragment fragment) { base.Remove (fragment); return this; }
		public FragmentTransaction Show (Fragment fragment) { base.Show (fragment); return this; }
		public FragmentTransaction Hide (Fragment fragment) { base.Hide (fragment); return this; }
		public new FragmentTransaction AddToBackStack (string name) { base.AddToBackStack (name); return this; }
		/// <summary>
		/// Both SetCustomAnimations overloads ignore their arguments and return the transaction
		/// unchanged in this stub, so no animation is stored or played. In Android the animations
		/// are kept with the transaction and run as its fragments enter and leave, including on
		/// pop.
		/// </summary>
		public new FragmentTransaction SetCustomAnimations (int enter, int exit) => this;
		public new FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;
	}

	/// <summary>An activity with a support fragment manager besides the framework one.</summary>
	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager m_support;
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FragmentManager SupportFragmentManager => m_support ??= new FragmentManager (this);
		internal override IEnumerable<Android.App.FragmentManager> FragmentManagers => m_support == null ? base.FragmentManagers : base.FragmentManagers.Concat (new[] { m_support });
	}

	public class DialogFragment : Fragment
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Android.App.Dialog Dialog { get; private set; }
		public bool ShowsDialog { get; set; } = true;
		public bool Cancelable { get; set; } = true;
		public Android.App.DialogFragmentStyle Style { get; private set; }
		public int Theme { get; private set; }
		public void SetStyle (int style, int theme) { Style = (Android.App.DialogFragmentStyle) style; Theme = theme; }
		public virtual Android.App.Dialog OnCreateDialog (Bundle savedInstanceState) => new Android.App.Dialog (Context, Theme);
		public virtual void OnDismiss (IDialogInterface dialog) { if (IsAdded && !IsRemoving) FragmentManager.BeginTransaction ().Remove (this).Commit (); }
		public void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();
		public virtual void Dismiss () { if (Dialog != null && Dialog.IsShowing) Dialog.Dismiss (); else if (IsAdded) FragmentManager.BeginTransaction ().Remove (this).Commit (); }

		internal override void AfterViewCreated () { Android.App.DialogHost.Create (this, ShowsDialog, Cancelable, OnCreateDialog, d => Dialog = d, OnDismiss); }
		internal override void AfterStart () { if (ShowsDialog) Dialog?.Show (); }
		internal override void BeforeDestroyView () { Android.App.DialogHost.Destroy (Dialog); Dialog = null; }
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static int GetColor (Context context, int id) => context.Resources.GetColor (id);
	}
}

namespace Android.Support.V4.Content.Res
{
	public static class ResourcesCompat
	{
		/// <summary>
		/// The theme argument is ignored here, and the color comes from Resources.GetColor alone.
		/// The support library passes the theme on to the platform on newer Android versions.
		/// </summary>
		public static int GetColor (Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetColor (id);
	}
}

namespace Android.Support.V4.OS
{
	public class CancellationSignal : Java.Lang.Object
	{
		public bool IsCanceled { get; private set; }
		public event EventHandler CancelEvent;
		public void Cancel () { if (IsCanceled) return; IsCanceled = true; CancelEvent?.Invoke (this, EventArgs.Empty); }
	}
}

namespace Android.Support.V4.Widget
{
	/// <summary>A pull-to-refresh container; a host or test pulls with <see cref="PerformRefresh"/>.</summary>
	public class SwipeRefreshLayout : ViewGroup
	{
		public SwipeRefreshLayout (Context context) : base (context) { }
		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected SwipeRefreshLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public bool Refreshing { get; set; }
		public event EventHandler Refresh;
		public void PerformRefresh () { Refreshing = true; Refresh?.Invoke (this, EventArgs.Empty); }
	}
}

namespace Android.Support.V4.Hardware.Fingerprint
{
	/// <summary>No fingerprint hardware here: none is detected and none is enrolled.</summary>
	public class FingerprintManagerCompat : Java.Lang.Object
	{
		public static FingerprintManagerCompat From (Context context) => new FingerprintManagerCompat ();
		public bool IsHardwareDetected => false;
		public bool HasEnrolledFingerprints => false;
		/// <summary>
		/// In this stub, Authenticate reports an error to the callback at once and ignores the
		/// crypto object, flags, cancellation signal and handler. Android instead starts listening
		/// to the sensor and reports later, unless the signal cancels it first.
		/// </summary>
		public void Authenticate (CryptoObject crypto, int flags, Android.Support.V4.OS.CancellationSignal cancel, AuthenticationCallback callback, Handler handler) => callback.OnAuthenticationError (1, new Java.Lang.String ("Fingerprint hardware not available"));

		public class CryptoObject : Java.Lang.Object { }
		public class AuthenticationResult : Java.Lang.Object { }
		public abstract class AuthenticationCallback : Java.Lang.Object
		{
			public virtual void OnAuthenticationError (int errMsgId, Java.Lang.ICharSequence errString) { }
			public virtual void OnAuthenticationHelp (int helpMsgId, Java.Lang.ICharSequence helpString) { }
			public virtual void OnAuthenticationSucceeded (AuthenticationResult result) { }
			public virtual void OnAuthenticationFailed () { }
		}
	}
}
