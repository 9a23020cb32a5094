/*
 * Drawer fragment listing unfilled shifts under a tab strip that it builds in code from the view
 * model's Tabs array. Each tab is a text control in a horizontal layout, separated by thin
 * borders, with the selected tab in theme colours and the others in black and grey. The count
 * properties rewrite the tab labels in place at fixed child positions. A click maps the tapped
 * control back to its tab type and reports it to the view model. The root layout must exist before
 * bindings apply, and the constructor reads the theme colours before any setter runs.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using TinyIoC;
using Consortium.App.Core;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.Shared.Cells;
using static CalnoTec.Core.MGR.ViewModels.ManagerUnfilledShiftsViewModel;

namespace CalnoTec.Droid.MGR
{
    public class ManagerUnfilledShiftsView : ConsortiumFragment
    {
        FontService m_fontService;
        /// <summary>
        /// Found in OnViewCreated. Until then, the Tabs and count setters only store their values.
        /// </summary>
        LinearLayout m_tabRoot;
        /// <summary>
        /// Holds one control per entry of Tabs, in the same order, so an index here is also an
        /// index into Tabs.
        /// </summary>
        List<TextControl> m_tabText;
        /// <summary>
        /// Theme colours used for the selected tab, read once in the constructor.
        /// </summary>
        Color m_primaryColour;
        Color m_primaryTextColour;

        private UnfilledShiftType m_selectedTab;
        public UnfilledShiftType SelectedTab
        {
            get { return m_selectedTab; }
            // Restyles every existing tab: the one equal to the new value gets theme colours, and
            // the rest get a black background and light grey text. It relies on m_tabText matching
            // Tabs index for index, which the Tabs setter keeps.
            set
            {
                m_selectedTab = value;
                if (Tabs != null)
                {
                    for (int i = 0; i < Tabs.Length; i++)
                    {
                        if (Tabs[i] == m_selectedTab)
                        {
                            // Selected tab style
                            m_tabText[i].SetBackgroundColor(m_primaryColour);
                            m_tabText[i].SetTextColor(m_primaryTextColour);
                        }
                        else
                        {
                            // Unselected tab style
                            m_tabText[i].SetBackgroundColor(Color.Black);
                            m_tabText[i].SetTextColor(Color.LightGray);
                        }
                    }
                }
            }
        }

        private UnfilledShiftType[] m_tabs;
        public UnfilledShiftType[] Tabs
        {
            get { return m_tabs; }
            // Rebuilds the whole strip every time it is set once the root exists. A null array
            // leaves the current tabs on screen.
            set
            {
                m_tabs = value;
                if (m_tabRoot != null && m_tabs != null)
                {
                    // Remove previously added tabs
                    m_tabRoot.RemoveAllViews();
                    if (m_tabText != null)
                    {
                        m_tabText.Clear();
                    }
                    else
                    {
                        m_tabText = new List<TextControl>();
                    }

                    // Populate tabs
                    for (int i = 0; i < m_tabs.Length; i++)
                    {
                        // A tab type other than the two handled cases gets an empty label.
                        string tabName = string.Empty;
                        switch (m_tabs[i])
                        {
                            case UnfilledShiftType.available:
                                tabName = string.Format("{0} ({1})", Localiser.Get("unfilled_shifts_tab_available"), NumberOfAvailableShifts);
                                break;
                            case UnfilledShiftType.expired:
                                tabName = string.Format("{0} ({1})", Localiser.Get("unfilled_shifts_tab_expired"), NumberOfExpiredShifts);
                                break;
                        }

                        // A width of 0 with weight 1 splits the strip evenly, so two tabs each get
                        // half.
                        var text = new TextControl(View.Context)
                        {
                            LayoutParameters = new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent)
                            {
                                Weight = 1
                            }
                        };
                        // The text appearance is applied first so that the size, colours and font
                        // set afterwards override it.
                        text.SetTextAppearance(View.Context, Android.Resource.Style.TextAppearanceMedium);
                        text.SetTextSize(Android.Util.ComplexUnitType.Dip, 18);
                        text.SetTextColor(m_primaryTextColour);
                        text.SetBackgroundColor(m_primaryColour);
                        text.Gravity = GravityFlags.Center;
                        text.Typeface = m_fontService.Get(Resource.String.app_font_light);
                        text.Text = tabName;
                        text.Click += Text_Click;

                        // New tabs start in the selected style. Every tab except the current
                        // selection is switched to the unselected colours, matching the
                        // SelectedTab setter.
                        if (Tabs[i] != m_selectedTab)
                        {
                            text.SetTextColor(Color.LightGray);
                            text.SetBackgroundColor(Color.Black);
                        }

                        m_tabText.Add(text);
                        m_tabRoot.AddView(text);

                        // Borders go between tabs only, so N tabs give N-1 borders and 2N-1
                        // children; each border follows its tab, so the tabs sit at the even
                        // child indexes the count setters read.
                        if (i < m_tabs.Length - 1)
                        {
                            var border = new FrameLayout(View.Context)
                            {
                                LayoutParameters = new ViewGroup.LayoutParams(1, ViewGroup.LayoutParams.MatchParent)
                            };
                            border.SetBackgroundColor(Color.DarkGray);
                            m_tabRoot.AddView(border);
                        }
                    }
                }
            }
        }

        public int NumberOfAvailableShifts
        {
            get { return m_numberOfAvailableShifts; }
            // Only the label of child 0, the first tab, is rewritten. Before the strip exists, the
            // value is just stored, and the Tabs setter reads it when it builds labels. With two
            // tabs the root holds tab, border, tab, so 3 children against 2 tab controls passes
            // the check.
            set
            {
                m_numberOfAvailableShifts = value;
                if (m_tabRoot != null &&
                    m_tabText != null && m_tabRoot.ChildCount >= m_tabText.Count)
                {
                    var tabHolder = m_tabRoot.GetChildAt(0) as TextView;
                    tabHolder.Text = string.Format("{0} ({1})", Localiser.Get("unfilled_shifts_tab_available"), NumberOfAvailableShifts);
                }
            }
        }

        public int NumberOfExpiredShifts
        {
            get { return m_numberOfExpiredShifts; }
            // Child 2 is the second tab, because child 1 is the border that follows the first tab.
            set
            {
                m_numberOfExpiredShifts = value;
                if (m_tabRoot != null &&
                    m_tabText != null && m_tabRoot.ChildCount >= m_tabText.Count)
                {
                    var tabHolder = m_tabRoot.GetChildAt(2) as TextView;
                    tabHolder.Text = string.Format("{0} ({1})", Localiser.Get("unfilled_shifts_tab_expired"), NumberOfExpiredShifts);
                }
            }
        }


        private int m_numberOfAvailableShifts;
        private int m_numberOfExpiredShifts;

        public override Type AttachTarget
        {
            get { return typeof(ConsortiumDrawerView); }
        }

        public ManagerUnfilledShiftsView() : base(Resource.Layout.ManagerUnfilledShiftsView)
        {
            // The services and colours are resolved here so they are ready before any bound setter
            // builds or styles tabs.
            m_fontService = TinyIoCContainer.Current.Resolve<FontService>();
            var configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            // The theme stores its colours as hex strings, which are converted once into Android
            // colours.
            m_primaryColour = ColorUtility.FromHexString(configService.AppTheme.PrimaryColor);
            m_primaryTextColour = ColorUtility.FromHexString(configService.AppTheme.PrimaryTextColor);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // UI
            m_tabRoot = View.FindViewById<LinearLayout>(Resource.Id.tabs);
            var collectionControl = View.FindViewById<CollectionControl>(Resource.Id.unfilledshiftslist);
            collectionControl.RegisterView<SortableSectionDataCell>();
            collectionControl.RegisterSection<SortableSectionCell>();

            // Bindings //
            var bindingSet = this.CreateBindingSet<ManagerUnfilledShiftsView, ManagerUnfilledShiftsViewModel>();

            // Both counts are declared before Tabs so the labels it builds can include them.
            // SelectedTab comes last so its restyle runs over the tabs that already exist.
            bindingSet.Bind(this).For(v => v.NumberOfExpiredShifts).To(vm => vm.NumberOfExpiredShifts);
            bindingSet.Bind(this).For(v => v.NumberOfAvailableShifts).To(vm => vm.NumberOfAvailableShifts);
            bindingSet.Bind(this).For(v => v.Tabs).To(vm => vm.Tabs);
            bindingSet.Bind(this).For(v => v.SelectedTab).To(vm => vm.SelectedTab);

            bindingSet.Apply(); // Order matters - apply bindings after custom view properties have been configured
        }

        public override void OnDestroy()
        {
            // Detaches the click handler from each tab control this fragment created.
            if (m_tabText != null)
            {
                foreach (var text in m_tabText)
                {
                    text.Click -= Text_Click;
                }
            }

            base.OnDestroy();
        }

        private void Text_Click(object sender, EventArgs e)
        {
            // The sender's position in m_tabText picks the matching entry of Tabs, which is passed
            // to the view model. Nothing is restyled here; the style only changes through the
            // SelectedTab setter.
            var vm = BindContext as ManagerUnfilledShiftsViewModel;
            if (vm != null && Tabs != null && m_tabText != null)
            {
                vm.OnTabSelected(Tabs[m_tabText.IndexOf(sender as TextControl)]);
            }
        }
    }
}
