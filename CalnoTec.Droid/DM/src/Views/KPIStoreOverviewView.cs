/*
 * Fragment showing a store's KPI table inside the drawer view, using the ManagerKPIOverviewView
 * layout. OnViewCreated finds the table, registers CellKPIData as its cell and binds the view
 * model's Loading flag to this view's Loading property. Each change tells the table it is
 * disappearing when loading starts and appearing when loading ends.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Widget;

using CalnoTec.Core.DM.ViewModels;

using CalnoTec.Droid.MGR.ViewPagers;
using CalnoTec.Droid.MGR.Views.Headers;
using CalnoTec.Droid.MGR.Cells;

using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using Consortium.Client.Droid.Fragments.Fragments;

namespace CalnoTec.Droid.DM.Views
{
    public class KPIStoreOverviewView : ConsortiumFragment
    {
        #region Member Variables

        /// <summary>
        /// Stays null until OnViewCreated runs, so the Loading setter guards against it.
        /// </summary>
        private CollectionControl m_kpiTable;

        /// <summary>
        /// Holds whatever the Loading binding last pushed.
        /// </summary>
        private bool m_loading;

        #endregion

        #region Constructors

        public KPIStoreOverviewView() : base(Resource.Layout.ManagerKPIOverviewView)
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Names ConsortiumDrawerView as the type this fragment attaches to.
        /// </summary>
        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        /// <summary>
        /// Returns null if the bind context is missing or not a KPIStoreOverviewViewModel.
        /// </summary>
        public KPIStoreOverviewViewModel VM
        {
            get
            {
                return BindContext as KPIStoreOverviewViewModel;
            }
        }

        public bool Loading
        {
            get
            {
                return m_loading;
            }
            set
            {
                this.m_loading = value;
                if (m_kpiTable != null)
                {
                    // True calls the disappear hook and false the appear hook; before the table
                    // exists, neither is called.
                    if (value)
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
        #endregion

        #region View Life Cycle

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            this.m_kpiTable = view.FindViewById<CollectionControl>(Resource.Id.kpitable);
            // Registers the cell view the table builds for its KPI items.
            this.m_kpiTable.RegisterView<CellKPIData>();

            // Bindings
            ConsortiumBindingSet<KPIStoreOverviewView, CalnoTec.Core.DM.ViewModels.KPIStoreOverviewViewModel> binding = this.CreateBindingSet<KPIStoreOverviewView, CalnoTec.Core.DM.ViewModels.KPIStoreOverviewViewModel>();
            binding.Bind(this).For(v => v.Loading).To(vm => vm.Loading);
            // Runs after the table is assigned, so the first pushed Loading value can reach it.
            binding.Apply();
        }

        #endregion
    }
}
