/*
 * Tests sign-in and sign-out, password change and reset, the settings loaded at sign-in, the
 * update offer and the terms of use against the stub server. Some tests drive view models directly
 * and others tap views by id through Device. Tests that must not meet the update offer write 1.1
 * into the skipped-version file before signing in and delete it at the end. AcceptTerms and
 * SignOut are shared steps that poll the current screen rather than wait a fixed time.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalnoTec.Core.ESS;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.ViewModels;
using AndroidHost;
using Consortium.App.Core;
using Consortium.Client.Core;
using Xunit;

namespace CalnoTec.ESS.Tests
{
	[Collection("app")]
	public class SessionJobTests
	{
		[Fact]
		public async Task SignInRefusesAWrongPasswordThenSignsInAndOut()
		{
			using var app = new EssApp();
			// A wrong password returns false and leaves the sign-in screen up with a message.
			Assert.False(await app.SignIn("alice", "wrong"));
			Assert.NotEmpty(((SessionViewModel)app.Screen).Message);
			Assert.True(await app.SignIn());
			// Exactly one server-side session exists after sign-in and none after SignOutAsync, so
			// sign-out reaches the server too.
			Assert.Single(app.Server.State.Sessions);
			await app.Session.SignOutAsync();
			Assert.Empty(app.Server.State.Sessions);
		}

		[Fact]
		public async Task SignOutFromTheDrawerShowsTheSignInScreenWithItsMessageAndAnotherUserSignsIn()
		{
			var skipped = Path.Combine(EssApp.Documents, "app_skipped_version.txt");
			// Marks version 1.1 as skipped, so no update offer comes between sign-in and the terms
			// screen.
			File.WriteAllText(skipped, "1.1");
			using var app = new EssApp();
			Assert.True(await app.SignIn());
			// alice's first sign-in in this run asks for the terms of use over the drawer.
			await AcceptTerms(app);
			await EssApp.Until(() => app.Screen is PELDAVIKDrawerViewModel && Device.Find("scheduleweekfittedcollection") != null);
			await SignOut(app);

			// The sign-in screen is ready for the next user once its password field has been
			// emptied.
			await EssApp.Until(() => string.IsNullOrEmpty(((SessionViewModel)app.Screen).Password));
			Assert.True(await app.SignIn("bob"));
			// bob has his own terms to accept.
			await EssApp.Until(() => app.Screen is TermsOfUseViewModel);
			File.Delete(skipped);
		}

		static async Task AcceptTerms(EssApp app)
		{
			// The terms screen must be current before the accept loop starts; otherwise the loop's
			// first check would end it at once.
			await EssApp.Until(() => app.Screen is TermsOfUseViewModel);
			// Tapped until taken: the test runs beside the app's main thread, which may still be binding the screen.
			await EssApp.Until(() => !(app.Screen is TermsOfUseViewModel) || !Device.Tap("acceptbutton"));
		}

		/// <summary>Signs out from the drawer; the sign-in screen shows with its message.</summary>
		static async Task SignOut(EssApp app)
		{
			app.Settled();
			Assert.True(Device.Tap("signout_container"));
			Assert.True(Device.Tap("positive"));
			// The message is compared with the session_signed_out string resource rather than with
			// literal text.
			await EssApp.Until(() => app.Screen is PELDAVIKSessionViewModel session && session.Message == app.Resolve<IStringService>().Get("session_signed_out"));
			Assert.False(app.Session.IsSignedIn);
		}

		[Fact]
		public async Task ChangePasswordStoresTheNewOneAndAWrongOldOneIsRefused()
		{
			using var app = new EssApp();
			await app.SignInSession();
			var vm = app.Open<PELDAVIKChangePasswordViewModel>();
			// The old password is wrong while the new and confirm values match, so the first
			// submit can fail only on the old password.
			vm.OldPassword = "nope"; vm.NewPassword = vm.ConfirmPassword = "Secret123";
			vm.OnSubmitButton();
			await EssApp.Until(() => !string.IsNullOrEmpty(vm.ErrorMessage));
			vm.OldPassword = "Password1";
			vm.OnSubmitButton();
			await EssApp.Until(() => (string)app.Server.State.Employee(1001)["password"] == "Secret123");
		}

		[Fact]
		public async Task ResetPasswordAsksTheServerToMailTheUser()
		{
			using var app = new EssApp();
			// The user name arrives as an open parameter rather than being typed; the server's
			// record of the request is polled for after the submit.
			var vm = app.Open<PELDAVIKResetPasswordViewModel>(new { username = "bob" });
			await vm.OnSubmitButton();
			await EssApp.Until(() => app.Server.State.ResetRequests.Contains("bob"));
		}

		[Fact]
		public async Task SignInLoadsTheSiteSettingsAndFeatureConfiguration()
		{
			using var app = new EssApp();
			await app.SignInSession();
			Assert.Equal("MAIN", app.Resolve<PELDAVIKSessionService>().GetModule<ESSModuleCore>().SiteSettings.Name);
			Assert.Equal("true", app.Resolve<IJDAConfigurationService>().ESSConfiguration.GetString("ESS-EnableShiftSwap"));
		}

		[Fact]
		public async Task UpdateOfferedAfterSignInIsSkippedAndNotOfferedAgainForThatVersion()
		{
			var skipped = Path.Combine(EssApp.Documents, "app_skipped_version.txt");
			File.Delete(skipped);
			using (var app = new EssApp())
			{
				Assert.True(await app.SignIn());
				await EssApp.Until(() => app.Screen is AppUpdateViewModel && Device.Screen().Contains("VersionLabel \"1.1\""));
				Device.Tap("SkipButton");
				await EssApp.Until(() => app.Screen is PELDAVIKDrawerViewModel || app.Screen is TermsOfUseViewModel);
			}
			// A new app instance still sees the skip written by the first one, so the skip
			// outlives the app.
			using var again = new EssApp();
			Assert.True(await again.SignIn());
			await EssApp.Until(() => !(again.Screen is SessionViewModel));
			Assert.IsNotType<AppUpdateViewModel>(again.Screen);
			File.Delete(skipped);
		}

		[Fact]
		public async Task TermsAtFirstSignInSignOutWhenDeclinedAndOnceAcceptedAreNotAskedAgain()
		{
			var skipped = Path.Combine(EssApp.Documents, "app_skipped_version.txt");
			File.WriteAllText(skipped, "1.1");
			using var app = new EssApp();
			Assert.True(await app.SignIn());
			await EssApp.Until(() => app.Screen is TermsOfUseViewModel && Device.Screen().Contains("This app shows your schedule"));
			// Declining signs out to the sign-in screen; the drawer's screen under the terms closes without coming back
			// (a load of its own would end in the post-sign-in message over the sign-in screen).
			var schedule = ((Consortium.Client.Droid.DroidPresenter)app.Resolve<IConsortiumPresenter>()).ViewModels.OfType<CalnoTec.Core.ESS.ViewModels.ScheduleWeekViewModel>().Single();
			await EssApp.Until(() => schedule.Days != null);
			var loads = 0;
			// Counts each change of Loading to true after the decline; any reload of the schedule
			// would raise the count.
			schedule.PropertyChanged += (sender, e) => loads += e.PropertyName == "Loading" && schedule.Loading ? 1 : 0;
			Device.Tap("declinebutton");
			await EssApp.Until(() => !app.Session.IsSignedIn && app.Screen is PELDAVIKSessionViewModel);
			// Gives a late load time to start before asserting that none did.
			await Task.Delay(500);
			Assert.Equal(0, loads);

			Assert.True(await app.SignIn());
			await AcceptTerms(app);
			await EssApp.Until(() => app.Screen is PELDAVIKDrawerViewModel);
			await SignOut(app);
			// The third sign-in reaches the drawer with no terms screen, and the terms service
			// agrees they need not be shown.
			Assert.True(await app.SignIn());
			await EssApp.Until(() => app.Screen is PELDAVIKDrawerViewModel && Device.Find("scheduleweekfittedcollection") != null);
			Assert.IsNotType<TermsOfUseViewModel>(app.Screen);
			Assert.False(app.Resolve<ITermsOfUseService>().ShouldShowToS("alice"));
			File.Delete(skipped);
		}

		[Fact]
		public async Task SignOutWithTheDemoDetailOpenShowsTheSignInScreenAndAnotherUserSignsIn()
		{
			using var app = new EssApp();
			var skipped = Path.Combine(EssApp.Documents, "app_skipped_version.txt");
			File.WriteAllText(skipped, "1.1");
			Assert.True(await app.SignIn("manager", "Manager1"));
			await AcceptTerms(app);
			await EssApp.Until(() => app.Screen is PELDAVIKDrawerViewModel);
			// The district manager's Demo, and a work item's detail shown inside its list's screen.
			Assert.True(Device.Tap("consortium_drawer_menu"));
			await EssApp.Until(() => Device.Find("Demo") != null);
			Device.Tap("Demo");
			await EssApp.Until(() => Device.Find("Count the safe") != null);
			Device.Tap("Count the safe");
			// Sign-out then starts from a detail shown inside its list screen rather than from the
			// drawer's first screen.
			await EssApp.Until(() => Device.Screen().Contains("workitemtitle \"Count the safe\""));
			await SignOut(app);

			Assert.True(await app.SignIn("bob"));
			await EssApp.Until(() => app.Screen is TermsOfUseViewModel);
			File.Delete(skipped);
		}
	}
}
