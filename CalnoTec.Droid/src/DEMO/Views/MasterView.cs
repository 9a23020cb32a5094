/*
 * Android master fragment that attaches to the drawer view and hosts one detail fragment in its
 * detailPanel container. Attach swaps an incoming fragment into that panel through the child
 * fragment manager, and Detach removes a fragment only when it is the current top one.
 */
using System;

using Android.Views;
using Android.OS;
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Support.V4.App;


using Consortium.Client.Core;
using Consortium.Client.Droid;

using CalnoTec.Core.DEMO;
using CalnoTec.Core.DEMO.Services.Abstract;
using CalnoTec.Core.DEMO.ViewModels;
using CalnoTec.Core.DEMO.Model.WorkItem;

namespace CalnoTec.Droid.DEMO.Views
{
	public class MasterView : ConsortiumFragment, IConsortiumViewTarget, IConsortiumView
	{
		public override Type AttachTarget => typeof(ConsortiumDrawerView);
		int m_detailPanelID;

		public MasterViewModel VM => BindContext as MasterViewModel;

		public MasterView () : base (Resource.Layout.MasterView)
		{
			m_detailPanelID = Resource.Id.detailPanel;
		}

		protected bool UseContentNavBar { get; set; }


		public override void OnViewCreated (View view, Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated (view, savedInstanceState);
			var set = this.CreateBindingSet<MasterView, MasterViewModel>();
			set.Apply ();
		}

		public bool Attach (IConsortiumViewSource source, ConsortiumViewRequest request)
		{
			// A null or non-fragment source is refused with false, and the panel is left
			// unchanged.
			if (source == null || !(source is ConsortiumFragment)) {
				return false;
			}

			var fragment = (ConsortiumFragment)source;
			// Replace takes out whatever fragment the panel held before adding the new one.
			ChildFragmentManager.BeginTransaction ().Replace (m_detailPanelID, fragment).Commit ();

			if (UseContentNavBar)
				fragment.NavBar = NavBar;

			return true;
		}

		public bool Detach (IConsortiumViewSource source)
		{
			var topFragment = GetTopFragment ();

			// The casts to object make this a reference comparison, so a source that is not the
			// top fragment is left in place and false is returned.
			if (source != null && (object)topFragment == (object)source) {
				ChildFragmentManager.BeginTransaction ().Remove (topFragment).Commit ();
				return true;
			}

			return false;
		}
	}
}
