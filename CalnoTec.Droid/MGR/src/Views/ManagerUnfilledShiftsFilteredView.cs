/*
 * Shows a list of unfilled shifts in a sectioned table, in a fragment attached to the drawer host.
 */
using System;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.Shared.Cells;
using Android.OS;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerUnfilledShiftsFilteredView: ConsortiumFragment
    {
        CollectionControl m_unfilledShiftsTable;

        public ManagerUnfilledShiftsFilteredView()
            : base(Resource.Layout.ManagerUnfilledShiftsFilteredView)
        {

        }

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }


        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            m_unfilledShiftsTable = view.FindViewById<CollectionControl>(Resource.Id.unfilledShiftsTable);

            // Registers SortableSectionCell for section headers and SortableSectionDataCell for
            // rows, both from the shared cells namespace.
            m_unfilledShiftsTable.RegisterSection<SortableSectionCell>();
            m_unfilledShiftsTable.RegisterView<SortableSectionDataCell>();

            // The binding set is typed to ManagerUnfilledShiftsFilteredViewModel but declares no
            // bindings before Apply; unlike the other list views, no refresh or filter control is
            // wired here.
            this.CreateBindingSet<ManagerUnfilledShiftsFilteredView, ManagerUnfilledShiftsFilteredViewModel>().Apply();

        }
    }
}
