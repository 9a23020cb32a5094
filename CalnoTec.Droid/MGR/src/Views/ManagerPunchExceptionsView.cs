using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Droid;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerPunchExceptionsView : ConsortiumFragment
    {
        Consortium.Controls.Droid.CollectionControl m_sortableTable;

        public override Type AttachTarget // The view or layout this fragment will be attached to.
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        public ManagerPunchExceptionsView()
            : base(Resource.Layout.ManagerPunchExceptionsView)
        {
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_sortableTable = view.FindViewById<Consortium.Controls.Droid.CollectionControl>(Resource.Id.sortableTable);
            // Section cells head each group and data cells render the rows.
            m_sortableTable.RegisterSection<SortableSectionCell>();
            m_sortableTable.RegisterView<SortableSectionDataCell>();
        }
    }
}
