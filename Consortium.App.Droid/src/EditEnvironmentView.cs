/*
 * Runs a staged editor for an environment, showing a text box for the name and address stages and
 * a number picker for the theme stage. After the layout is inflated, OnViewCreated finds both
 * widgets, hooks their events and binds four view properties to the view model. Stage changes
 * switch widget visibility and hide the keyboard, a reset reloads the text from the model, and the
 * theme list and start index fill the picker. Turning the picker writes the chosen theme name back
 * through SetTextValue, and OnDestroy detaches the handlers.
 */
using System;
using Consortium.Client.Droid;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.OS;
using System.Collections.Generic;

namespace Consortium.App.Droid
{
	public class EditEnvironmentView : ConsortiumFragment 
	{
		EditText m_text;
		NumberPicker m_picker;

		EditEnvironmentViewModel.EditStage m_currentStage;
		public EditEnvironmentViewModel.EditStage CurrentStage {
			get {
				return m_currentStage;
			}
			set {
				m_currentStage = value;
				m_picker.Visibility = m_currentStage == EditEnvironmentViewModel.EditStage.SetTheme ? ViewStates.Visible : ViewStates.Invisible;
				m_text.Visibility = m_currentStage == EditEnvironmentViewModel.EditStage.SetName || m_currentStage == EditEnvironmentViewModel.EditStage.SetAddress ? ViewStates.Visible : ViewStates.Invisible;
				// Leaving text entry for SetTheme, PingAddress or Done hides the keyboard; SetName and
				// SetAddress keep it.
				if (m_currentStage == EditEnvironmentViewModel.EditStage.Done || m_currentStage == EditEnvironmentViewModel.EditStage.PingAddress || m_currentStage == EditEnvironmentViewModel.EditStage.SetTheme) {
					HideKeyboard ();
				}
			}
		}

		/// <summary>
		/// Always reads as false; any value the binding pushes in only triggers reloading the text
		/// box from the model's GetTextValue.
		/// </summary>
		public bool Reset {
			get {
				return false;
			}
			set {
				var model = BindContext as EditEnvironmentViewModel;
				m_text.Text = model.GetTextValue ();
			}
		}

		List<string> m_themes;
		public List<string> Themes {
			get {
				return m_themes;
			}
			set {
				m_themes = value;
				if (m_themes != null && m_picker != null) {
					// The list is copied into an array for SetDisplayedValues, and MaxValue of
					// Count - 1 makes each picker value a list index: three themes give values 0
					// to 2.
					string[] items = new string[m_themes.Count];
					for (int i = 0; i < m_themes.Count; i++) {
						items [i] = m_themes [i];
					}

					m_picker.MinValue = 0;
					m_picker.MaxValue = items.Length - 1;
					m_picker.SetDisplayedValues (items);
					m_picker.WrapSelectorWheel = true;
					// The start index is applied only after the range is set, so it lands inside
					// the new range.
					m_picker.Value = StartThemeIndex;
				}
			}
		}

		Int32 m_startThemeIndex;
		public Int32 StartThemeIndex {
			get {
				return m_startThemeIndex;
			}
			set {
				// -1 is stored as 0, so the first theme is selected; other values pass through
				// unchanged. The value is kept even without a picker, and the Themes setter
				// applies it later.
				m_startThemeIndex = value == -1 ? 0 : value;
				if (m_picker != null) {
					m_picker.Value = m_startThemeIndex;
				}
			}
		}

		public EditEnvironmentView () : base (Resource.Layout.EditEnvironmentView)
		{
		}

		public override void OnViewCreated (Android.Views.View view, Bundle savedState)
		{
			base.OnViewCreated (view, savedState);

			m_text = view.FindViewById<EditText> (Resource.Id.editText);
			m_picker = view.FindViewById<NumberPicker> (Resource.Id.listNumberPicker);


			if (m_text != null) {
				m_text.EditorAction += HandleEditorAction;
			}

			if (m_picker != null) {
				m_picker.ValueChanged += OnPickerChanged;
				m_picker.SetNumberPickerTextColorAndSize (Color.Black);
			}


            // Bindings are made only after both widgets are found, because the bound setters write
            // to them; Apply pushes the model's current values in.
            var bindings = this.CreateBindingSet<EditEnvironmentView, EditEnvironmentViewModel> ();
			bindings.Bind (this)
				.For (v => v.CurrentStage)
				.To (m => m.CurrentStage);
			bindings.Bind (this)
				.For (v => v.Reset)
				.To (m => m.Reset);
			bindings.Bind (this)
				.For (v => v.Themes)
				.To (m => m.Themes);
			bindings.Bind (this)
				.For (v => v.StartThemeIndex)
				.To (m => m.StartThemeIndex);
			bindings.Apply ();
		}

		public override void OnDestroy ()
		{
			if (m_text != null) {
				m_text.EditorAction -= HandleEditorAction;
			}

			if (m_picker != null) {
				m_picker.ValueChanged -= OnPickerChanged;
			}

			base.OnDestroy ();
		}

		/// <summary>
		/// e.NewVal is a list index because of the 0 to Count - 1 range set in Themes.
		/// </summary>
		void OnPickerChanged (object sender, NumberPicker.ValueChangeEventArgs e) {
			var vm = BindContext as EditEnvironmentViewModel;
			if (vm != null) {
				vm.SetTextValue (Themes [e.NewVal]);
			}
		}

		void HandleEditorAction (object sender, TextView.EditorActionEventArgs e)
		{
			// Leaving Handled false lets the default editor action run; Send also hides the
			// keyboard.
			e.Handled = false;
			if (e.ActionId == ImeAction.Send) {
				HideKeyboard ();
			}
		}
	}
}
