/*
 * Exposes the environment list, user settings, app configuration and theme, with callbacks for
 * environment and theme changes. It also offers lookups of environment indices by name and of the
 * current environment's index, selecting and saving environments, listing themes, and
 * per-environment configuration and validation.
 */
using System;
using Consortium.Client.Core;
using System.Collections.Generic;

namespace Consortium.App.Core
{
	public interface IConfigurationService
	{
		Action<ServerEnvironment> OnCurrentEnvironmentChanged { get; set; }

		List<ServerEnvironment> Environments { get; }

		UserConfiguration UserSettings { get; }

		IConfiguration AppConfig { get; }

		AppTheme AppTheme { get; }

		DateTime AppConfigTime { get; }

		EventHandler<AppThemeChangedEventArgs> OnThemeChanged { get; set; }

		void RefreshTheme();

		List<int> IndicesForEnvironmentName(string name);

		void SetEnvironment(ServerEnvironment env);

		void SaveCustomEnvironments(List<ServerEnvironment> envs, Dictionary<Guid, IConfiguration> edits);

		string[] GetAllThemes();

		int GetEnvironmentIndex();

		IConfiguration GetConfigForEnvironment(ServerEnvironment env);

		Result ValidateEnvironment(ServerEnvironment environment);
	}
}
