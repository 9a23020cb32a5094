/*
 * Exercises the core app screens and services on an AppShell, with a fresh shell and TestSession
 * per test and the session registered before any screen opens. Tests push screens through the
 * shell so that closing a screen hands its values to the one below. They press buttons by calling
 * handlers directly and poll with AppShell.Until for results that arrive asynchronously.
 * Configuration written by one screen is read back from IConfigurationService, from a newly built
 * ConfigurationService, or through the shell's HTTP routes.
 */
using Consortium.Client.Core.Utility;
using System;
using System.Linq;
using Consortium.App.Core.Services;
using Consortium.Client.Core;
using TinyIoC;
using Xunit;

namespace Consortium.App.Core.Tests
{
	public class AppCoreTests : IDisposable
	{
		private readonly AppShell m_shell = new AppShell();
		private readonly TestSession m_session = new TestSession();

		public AppCoreTests()
		{
			// xUnit builds a new instance for every test, so each test registers its own session
			// with SessionService.
			TinyIoCContainer.Current.Resolve<SessionService>().RegisterSession(m_session);
		}

		public void Dispose() => m_shell.Dispose();

		private static T Resolve<T>() where T : class => TinyIoCContainer.Current.Resolve<T>();

		[Fact]
		public void ChangePasswordIsRefusedThenSentAndReturned()
		{
			// The host goes on the stack first so the password screen has a screen below it to
			// return to.
			var host = m_shell.Open<HostViewModel>();
			var vm = m_shell.Open<ChangePasswordViewModel>();
			vm.OldPassword = "wrong"; vm.NewPassword = vm.ConfirmPassword = "new";
			vm.OnSubmitButton();
			// A wrong old password gets TestSession's refusal message and leaves the stored
			// password as "old".
			AppShell.Until(() => vm.ErrorMessage == "Password not changed");
			Assert.Equal("old", m_session.Password);

			vm.OldPassword = "old";
			vm.OnSubmitButton();
			// On success the screen closes and the shell delivers its values, including
			// newPassword, to the host. The host is then alone on the stack.
			AppShell.Until(() => host.Returned != null);
			Assert.Equal("new", m_session.Password);
			Assert.Equal("new", host.Returned.GetString("newPassword"));
			Assert.Same(host, m_shell.Stack.Single());
		}

		[Fact]
		public void ResetPasswordReportsFailureAndClosesOnSuccess()
		{
			m_shell.Open<HostViewModel>();
			var vm = m_shell.Open<ResetPasswordViewModel>();
			vm.Username = "nobody";
			vm.OnSubmitButton();
			AppShell.Until(() => m_shell.Alerts.Contains("Unknown user"));
			Assert.Contains(vm, m_shell.Stack);

			vm.Username = "bob";
			vm.OnSubmitButton();
			AppShell.Until(() => !m_shell.Stack.Contains(vm));
		}

		private void RunWizard(string name, string theme)
		{
			// Expects the wizard to be the top screen, opened by the settings call just before. It
			// goes through name, address and theme stages. The address stage advances
			// asynchronously, so Until waits for it, and the wizard is finished when it leaves the
			// stack.
			var edit = (EditEnvironmentViewModel)m_shell.Stack.Last();
			edit.CurrentText = name;
			edit.OnNext();
			Assert.Equal(EditEnvironmentViewModel.EditStage.SetAddress, edit.CurrentStage);
			edit.CurrentText = m_shell.Url;
			edit.OnNext();
			AppShell.Until(() => edit.CurrentStage == EditEnvironmentViewModel.EditStage.SetTheme);
			edit.CurrentText = theme;
			edit.OnNext();
			AppShell.Until(() => !m_shell.Stack.Contains(edit));
		}

		[Fact]
		public void EnvironmentIsAddedEditedAndSelected()
		{
			var settings = m_shell.Open<SettingsViewModel>();
			settings.OnToggleEdit();
			// In edit mode the last environment entry opens the wizard to add one. Selecting
			// "Local" afterwards opens it again to edit that entry.
			settings.OnSetEnvironment(settings.Environments.Last());
			RunWizard("Local", "Default");
			settings.OnSetEnvironment(settings.Environments.Single(e => e.Name == "Local"));
			RunWizard("Local2", "Dark");
			settings.OnToggleEdit();

			var config = Resolve<IConfigurationService>();
			var saved = config.Environments.Single(e => e.Editable);
			// Editing replaced Local with Local2 rather than adding a second entry, so only Prod
			// and the one editable environment remain.
			Assert.Equal(new[] { "Prod", "Local2" }, config.Environments.Select(e => e.Name));
			Assert.Equal(m_shell.Url, saved.Address);

			settings.OnSetEnvironment(saved);
			Assert.Equal("Dark", config.AppTheme.Name);
			// A second ConfigurationService reading the same files shows that the chosen
			// environment was written out, not only held in memory.
			var reloaded = new ConfigurationService(Resolve<Client.Core.Services.IFileService>(), Resolve<ILogger>());
			Assert.Equal("Local2", reloaded.UserSettings.Environment.Name);
		}

		[Fact]
		public async System.Threading.Tasks.Task AppManagerFindsNewerVersionAndRemembersSkip()
		{
			Resolve<SessionService>().Client.SetBaseUri(new Uri(m_shell.Url), null);
			var manager = Resolve<IAppManager>();
			await manager.RetrieveUpdateStatus();
			// The shell serves 1.3.0 as the latest version while the app reports 1.2.0, so a newer
			// version is available.
			Assert.True(manager.IsNewVersionAvailable);
			Assert.False(manager.IsNewVersionSkipped);

			manager.SkipVersion(manager.AvailableUpdate.Version);
			await manager.RetrieveUpdateStatus();
			Assert.True(manager.IsNewVersionSkipped);

			// At 1.2.0 the served version equals the installed one, and at 1.1.0 it is older;
			// neither counts as new.
			m_shell.LatestVersion = "1.2.0";
			await manager.RetrieveUpdateStatus();
			Assert.False(manager.IsNewVersionAvailable);
			Assert.True(manager.IsCurrentVersionAvailable);
			m_shell.LatestVersion = "1.1.0";
			await manager.RetrieveUpdateStatus();
			Assert.False(manager.IsNewVersionAvailable);
		}

		[Fact]
		public void ThemeSwitchRaisesChange()
		{
			var config = Resolve<IConfigurationService>();
			string changed = null;
			config.OnThemeChanged += (s, e) => changed = e.ThemeName;
			var env = config.Environments[0];
			env.Theme = "Dark";
			config.SetEnvironment(env);

			Assert.Equal("Dark", changed);
			Assert.Equal("#222222", config.AppTheme.PrimaryColor);
			// The Dark theme file sets only PrimaryColor, so this shadow colour comes from the
			// configuration service rather than the file.
			Assert.Equal("#21000000", config.AppTheme.NavigationBarShadowColor);
			Assert.Equal("theme://Dark/Background.jpg", Resolve<IThemeService>().GetBackgroundPath());
			Assert.Equal("#222222", new ThemeBindingValueContainer().GetValueByName("PrimaryColor", typeof(string)));
		}
	}
}
