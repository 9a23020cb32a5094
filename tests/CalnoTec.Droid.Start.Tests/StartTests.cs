/*
 * Launches the app the way the Android host does and types into the first screen. It checks that
 * the user name and password fields write through to the PELDAVIKSessionViewModel bound to the
 * current activity, and that a sign-in button is present.
 */
using Android.Content;
using Android.Widget;
using AndroidHost;
using CalnoTec.Core.ViewModels;
using Consortium.Client.Droid;
using Xunit;

namespace CalnoTec.Droid.Start.Tests
{
	/// <summary>The app's start, made as the host (stubs/AndroidHost) makes it.</summary>
	public class StartTests
	{
		[Fact]
		public void LauncherShowsSignInScreenThatTakesUserNameAndPassword()
		{
			Device.Launch();

			Assert.True(Device.Type("username", "alice"));
			Assert.True(Device.Type("password", "Password1"));
			Assert.IsType<Button>(Device.Find("signinbutton"));
			var session = Assert.IsType<PELDAVIKSessionViewModel>(((ConsortiumActivity)ActivityHost.Current).BindContext);
			Assert.Equal("alice", session.UserName);
			Assert.Equal("Password1", session.Password);
		}
	}
}
