/*
 * Builds the app's configuration, theme and server environment list from files reached through
 * IFileService. Settings are layered: the asset Configuration.json, then the theme folder's
 * Configuration.json, then the selected environment's edited config in documents. Environments
 * come from the asset file, the user's saved editable ones and any that a subclass adds, and the
 * selected one is cached by name. Choosing an environment reloads the theme, which rebuilds
 * AppConfig and Environments. Virtual hooks let subclasses supply encrypted files, extra
 * environments and extra theme steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Newtonsoft.Json;
using Consortium.Client.Core.Services;

namespace Consortium.App.Core
{
	[ConsortiumService]
	public class ConfigurationService : IConfigurationService
	{
		public Action<ServerEnvironment> OnCurrentEnvironmentChanged { get; set; }

		public List<ServerEnvironment> Environments { get; protected set; }
		public UserConfiguration UserSettings { get; protected set; }

		public IConfiguration AppConfig { get; protected set; }
		public AppTheme AppTheme { get; protected set; }

		public DateTime AppConfigTime { get; protected set; }

		protected const string c_environmentsPath = "assets://Environments.json";
		protected const string c_appConfigurationPath = "assets://Configuration.json";
		/// <summary>
		/// Holds only the selected environment's name as plain text, not JSON.
		/// </summary>
		protected const string c_userSettingsPath = "documents://UserSettings.json";
		protected const string c_userEnvironmentsPath = "documents://UserEnvironments.json";
		/// <summary>
		/// Filled with an environment's EditedConfigID Guid; SaveCustomEnvironments writes these
		/// files and the loaders read them back.
		/// </summary>
		protected const string c_userEnvironmentConfigPath = "documents://UserEdittedConfig_{0}.json";		

		protected const string c_themeRootPath = "theme://";
		protected const string c_themeRootPathFormat = "theme://{0}";
		protected const string c_themeDefault = "Default";
		protected const string c_themeValues = "Theme.json";
		protected const string c_themeConfiguration  = "Configuration.json";
		protected const string c_themeEnvironments = "Environments.json";

		public void RefreshTheme()
		{
			LoadAppTheme();
		}
		protected readonly IFileService m_file;
		protected readonly ILogger m_logger;
		public EventHandler<AppThemeChangedEventArgs> OnThemeChanged { get; set; }

		/// <summary>
		/// Theme loading runs before UserSettings exists, so the first pass can only use Default or
		/// the first loadable folder; LoadUserSettings may then call SetEnvironment, which loads
		/// the chosen environment's theme. Environments must be loaded before LoadUserSettings
		/// matches the cached name.
		/// </summary>
		public ConfigurationService(IFileService file, ILogger logger)
		{
			m_file = file;
			m_logger = logger;

			InitialSetup();

			LoadAppConfiguration();
			LoadAppTheme();
			LoadEnvironments();
			LoadUserSettings();

			m_logger.Info("Startup Properties");
			m_logger.Info("------------------");

			if (AppConfig.Properties == null || AppConfig.Properties.Count == 0)
			{
				m_logger.Info("  {0}", "No Startup Properties");
				return;
			}

			foreach (var pair in AppConfig.Properties.OrderBy(x => x.Key))
			{
				m_logger.Info("  {0} = {1}", pair.Key, pair.Value);
			}
		}

		protected virtual void InitialSetup()
		{
			
		}

		/// <summary>
		/// Lists every position holding an environment with this name. IndexOf finds each object
		/// itself, since ServerEnvironment keeps reference equality, so two entries named "QA" at 1
		/// and 4 give [1, 4].
		/// </summary>
		public List<int> IndicesForEnvironmentName(string name)
		{
			return (from env in Environments where env.Name == name select Environments.IndexOf(env)).ToList();
		}

		/// <summary>
		/// Order matters: the name is cached first, then the theme reload applies this
		/// environment's theme and edited config and rebuilds Environments, and only then are
		/// listeners told. A null environment writes no cache but still reloads and notifies with
		/// null.
		/// </summary>
		public void SetEnvironment(ServerEnvironment env)
		{
			UserSettings.Environment = env;
			if (UserSettings.Environment != null)
			{
				CacheSelectedEnvironment(UserSettings.Environment.Name);
			}

			LoadAppTheme();

			if (OnCurrentEnvironmentChanged != null)
			{
				OnCurrentEnvironmentChanged(UserSettings.Environment);
			}
		}

		/// <summary>
		/// After the first call the same store is cleared and refilled instead of replaced, so
		/// references to AppConfig held elsewhere see the new values.
		/// </summary>
		private void LoadAppConfiguration()
		{
			if (AppConfig != null)
			{
				AppConfig.ClearAll();
			}
			else
			{
				AppConfig = new ConfigurationStore();
			}

			AppendFromFile(c_appConfigurationPath);
			AppConfigTime = m_file.LastUpdated(c_appConfigurationPath);
		}

		/// <summary>
		/// Replaces the in-memory list with every given environment but saves only the Editable
		/// ones. When there are none, the saved file is deleted so a later load does not bring old
		/// ones back. Each edit is written under its Guid, the name that EditedConfigID later looks
		/// up. Errors are logged, not thrown.
		/// </summary>
		public void SaveCustomEnvironments(List<ServerEnvironment> envs, Dictionary<Guid, IConfiguration> edits)
		{
			try
			{
				Environments = envs;
				var customEnvs = Environments?.Where(x => x.Editable)?.ToList();
				if (customEnvs != null && customEnvs.Count > 0)
				{
					m_file.WriteJSON(c_userEnvironmentsPath, customEnvs);	
				}
				else
				{
					m_file.Delete(c_userEnvironmentsPath);
				}

				if (edits != null)
				{
					foreach (var edit in edits)
					{
						var path = string.Format(c_userEnvironmentConfigPath, edit.Key);
						m_file.WriteJSON(path, edit.Value.Properties);
					}
				}
			}
			catch (Exception ex)
			{
				m_logger.Error(string.Format("Failed saving custom environments : {0}", ex.Message));
			}
		}

		protected virtual List<ServerEnvironment> TryLoadEncryptedEnvironmentsFromFile(string filePath)
		{
			return null;
		}

		/// <summary>
		/// The encrypted hook takes precedence; the plain JSON is read only when it returns null. A
		/// missing file or a failure gives an empty list, not null.
		/// </summary>
		protected List<ServerEnvironment> LoadEnvironmentsFromFile(string filePath)
		{
			m_logger.Info("Load Environments from file: " + filePath);

			var ret = new List<ServerEnvironment>();
			var txt = string.Empty;
			try
			{
				var encryptedList = TryLoadEncryptedEnvironmentsFromFile(filePath);
				if (encryptedList != null)
				{
					ret.AddRange(encryptedList);
				}
				else if (m_file.Exists(filePath))
				{
					txt = m_file.ReadText(filePath);
					var fileEnvironments = JsonConvert.DeserializeObject<List<ServerEnvironment>>(txt);
					if (fileEnvironments != null)
					{
						ret.AddRange(fileEnvironments);
					}
					m_logger.Info("Environments File Loaded from: " + filePath + ", Found: " + fileEnvironments.Count + " environment(s)");
				}
			}
			catch (Exception ex)
			{
				m_logger.Error(ex, "Failed to load envirnoments file at " + filePath);
			}

			return ret;
		}

		/// <summary>
		/// Rebuilds Environments from scratch: base assets, then saved editable ones, then
		/// LoadExtraEnvironments, after which every Debug environment is dropped whatever its
		/// source. Duplicate names are only warned about and stay in the list. The file loads
		/// create new objects, so a previously selected ServerEnvironment is not in the new list,
		/// and GetEnvironmentIndex matches by Name.
		/// </summary>
		protected void LoadEnvironments()
		{
			//Load Base Environments
			Environments = LoadEnvironmentsFromFile(c_environmentsPath);

			// Edited Environments
			if (m_file.Exists(c_userEnvironmentsPath))
			{
				string txt = m_file.ReadText(c_userEnvironmentsPath);
				Environments.AddRange(JsonConvert.DeserializeObject<List<ServerEnvironment>>(txt));
			}

			//Additional Environments
			LoadExtraEnvironments();

			// Remove Debug Environments if PROD
			Environments = Environments.Where(x => x.Debug == false).ToList();

			if (Environments == null || Environments.Count == 0)
			{
				m_logger.Error("No Environments configured.");
			}

			var multis =
				from env in Environments
				group env by env.Name into g
				where g.Count() > 1
				select g;

			if (multis.Count() > 0)
			{
				foreach (var g in multis)
				{
					m_logger.Warn("Environment " + g.Key + " defined more than once.");
				}
			}
		}

		protected virtual void LoadExtraEnvironments()
		{
			//for app override only
		}

		/// <summary>
		/// A cached name that matches a loaded environment restores it without calling
		/// SetEnvironment. Otherwise the first environment is selected through SetEnvironment,
		/// which also writes the cache and loads its theme.
		/// </summary>
		private void LoadUserSettings()
		{
			var config = this.ReadCachedEnvironment();
			if (config != null)
			{
				UserSettings = config;
			}
			else
			{
				UserSettings = new UserConfiguration();
			}

			if (UserSettings.Environment == null && Environments != null && Environments.Count > 0)
			{
				SetEnvironment(Environments[0]);
			}
		}

		public string[] GetAllThemes()
		{
			return m_file.Directories(c_themeRootPath);
		}

		protected void LoadAppTheme()
		{
			LoadCurrentTheme();

			if (AppTheme == null)
			{
				LoadThemeFromPath(string.Format(c_themeRootPathFormat, c_themeDefault));
			}

			if (AppTheme == null)
			{
				var path = m_file.Directories(c_themeRootPath);
				if (path == null || path.Length == 0)
				{
					throw new InvalidOperationException("Failed to load any themes, Fatal error");
				}

				foreach (var p in path)
				{
					if (LoadThemeFromPath(p))
					{
						break;
					}
				}
			}

			LoadEnvironments();
			FinalAppThemeLoad();

			// Must have a theme by the time we are done
			if (AppTheme == null)
			{
				throw new InvalidOperationException("Failed to load any themes, Fatal error");
			}
		}

		protected virtual void LoadCurrentTheme()
		{
			if (UserSettings != null && UserSettings.Environment != null)
			{
				LoadThemeFromPath(string.Format(c_themeRootPathFormat, UserSettings.Environment.Theme));
			}
		}

		protected virtual void FinalAppThemeLoad()
		{
			
		}

		protected bool LoadThemeFromPath(string themePath)
		{
			var name = themePath.Remove(0, c_themeRootPath.Length);

			var path = string.Format("{0}/{1}", themePath, c_themeValues);
			if (m_file.Exists(path))
			{
				var txt = m_file.ReadText(string.Format("{0}/{1}", themePath, c_themeValues));

				AppTheme = txt == null ? null : JsonConvert.DeserializeObject<AppTheme>(txt);
			}

			if (AppTheme != null)
			{
				LoadAppConfiguration();

				AppendFromFile(string.Format("{0}/{1}", themePath, c_themeConfiguration));

				if (UserSettings?.Environment != null && UserSettings.Environment.EditedConfigID != default(Guid))
				{
					AppendFromFile(string.Format(c_userEnvironmentConfigPath, UserSettings.Environment.EditedConfigID));
				}

				AppTheme.Name = name;

				if (OnThemeChanged != null)
				{
					OnThemeChanged(this, new AppThemeChangedEventArgs { ThemeName = name });
				}
			}
			return (AppTheme != null);
		}

		/// <summary>
		/// Returns -1 with no selection or no environments. Otherwise it returns the index of the
		/// first environment sharing the selected name, or 0 when that name is no longer listed; a
		/// selected "QA" in [Dev, QA] gives 1.
		/// </summary>
		public int GetEnvironmentIndex()
		{
			if (UserSettings.Environment == null || Environments.Count == 0)
			{
				return -1;
			}

			var env = Environments.FirstOrDefault(ev => ev.Name == UserSettings.Environment.Name);
			if (env != null)
			{
				return Environments.IndexOf(env);
			}

			return 0;
		}

		private void CacheSelectedEnvironment(string environmentName)
		{
			m_file.WriteText(c_userSettingsPath, environmentName);
		}

		/// <summary>
		/// The encrypted hook is tried first, and the plain file is read only when the hook returns
		/// false. A missing file is skipped quietly, and a read or parse error is logged, not
		/// thrown.
		/// </summary>
		private void AppendFromFile(string filePath)
		{
			m_logger.Info("Load Config from file: " + filePath);

			var txt = string.Empty;
			try
			{
				if (!TryAppendEncryptedAppSettings(filePath))
				{
					if (m_file.Exists(filePath))
					{
						txt = m_file.ReadText(filePath);
						var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(txt);
						AppConfig.Append(dict);
					m_logger.Info("Configuration File Loaded from: " + filePath);
					}
				}
			}
			catch (Exception ex)
			{
				m_logger.Error(ex, "Failed to load configuration file at " + filePath);
			}
		}

		protected virtual bool TryAppendEncryptedAppSettings(string filePath)
		{
			return false;
		}

		/// <summary>
		/// Looks the plain-text name up in Environments, so environments must already be loaded; an
		/// empty file or an unknown name gives null.
		/// </summary>
		private UserConfiguration ReadCachedEnvironment()
		{
			var userConfig = m_file.ReadText(c_userSettingsPath);

			UserConfiguration config = null;

			// Read the user cache preferences
			if (!string.IsNullOrEmpty(userConfig))
			{
				var ev = Environments.FirstOrDefault(env => userConfig == env.Name);

				if (ev != null)
				{
					config = new UserConfiguration { Environment = ev };
				}
				else
				{
					m_logger.Info("Cached Environment not found. Resetting cached environment to default.");
				}
			}

			return config;
		}

		/// <summary>
		/// Builds a separate store without touching AppConfig: the theme's Configuration.json, then
		/// the edited config when EditedConfigID is set. Unlike LoadThemeFromPath it leaves out the
		/// asset Configuration.json. An environment with no theme gets an empty store, without its
		/// edited config. A layer that fails to read is logged at Info and skipped.
		/// </summary>
		public IConfiguration GetConfigForEnvironment(ServerEnvironment env)
		{
			var config = new ConfigurationStore();
			if(string.IsNullOrEmpty(env.Theme))
			{
				return config;
			}

			try
			{				
				var themePath = string.Format(c_themeRootPathFormat, env.Theme);
				var target = string.Format("{0}/{1}", themePath, c_themeConfiguration);
				var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(m_file.ReadText(target));
				config.Append(dict);
			}
			catch (Exception ex)
			{
				m_logger.Info("Base Environment Theme Config failed to load.");
			}

			if(env.EditedConfigID != default(Guid))
			{
				try
				{					
					var target = string.Format(c_userEnvironmentConfigPath, env.EditedConfigID);					
					var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(m_file.ReadText(target));
					config.Append(dict);
				}
				catch (Exception ex)
				{
					m_logger.Info("Edited Environment Theme Config failed to load.");
				}
			}
			
			return config;
		}

		public virtual Result ValidateEnvironment(ServerEnvironment environment)
		{
			if (environment == null)
			{
				throw new ArgumentNullException("environment");
			}

			var retVal = new Result();
			retVal.IsSuccessful = true;
			var themes = GetAllThemes().Select(x => x.Replace(c_themeRootPath, string.Empty)).ToList();
			if (themes?.Contains(environment.Theme) == false)
			{
				retVal.AppendError("validate_environment_invalid_theme");
			}
			return retVal;
		}		
	}
}
