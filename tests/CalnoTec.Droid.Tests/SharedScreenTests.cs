/*
 * Shows screens that receive their data as parameters. The tests check that each list holds one
 * row per item passed, and that text fields and close or cancel buttons work through the
 * presenter. Show pushes the view model with its parameters converted by
 * MethodUtility.ToJsonParameters and returns the view model it pushed. Rows counts the items bound
 * to a list in the current activity.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.ViewModels;
using Xunit;
using ESSViewModels = CalnoTec.Core.ESS.ViewModels;

namespace CalnoTec.Droid.Tests
{
	/// <summary>015's shared screens and 013's screens that take their data as parameters.</summary>
	public partial class DroidScreenTests
	{
		private T Show<T>(object parameters) where T : ConsortiumViewModel
		{
			// A push puts the new view model on top of the stack, so the last one in ViewModels is
			// the one just shown.
			_presenter.Show(typeof(T), MethodUtility.ToJsonParameters(null, parameters), ViewShowType.Push, null, null);
			return (T)_presenter.ViewModels.Last();
		}

		/// <summary>
		/// Counts the list's bound items, not its laid-out child views.
		/// </summary>
		private int Rows(int id) => ActivityHost.Current.FindViewById<CollectionControl>(id).Items.Count;

		[Fact]
		public void ThemeSelectionListsThemesAndCloseButtonClosesIt()
		{
			// Each theme is an anonymous object carrying only a ThemeName; two are passed, so two
			// rows are expected.
			var viewModel = Show<ThemeSelectionViewModel>(new { Themes = new[] { new { ThemeName = "Default" }, new { ThemeName = "Dark" } } });
			var view = Assert.IsType<Shared.Views.ThemeSelectionView>(ActivityHost.Current);

			Assert.Equal(2, Rows(Shared.Resource.Id.environments));
			view.CloseButton.PerformClick();
			Assert.DoesNotContain(viewModel, _presenter.ViewModels);
		}

		[Fact]
		public void ChangePasswordFieldsFillItsViewModelAndCancelClosesIt()
		{
			var viewModel = Show<PELDAVIKChangePasswordViewModel>();
			var activity = ActivityHost.Current;

			activity.FindViewById<EditText>(Shared.Resource.Id.currentPasswordEdit).Text = "Password1";
			// Typing into the field updates OldPassword through the binding, with no other action
			// needed.
			Assert.Equal("Password1", viewModel.OldPassword);
			activity.FindViewById<Button>(Shared.Resource.Id.cancelButton).PerformClick();
			Assert.DoesNotContain(viewModel, _presenter.ViewModels);
		}

		[Fact]
		public void PickersAndConstraintsShowTheRowsTheyWereOpenedWith()
		{
			Show<MultipleSelectionPickerViewModel>(new { title = "Days", range = new[] { new MultipleSelectionPickerModel { Label = "Mon" }, new MultipleSelectionPickerModel { Label = "Tue" } } });
			Assert.Equal(2, Rows(Shared.Resource.Id.notificationsTable));

			Show<ESSViewModels.EmployeeScheduleConstraintsViewModel>(new { constraints = new[] { new EmployeeAvailabilityConstraintsEntry(), new EmployeeAvailabilityConstraintsEntry(), new EmployeeAvailabilityConstraintsEntry() } });
			Assert.Equal(3, Rows(ESS.Resource.Id.scheduleConstraintsTable));
		}
	}
}
