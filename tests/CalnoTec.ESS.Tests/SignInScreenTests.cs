using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using AndroidHost;
using CalnoTec.Core.Models;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.ViewModels;
using Consortium.App.Core;
using Consortium.Client.Core;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	/// <summary>The sign-in screen's settings, the expired password and the PIN, tapped and typed as at the host.</summary>
	[Collection("app")]
	public class SignInScreenTests
	{
		static Task Dialog(string title) => EssApp.Until(() => Android.App.Dialog.Showing.LastOrDefault()?.Title == title);

		static Task Shows(string id) => EssApp.Until(() => Device.Find(id) != null);

		/// <summary>The sign-in screen once its startup has run (its Settings button shows) and filled in the stored user name.</summary>
		static async Task Started()
		{
			await Shows("settingsButton");
			await Task.Delay(500);
		}

		static string Text(string id) => (Device.Find(id) as TextView)?.Text;

		/// <summary>Types the name and address of the environment editor's stages and takes its theme.</summary>
		static async Task EditEnvironment(string name, string address, string verified)
		{
			await Shows("editText");
			Device.Type("editText", name);
			Device.Tap("submitButton");
			Device.Type("editText", address);
			Device.Tap("submitButton");
			await Dialog(verified);
			Device.Tap("positive");
			await EssApp.Until(() => Text("submitButton") == "Done");
			Device.Tap("submitButton");
			// Saved once the editor has closed and its environment stands in the list.
			await EssApp.Until(() => Device.Find("editText") == null && Device.Find(name) != null);
			Device.Tap("Save");
		}

		[Fact]
		public async Task SettingsAddAnEnvironmentWhichIsChosenAndEditedAndSignedInAgainst()
		{
			using var app = new EssApp();
			await Started();
			Device.Tap("settingsButton");
			await Shows("Edit");
			Device.Tap("Edit");
			await Shows("Save");
			Device.Tap("Add new environment...");
			await EditEnvironment("Other", "http://127.0.0.1:9/", "Invalid");
			Device.Tap("Other");
			await Shows("signinbutton");
			Assert.False(await app.SignIn());

			await Shows("settingsButton");
			Device.Tap("settingsButton");
			await Shows("Edit");
			Device.Tap("Edit");
			await Shows("Save");
			// The tap opens the editor once the list has taken edit mode; until then it is tapped again.
			for (var i = 0; i < 20 && Device.Find("editText") == null; i++)
			{
				Device.Tap("Other");
				await Task.Delay(500);
			}
			await EditEnvironment("Other", app.Server.BaseUri.ToString(), "Verified");
			Device.Tap("Other");
			await Shows("signinbutton");
			Assert.True(await app.SignIn());
			Assert.Equal(app.Server.BaseUri.ToString(), app.Resolve<IConfigurationService>().UserSettings.Environment.Address);
		}

		[Fact]
		public async Task AnExpiredPasswordIsChangedOnItsScreenRefusingAnEmptyAndAMismatchedOneThenSignsIn()
		{
			using var app = new EssApp();
			await Started();
			Device.Type("username", "dave");
			Device.Type("password", "Password1");
			Device.Tap("signinbutton");
			await Shows("currentPasswordEdit");
			Device.Type("currentPasswordEdit", "Password1");
			Device.Tap("submitButton");
			await EssApp.Until(() => Text("ErrorLabel") == "New password too short");
			Device.Type("newPasswordEdit", "Summer2026");
			Device.Type("confirmPasswordEdit", "Winter2026");
			Device.Tap("submitButton");
			await EssApp.Until(() => Text("ErrorLabel") == "New password and confirm password do not match");
			Device.Type("confirmPasswordEdit", "Summer2026");
			Device.Tap("submitButton");
			// Signed in with it, the sign-in goes on to the update offered (or, once skipped, to dave's terms of use).
			await EssApp.Until(() => app.Screen is AppUpdateViewModel || app.Screen is TermsOfUseViewModel);
			var dave = app.Server.State.Employee(1004);
			Assert.Equal("Summer2026", (string)dave["password"]);
			Assert.Null(dave["passwordExpired"]);
		}

		[Fact]
		public async Task APinIsOfferedAfterTheFirstSignInThenSignsInAndTheSwitchTurnsItOff()
		{
			var skipped = System.IO.Path.Combine(EssApp.Documents, "app_skipped_version.txt");
			System.IO.File.WriteAllText(skipped, "1.1");
			using var app = new EssApp();
			var settings = app.Resolve<ISettingsService>();
			settings.AutoLoginMode = AutoLoginMode.NotSet;
			await Started();
			Device.Type("username", "alice");
			Device.Type("password", "Password1");
			Device.Tap("signinbutton");
			// The offer comes over the sign-in screen, before the sign-in goes on.
			await Dialog("Sign in with a PIN?");
			Device.Tap("Use a PIN");
			await Dialog("Enter PIN");
			Device.Type("dialog_edittext_input", "123");
			Device.Tap("positive");
			await Dialog("Invalid PIN");
			Device.Tap("positive");
			await Dialog("Enter PIN");
			Device.Type("dialog_edittext_input", "1234");
			Device.Tap("positive");
			await Dialog("Confirm PIN");
			Device.Type("dialog_edittext_input", "1234");
			Device.Tap("positive");
			await EssApp.Until(() => settings.AutoLoginMode == AutoLoginMode.PIN);
			// Then alice's first sign-in goes on to the terms of use.
			await EssApp.Until(() => app.Screen is TermsOfUseViewModel);
			// Tapped until taken: the test runs beside the app's main thread, which may still be binding the screen.
			await EssApp.Until(() => !(app.Screen is TermsOfUseViewModel) || !Device.Tap("acceptbutton"));
			await Shows("consortium_drawer_menu");
			app.Settled();

			Device.Tap("signout_container");
			Device.Tap("positive");
			await Shows("pinentry");
			Device.Type("pinentry", "1234");
			Device.Tap("pinsigninbutton");
			await EssApp.Until(() => app.Session.IsSignedIn);

			await Shows("consortium_drawer_menu");
			Device.Tap("consortium_drawer_menu");
			Device.Tap("Settings");
			await Shows("pin_toggle_switch");
			Device.Tap("pin_toggle_switch");
			Assert.Equal(AutoLoginMode.Disabled, settings.AutoLoginMode);
			Assert.False(await app.Resolve<IAutoLoginModeService>().CanSignIn(AutoLoginMode.PIN));
			System.IO.File.Delete(skipped);
		}
	}
}
