/*
 * Drives the navigation drawer: it builds the menu from the drawers the app service creates, opens
 * the landing view on the first build, and routes menu taps to views. Initialisation subscribes to
 * the service's update and refresh events, which Dispose unsubscribes; an update rebuilds the menu
 * without opening a view. A tap only records the choice and closes the drawer. The view is shown
 * once the drawer reports it has closed, after the selected section and index are updated.
 * DrawerSection and DrawerIndex are positions within MenuItems, whether that holds sections or
 * plain drawers.
 */
using System.Linq;
using System;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using System.Collections;
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public class AppDrawerViewModel : AppViewModel
	{
		protected readonly AppService m_app;
		protected readonly SessionService m_session;
		protected readonly IAlertBox m_alertBox;
		protected readonly ISpinnerService m_spinnerService;

		/// <summary>
		/// Drawer chosen by OnSelectMenu and waiting for the drawer to close; every
		/// OnDrawerActivity call clears it.
		/// </summary>
		private IAppDrawer m_pendingSelection;
		private string m_logo;
		private string m_drawerFadeColor;
		private bool m_drawerOpen;
		private int m_drawerIndex;
		private int m_drawerSection;
		private IList m_menuItems;

		public bool UseModuleSections { get; set; }

		public bool UseModuleSectionWhenOnlyOneSection { get; set; }

		public String Logo
		{
			get { return m_logo; }
			set
			{
				m_logo = value;
				RaisePropertyChanged(() => Logo);
			}
		}

		public string DrawerFadeColor
		{
			get { return m_drawerFadeColor; }
			set
			{
				m_drawerFadeColor = value;
				RaisePropertyChanged(() => DrawerFadeColor);
			}
		}

		public Boolean DrawerOpen
		{
			get { return m_drawerOpen; }
			set
			{
				m_drawerOpen = value;
				RaisePropertyChanged(() => DrawerOpen);
			}
		}

		public int DrawerIndex
		{
			get { return m_drawerIndex; }
			set
			{
				m_drawerIndex = value;
				RaisePropertyChanged(() => DrawerIndex);
			}
		}

		public int DrawerSection
		{
			get { return m_drawerSection; }
			set
			{
				m_drawerSection = value;
				RaisePropertyChanged(() => DrawerSection);
			}
		}

		public IList MenuItems
		{
			get { return m_menuItems; }
			set
			{
				m_menuItems = value;
				RaisePropertyChanged(() => MenuItems);
			}
		}

		public bool IsSignedIn { get { return m_session.IsSignedIn; } }
		
		/// <summary>
		/// Zero here; derived classes may override it to report a count.
		/// </summary>
		public virtual int DrawerIconNotificationCount
		{
			get => 0;
		}

		public AppDrawerViewModel(AppService app, SessionService session, ISpinnerService spinnerService, IAlertBox alertBox, 
									IConfigurationService configuration, IStringService stringService)
			: base(configuration, stringService)
		{
			m_app = app;
			m_session = session;
			m_alertBox = alertBox;
			m_spinnerService = spinnerService;

			// Defaults: group drawers by visibility, but fall back to a flat list when only one
			// group exists.
			UseModuleSections = true;
			UseModuleSectionWhenOnlyOneSection = false;
		}
		#region AppViewModel
		/// <inheritdoc />
		public override void OnViewInit(IConfiguration values)
		{
			Logo = string.Format("theme://{0}/Logo1.png", Theme.Name);
			DrawerFadeColor = null;
			m_app.OnUpdateDrawers += OnUpdateDrawers;
			m_app.OnRefreshSelectedDrawer += OnRefreshSelectedDrawer;
			BuildDrawers();
		}

		private void OnUpdateDrawers(object sender, EventArgs e)
		{
			BuildDrawers(false);
		}

		private void OnRefreshSelectedDrawer(object sender, EventArgs e)
		{
			// Raises a change for DrawerIndex without altering it, so bound views re-read the
			// current selection.
			RaisePropertyChanged(() => DrawerIndex);
		}

		protected override void Dispose(bool disposing)
		{
			if (m_app != null)
			{
				m_app.OnRefreshSelectedDrawer -= OnRefreshSelectedDrawer;
				m_app.OnUpdateDrawers -= OnUpdateDrawers;
			}
			base.Dispose(disposing);
		}

		private void BuildDrawers(bool showFirstView = true)
		{
			IList items = null;

			var drawers = m_app.CreateDrawers();
			if (drawers.Length > 0)
			{
				// GroupBy keeps groups in order of each key's first appearance and keeps drawers
				// in their original order, e.g. visibilities A, B, A give section A with two
				// drawers, then section B with one.
				IGrouping<string, IAppDrawer>[] sections = UseModuleSections ? drawers.GroupBy(x => x.Visibility).ToArray() : null;

				// Sections are used only when there is more than one group or the single-section
				// option is on; with every drawer under one key and the option off, the menu is a
				// flat list.
				if (sections != null && (sections.Length > 1 || UseModuleSectionWhenOnlyOneSection))
				{
					items = new List<AppDrawerSection>();
					foreach (IGrouping<string, IAppDrawer> section in sections)
					{
						string title = m_app.GetModuleName(section.Key);
						if (string.IsNullOrEmpty(title))
						{
							title = section.Key;
						}
						var drawerSection = new AppDrawerSection(section.Key, title, section.ToList());
						items.Add(drawerSection);
					}
				}
				else
				{
					items = new List<IAppDrawer>();
					foreach (var drawer in drawers)
					{
						items.Add(drawer);
					}

				}

				if (showFirstView)
				{
					// Find the landing page
					int sectionIndex = 0;
					int index = 0;
					// Fallback when no drawer is flagged: the first created drawer, which sits at
					// section 0, index 0 in either layout because grouping keeps first-appearance
					// order.
					IAppDrawer drawer = drawers.First();
					bool foundLanding = false;
					// Repeats the layout test from above so the cast of items matches how it was
					// built; the first flagged drawer in menu order wins.
					if (sections != null && (sections.Length > 1 || UseModuleSectionWhenOnlyOneSection))
					{
						List<AppDrawerSection> sectionItems = items as List<AppDrawerSection>;
						for (int i = 0; i < sectionItems.Count; i++)
						{
							List<IAppDrawer> drawerItems = sectionItems[i].Items as List<IAppDrawer>;
							if (drawerItems != null)
								for (int j = 0; j < drawerItems.Count; j++)
								{
									IAppDrawer d = drawerItems[j];
									if (d.LandingPage)
									{
										sectionIndex = i;
										index = j;
										drawer = d;

										foundLanding = true;
										break;
									}
								}
							if (foundLanding)
							{
								break;
							}
						}
					}
					else
					{
						List<IAppDrawer> drawerItems = items as List<IAppDrawer>;
						for (int j = 0; j < drawerItems.Count; j++)
						{
							IAppDrawer d = drawerItems[j];
							if (d.LandingPage)
							{
								sectionIndex = 0;
								index = j;
								drawer = d;

								foundLanding = true;
								break;
							}
						}
					}

					if (!foundLanding)
					{
						Logger.Warn("No Landing Page set, using first drawer as default");
					}
					// Opens the chosen drawer's view with its configuration properties, then
					// records its position so the menu shows it as selected.
					ShowViewModel(drawer.Model, drawer.Configuration.Properties);
					DrawerSection = sectionIndex;
					DrawerIndex = index;
				}
			}
			else
			{
				// With no drawers, the error view appears only on the first build; a later rebuild
				// leaves the current view in place.
				if (showFirstView)
				{
					ShowViewModel<ErrorViewModel>(new { Message = "No supported modules were found" });
				}
			}
			// Derived classes see the items before they are published to MenuItems; they are null
			// when no drawers were created.
			PostProcessDrawerItems(items);
			MenuItems = items;
		}

		/// <summary>
		/// The derived class can tweak the drawer items by post processing the menu items created by read from
		/// the module.
		/// </summary>
		/// <param name="items"></param>
		public virtual void PostProcessDrawerItems(IList items)
		{
		
		}

		/// <inheritdoc />
		public override void OnViewClosed()
		{
			// Every close sets IsSignedOut to true in the return parameters.
			SetReturnParameters(new { IsSignedOut = true });
		}

		/// <summary>
		/// Acts only when the drawer closes with a selection pending; opening the drawer, or
		/// closing it with nothing pending, just clears the pending choice.
		/// </summary>
		public void OnDrawerActivity(bool isOpen)
		{
			if (m_pendingSelection != null && !isOpen)
			{
				// With a section list, the section is found by which one contains the drawer, then
				// the index within it; a flat list uses section 0. FindIndex yields -1 when
				// nothing matches.
				List<AppDrawerSection> sectionItems = MenuItems as List<AppDrawerSection>;
				if (sectionItems != null)
				{
					int sectionIndex = FindIndex(sectionItems, x => x.Items.Contains(m_pendingSelection));
					if (sectionIndex != -1)
					{
						DrawerSection = sectionIndex;
						DrawerIndex = FindIndex(sectionItems[sectionIndex].Items as IEnumerable<IAppDrawer>, x => x == m_pendingSelection);
					}
				}
				else
				{
					DrawerSection = 0;
					DrawerIndex = FindIndex(MenuItems as IEnumerable<IAppDrawer>, x => x == m_pendingSelection);
				}
				// Unlike the first build, this passes the drawer's ShowType.
				ShowViewModel(m_pendingSelection.Model, m_pendingSelection.Configuration.Properties, m_pendingSelection.ShowType);
			}
			m_pendingSelection = null;
		}

		public virtual void OnSelectMenu(IAppDrawer item)
		{
			m_pendingSelection = item;
			// The fade colour is applied at tap time, before the drawer has finished closing.
			DrawerFadeColor = item.FadeColor;
			DrawerOpen = false;
		}

		public void OnSignOut()
		{
			m_alertBox.ShowYesNo(
							Localiser.Get("confirm_logout_title"),
							Localiser.Get("confirm_logout_body"),
							async (selection) => {
								// Only a selection of 1 from the yes/no box signs out; any other
								// value does nothing.
								if (selection == 1)
								{
									SpinnerToken token = null;
									// The finally block dismisses the spinner even when sign-out
									// throws; the null check covers a failure inside Show itself.
									try
									{
										token = m_spinnerService.Show(Localiser.Get("session_signing_out", "Signing out..."));
										await m_session.SignOutAsync();
									}
									finally
									{
										if (token != null)
										{
											m_spinnerService.Dismiss(token);
										}
									}

								}
							});
		}

		/// <summary>
		/// Position of the first item matching the predicate, counted in enumeration order, or -1
		/// if none matches.
		/// </summary>
		private static int FindIndex<T>(IEnumerable<T> items, Predicate<T> predicate)
		{
			int index = 0;
			foreach (T item in items)
			{
				if (predicate(item))
				{
					return index;
				}
				index++;
			}
			return -1;
		}
		#endregion
	}
}
