/*
 * Two fragments that live inside the drawer host. The weekly one only tints its header from the
 * app theme once its view exists. The daily one registers the row and section cell types for its
 * table and applies a binding set that declares no bindings.
 */
using System;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.MGR;
using CalnoTec.Core.MGR.Models.EditPunches;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells;
using CalnoTec.Droid.MGR.Dialogs;
using CalnoTec.Droid.Shared.Extensions;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerWeeklyOverviewView : ConsortiumFragment
    {
        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public ManagerWeeklyOverviewView() : base(Resource.Layout.ManagerWeeklyOverviewView)
        {
        }
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Reads the theme's primary colour as a hex string from the configuration service in
            // the TinyIoC container. HeaderTransparency is applied to it before use.
            Color color = ColorUtility.FromHexString(TinyIoCContainer.Current.Resolve<IConfigurationService>().AppTheme.PrimaryColor).HeaderTransparency();
            var header = view.FindViewById<LinearLayout>(Resource.Id.header);
            // The layout may not contain a header; in that case the default background is left as
            // it is.
            if (header != null)
            {
                header.SetBackgroundColor(color); 
            }
        }
    }

    public class ManagerDailyOverviewView : ConsortiumFragment
    {
        /// <summary>
        /// Holds the table control found in OnViewCreated.
        /// </summary>
        Consortium.Controls.Droid.CollectionControl m_shiftTable;
        public override Type AttachTarget
        {
            get
            {
                return typeof(ConsortiumDrawerView);
            }
        }

        public ManagerDailyOverviewViewModel VM
        {
            get
            {
                return BindContext as ManagerDailyOverviewViewModel;
            }
        }

        public ManagerDailyOverviewView() : base(Resource.Layout.ManagerDailyOverviewView)
        {
            Initialize();
        }

        private void Initialize()
        {
        }
        
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_shiftTable = view.FindViewById<Consortium.Controls.Droid.CollectionControl>(Resource.Id.daysTable);
            // Rows use ManagerDailyOverviewCell and section headers use SortableSectionCell. Both
            // must be registered before the table shows items.
            m_shiftTable.RegisterView<ManagerDailyOverviewCell>();
            m_shiftTable.RegisterSection<CalnoTec.Droid.Shared.Cells.SortableSectionCell>();
           
            // No bindings are declared before Apply, so the set binds nothing.
            var binding = this.CreateBindingSet<ManagerDailyOverviewView, ManagerDailyOverviewViewModel>();

            binding.Apply();
        }
    }
}
