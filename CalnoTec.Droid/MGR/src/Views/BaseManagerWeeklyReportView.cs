/*
 * Hosts a report table that uses CellMetricReport cells and ties its visibility hooks to the view
 * model's Loading flag. A subclass in this document reuses it without changes.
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
    /// Base Manager Weekly Report View.
    /// </summary>
    public class BaseManagerWeeklyReportView : ConsortiumFragment
    {

        private CollectionControl m_reportTable;
        private bool m_loading = false;

        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public BaseManagerWeeklyReportView() : base(Resource.Layout.BaseManagerWeeklyReportView) { }

        public BaseManagerWeeklyReportViewModel VM
        {
            // Uses as, so the result is null when the bind context is another type.
            get { return BindContext as BaseManagerWeeklyReportViewModel; }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_reportTable = view.FindViewById<CollectionControl>(Resource.Id.reporttable);
            m_reportTable.RegisterView<CellMetricReport>();

            var bindings = this.CreateBindingSet<BaseManagerWeeklyReportView, BaseManagerWeeklyReportViewModel>();

            bindings.Bind(this).For(v => v.Loading).To(vm => vm.Loading);

            bindings.Apply();
        }

        /// <summary>
        /// While loading, the table gets OnViewWillDisappear, and when loading ends it gets
        /// OnViewWillAppear. The null check allows a value set before the table exists; the value
        /// is still kept in m_loading.
        /// </summary>
        public bool Loading
        {
            get { return m_loading; }
            set
            {
                m_loading = value;

                if (m_reportTable != null)
                {
                    if (value == true)
                    {
                        m_reportTable.OnViewWillDisappear();
                    }
                    else
                    {
                        m_reportTable.OnViewWillAppear();
                    }
                }
            }
        }
    }
}
