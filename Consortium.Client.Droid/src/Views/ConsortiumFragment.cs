using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using TinyIoC;

namespace Consortium.Client.Droid
{
	/// <summary>
	/// A screen shown inside a target (by default a ConsortiumActivity): inflates its layout, binds
	/// the layout's binding attributes to its view model and tells the view model when it pauses
	/// and comes back.
	/// </summary>
	public class ConsortiumFragment : Android.Support.V4.App.Fragment, IConsortiumViewSource
	{
		private readonly int m_layoutId;
		private object m_bindContext;
		private bool m_paused;
		private IStringService m_localiser;

		public ConsortiumFragment(int layoutId)
		{
			m_layoutId = layoutId;
		}

		/// <summary>The layout is the one named after the class (or a base class).</summary>
		protected ConsortiumFragment() : this(0) { }

		private int LayoutId { get { return m_layoutId != 0 ? m_layoutId : ConsortiumResources.LayoutFor(GetType()); } }

		public object BindContext
		{
			get { return m_bindContext; }
			set
			{
				m_bindContext = value;
				ConsortiumBindings.ContextChanged(this);
			}
		}

		public virtual Type AttachTarget { get { return typeof(ConsortiumActivity); } }

		/// <summary>The nav bar of the activity it is shown in, unless a target gives it another.</summary>
		public NavigationBar NavBar { get; set; }

		public string Title { get; set; }

		/// <summary>The screen's subtitle under its title; a report that shows none clears it.</summary>
		public string Subtitle { get; set; }

		public ConsortiumViewModel ViewModel { get { return BindContext as ConsortiumViewModel; } }

		/// <summary>The framework's refresh icon, for a screen's refresh bar button.</summary>
		protected int RefreshIcon { get { return Android.Runtime.ResourceIdManager.GetId("Drawable", "consortium_icon_refresh"); } }

		protected IStringService Localiser { get { return m_localiser ?? (m_localiser = TinyIoCContainer.Current.Resolve<IStringService>()); } }

		public ConsortiumBindingSet<TView, TViewModel> CreateBindingSet<TView, TViewModel>()
		{
			return new ConsortiumBindingSet<TView, TViewModel>(this);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (NavBar == null)
				NavBar = (Activity as ConsortiumActivity)?.NavBar;
			return inflater.Inflate(LayoutId, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			// A screen with no title of its own shows none, not the last screen's.
			if (NavBar != null)
				NavBar.Title = Title;
			ConsortiumBindings.BindLayout(this, view, LayoutId);
		}

		public override void OnResume()
		{
			base.OnResume();
			if (m_paused)
				(BindContext as ConsortiumViewModel)?.OnViewReload();
			m_paused = false;
		}

		public override void OnPause()
		{
			base.OnPause();
			m_paused = true;
			(BindContext as ConsortiumViewModel)?.OnViewPaused();
		}

		public override void OnDestroyView()
		{
			ConsortiumBindings.Clear(this);
			base.OnDestroyView();
		}

		public virtual bool CanClose()
		{
			return true;
		}

		/// <summary>Closes the screen through its view model.</summary>
		public virtual void Close()
		{
			(BindContext as ConsortiumViewModel)?.Close();
		}

		/// <summary>The fragment last added to this fragment's children, or null.</summary>
		public ConsortiumFragment GetTopFragment()
		{
			var fragments = ChildFragmentManager.Fragments;
			return fragments.Count == 0 ? null : fragments[fragments.Count - 1] as ConsortiumFragment;
		}

		public void HideKeyboard()
		{
			TinyIoCContainer.Current.Resolve<IMobileDevice>().HideKeyboard();
		}
	}
}
