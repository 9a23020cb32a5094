/*
 * Holds the app's modules and turns configuration into navigation and drawers. Start must run
 * first. It resolves the configuration service, copies the framework's modules, registers each
 * module's sessions and picks the first and edit-environment view models. It then shows an error
 * screen or, if one is set, the framework's session view model. CreateDrawers, GetModuleName and
 * GetModule all read the module list that Start fills, and CreateDrawers also reads the
 * VisibleDrawers setting through the configuration resolved there.
 */
using System.Collections.Generic;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Newtonsoft.Json;
using System;
using System.Text;
using System.Linq;

namespace Consortium.App.Core
{
	[ConsortiumService]
	public class AppService
	{
		private List<IAppModule> m_modules;
		private IConfigurationService m_configuration;

		public Type FirstViewModel { get; private set; }
		public Type EditEnvironmentVM { get; private set; }
		public List<IAppModule> Modules { get { return m_modules; } }

		public EventHandler OnUpdateDrawers;
		public EventHandler OnRefreshSelectedDrawer;
		/// <summary>
		/// Resolved from the TinyIoC container on the first use of Logger and kept after that.
		/// </summary>
		ILogger m_logger;
		protected ILogger Logger
		{
			get
			{
				if (m_logger == null)
				{
					m_logger = TinyIoC.TinyIoCContainer.Current.Resolve<ILogger>();
				}
				return m_logger;
			}
		}


		/// <summary>
		/// Builds one drawer copy per match for each entry of the comma-separated VisibleDrawers
		/// setting. An entry is either an id or "id:" followed by Base64 of a UTF-8 JSON object of
		/// string values. For example, "news:&lt;base64&gt;" gives id "news", and that config is
		/// appended to each copy's Configuration. Copies come from Clone, so the modules' own
		/// drawers are not changed. A bad entry is logged and skipped while the rest continue, and
		/// a missing setting yields an empty array.
		/// </summary>
		public IAppDrawer[] CreateDrawers()
		{
			var drawers = new List<IAppDrawer>();

			var visibleDrawers = m_configuration.AppConfig.GetString(AppConfigNames.VisibleDrawers);

			if(visibleDrawers == null)
			{
				visibleDrawers = string.Empty;
			}

			var setDrawers = visibleDrawers.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

			foreach(var coded in setDrawers)
			{
				try
				{
					var parts = coded.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
					var id = parts[0];
					// Only exactly two parts count as config: "a:b:c" splits into three and is
					// treated as having none, and "a:" collapses to one part.
					var configJson = parts.Length == 2 ? parts[1] : null;

					var matching = FindDrawers(id);
					if (matching != null)
					{
						foreach (var drawer in matching)
						{
							var copy = drawer.Clone();

							if (configJson != null)
							{
								var bytes = Convert.FromBase64String(configJson);
								var drawerConfig = JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(bytes, 0, bytes.Length));
								copy.Configuration.Append(drawerConfig);
							}
							drawers.Add(copy);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Error("ERROR: Failed to parse drawer item: {0}, {1}", coded, ex.Message);
				}
			}

			return drawers.ToArray();
		}

		internal void Start(IAppFramework framework)
		{
			m_configuration = TinyIoC.TinyIoCContainer.Current.Resolve<IConfigurationService>();

			var sessions = TinyIoC.TinyIoCContainer.Current.Resolve<SessionService>();
			var canEdit = m_configuration.AppConfig.GetBoolean(AppConfigNames.CanEditEnvironments, false);

			m_modules = new List<IAppModule>();
			foreach (var module in framework.Modules)
			{
				m_modules.Add(module);

				if (module.Sessions != null)
				{
					foreach (var session in module.Sessions)
					{
						sessions.RegisterSession(session);
					}
				}
			}

			// The framework's view model is the fallback; the first module, in framework order,
			// that has its own FirstViewModel overrides it.
			FirstViewModel = framework.FirstViewModel;

			foreach (var module in m_modules)
			{
				if (module.FirstViewModel != null)
				{
					FirstViewModel = module.FirstViewModel;
					break;
				}
			}

			// EditEnvironmentVM stays null when no module supplies one.
			foreach (var module in m_modules)
			{
				if (module.EditEnvironmentVM != null)
				{
					EditEnvironmentVM = module.EditEnvironmentVM;
					break;
				}
			}

			// Ensure that we have environments configured
			if (!canEdit)
			{
				if (m_configuration.Environments == null || m_configuration.Environments.Count == 0)
				{
					ShowViewModel<ErrorViewModel>(new { Message = "No environments are available" });
					return;
				}
			}

			// Ensure that we have settings
			if (m_configuration.UserSettings == null)
			{
				ShowViewModel<ErrorViewModel>(new { Message = "Could not create user configuration" });
				return;
			}

			if (framework.SessionViewModel != null)
			{
				ShowViewModel(framework.SessionViewModel, null);
			}
		}

		/// <summary>
		/// Both overloads resolve the presenter on each call and pass the parameters converted by
		/// MethodUtility.ToJsonParameters, always with ViewShowType.Resetting.
		/// </summary>
		protected void ShowViewModel<T>(object parameters)
			where T : ConsortiumViewModel
		{
			var presenter = TinyIoC.TinyIoCContainer.Current.Resolve<IConsortiumPresenter>();
			presenter.Show(typeof(T), MethodUtility.ToJsonParameters(this, parameters), ViewShowType.Resetting, null, null);
		}

		protected void ShowViewModel(Type type, object parameters)
		{
			var presenter = TinyIoC.TinyIoCContainer.Current.Resolve<IConsortiumPresenter>();
			presenter.Show(type, MethodUtility.ToJsonParameters(this, parameters), ViewShowType.Resetting, null, null);
		}

		/// <summary>
		/// Collects every drawer whose Visibility equals the id (ordinal, case-sensitive), in
		/// module order and then drawer order. Modules without drawers are skipped, and no match
		/// gives an empty list rather than null.
		/// </summary>
		private List<IAppDrawer> FindDrawers(string id)
		{
			var ret = new List<IAppDrawer>();

			foreach (var module in m_modules)
			{
				if (module.Drawers == null)
				{
					continue;
				}

				foreach (var drawer in module.Drawers)
				{
					if (drawer.Visibility == id)
					{
						ret.Add(drawer);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns the Title of the first module with this id, or an empty string when none
		/// matches.
		/// </summary>
		public string GetModuleName(string id)
		{
			foreach (var module in m_modules)
			{
				if (module.Id == id)
				{
					return module.Title;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the first module that is a T, or the default value when none is.
		/// </summary>
		public T GetModule<T>() where T : IAppModule
		{
			return (T)m_modules.FirstOrDefault(module => module is T);
		}
	}
}
