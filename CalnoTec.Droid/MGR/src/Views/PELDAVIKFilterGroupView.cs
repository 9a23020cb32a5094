/*
 * Hosts a filter group screen as a fragment whose only view code is a nav bar with a localised
 * Save button on the right and Cancel on the left, both bound to commands on
 * PELDAVIKFilterGroupViewModel.
 */
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid.Models;
using System.Collections.Generic;
using Consortium.Client.Droid;
using CalnoTec.Core.MGR.ViewModels;

namespace CalnoTec.Droid.MGR.Views
{
	public class PELDAVIKFilterGroupView : ConsortiumFragment
	{
		private BarButton m_saveButton;
		private BarButton m_cancelButton;

		public PELDAVIKFilterGroupView() : base(Resource.Layout.PELDAVIKFilterGroupView)
		{
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

            // The buttons are built in code rather than found in the layout and need the view's
            // context, so they exist only after the view is created.
            m_saveButton = new BarButton(view.Context)
            {
                Text = Localiser.Get("edit_shift_save_text")
            };

            m_cancelButton = new BarButton(view.Context)
            {
                Text = Localiser.Get("edit_shift_cancel_button")
            };

            NavBar.RightButtons = new List<BarButton>()
            {
                m_saveButton
            };

            NavBar.LeftButtons = new List<BarButton>()
            {
                m_cancelButton
            };

			// Both buttons must be on the nav bar before the binding set is created and applied.
			var b = this.CreateBindingSet<PELDAVIKFilterGroupView, PELDAVIKFilterGroupViewModel>();
			// Binds by member name, so "Save" and "Cancel" must match command names on
			// PELDAVIKFilterGroupViewModel.
			b.Bind (m_saveButton).To ("Save");
			b.Bind (m_cancelButton).To ("Cancel");

			b.Apply ();
		}
	}
}
