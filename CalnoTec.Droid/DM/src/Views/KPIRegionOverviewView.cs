/*
 * Fragment showing a region's KPI table, attached to the drawer view. OnViewCreated finds the
 * table in the KPIRegionOverviewView layout, registers the CellKPIData cell and binds the view
 * model's Loading flag to this view's Loading property. Each Loading change calls the table's
 * disappear hook when true and its appear hook when false.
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
    public class KPIRegionOverviewView : ConsortiumFragment
    {
        #region Member Variables

        /// <summary>
        /// Null until OnViewCreated finds it in the layout, which is why the Loading setter checks
        /// it.
        /// </summary>
        private CollectionControl m_kpiTable;

        /// <summary>
        /// Last value pushed in through the Loading binding.
        /// </summary>
        private bool m_loading;

        #endregion

        #region Constructors

        public KPIRegionOverviewView() : base(Resource.Layout.KPIRegionOverviewView)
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
        /// The as cast yields null when there is no bind context or it is another type.
        /// </summary>
        public KPIRegionOverviewViewModel VM
        {
            get
            {
                return BindContext as KPIRegionOverviewViewModel;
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
                // A value set before OnViewCreated is only stored and is not later passed to the
                // table.
                if (m_kpiTable != null)
                {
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
            this.m_kpiTable.RegisterView<CellKPIData>();
            // Lets the table take focus; the store view does not set this.
            m_kpiTable.Focusable = true;

            // Bindings
            ConsortiumBindingSet<KPIRegionOverviewView, CalnoTec.Core.DM.ViewModels.KPIRegionOverviewViewModel> binding = this.CreateBindingSet<KPIRegionOverviewView, CalnoTec.Core.DM.ViewModels.KPIRegionOverviewViewModel>();
            binding.Bind(this).For(v => v.Loading).To(vm => vm.Loading);
            // Applied after the table is assigned, so the first pushed Loading value reaches it.
            binding.Apply();
        }

        #endregion
    }
}
