/*
 * Runs the core app's screens and cells through the Android framework layer. Each test writes
 * configuration and theme files to a temp folder, creates the Application, registers the Resource
 * class with its resource folder, starts the framework, and maps file schemes to the folder. Tests
 * then either show a screen with the presenter and work on the activity it hosts, or inflate a
 * cell directly. They check that bound values reach the widgets and flow back.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Droid;
using TinyIoC;
using Xunit;

namespace Consortium.App.Droid.Tests
{
	/// <summary>003's views on the Android stand-in, started through the Android framework (019).</summary>
	public class AppDroidTests : IDisposable
	{
		private readonly string m_root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "appdroid-" + Guid.NewGuid().ToString("N"));

		public AppDroidTests()
		{
			Write("assets/Configuration.json", "{\"CanEditEnvironments\":\"true\",\"AppName\":\"Test App\"}");
			Write("assets/Environments.json", "[{\"Name\":\"Prod\",\"Address\":\"http://127.0.0.1:9/\",\"Theme\":\"Default\"}]");
			Write("assets/Themes/Default/Theme.json", "{\"PrimaryColor\":\"#111111\"}");
			// Activities left by an earlier test are cleared so ActivityHost.Current is the one
			// this test opens.
			ActivityHost.Stack.Clear();
			new Android.App.Application();
			// Resource ids and the resource files in the build output are registered before
			// startup, which receives the Resource assembly.
			ConsortiumResources.Register(typeof(Resource), System.IO.Path.Combine(AppContext.BaseDirectory, "Consortium.App.Droid", "Resources"));
			ConsortiumDroidStartup.Start(null, typeof(Resource).Assembly, typeof(AppService).Assembly);
			var files = TinyIoCContainer.Current.Resolve<FileService>();
			// Only documents, assets and theme are mapped here; downloads has no scheme in these
			// tests.
			files.RegisterScheme("documents", new FileSchemeLocal(System.IO.Path.Combine(m_root, "documents")));
			files.RegisterScheme("assets", new FileSchemeLocal(System.IO.Path.Combine(m_root, "assets")));
			files.RegisterScheme("theme", new FileSchemeLocal(System.IO.Path.Combine(m_root, "assets/Themes")));
		}

		private void Write(string path, string text)
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.Combine(m_root, path)));
			File.WriteAllText(System.IO.Path.Combine(m_root, path), text);
		}

		public void Dispose() => Directory.Delete(m_root, true);

		[Fact]
		public void ChangePasswordViewShowsFieldsAndCancelClosesIt()
		{
			var presenter = (DroidPresenter)TinyIoCContainer.Current.Resolve<IConsortiumPresenter>();
			// No parameters are passed; the presenter creates the view model and starts an
			// activity for it.
			presenter.Show(typeof(ChangePasswordViewModel), null, ViewShowType.Push, null, null);
			var viewModel = (ChangePasswordViewModel)presenter.ViewModels.Single();
			var activity = (ConsortiumActivity)ActivityHost.Current;

			// The binding runs both ways: the view model's value shows in the EditText, and typing
			// into a field updates the view model.
			viewModel.OldPassword = "secret";
			Assert.Equal("secret", activity.FindViewById<EditText>(Resource.Id.oldPassword).Text);
			activity.FindViewById<EditText>(Resource.Id.newPassword).Text = "typed";
			Assert.Equal("typed", viewModel.NewPassword);

			// Cancel closes the screen: the presenter drops its view model and the activity
			// finishes.
			activity.FindViewById<Button>(Resource.Id.cancelButton).PerformClick();
			Assert.Empty(presenter.ViewModels);
			Assert.True(activity.IsFinishing);
		}

		[Fact]
		public void EnvironmentCellShowsNameThroughRegisteredConverters()
		{
			// A non-editable environment in edit mode shows its name in light grey, with the
			// cancel icon set but invisible.
			var environment = new ServerEnvironment { Name = "Prod", Editable = false, InEditMode = true };
			var cell = new EnvironmentCell(Android.App.Application.Context, environment);
			cell.Inflate(Resource.Layout.EnvironmentCell);

			var name = cell.FindViewById<TextView>(Resource.Id.environmentName);
			var icon = cell.FindViewById<ImageView>(Resource.Id.icon);
			Assert.Equal("Prod", name.Text);
			Assert.Equal((int)Color.LightGray, name.CurrentTextColor);
			Assert.Equal(ViewStates.Invisible, icon.Visibility);
			Assert.Equal(Resource.Drawable.CancelButton, icon.ImageResourceId);

			// Setting BindContext rebinds the inflated views at once, so the add row switches the
			// icon to plus and makes it visible.
			cell.BindContext = new ServerEnvironment { Name = "Add", IsAddRow = true };
			Assert.Equal("Add", name.Text);
			Assert.Equal(ViewStates.Visible, icon.Visibility);
			Assert.Equal(Resource.Drawable.PlusButton, icon.ImageResourceId);
		}
	}
}
