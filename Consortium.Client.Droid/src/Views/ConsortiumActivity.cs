using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using TinyIoC;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// An activity with a nav bar over a content frame. As a target it shows fragments in the
	/// frame, one over the other; with a layout id it is itself the screen of its view model.
	/// Back closes the top screen through its view model.
	/// </summary>
	public class ConsortiumActivity : Android.Support.V4.App.FragmentActivity, IConsortiumViewSource, IConsortiumViewTarget
	{
		/// <summary>The id of the frame fragments are shown in.</summary>
		public const int ContentId = 0x7f7e0001;

		private readonly int m_layoutId;
		private readonly List<ConsortiumFragment> m_fragments = new List<ConsortiumFragment>();
		private readonly Dictionary<ConsortiumFragment, List<BarButton>> m_rightButtons = new Dictionary<ConsortiumFragment, List<BarButton>>();
		private object m_bindContext;
		private bool m_paused;

		public ConsortiumActivity() : this(0) { }

		public ConsortiumActivity(int layoutId)
		{
			m_layoutId = layoutId;
		}

		public object BindContext
		{
			get { return m_bindContext; }
			set
			{
				m_bindContext = value;
				ConsortiumBindings.ContextChanged(this);
			}
		}

		public virtual Type AttachTarget { get { return null; } }

		public NavigationBar NavBar { get; private set; }

		/// <summary>The orientation the screen asks for.</summary>
		protected virtual Android.Content.PM.ScreenOrientation Orientation { get { return Android.Content.PM.ScreenOrientation.Portrait; } }

		protected ViewGroup Content { get; private set; }

		public ConsortiumViewState ViewState { get; private set; }

		/// <summary>The framework's refresh icon, for a screen's refresh bar button.</summary>
		protected int RefreshIcon { get { return Android.Runtime.ResourceIdManager.GetId("Drawable", "consortium_icon_refresh"); } }

		public ConsortiumBindingSet<TView, TViewModel> CreateBindingSet<TView, TViewModel>()
		{
			return new ConsortiumBindingSet<TView, TViewModel>(this);
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			m_bindContext = DroidPresenter.TakeViewModel(Intent);
			RequestedOrientation = Orientation;
			ViewState = ConsortiumViewState.Created;
			var root = new LinearLayout(this) { Orientation = Android.Widget.Orientation.Vertical };
			NavBar = new NavigationBar(this);
			Content = new FrameLayout(this) { Id = ContentId };
			root.AddView(NavBar);
			root.AddView(CreateBody(Content), new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 0, 1));
			SetContentView(root);
			if (m_layoutId != 0)
			{
				LayoutInflater.Inflate(m_layoutId, Content, true);
				ConsortiumBindings.BindLayout(this, Content.GetChildAt(0), m_layoutId);
			}
		}

		/// <summary>What goes under the nav bar; the content frame by default.</summary>
		protected virtual View CreateBody(ViewGroup content)
		{
			return content;
		}

		protected override void OnResume()
		{
			base.OnResume();
			ViewState = ConsortiumViewState.Active;
			if (m_paused)
				(BindContext as ConsortiumViewModel)?.OnViewReload();
			m_paused = false;
		}

		protected override void OnPause()
		{
			base.OnPause();
			ViewState = ConsortiumViewState.Paused;
			m_paused = true;
			(BindContext as ConsortiumViewModel)?.OnViewPaused();
		}

		protected override void OnDestroy()
		{
			ConsortiumBindings.Clear(this);
			ViewState = ConsortiumViewState.Destroyed;
			base.OnDestroy();
		}

		public virtual bool Attach(IConsortiumViewSource source, ConsortiumViewRequest request)
		{
			var fragment = source as ConsortiumFragment;
			if (fragment == null)
				return false;
			fragment.NavBar = NavBar;
			// Replacing, or shown by this screen's own view model (a drawer's choice), starts a fresh stack.
			if (request != null && (request.ShowType == ViewShowType.Replace || request.ShowType == ViewShowType.Resetting ||
				request.Source != null && request.Source == BindContext && request.ShowType != ViewShowType.Modal && request.ShowType != ViewShowType.Dialog))
				m_fragments.Clear();
			// The covered screen keeps its bar buttons until it shows again; the new one starts with none.
			var top = m_fragments.LastOrDefault();
			if (top != null)
				m_rightButtons[top] = NavBar.RightButtons;
			NavBar.RightButtons = null;
			var transaction = SupportFragmentManager.BeginTransaction();
			foreach (var below in SupportFragmentManager.Fragments)
			{
				if (!m_fragments.Contains(below))
				{
					transaction.Remove(below);
					if (below is ConsortiumFragment gone)
						m_rightButtons.Remove(gone);
				}
				else if (!below.IsHidden)
					transaction.Hide(below);
			}
			transaction.Add(ContentId, fragment).Commit();
			m_fragments.Add(fragment);
			return true;
		}

		/// <summary>Removes the fragment and shows the one below with its bar buttons; the activity finishes when none is left.</summary>
		public virtual bool Detach(IConsortiumViewSource source)
		{
			var fragment = source as ConsortiumFragment;
			var wasTop = fragment != null && fragment == m_fragments.LastOrDefault();
			if (fragment == null || !m_fragments.Remove(fragment))
				return false;
			m_rightButtons.Remove(fragment);
			var transaction = SupportFragmentManager.BeginTransaction().Remove(fragment);
			var below = m_fragments.LastOrDefault();
			if (below != null)
			{
				transaction.Show(below);
				NavBar.Title = below.Title;
			}
			transaction.Commit();
			if (wasTop)
			{
				NavBar.RightButtons = below != null && m_rightButtons.TryGetValue(below, out var buttons) ? buttons : null;
				if (below != null)
					m_rightButtons.Remove(below);
			}
			if (below == null && m_layoutId == 0)
				Finish();
			return true;
		}

		/// <summary>Back closes the top fragment, else this screen, through its view model.</summary>
		public override void OnBackPressed()
		{
			var top = m_fragments.LastOrDefault();
			if (top != null)
				top.Close();
			else if (BindContext is ConsortiumViewModel)
				Close();
			else
				base.OnBackPressed();
		}

		/// <summary>Closes this screen through its view model.</summary>
		public virtual void Close()
		{
			(BindContext as ConsortiumViewModel)?.Close();
		}

		public void HideKeyboard()
		{
			TinyIoCContainer.Current.Resolve<IMobileDevice>().HideKeyboard();
		}
	}

	/// <summary>An activity that is itself a screen: its layout under a nav bar.</summary>
	public class ConsortiumNavigationView : ConsortiumActivity
	{
		public ConsortiumNavigationView(int layoutId) : base(layoutId) { }
	}
}
