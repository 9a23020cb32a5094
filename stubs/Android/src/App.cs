// Stand-in for the Android host (Mono.Android): Android.App. Activities and fragments run their lifecycle methods when
// the host or a test calls the Perform* methods (Activity.PerformCreate/Start/Resume/Pause/Stop/Destroy, PerformBackPressed);
// a FragmentManager really attaches each fragment's view into the container view of the given id and carries the fragment
// through the host's lifecycle. Started activities are run by ActivityHost (see Android.Content).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Theme { get; set; }
	}


	/// <summary>The app's Application; the one made last is <see cref="Context"/>. The host calls OnCreate after making it.</summary>
	public class Application : ContextWrapper
	{
		static Context s_context;
		public Application () { s_context = this; }
		public Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { s_context = this; }
		public static Context Context => s_context;
		public virtual void OnCreate () { }
	}

	public class Window : Java.Lang.Object
	{
		/// <summary>
		/// The root view itself carries the content id here, while on Android the view with that id
		/// is a frame nested inside the decor view.
		/// </summary>
		internal Window (Activity activity) { DecorView = new FrameLayout (activity) { Id = Android.Resource.Id.Content }; }
		public View DecorView { get; }
		/// <summary>
		/// Always true and never throws, whenever it is called; on Android RequestFeature throws an
		/// AndroidRuntimeException once content has been added.
		/// </summary>
		public bool RequestFeature (WindowFeatures featureId) => true;
		public View CurrentFocus => DecorView.FindFocus ();
	}

	public class Activity : ContextThemeWrapper
	{
		Window m_window;
		FragmentManager m_fragmentManager;

		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent Intent { get; set; } = new Intent ();
		public Window Window => m_window ??= new Window (this);
		public virtual FragmentManager FragmentManager => m_fragmentManager ??= new FragmentManager (this);
		/// <summary>
		/// A new inflater is made on every read, while Android hands back the window's single
		/// inflater.
		/// </summary>
		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		public override Android.Content.Res.Resources Resources => Application.Context != null && Application.Context != this ? Application.Context.Resources : base.Resources;
		public View CurrentFocus => Window.CurrentFocus;
		public string Title { get; set; }
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }
		public ScreenOrientation RequestedOrientation { get; set; }
		/// <summary>Where the activity is in its lifecycle: 0 new, 1 created, 2 started, 3 resumed.</summary>
		public int LifecycleState { get; private set; }

		public virtual void SetContentView (int layoutResID)
		{
			var content = (ViewGroup) Window.DecorView;
			content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, content, true);
		}
		public virtual void SetContentView (View view)
		{
			var content = (ViewGroup) Window.DecorView;
			content.RemoveAllViews ();
			content.AddView (view);
		}
		public T FindViewById<T> (int id) where T : View => Window.DecorView.FindViewById<T> (id);
		public View FindViewById (int id) => Window.DecorView.FindViewById (id);
		public bool RequestWindowFeature (WindowFeatures featureId) => Window.RequestFeature (featureId);

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual void OnBackPressed ()
		{
			foreach (var m in FragmentManagers)
				if (m.PopBackStackImmediate ())
					return;
			Finish ();
		}

		internal virtual IEnumerable<FragmentManager> FragmentManagers => m_fragmentManager == null ? Enumerable.Empty<FragmentManager> () : new[] { m_fragmentManager };

		void MoveFragments (int state) { foreach (var m in FragmentManagers) m.MoveToState (state); }

		/// <summary>Runs OnCreate; fragments committed during it are created with their views at once.</summary>
		public void PerformCreate (Bundle savedInstanceState)
		{
			LifecycleState = 1;
			MoveFragments (1);
			OnCreate (savedInstanceState);
			Window.DecorView.DispatchAttached ();
		}
		public void PerformStart () { if (LifecycleState >= 2) return; OnStart (); LifecycleState = 2; MoveFragments (2); }
		public void PerformRestart () { OnRestart (); PerformStart (); }
		public void PerformResume () { if (LifecycleState < 2) PerformStart (); OnResume (); LifecycleState = 3; MoveFragments (3); }
		public void PerformPause () { if (LifecycleState < 3) return; MoveFragments (2); OnPause (); LifecycleState = 2; }
		public void PerformStop () { PerformPause (); if (LifecycleState < 2) return; MoveFragments (1); OnStop (); LifecycleState = 1; }
		public void PerformDestroy () { PerformStop (); MoveFragments (0); OnDestroy (); LifecycleState = 0; IsDestroyed = true; Window.DecorView.DispatchDetached (); }
		public void PerformBackPressed () => OnBackPressed ();
		public void PerformConfigurationChanged (Android.Content.Res.Configuration newConfig) => OnConfigurationChanged (newConfig);

		/// <summary>Marks the activity finishing and lets ActivityHost close it.</summary>
		public virtual void Finish () { IsFinishing = true; ActivityHost.Finish (this); }
		/// <summary>Sends the app to the background: the activity is paused and stopped, as when another app comes up.</summary>
		public bool MoveTaskToBack (bool nonRoot) { PerformStop (); return true; }

		/// <summary>Runs the action at once on the main thread, else posts it to the main looper.</summary>
		public void RunOnUiThread (Action action)
		{
			if (Looper.MyLooper () == Looper.MainLooper) action ();
			else new Handler (Looper.MainLooper).Post (action);
		}
	}

	/// <summary>Keeps the downloads it is told of; there is no system download list to show them in.</summary>
	public class DownloadManager : Java.Lang.Object
	{
		internal static DownloadManager Instance { get; } = new DownloadManager ();
		public List<(string title, string path, string mimeType)> Completed { get; } = new List<(string, string, string)> ();
		/// <summary>
		/// The description, length, scanning and notification arguments are ignored, and the id
		/// returned is only the list's new count (1 for the first download), not an id from a
		/// system download list.
		/// </summary>
		public long AddCompletedDownload (string title, string description, bool isMediaScannerScannable, string mimeType, string path, long length, bool showNotification)
		{
			lock (Completed) { Completed.Add ((title, path, mimeType)); return Completed.Count; }
		}
	}


	/// <summary>A dialog window. Shown dialogs are listed in <see cref="Showing"/> for a host to print and tap.</summary>
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		public static List<Dialog> Showing { get; } = new List<Dialog> ();
		readonly FrameLayout m_content;

		public Dialog (Context context) : this (context, 0) { }
		public Dialog (Context context, int themeResId)
		{
			Context = context;
			m_content = new FrameLayout (context) { Id = Android.Resource.Id.Content };
		}
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; }
		public string Title { get; private set; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;
		public bool CanceledOnTouchOutside { get; private set; } = true;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;

		public void SetTitle (string title) => Title = title;
		public void SetCancelable (bool flag) => Cancelable = flag;
		public void SetCanceledOnTouchOutside (bool cancel) => CanceledOnTouchOutside = cancel;
		/// <summary>
		/// A view that already has a parent is taken out of it first; on Android, adding a view
		/// that still has a parent throws IllegalStateException.
		/// </summary>
		public void SetContentView (View view) { m_content.RemoveAllViews (); if (view.Parent is ViewGroup p) p.RemoveView (view); m_content.AddView (view); }
		public void SetContentView (int layoutResID) { m_content.RemoveAllViews (); new LayoutInflater (Context).Inflate (layoutResID, m_content, true); }
		public T FindViewById<T> (int id) where T : View => m_content.FindViewById<T> (id);
		public View FindViewById (int id) => m_content.FindViewById (id);
		protected virtual void OnCreate (Bundle savedInstanceState) { }
		bool m_created;

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			if (!m_created) { m_created = true; OnCreate (null); }
			IsShowing = true;
			lock (Showing) Showing.Add (this);
		}
		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			lock (Showing) Showing.Remove (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}
		public virtual void Cancel ()
		{
			if (!IsShowing)
				return;
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}
		/// <summary>
		/// Always true; no window feature is applied.
		/// </summary>
		public bool RequestWindowFeature (int featureId) => true;

		readonly Dictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> m_buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)> ();
		/// <summary>The dialog's buttons by kind, with their texts; a host taps one with <see cref="PerformButtonClick"/>.</summary>
		public IReadOnlyDictionary<DialogButtonType, (string text, EventHandler<DialogClickEventArgs> handler)> Buttons => m_buttons;
		public void SetButton (DialogButtonType whichButton, string text, EventHandler<DialogClickEventArgs> handler) => m_buttons [whichButton] = (text, handler);
		public void SetButton (string text, EventHandler<DialogClickEventArgs> handler) => SetButton (DialogButtonType.Positive, text, handler);
		/// <summary>As tapping the button does: its handler runs and the dialog closes.</summary>
		public void PerformButtonClick (DialogButtonType which)
		{
			if (m_buttons.TryGetValue (which, out var b))
				b.handler?.Invoke (this, new DialogClickEventArgs ((int) which));
			Dismiss ();
		}
	}

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

	/// <summary>No lock screen is set up here.</summary>
	public class KeyguardManager : Java.Lang.Object
	{
		/// <summary>
		/// Always false, whatever the device; on Android this reports whether a secure lock such as
		/// a PIN, pattern or password is set.
		/// </summary>
		public bool IsKeyguardSecure => false;
	}

	public class ProgressDialog : Dialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public ProgressDialog (Context context, int theme) : base (context, theme) { }
		public string Message { get; private set; }
		public bool Indeterminate { get; set; } = true;
		/// <summary>How far the bar is, out of 100.</summary>
		public int Progress { get; set; }
		public void SetMessage (string message) => Message = message;
		/// <summary>
		/// The body is empty, so the style is ignored and no bar is drawn, unlike Android, which
		/// switches between a spinner and a horizontal bar.
		/// </summary>
		public void SetProgressStyle (ProgressDialogStyle style) { }
	}
	public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

	public enum DialogFragmentStyle { Normal = 0, NoTitle = 1, NoFrame = 2, NoInput = 3 }

	/// <summary>
	/// A fragment and its lifecycle. States: 0 new/destroyed, 1 created, 2 started, 3 resumed (view made on reaching 1
	/// when its manager has a view host). Support fragments (Android.Support.V4.App.Fragment) use the same machinery.
	/// </summary>
	public class Fragment : Java.Lang.Object
	{
		internal int m_state;
		internal FragmentManager m_manager;
		FragmentManager m_childManager;
		internal bool m_detachedView;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Bundle Arguments { get; set; }
		public bool RetainInstance { get; set; }
		public View View { get; private set; }
		public string Tag { get; internal set; }
		public int Id { get; internal set; }
		public bool IsAdded => m_manager != null && m_state > 0;
		public bool IsHidden { get; internal set; }
		public bool IsVisible => IsAdded && !IsHidden && View != null && View.Visibility == ViewStates.Visible;
		public bool IsResumed => m_state >= 3;
		public bool IsRemoving { get; internal set; }
		public Fragment ParentFragment => m_manager?.HostFragment;
		public Activity Activity => m_manager?.HostActivity;
		public Context Context => Activity ?? Application.Context;
		public Android.Content.Res.Resources Resources => Context.Resources;
		public FragmentManager FragmentManager => m_manager;
		public FragmentManager ChildFragmentManager => m_childManager ??= NewChildManager ();
		internal FragmentManager ChildManagerIfAny => m_childManager;
		internal virtual FragmentManager NewChildManager () => new FragmentManager (this);
		public LayoutInflater LayoutInflater => new LayoutInflater (Context);
		public string GetString (int resId) => Resources.GetString (resId);
		public string GetString (int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString (resId, formatArgs);
		public void StartActivity (Intent intent) => Context.StartActivity (intent);

		public virtual void OnAttach (Context context) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnActivityCreated (Bundle savedInstanceState) { }
		public virtual void OnStart () { }
		public virtual void OnResume () { }
		public virtual void OnPause () { }
		public virtual void OnStop () { }
		public virtual void OnDestroyView () { }
		public virtual void OnDestroy () { }
		public virtual void OnDetach () { }
		public virtual void OnHiddenChanged (bool hidden) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }

		/// <summary>Hooks for dialog fragments: a dialog is made after the view and shown while started.</summary>
		internal virtual void AfterViewCreated () { }
		internal virtual void AfterStart () { }
		internal virtual void BeforeDestroyView () { }

		/// <summary>Carries the fragment up or down to a state, calling the lifecycle methods on the way.</summary>
		internal void MoveToState (int target, ViewGroup container)
		{
			while (m_state < target) {
				switch (m_state) {
				case 0:
					OnAttach (Context);
					// savedInstanceState is always null in these calls, even when a fragment comes
					// back; Android passes the saved state to OnCreate, OnCreateView,
					// OnViewCreated and OnActivityCreated.
					OnCreate (null);
					m_state = 1;
					var view = OnCreateView (LayoutInflater, container, null);
					View = view;
					if (view != null) {
						if (container != null && view.Parent == null) container.AddView (view);
						if (IsHidden) view.Visibility = ViewStates.Gone;
						OnViewCreated (view, null);
					}
					OnActivityCreated (null);
					AfterViewCreated ();
					m_childManager?.MoveToState (1);
					break;
				case 1: OnStart (); m_state = 2; AfterStart (); m_childManager?.MoveToState (2); break;
				case 2: OnResume (); m_state = 3; m_childManager?.MoveToState (3); break;
				}
			}
			while (m_state > target) {
				switch (m_state) {
				case 3: m_childManager?.MoveToState (2); OnPause (); m_state = 2; break;
				case 2: m_childManager?.MoveToState (1); OnStop (); m_state = 1; break;
				case 1:
					m_childManager?.MoveToState (0);
					BeforeDestroyView ();
					OnDestroyView ();
					if (View?.Parent is ViewGroup parent) parent.RemoveView (View);
					View = null;
					OnDestroy ();
					OnDetach ();
					m_state = 0;
					break;
				}
			}
		}

	}

	/// <summary>Adds, replaces, shows, hides and removes fragments in its host's views; transactions run when committed.</summary>
	public class FragmentManager : Java.Lang.Object
	{
		internal readonly List<Fragment> m_added = new List<Fragment> ();
		readonly List<(string name, List<FragmentTransaction.Op> ops)> m_backStack = new List<(string, List<FragmentTransaction.Op>)> ();
		int m_state;

		internal FragmentManager (Activity host) { HostActivity = host; m_state = host.LifecycleState; }
		internal FragmentManager (Fragment host) { HostFragment = host; m_state = host.m_state; }

		internal Activity HostActivity { get => m_hostActivity ?? HostFragment?.Activity; private set => m_hostActivity = value; }
		Activity m_hostActivity;
		internal Fragment HostFragment { get; }

		public virtual FragmentTransaction BeginTransaction () => new FragmentTransaction (this);
		public IList<Fragment> Fragments => m_added.ToList ();
		public Fragment FindFragmentById (int id) => m_added.LastOrDefault (f => f.Id == id);
		public Fragment FindFragmentByTag (string tag) => m_added.LastOrDefault (f => f.Tag == tag);
		public int BackStackEntryCount => m_backStack.Count;
		public bool IsDestroyed => m_state == 0 && (HostActivity?.IsDestroyed ?? false);

		/// <summary>The container view with that id, searched in the host fragment's view or the host activity's window.</summary>
		ViewGroup Container (int id)
		{
			if (id == 0)
				return null;
			var root = HostFragment != null ? HostFragment.View : HostActivity?.Window.DecorView;
			return root?.FindViewById (id) as ViewGroup ?? throw new Java.Lang.IllegalArgumentException ("No view found for id 0x" + id.ToString ("x") + " (" + (ResourceIdManager.GetName ("Id", id) ?? "unknown id") + ") for fragment");
		}

		internal void AddFragment (Fragment f, int containerId, string tag)
		{
			f.m_manager = this;
			f.Id = containerId;
			f.Tag = tag ?? f.Tag;
			f.IsRemoving = false;
			m_added.Remove (f);
			m_added.Add (f);
			f.MoveToState (m_state, m_state > 0 ? Container (containerId) : null);
		}

		internal void RemoveFragment (Fragment f)
		{
			if (!m_added.Remove (f))
				return;
			f.IsRemoving = true;
			f.MoveToState (0, null);
			f.m_manager = null;
		}

		internal void SetHidden (Fragment f, bool hidden)
		{
			if (f.IsHidden == hidden)
				return;
			f.IsHidden = hidden;
			if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
			f.OnHiddenChanged (hidden);
		}

		/// <summary>Carries every added fragment to the host's new state.</summary>
		internal void MoveToState (int state)
		{
			m_state = state;
			foreach (var f in m_added.ToArray ())
				f.MoveToState (state, f.View == null && state > 0 && f.m_state == 0 ? Container (f.Id) : null);
		}

		internal void Run (List<FragmentTransaction.Op> ops, string backStackName, bool addToBackStack)
		{
			foreach (var op in ops)
				op.Do (this);
			if (addToBackStack) {
				m_backStack.Add ((backStackName, ops));
			}
		}

		/// <summary>
		/// This pops at once; on Android PopBackStack is asynchronous and pops only when the main
		/// thread next runs pending transactions, and the named overload below differs from Android
		/// in the same way.
		/// </summary>
		public void PopBackStack () => PopBackStackImmediate ();
		public void PopBackStack (string name, PopBackStackFlags flags) => PopBackStackImmediate (name, flags);
		public bool PopBackStackImmediate ()
		{
			if (m_backStack.Count == 0)
				return false;
			var entry = m_backStack [m_backStack.Count - 1];
			m_backStack.RemoveAt (m_backStack.Count - 1);
			foreach (var op in Enumerable.Reverse (entry.ops))
				op.Undo (this);
			return true;
		}
		public bool PopBackStackImmediate (string name, PopBackStackFlags flags)
		{
			int index = name == null ? -1 : m_backStack.FindLastIndex (e => e.name == name);
			if (name != null && index < 0)
				return false;
			int keep = name == null ? (flags == PopBackStackFlags.Inclusive ? 0 : m_backStack.Count - 1) : (flags == PopBackStackFlags.Inclusive ? index : index + 1);
			bool popped = false;
			while (m_backStack.Count > keep && PopBackStackImmediate ())
				popped = true;
			return popped;
		}
	}

	public enum PopBackStackFlags { None = 0, Inclusive = 1 }

	public class FragmentTransaction : Java.Lang.Object
	{
		internal sealed class Op
		{
			public string Kind; public int ContainerId; public Fragment Fragment; public string Tag; public List<Fragment> Replaced = new List<Fragment> ();
			public void Do (FragmentManager m)
			{
				switch (Kind) {
				case "add": m.AddFragment (Fragment, ContainerId, Tag); break;
				case "replace":
					Replaced = m.m_added.Where (f => f.Id == ContainerId && f != Fragment).ToList ();
					Replaced.ForEach (m.RemoveFragment);
					m.AddFragment (Fragment, ContainerId, Tag);
					break;
				case "remove": m.RemoveFragment (Fragment); break;
				case "show": m.SetHidden (Fragment, false); break;
				case "hide": m.SetHidden (Fragment, true); break;
				}
			}
			public void Undo (FragmentManager m)
			{
				switch (Kind) {
				case "add": m.RemoveFragment (Fragment); break;
				case "replace": m.RemoveFragment (Fragment); Replaced.ForEach (f => m.AddFragment (f, ContainerId, f.Tag)); break;
				case "remove": m.AddFragment (Fragment, Fragment.Id, Fragment.Tag); break;
				case "show": m.SetHidden (Fragment, true); break;
				case "hide": m.SetHidden (Fragment, false); break;
				}
			}
		}

		readonly FragmentManager m_manager;
		readonly List<Op> m_ops = new List<Op> ();
		bool m_addToBackStack, m_committed;
		string m_backStackName;

		internal FragmentTransaction (FragmentManager manager) { m_manager = manager; }

		FragmentTransaction Add (string kind, int containerId, Fragment fragment, string tag) { m_ops.Add (new Op { Kind = kind, ContainerId = containerId, Fragment = fragment, Tag = tag }); return this; }
		public FragmentTransaction Add (int containerViewId, Fragment fragment) => Add ("add", containerViewId, fragment, null);
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) => Add ("add", containerViewId, fragment, tag);
		public FragmentTransaction Add (Fragment fragment, string tag) => Add ("add", 0, fragment, tag);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) => Add ("replace", containerViewId, fragment, null);
		public FragmentTransaction Replace (int containerViewId, Fragment fragment, string tag) => Add ("replace", containerViewId, fragment, tag);
		public FragmentTransaction Remove (Fragment fragment) => Add ("remove", fragment.Id, fragment, fragment.Tag);
		public FragmentTransaction Show (Fragment fragment) => Add ("show", fragment.Id, fragment, null);
		public FragmentTransaction Hide (Fragment fragment) => Add ("hide", fragment.Id, fragment, null);
		public FragmentTransaction AddToBackStack (string name) { m_addToBackStack = true; m_backStackName = name; return this; }
		/// <summary>
		/// The animation ids are ignored, so fragments appear and vanish with no transition, unlike
		/// Android.
		/// </summary>
		public FragmentTransaction SetCustomAnimations (int enter, int exit) => this;
		public FragmentTransaction SetCustomAnimations (int enter, int exit, int popEnter, int popExit) => this;

		/// <summary>Runs the transaction now (there is no frame loop to defer it to); the child fragments of a removed fragment are gone with it.</summary>
		public int Commit ()
		{
			if (m_committed)
				throw new Java.Lang.IllegalStateException ("commit already called");
			if (m_manager.HostFragment != null && m_manager.HostFragment.IsRemoving && m_manager.HostFragment.m_state == 0)
				throw new Java.Lang.IllegalStateException ("FragmentManager has been destroyed");
			m_committed = true;
			m_manager.Run (m_ops, m_backStackName, m_addToBackStack);
			return m_addToBackStack ? m_manager.BackStackEntryCount - 1 : -1;
		}
		public int CommitAllowingStateLoss () => Commit ();
	}

	/// <summary>A fragment shown in a dialog: the dialog is made after the view (OnCreateDialog) and shown while started.</summary>
	public class DialogFragment : Fragment
	{
		public DialogFragment () { }
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Dialog Dialog { get; private set; }
		public bool ShowsDialog { get; set; } = true;
		public bool Cancelable { get; set; } = true;
		public DialogFragmentStyle Style { get; private set; }
		public int Theme { get; private set; }
		public void SetStyle (DialogFragmentStyle style, int theme) { Style = style; Theme = theme; }
		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Context, Theme);
		public virtual void OnDismiss (IDialogInterface dialog) { if (IsAdded && !IsRemoving) FragmentManager.BeginTransaction ().Remove (this).Commit (); }
		public void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();
		public virtual void Dismiss () { if (Dialog != null && Dialog.IsShowing) Dialog.Dismiss (); else if (IsAdded) FragmentManager.BeginTransaction ().Remove (this).Commit (); }

		internal override void AfterViewCreated () { DialogHost.Create (this, ShowsDialog, Cancelable, OnCreateDialog, d => Dialog = d, OnDismiss); }
		internal override void AfterStart () { if (ShowsDialog) Dialog?.Show (); }
		internal override void BeforeDestroyView () { DialogHost.Destroy (Dialog); Dialog = null; }
	}

	/// <summary>The dialog side of dialog fragments, shared with Android.Support.V4.App.DialogFragment.</summary>
	internal static class DialogHost
	{
		internal static void Create (Fragment f, bool showsDialog, bool cancelable, Func<Bundle, Dialog> create, Action<Dialog> set, Action<IDialogInterface> onDismiss)
		{
			if (!showsDialog)
				return;
			var dialog = create (null);
			set (dialog);
			if (f.View != null)
				dialog.SetContentView (f.View);
			dialog.SetCancelable (cancelable);
			dialog.DismissEvent += (s, e) => onDismiss (dialog);
		}
		internal static void Destroy (Dialog dialog) { if (dialog != null && dialog.IsShowing) dialog.Dismiss (); }
	}

}
