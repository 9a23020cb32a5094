/*
 * Shows KPI rows in a table of CellKPIData cells. It binds the view model's Loading flag so the
 * table's appear and disappear hooks run as loading starts and ends. The logic matches the weekly
 * report view, with its own table and view model type.
 */
using System;
using Android.OS;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    /// <summary>
    /// Manager KPI Overview View.
    /// </summary>
    public class ManagerKPIOverviewView : ConsortiumFragment
    {

        private CollectionControl m_kpiTable;
        private bool m_loading = false;

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public ManagerKPIOverviewView() : base(Resource.Layout.ManagerKPIOverviewView) { }

        public ManagerKPIOverviewViewModel VM
        {
            // The as cast yields null instead of throwing when BindContext is not a
            // ManagerKPIOverviewViewModel.
            get { return BindContext as ManagerKPIOverviewViewModel; }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_kpiTable = view.FindViewById<CollectionControl>(Resource.Id.kpitable);
            m_kpiTable.RegisterView<CellKPIData>();

            var bindings = this.CreateBindingSet<ManagerKPIOverviewView, ManagerKPIOverviewViewModel>();

            // Loading is bound after the table is found and registered, so values from this
            // binding reach the table.
            bindings.Bind(this).For(v => v.Loading).To(vm => vm.Loading);

            bindings.Apply();
        }

        public bool Loading
        {
            get { return m_loading; }
            set
            {
                m_loading = value;

                // A Loading value set before OnViewCreated is only stored and does not reach the
                // table.
                if (m_kpiTable != null)
                {
                    if (value == true)
                    {
                        m_kpiTable.OnViewWillDisappear();
                    }
                    else
                    {
                        m_kpiTable.OnViewWillAppear();
                    }
                }
            }
        }
    }
}
