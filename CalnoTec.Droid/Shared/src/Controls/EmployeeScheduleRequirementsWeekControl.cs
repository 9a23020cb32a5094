/*
 * Builds a vertical Android view made of an optional tab strip, a 1 dp separator line and a
 * single-column list that shows the weeks of an availability request. Construction resolves
 * services and theme colours from the TinyIoC container and styles the list from CollectionControl
 * layout attributes. It adds a Fixed Times tab next to Weekly only when the configuration enables
 * fixed shifts, and hides the strip when there is just one tab. Setting Request or tapping a tab
 * goes through OnTabSelected, which swaps the list's items between the request's weekly and
 * fixed-shift data and recolours the tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;

using TinyIoC;

using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Droid.Shared.Controls
{
	public class EmployeeScheduleRequirementsWeekControl : LinearLayout
	{
		IConfigurationService m_configService;
		Core.Services.IESSConfigurationService         m_essConfig;
		FontService           m_fontService;

		CollectionControl       m_weeksTable;
		LinearLayout            m_tabRoot;
		List<TextControl>       m_tabText;

		Color               m_primaryColour, m_primaryTextColour, m_separatorColour;
		FrameLayout         m_separator;

		/// <summary>
		/// Tab order in the strip; index i here matches index i in m_tabText, which the click
		/// handler and the recolouring loop both rely on.
		/// </summary>
		List<ScheduleRequirementTabType> m_tabTypes;

		EmployeeAvailabilityRequestWeek m_request;
		public EmployeeAvailabilityRequestWeek Request
		{
			get 
			{ 
				return m_request;
			}
			set
			{
				m_request = value;
				// Re-applies the current tab so the list shows the new request's data for that
				// tab.
				OnTabSelected(CurrentTab);
			}
		}

		ScheduleRequirementTabType m_currentTab;
		/// <summary>
		/// The setter only stores the value and does not refresh the list; to change the visible
		/// data, go through OnTabSelected by tapping a tab or assigning Request.
		/// </summary>
		public ScheduleRequirementTabType CurrentTab
		{
			get
			{
				return m_currentTab;
			}
			set
			{
				m_currentTab = value;
			}
		}

		/// <summary>
		/// Each CustomCommand property reads and writes the inner list's command of the same
		/// number, so it relies on m_weeksTable, which Initialize creates from every constructor.
		/// </summary>
		public ICommand CustomCommand1
		{
			get { return m_weeksTable.CustomCommand1; }
			set { m_weeksTable.CustomCommand1 = value; }
		}

		public ICommand CustomCommand2
		{
			get { return m_weeksTable.CustomCommand2; }
			set { m_weeksTable.CustomCommand2 = value; }
		}

		public ICommand CustomCommand3
		{
			get { return m_weeksTable.CustomCommand3; }
			set { m_weeksTable.CustomCommand3 = value; }
		}

		public ICommand CustomCommand4
		{
			get { return m_weeksTable.CustomCommand4; }
			set { m_weeksTable.CustomCommand4 = value; }
		}

		public ICommand CustomCommand5
		{
			get { return m_weeksTable.CustomCommand5; }
			set { m_weeksTable.CustomCommand5 = value; }
		}

		public ICommand CustomCommand6
		{
			get { return m_weeksTable.CustomCommand6; }
			set { m_weeksTable.CustomCommand6 = value; }
		}

		public EmployeeScheduleRequirementsWeekControl(Context context) : base(context)
		{
			Initialize(null, 0);
		}
		public EmployeeScheduleRequirementsWeekControl(Context context, IAttributeSet attrs) 
			: base(context, attrs)
		{
			Initialize(attrs, 0);
		}
		public EmployeeScheduleRequirementsWeekControl(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			Initialize(attrs, defStyle);

		}

		void Initialize(IAttributeSet attrs, int defStyle)
		{
			this.Orientation = Orientation.Vertical;

            m_fontService   = TinyIoCContainer.Current.Resolve<FontService>();
			m_configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            m_essConfig     = TinyIoCContainer.Current.Resolve<CalnoTec.Core.Services.IESSConfigurationService>();

			m_primaryColour     = m_configService.AppTheme.PrimaryColor.FromHexString();
			m_primaryTextColour = m_configService.AppTheme.PrimaryTextColor.FromHexString();
			m_separatorColour   = m_configService.AppTheme.LightSeparatorColor.FromHexString();

			m_tabRoot = new LinearLayout(Context) 
			{ 
				Orientation = Orientation.Horizontal, 
				LayoutParameters = new ViewGroup.LayoutParams(LayoutParams.MatchParent, UIUtility.ConvertDpToPixels(this, 50)) 
			};
			m_tabRoot.SetBackgroundColor(m_primaryColour);

			m_separator = new FrameLayout(Context) 
			{ 
				LayoutParameters = new ViewGroup.LayoutParams(LayoutParams.MatchParent, UIUtility.ConvertDpToPixels(this, 1)) 
			};
			m_separator.SetBackgroundColor(m_separatorColour);

			m_weeksTable = new CollectionControl(Context) { LayoutParameters = new ViewGroup.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent) };

			// These read-only entry and section cells are registered by default; callers can add
			// others through the Register methods below.
			m_weeksTable.RegisterViewWithResourceID<CalnoTec.Droid.Shared.Cells.EmployeeScheduleRequirementWeekEntryReadOnlyCell>(Resource.Layout.CellEmployeeScheduleRequirementWeekEntryReadOnly);
			m_weeksTable.RegisterSectionWithResourceID<CalnoTec.Droid.Shared.Cells.EmployeeScheduleRequirementWeekSectionReadOnlyCell>(Resource.Layout.CellEmployeeScheduleRequirementWeekSectionReadOnly);

			m_weeksTable.NumColumns   = 1;
			m_weeksTable.ChoiceMode   = ChoiceMode.Single;
			m_weeksTable.SetVerticalSpacing(0);

			// Reads the XML attributes under the CollectionControl styleable, so this control
			// accepts the same layout attributes as a plain CollectionControl. Missing values fall
			// back to 0 for template ids, LightSkyBlue for the selected colour, no header or
			// footer, and selection allowed.
			var attributes = Context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CollectionControl, defStyle, 0);
			// The assignments below require the list's adapter to be a CollectionAdapter.
			var adapter = m_weeksTable.Adapter as CollectionAdapter;

			adapter.ItemTemplateId    = attributes.GetResourceId(Resource.Styleable.CollectionControl_itemLayout,    0);
			adapter.SectionTemplateId = attributes.GetResourceId(Resource.Styleable.CollectionControl_sectionLayout, 0);
			adapter.HeaderTemplateId  = attributes.GetResourceId(Resource.Styleable.CollectionControl_headerLayout,  0);
			adapter.FooterTemplateId  = attributes.GetResourceId(Resource.Styleable.CollectionControl_footerLayout,  0);

			adapter.SelectedColor     = attributes.GetColor(Resource.Styleable.CollectionControl_selectedColor, (int) Color.LightSkyBlue);
			adapter.HasHeader         = attributes.GetBoolean(Resource.Styleable.CollectionControl_hasHeader, false);
			adapter.HasFooter         = attributes.GetBoolean(Resource.Styleable.CollectionControl_hasFooter, false);
			m_weeksTable.AllowsSelection = attributes.GetBoolean(Resource.Styleable.CollectionControl_allowsSelection, true);
			// Child order fixes the on-screen stacking: tab strip, then separator, then the list
			// filling the remaining height.
			AddView(m_tabRoot);
			AddView(m_separator);
			AddView(m_weeksTable);

            // Weekly is always the first tab; Fixed Times, when enabled, is second.
            m_tabTypes = new List<ScheduleRequirementTabType>() { ScheduleRequirementTabType.Weekly};

            if (m_essConfig.ShowFixedShiftsInMyAvailability)
            {
                m_tabTypes.Add(ScheduleRequirementTabType.FixedTimes);
            }

			if (m_tabTypes.Count > 1)
				m_tabRoot.Visibility = ViewStates.Visible;
			else
				m_tabRoot.Visibility = ViewStates.Gone;

			if (m_tabTypes.Count > 1)
			{
				// m_tabText is only created when there are several tabs, so it stays null in the
				// single-tab case.
				m_tabText = new List<TextControl>();
				for (int i = 0; i < m_tabTypes.Count;i++)
				{
					// A new converter turns each tab type into its label, with no converter
					// parameter.
					string title = new Core.Converters.EmployeeScheduleRequirementsTabLabelConverter().ConvertValue(m_tabTypes[i], null) as string;
					var text = new TextControl(Context) 
					{ 
						LayoutParameters = new LinearLayout.LayoutParams(0, LayoutParams.MatchParent){Weight = 1}
					};
					text.SetTextAppearance(Context, Android.Resource.Style.TextAppearanceMedium);
					text.SetTextSize(ComplexUnitType.Dip,18);
					text.SetTextColor(m_primaryTextColour);
                    text.SetBackgroundColor(m_primaryColour);
					text.Gravity = GravityFlags.Center;
					text.Typeface = m_fontService.Get(Resource.String.app_font_light);
					text.Text = title;
					// Finds the tapped label's index in m_tabText and selects the tab type at the
					// same index; with two tabs, tapping the second label selects FixedTimes.
					text.Click += (sender, e) => OnTabSelected(m_tabTypes[m_tabText.IndexOf((TextControl)sender)]);

					m_tabText.Add(text);
					m_tabRoot.AddView(text);

					// Add separator
					if (i<m_tabTypes.Count-1)
					{
						// Adds a vertical 1 dp divider only between tabs, so two tabs get one
						// divider after index 0.
						var separator = new FrameLayout(Context) 
						{ 
							LayoutParameters = new ViewGroup.LayoutParams(UIUtility.ConvertDpToPixels(this, 1), LayoutParams.MatchParent) 
						};
						separator.SetBackgroundColor(m_separatorColour);
						m_tabRoot.AddView(separator);
					}
				}

			}
			// Starts on Weekly; Request is still null here, so the list's items stay null until a
			// request is assigned.
			OnTabSelected(ScheduleRequirementTabType.Weekly);


		}

		void OnTabSelected(ScheduleRequirementTabType tab)
		{
			CurrentTab = tab;
			// Skips the list update if the list has not been created yet.
			if (m_weeksTable != null)
			{
				// Any tab other than FixedTimes, including Weekly, shows AssociatedWeekData.
				if (tab == ScheduleRequirementTabType.FixedTimes)
				{
					// With no request, the null-conditional leaves the list's items null instead
					// of throwing.
					m_weeksTable.Items = Request?.FixedShiftWeekData;
					m_weeksTable.RequestLayout();
					this.Invalidate();
				}
				else
				{
					m_weeksTable.Items = Request?.AssociatedWeekData;
					m_weeksTable.RequestLayout();
					this.Invalidate();
				}

			}

			// Recolouring runs only when a tab strip was built.
			if (m_tabText != null)
			{
				for (int i = 0; i<m_tabText.Count; i++)
				{
					// The selected tab uses the theme's primary colours; every other tab is drawn
					// black with light grey text.
					if (m_tabTypes[i] == CurrentTab)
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

		/// <summary>
		/// Each Register method forwards to the inner list and does nothing if the list does not
		/// exist.
		/// </summary>
		public void RegisterView<T>() where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterView<T>();
		}

		public void RegisterViewWithResourceID<T>(int id) where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterViewWithResourceID<T>(id);
		}

		public void RegisterHeaderWithResourceID<T>(int id) where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterHeaderWithResourceID<T>(id);
		}

		public void RegisterSectionWithResourceID<T>(int id) where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterSectionWithResourceID<T>(id);
		}

		public void RegisterHeader<T>() where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterHeader<T>();
		}

		public void RegisterFooter<T>() where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterFooter<T>();
		}

		public void RegisterSection<T>() where T : CollectionItemView
		{
			if (m_weeksTable != null)
				m_weeksTable.RegisterSection<T>();
		}
	}
}
