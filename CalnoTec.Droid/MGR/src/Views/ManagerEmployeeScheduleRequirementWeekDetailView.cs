/*
 * Android fragment that shows schedule requirement weeks in a sectioned table below a row of tab
 * buttons, one button for each entry of the view model's Tabs. Bindings set in OnViewCreated push
 * the view model's Tabs and SelectedTab into the matching properties here. Setting Tabs rebuilds
 * the tab row, and setting SelectedTab recolours it. A tab click goes back to the view model
 * through OnTabSelected. The view model's CanClose decides whether the fragment may close. The
 * constructor reads the theme colours, which every tab button later uses.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Cells;

namespace CalnoTec.Droid.MGR.Views
{
    public class ManagerEmployeeScheduleRequirementWeekDetailView : ConsortiumFragment
    {
        /// <summary>
        /// Table of requirement weeks; OnViewCreated registers its entry and section cell types.
        /// </summary>
        CollectionControl m_weeksTable;

        FontService m_fontService;
        /// <summary>
        /// Container for the tab buttons and the 1-pixel separators between them.
        /// </summary>
        LinearLayout m_tabRoot;
        /// <summary>
        /// Holds only the tab buttons, in the same order as Tabs, so m_tabText[i] is the button for
        /// Tabs[i]. The click handler and the SelectedTab setter rely on that.
        /// </summary>
        List<TextControl> m_tabText;

        /// <summary>
        /// Theme colours for the selected tab; unselected tabs use a black background with light
        /// grey text.
        /// </summary>
        Color m_primaryColour;
        Color m_primaryTextColour;

        public override Type AttachTarget // The view or layout this fragment will be attached to.
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType m_selectedTab;
        public ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType SelectedTab
        {
            get
            {
                return m_selectedTab;
            }
            set
            {
                // The value is stored even while Tabs is null, so a later Tabs assignment can
                // colour the new buttons from it.
                m_selectedTab = value;
                if (Tabs != null)
                {
                    // Assumes m_tabText has one control for each entry of Tabs. That holds once
                    // the Tabs setter has run with m_tabRoot present.
                    for (var i = 0; i < Tabs.Length; i++)
                    {
                        if (Tabs[i] == m_selectedTab)
                        {
                            m_tabText[i].SetBackgroundColor(m_primaryColour);
                            m_tabText[i].SetTextColor(m_primaryTextColour);
                        }
                        else
                        {
                            m_tabText[i].SetBackgroundColor(Color.Black);
                            m_tabText[i].SetTextColor(Color.LightGray);
                        }
                    }
                }
            }
        }

        ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType[] m_tabs;
        public ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType[] Tabs
        {
            get
            {
                return m_tabs;
            }
            set
            {
                m_tabs = value;
                // Before OnViewCreated has found the tab root, only the array is stored and no
                // buttons are built.
                if (m_tabRoot != null)
                {
                    // Clearing both the views and the list keeps them in step when Tabs is
                    // replaced.
                    m_tabRoot.RemoveAllViews();
                    if (m_tabText != null)
                    {
                        m_tabText.Clear();
                    }
                    else
                    {
                        m_tabText = new List<TextControl>();
                    }

                    // A null array leaves the tab row empty.
                    if (m_tabs == null)
                    {
                        return;
                    }

                    for (var index = 0;
                        index < m_tabs.Length;
                        index++)
                    {
                        // Any week type other than the three handled below gets an empty label.
                        var tabName = string.Empty;

                        switch (m_tabs[index])
                        {
                            case ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType.Fixed:
                                tabName = Localiser.Get("manager_schedulerequirements_tabs_fixed");
                                break;
                            case ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType.Preferred:
                                tabName = Localiser.Get("manager_schedulerequirements_tabs_preferred");
                                break;
                            case ManagerEmployeeScheduleRequirementWeekDetailViewModel.ScheduleRequirementWeekType.General:
                                tabName = Localiser.Get("manager_schedulerequirements_tabs_general");
                                break;
                        }

                        // Width 0 with weight 1 gives every tab an equal share of the row; with
                        // three tabs, each takes a third of what the separators leave.
                        var tabButton = new TextControl(View.Context)
                        {
                            LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent) { Weight = 1 },
                        };

                        tabButton.SetTextAppearance(View.Context, Android.Resource.Style.TextAppearanceMedium);
                        tabButton.SetTextSize(Android.Util.ComplexUnitType.Dip, 18.0f);
                        tabButton.SetTextColor(m_primaryTextColour);
                        tabButton.SetBackgroundColor(m_primaryColour);
                        tabButton.Gravity = GravityFlags.Center;
                        tabButton.Typeface = m_fontService.Get(Resource.String.app_font_light);
                        tabButton.Text = tabName;
                        // The index is looked up when the click happens, not captured from the
                        // loop. It matches Tabs because m_tabText is filled in the same order.
                        tabButton.Click += (sender, e) =>
                        {
                            var vm = BindContext as ManagerEmployeeScheduleRequirementWeekDetailViewModel;
                            if (vm != null && Tabs != null && m_tabText != null)
                            {
                                vm.OnTabSelected(Tabs[m_tabText.IndexOf(tabButton)]);
                            }
                        };

                        // Buttons start in the selected colours and are switched here to the
                        // unselected ones, matching what the SelectedTab setter applies.
                        if (Tabs[index] != m_selectedTab)
                        {
                            tabButton.SetTextColor(Color.LightGray);
                            tabButton.SetBackgroundColor(Color.Black);
                        }

                        // Each tab except the last adds one dark grey separator, so n tabs give
                        // n-1 separators.
                        if (index < m_tabs.Length - 1)
                        {
                            var separator = new FrameLayout(View.Context);
                            separator.LayoutParameters = new ViewGroup.LayoutParams(1, ViewGroup.LayoutParams.MatchParent);
                            separator.SetBackgroundColor(Color.DarkGray);
                            m_tabRoot.AddView(separator);
                        }
                        // Separators are not added to m_tabText, so its indices follow Tabs rather
                        // than the child positions in m_tabRoot.
                        m_tabText.Add(tabButton);
                        m_tabRoot.AddView(tabButton);
                    }
                }
            }
        }

        public ManagerEmployeeScheduleRequirementWeekDetailView() : base(Resource.Layout.ManagerEmployeeScheduleRequirementWeekDetailView)
        {
            // Services come from the TinyIoC container; the two colours are parsed from the app
            // theme's hex strings.
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();

            var configurationService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            m_primaryColour = ColorUtility.FromHexString(configurationService.AppTheme.PrimaryColor);
            m_primaryTextColour = ColorUtility.FromHexString(configurationService.AppTheme.PrimaryTextColor);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            m_tabRoot = view.FindViewById<LinearLayout>(Resource.Id.tabs);
            m_weeksTable = view.FindViewById<CollectionControl>(Resource.Id.weeksTable);

            m_weeksTable.RegisterView<ScheduleRequirementWeekEntryCell>();
            m_weeksTable.RegisterSection<ScheduleRequirementWeekSectionCell>();

            var bindingSet = this.CreateBindingSet<ManagerEmployeeScheduleRequirementWeekDetailView, ManagerEmployeeScheduleRequirementWeekDetailViewModel>();
            // The view model's Tabs and SelectedTab flow into the setters above, which rebuild and
            // recolour the tab row.
            bindingSet.Bind(this).For(v => v.Tabs).To(vm => vm.Tabs);
            bindingSet.Bind(this).For(v => v.SelectedTab).To(vm => vm.SelectedTab);
            bindingSet.Apply();
        }

        public override bool CanClose()
        {
            var vm = BindContext as ManagerEmployeeScheduleRequirementWeekDetailViewModel;
            // With no view model of the expected type, closing is allowed; otherwise the view
            // model decides.
            return vm == null || vm.CanClose();
        }

        public override void Close()
        {
            var vm = BindContext as ManagerEmployeeScheduleRequirementWeekDetailViewModel;
            // Same check as CanClose; when it fails, Close does nothing.
            if (vm == null || vm.CanClose())
            {
                base.Close();
            }
        }
    }
}
